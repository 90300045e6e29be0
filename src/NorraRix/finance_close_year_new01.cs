/*
 * Sets up two Infragistics UltraGrid controls on the form, gridFinansUltimoBalance and
 * gridFinansPrimoUltimoBalance, which show the same sixteen read-only columns of account and
 * amount data. Each grid has a pair of handlers. The InitializeLayout handler hides every column,
 * runs GridFilter.filter on each one, then reveals the chosen columns in a fixed order with
 * captions, widths, alignment and number formats. The InitializeRow handler colours each row by
 * its account_type value. Both layout handlers attach the form's cb_type_list and
 * cb_accont_type_list value lists. The two grids' handlers match line for line apart from the grid
 * they touch, so a column change made for one grid does not reach the other unless it is repeated
 * there.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.SqlServer.Server;



namespace NorraRix
{
    public partial class finance_close_year_new01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when the grid builds its layout for bound data. Columns are set up by key on band 0
        /// only, so every key named below has to exist in that band. The order of the revealed
        /// columns comes only from the running counter i, not from the order of the source columns.
        /// </summary>
        private void gridFinansUltimoBalance_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Visible-position counter. It is raised before each column, so the first shown column
            // gets 1 and the sixteenth gets 16.
            int i = 0;

            // Any exception raised during the setup lands in the catch below. Steps already done
            // stay applied, so a failure after the hide loop leaves the remaining columns hidden.
            try
            {

                /* ******************************** 
                 * set grid settings with ultragrid helper function
                 * **************************************************** */

                gridFinansUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                // Row selectors are switched on through the grid's own DisplayLayout, and the
                // header above them is drawn with a transparent themed background. The rest of the
                // handler goes through e.Layout instead.
                gridFinansUltimoBalance.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;




                /* ******************************** 
                * Initial Layout setting grid settings 
                * **************************************************** */
                UltraGridBand band = e.Layout.Bands[0];


                /* *************************************************** 
                // set all colomns to hidden
                //****************************************************** */
                for (int CI = 0; CI <= band.Columns.Count - 1; CI++)
                {
                    // Hiding everything first makes hidden the default, so a column the data
                    // source adds later stays out of view until it gets its own block below.
                    band.Columns[CI].Hidden = true;
                    // GridFilter.filter is applied to every column of the band, including the ones
                    // that stay hidden, before any column is revealed.
                    GridFilter.filter(band.Columns[CI]);
                }

                /* ******************************** 
                 * display columns set colums order
                 * **************************************************** */

                i++; // columns order for next column

                // Each column block follows the same steps: caption, width, position from i,
                // unhide, no editing, alignment, and no header sort indicator. A new column needs
                // all of these, plus an i++ before its block so it gets its own slot.
                band.Columns["account_no"].Header.Caption = "Konto";
                band.Columns["account_no"].Width = 100;
                // Here i is 1, so the account number is the leftmost of the revealed columns.
                band.Columns["account_no"].Header.VisiblePosition = i;
                band.Columns["account_no"].Hidden = false;
                band.Columns["account_no"].CellActivation = Activation.NoEdit;
                band.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["account_no"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["account_text"].Header.Caption = "Konto tekst";
                band.Columns["account_text"].Width = 300;
                band.Columns["account_text"].Header.VisiblePosition = i;
                band.Columns["account_text"].Hidden = false;
                band.Columns["account_text"].CellActivation = Activation.NoEdit;
                band.Columns["account_text"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["account_text"].SortIndicator = SortIndicator.Disabled;


                i++; // columns order for next column

                band.Columns["type"].Header.Caption = "Type";
                band.Columns["type"].Width = 100;
                band.Columns["type"].Header.VisiblePosition = i;
                band.Columns["type"].Hidden = false;
                band.Columns["type"].CellActivation = Activation.NoEdit;
                band.Columns["type"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["type"].SortIndicator = SortIndicator.Disabled;
                // With the value list attached, the cell shows the list's display text for the
                // stored code, and the stored value itself is unchanged.
                band.Columns["type"].ValueList = cb_type_list;

                i++; // columns order for next column

                band.Columns["account_type"].Header.Caption = "K.Type";
                band.Columns["account_type"].Width = 80;
                band.Columns["account_type"].Header.VisiblePosition = i;
                band.Columns["account_type"].Hidden = false;
                band.Columns["account_type"].CellActivation = Activation.NoEdit;
                band.Columns["account_type"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["account_type"].SortIndicator = SortIndicator.Disabled;
                // The InitializeRow handler tests this column's stored value, not the text the
                // value list shows, so the row colours follow the raw codes 1, 2 and 3.
                band.Columns["account_type"].ValueList = cb_accont_type_list;


                i++; // columns order for next column

                // The two id columns are right-aligned like the amounts, at positions 5 and 6.
                band.Columns["TransAkt"].Header.Caption = "T.Id";
                band.Columns["TransAkt"].Width = 70;
                band.Columns["TransAkt"].Header.VisiblePosition = i;
                band.Columns["TransAkt"].Hidden = false;
                band.Columns["TransAkt"].CellActivation = Activation.NoEdit;
                band.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["TransAkt"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["finans_post_id"].Header.Caption = "F.id";
                band.Columns["finans_post_id"].Width = 70;
                band.Columns["finans_post_id"].Header.VisiblePosition = i;
                band.Columns["finans_post_id"].Hidden = false;
                band.Columns["finans_post_id"].CellActivation = Activation.NoEdit;
                band.Columns["finans_post_id"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["finans_post_id"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                // Both date columns are centred, at positions 7 and 8, just before the period text
                // at 9.
                band.Columns["start_date"].Header.Caption = "Startdato";
                band.Columns["start_date"].Width = 100;
                band.Columns["start_date"].Header.VisiblePosition = i;
                band.Columns["start_date"].Hidden = false;
                band.Columns["start_date"].CellActivation = Activation.NoEdit;
                band.Columns["start_date"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["start_date"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["end_date"].Header.Caption = "Slutdato";
                band.Columns["end_date"].Width = 100;
                band.Columns["end_date"].Header.VisiblePosition = i;
                band.Columns["end_date"].Hidden = false;
                band.Columns["end_date"].CellActivation = Activation.NoEdit;
                band.Columns["end_date"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["end_date"].SortIndicator = SortIndicator.Disabled;


                i++; // columns order for next column

                band.Columns["text"].Header.Caption = "Periode tekst";
                band.Columns["text"].Width = 200;
                band.Columns["text"].Header.VisiblePosition = i;
                band.Columns["text"].Hidden = false;
                band.Columns["text"].CellActivation = Activation.NoEdit;
                band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["text"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["amount"].Header.Caption = "Beløb";
                band.Columns["amount"].Width = 100;
                band.Columns["amount"].Header.VisiblePosition = i;
                band.Columns["amount"].Hidden = false;
                band.Columns["amount"].CellActivation = Activation.NoEdit;
                band.Columns["amount"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount"].SortIndicator = SortIndicator.Disabled;
                // This is a custom .NET format. The # digits drop leading zeros and .00 always
                // shows two decimals, so 1234567.5 becomes 1,234,567.50 and -1234.5 becomes
                // -1,234.50. A value of 0 shows as .00 with no leading digit. The group and
                // decimal symbols come from the FormatInfo set on the next line.
                band.Columns["amount"].Format = "###,###,###,###.00";
                // The same NumberFormat(true) call is used for all six amount columns, so they all
                // format with the same separator settings.
                band.Columns["amount"].FormatInfo = tools.NumberFormat(true);

                i++; // columns order for next column

                band.Columns["amount_primo"].Header.Caption = "Primo Beløb";
                band.Columns["amount_primo"].Width = 100;
                band.Columns["amount_primo"].Header.VisiblePosition = i;
                band.Columns["amount_primo"].Hidden = false;
                band.Columns["amount_primo"].CellActivation = Activation.NoEdit;
                band.Columns["amount_primo"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_primo"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_primo"].Format = "###,###,###,###.00";
                band.Columns["amount_primo"].FormatInfo = tools.NumberFormat(true);

                i++; // columns order for next column

                band.Columns["amount_ultimo"].Header.Caption = "Ultimo Beløb";
                band.Columns["amount_ultimo"].Width = 100;
                band.Columns["amount_ultimo"].Header.VisiblePosition = i;
                band.Columns["amount_ultimo"].Hidden = false;
                band.Columns["amount_ultimo"].CellActivation = Activation.NoEdit;
                band.Columns["amount_ultimo"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_ultimo"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_ultimo"].Format = "###,###,###,###.00";
                band.Columns["amount_ultimo"].FormatInfo = tools.NumberFormat(true);


                i++; // columns order for next column

                // Currency sits at position 13, between the three base amounts at 10 to 12 and the
                // three VAL amounts at 14 to 16.
                band.Columns["valuta"].Header.Caption = "Valuta";
                band.Columns["valuta"].Width = 60;
                band.Columns["valuta"].Header.VisiblePosition = i;
                band.Columns["valuta"].Hidden = false;
                band.Columns["valuta"].CellActivation = Activation.NoEdit;
                band.Columns["valuta"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["valuta"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["amount_VAL"].Header.Caption = "Beløb VAL";
                band.Columns["amount_VAL"].Width = 100;
                band.Columns["amount_VAL"].Header.VisiblePosition = i;
                band.Columns["amount_VAL"].Hidden = false;
                band.Columns["amount_VAL"].CellActivation = Activation.NoEdit;
                band.Columns["amount_VAL"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_VAL"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_VAL"].Format = "###,###,###,###.00";
                band.Columns["amount_VAL"].FormatInfo = tools.NumberFormat(true);

                i++; // columns order for next column

                band.Columns["amount_primo_VAL"].Header.Caption = "Primo Beløb VAL";
                band.Columns["amount_primo_VAL"].Width = 100;
                band.Columns["amount_primo_VAL"].Header.VisiblePosition = i;
                band.Columns["amount_primo_VAL"].Hidden = false;
                band.Columns["amount_primo_VAL"].CellActivation = Activation.NoEdit;
                band.Columns["amount_primo_VAL"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_primo_VAL"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_primo_VAL"].Format = "###,###,###,###.00";
                band.Columns["amount_primo_VAL"].FormatInfo = tools.NumberFormat(true);

                i++; // columns order for next column

                // This is the last revealed column. i is 16 here, which also equals the number of
                // columns shown.
                band.Columns["amount_ultimo_VAL"].Header.Caption = "Ultimo Beløb VAL";
                band.Columns["amount_ultimo_VAL"].Width = 100;
                band.Columns["amount_ultimo_VAL"].Header.VisiblePosition = i;
                band.Columns["amount_ultimo_VAL"].Hidden = false;
                band.Columns["amount_ultimo_VAL"].CellActivation = Activation.NoEdit;
                band.Columns["amount_ultimo_VAL"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_ultimo_VAL"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_ultimo_VAL"].Format = "###,###,###,###.00";
                band.Columns["amount_ultimo_VAL"].FormatInfo = tools.NumberFormat(true);


                // Only one row can be selected at a time.
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                // Together with the line above, a click on any cell selects its whole row. Every
                // shown column is also NoEdit, so clicks do not put cells into edit.
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

                // The shared helper is called last, so whatever it sets is applied on top of the
                // settings above. It gets the same boolean and null arguments for both grids.
                Landaro.Functions.ultragrid.set_grid_override_settings(gridFinansUltimoBalance, true, true, true, false, null, null);
 
            }
            catch (Exception ex)
            {
                // The error is reported through tools.error with the message and stack trace and
                // then swallowed. The form keeps running with whatever layout was set before the
                // failure.
                tools.error("Error | finans_posts | gridFinansPosts_InitializeLayout ", ex.Message, ex.StackTrace);


            }
        }

        /// <summary>
        /// Runs for each row as the grid initialises it, and sets the row's style resource name
        /// according to its account_type.
        /// </summary>
        private void gridFinansUltimoBalance_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // The cell value is compared as text. A stored integer 1 and a stored string "1" both
            // match, but "01" or " 1" do not.
            if (e.Row.Cells["account_type"].Value.ToString() == "1")
            {
                e.Row.Appearance.StyleResourceName = "color gray 50%";
            }

            // The three checks are separate ifs, but their values differ, so at most one assigns a
            // style. Any other code leaves the row's StyleResourceName as it was.
            if (e.Row.Cells["account_type"].Value.ToString() == "2")
            {
                e.Row.Appearance.StyleResourceName = "color gray 25%";
            }

            // Example: a row whose account_type is 3 gets the light yellow resource, one with 1
            // gets the 50% gray, and one with 2 gets the 25% gray.
            if (e.Row.Cells["account_type"].Value.ToString() == "3")
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
            }

        }

        /// <summary>
        /// Layout handler for the second grid. It repeats the first grid's column set, order,
        /// captions, formats and selection settings exactly, so both grids look alike when bound to
        /// data of the same shape.
        /// </summary>
        private void gridFinansPrimoUltimoBalance_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The counter works as in the first grid, giving positions 1 to 16 in the order of the
            // blocks below.
            int i = 0;

            try
            {

                /* ******************************** 
                 * set grid settings with ultragrid helper function
                 * **************************************************** */

                gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                // As in the first grid, row selectors are set on the control directly and their
                // header is drawn with a transparent themed background.
                gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;




                /* ******************************** 
                * Initial Layout setting grid settings 
                * **************************************************** */
                UltraGridBand band = e.Layout.Bands[0];


                /* *************************************************** 
                // set all colomns to hidden
                //****************************************************** */
                for (int CI = 0; CI <= band.Columns.Count - 1; CI++)
                {
                    // Hiding every column first means only the sixteen keys revealed below are
                    // visible in this grid.
                    band.Columns[CI].Hidden = true;
                    // The filter setup runs per column here too, before any column is shown.
                    GridFilter.filter(band.Columns[CI]);
                }

                /* ******************************** 
                 * display columns set colums order
                 * **************************************************** */

                i++; // columns order for next column

                // Each key below must exist in band 0 of this grid's data. A missing key ends the
                // setup through the catch, leaving that column and all later ones hidden.
                band.Columns["account_no"].Header.Caption = "Konto";
                band.Columns["account_no"].Width = 100;
                band.Columns["account_no"].Header.VisiblePosition = i;
                band.Columns["account_no"].Hidden = false;
                band.Columns["account_no"].CellActivation = Activation.NoEdit;
                band.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["account_no"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["account_text"].Header.Caption = "Konto tekst";
                band.Columns["account_text"].Width = 300;
                band.Columns["account_text"].Header.VisiblePosition = i;
                band.Columns["account_text"].Hidden = false;
                band.Columns["account_text"].CellActivation = Activation.NoEdit;
                band.Columns["account_text"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["account_text"].SortIndicator = SortIndicator.Disabled;


                i++; // columns order for next column

                band.Columns["type"].Header.Caption = "Type";
                band.Columns["type"].Width = 100;
                band.Columns["type"].Header.VisiblePosition = i;
                band.Columns["type"].Hidden = false;
                band.Columns["type"].CellActivation = Activation.NoEdit;
                band.Columns["type"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["type"].SortIndicator = SortIndicator.Disabled;
                // Both grids are given the same cb_type_list reference, so a change to that list's
                // items shows in both.
                band.Columns["type"].ValueList = cb_type_list;

                i++; // columns order for next column

                band.Columns["account_type"].Header.Caption = "K.Type";
                band.Columns["account_type"].Width = 80;
                band.Columns["account_type"].Header.VisiblePosition = i;
                band.Columns["account_type"].Hidden = false;
                band.Columns["account_type"].CellActivation = Activation.NoEdit;
                band.Columns["account_type"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["account_type"].SortIndicator = SortIndicator.Disabled;
                // The account-type list is shared with the first grid in the same way. The row
                // colouring below still reads the stored code, not this list's text.
                band.Columns["account_type"].ValueList = cb_accont_type_list;


                i++; // columns order for next column

                band.Columns["TransAkt"].Header.Caption = "T.Id";
                band.Columns["TransAkt"].Width = 70;
                band.Columns["TransAkt"].Header.VisiblePosition = i;
                band.Columns["TransAkt"].Hidden = false;
                band.Columns["TransAkt"].CellActivation = Activation.NoEdit;
                band.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["TransAkt"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["finans_post_id"].Header.Caption = "F.id";
                band.Columns["finans_post_id"].Width = 70;
                band.Columns["finans_post_id"].Header.VisiblePosition = i;
                band.Columns["finans_post_id"].Hidden = false;
                band.Columns["finans_post_id"].CellActivation = Activation.NoEdit;
                band.Columns["finans_post_id"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["finans_post_id"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["start_date"].Header.Caption = "Startdato";
                band.Columns["start_date"].Width = 100;
                band.Columns["start_date"].Header.VisiblePosition = i;
                band.Columns["start_date"].Hidden = false;
                band.Columns["start_date"].CellActivation = Activation.NoEdit;
                band.Columns["start_date"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["start_date"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["end_date"].Header.Caption = "Slutdato";
                band.Columns["end_date"].Width = 100;
                band.Columns["end_date"].Header.VisiblePosition = i;
                band.Columns["end_date"].Hidden = false;
                band.Columns["end_date"].CellActivation = Activation.NoEdit;
                band.Columns["end_date"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["end_date"].SortIndicator = SortIndicator.Disabled;


                i++; // columns order for next column

                band.Columns["text"].Header.Caption = "Periode tekst";
                band.Columns["text"].Width = 200;
                band.Columns["text"].Header.VisiblePosition = i;
                band.Columns["text"].Hidden = false;
                band.Columns["text"].CellActivation = Activation.NoEdit;
                band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["text"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["amount"].Header.Caption = "Beløb";
                band.Columns["amount"].Width = 100;
                band.Columns["amount"].Header.VisiblePosition = i;
                band.Columns["amount"].Hidden = false;
                band.Columns["amount"].CellActivation = Activation.NoEdit;
                band.Columns["amount"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount"].SortIndicator = SortIndicator.Disabled;
                // The format is the same as in the first grid: 2500 shows as 2,500.00 and 0.5 as
                // .50, with separators from NumberFormat(true).
                band.Columns["amount"].Format = "###,###,###,###.00";
                band.Columns["amount"].FormatInfo = tools.NumberFormat(true);

                i++; // columns order for next column

                band.Columns["amount_primo"].Header.Caption = "Primo Beløb";
                band.Columns["amount_primo"].Width = 100;
                band.Columns["amount_primo"].Header.VisiblePosition = i;
                band.Columns["amount_primo"].Hidden = false;
                band.Columns["amount_primo"].CellActivation = Activation.NoEdit;
                band.Columns["amount_primo"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_primo"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_primo"].Format = "###,###,###,###.00";
                band.Columns["amount_primo"].FormatInfo = tools.NumberFormat(true);

                i++; // columns order for next column

                band.Columns["amount_ultimo"].Header.Caption = "Ultimo Beløb";
                band.Columns["amount_ultimo"].Width = 100;
                band.Columns["amount_ultimo"].Header.VisiblePosition = i;
                band.Columns["amount_ultimo"].Hidden = false;
                band.Columns["amount_ultimo"].CellActivation = Activation.NoEdit;
                band.Columns["amount_ultimo"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_ultimo"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_ultimo"].Format = "###,###,###,###.00";
                band.Columns["amount_ultimo"].FormatInfo = tools.NumberFormat(true);


                i++; // columns order for next column

                band.Columns["valuta"].Header.Caption = "Valuta";
                band.Columns["valuta"].Width = 60;
                band.Columns["valuta"].Header.VisiblePosition = i;
                band.Columns["valuta"].Hidden = false;
                band.Columns["valuta"].CellActivation = Activation.NoEdit;
                band.Columns["valuta"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["valuta"].SortIndicator = SortIndicator.Disabled;

                i++; // columns order for next column

                band.Columns["amount_VAL"].Header.Caption = "Beløb VAL";
                band.Columns["amount_VAL"].Width = 100;
                band.Columns["amount_VAL"].Header.VisiblePosition = i;
                band.Columns["amount_VAL"].Hidden = false;
                band.Columns["amount_VAL"].CellActivation = Activation.NoEdit;
                band.Columns["amount_VAL"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_VAL"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_VAL"].Format = "###,###,###,###.00";
                band.Columns["amount_VAL"].FormatInfo = tools.NumberFormat(true);

                i++; // columns order for next column

                band.Columns["amount_primo_VAL"].Header.Caption = "Primo Beløb VAL";
                band.Columns["amount_primo_VAL"].Width = 100;
                band.Columns["amount_primo_VAL"].Header.VisiblePosition = i;
                band.Columns["amount_primo_VAL"].Hidden = false;
                band.Columns["amount_primo_VAL"].CellActivation = Activation.NoEdit;
                band.Columns["amount_primo_VAL"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_primo_VAL"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_primo_VAL"].Format = "###,###,###,###.00";
                band.Columns["amount_primo_VAL"].FormatInfo = tools.NumberFormat(true);

                i++; // columns order for next column

                // i reaches 16 at this last column, matching the first grid's count.
                band.Columns["amount_ultimo_VAL"].Header.Caption = "Ultimo Beløb VAL";
                band.Columns["amount_ultimo_VAL"].Width = 100;
                band.Columns["amount_ultimo_VAL"].Header.VisiblePosition = i;
                band.Columns["amount_ultimo_VAL"].Hidden = false;
                band.Columns["amount_ultimo_VAL"].CellActivation = Activation.NoEdit;
                band.Columns["amount_ultimo_VAL"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["amount_ultimo_VAL"].SortIndicator = SortIndicator.Disabled;
                band.Columns["amount_ultimo_VAL"].Format = "###,###,###,###.00";
                band.Columns["amount_ultimo_VAL"].FormatInfo = tools.NumberFormat(true);


                // Single-row selection, matching the first grid.
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

                // The helper is applied last, with the same arguments as for the first grid, so
                // both grids end up with the same override settings.
                Landaro.Functions.ultragrid.set_grid_override_settings(gridFinansPrimoUltimoBalance, true, true, true, false, null, null);

            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed as in the first grid, and the grid stays with
                // the layout reached before the failure.
                tools.error("Error | finans_posts | gridFinansPosts_InitializeLayout ", ex.Message, ex.StackTrace);


            }
        }

        /// <summary>
        /// Row colouring for the second grid, with the same codes and style names as the first
        /// grid's InitializeRow handler.
        /// </summary>
        private void gridFinansPrimoUltimoBalance_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // The stored code is compared as text, so only exactly "1", "2" or "3" picks a style.
            if (e.Row.Cells["account_type"].Value.ToString() == "1")
            {
                e.Row.Appearance.StyleResourceName = "color gray 50%";
            }

            if (e.Row.Cells["account_type"].Value.ToString() == "2")
            {
                e.Row.Appearance.StyleResourceName = "color gray 25%";
            }

            // A row with any other code keeps the style it already had, since none of the three
            // ifs assigns one.
            if (e.Row.Cells["account_type"].Value.ToString() == "3")
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
            }
        }

    }
}
