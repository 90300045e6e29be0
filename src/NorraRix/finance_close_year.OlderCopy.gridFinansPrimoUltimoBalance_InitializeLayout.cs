/*
 * Handles the display and user events of a year-closing form built on grid controls. The
 * primo/ultimo balance grid's layout handler hides every column and then shows a fixed set of
 * sixteen, in order. Two row handlers colour rows by account type. ultraButton1_Click moves
 * finance_primo_list_ultimo into _dtFinansUltimoKonti, checks it for changes, rebuilds the list
 * from that table, sorts it and binds it to gridFinansUltimoBalance. The period combo's close-up
 * decides whether tbRunText can be used, and typing START into it enables the add tool. Closing
 * asks for confirmation while _missing_year_to_close is not empty.
 */
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace NorraRix {
    public partial class finance_close_year : Form {

        /// <summary>
        /// Runs when the grid lays out its first band. Every named column below must exist in that
        /// band, because indexing Columns by a missing key throws. Any column in the source that is
        /// not named here stays hidden.
        /// </summary>
        private void gridFinansPrimoUltimoBalance_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            // i is raised before each column, so the visible positions run from 1 for account_no,
            // through 2 for account_text, up to 16 for amount_ultimo_VAL.
            int i = 0;
            // Row selectors are set on the grid's own layout rather than on e.Layout.
            gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            // Only band 0 is configured, so any child bands keep their default layout.
            var useband = e.Layout.Bands[0];


            // Hiding every column first means only the columns unhidden below are shown.
            // GridFilter is applied to each column, whether it ends up visible or not.
            for (int iCol = 0; iCol <= useband.Columns.Count - 1; iCol++) {
                useband.Columns[iCol].Hidden = true;
                GridFilter(useband.Columns[iCol]);
            }

            i = i + 1;
            // Kontokode
            useband.Columns["account_no"].Header.Caption = "Konto";
            useband.Columns["account_no"].Width = 100;
            useband.Columns["account_no"].Header.VisiblePosition = i;
            useband.Columns["account_no"].Hidden = false;
            // Every visible column gets the same AllowEdit activation and a disabled sort
            // indicator. Text is left-aligned, ids and amounts are right-aligned and dates are
            // centred.
            useband.Columns["account_no"].CellActivation = Activation.AllowEdit;
            useband.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;
            useband.Columns["account_no"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            // Kontotekst
            useband.Columns["account_text"].Header.Caption = "Konto tekst";
            useband.Columns["account_text"].Width = 300;
            useband.Columns["account_text"].Header.VisiblePosition = i;
            useband.Columns["account_text"].Hidden = false;
            useband.Columns["account_text"].CellActivation = Activation.AllowEdit;
            useband.Columns["account_text"].CellAppearance.TextHAlign = HAlign.Left;
            useband.Columns["account_text"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            // Postype
            useband.Columns["type"].Header.Caption = "Type";
            useband.Columns["type"].Width = 100;
            useband.Columns["type"].Header.VisiblePosition = i;
            useband.Columns["type"].Hidden = false;
            useband.Columns["type"].CellActivation = Activation.AllowEdit;
            useband.Columns["type"].CellAppearance.TextHAlign = HAlign.Left;
            useband.Columns["type"].SortIndicator = SortIndicator.Disabled;
            // The cell shows the entry from the form's value list that matches the stored value,
            // instead of the raw value. account_type does the same with its own list.
            useband.Columns["type"].ValueList = this.cb_type_list;

            i = i + 1;
            // Kontotype
            useband.Columns["account_type"].Header.Caption = "K.Type";
            useband.Columns["account_type"].Width = 80;
            useband.Columns["account_type"].Header.VisiblePosition = i;
            useband.Columns["account_type"].Hidden = false;
            useband.Columns["account_type"].CellActivation = Activation.AllowEdit;
            useband.Columns["account_type"].CellAppearance.TextHAlign = HAlign.Left;
            useband.Columns["account_type"].SortIndicator = SortIndicator.Disabled;
            useband.Columns["account_type"].ValueList = this.cb_accont_type_list;

            i = i + 1;
            // Posttype
            useband.Columns["TransAkt"].Header.Caption = "T.Id";
            useband.Columns["TransAkt"].Width = 70;
            useband.Columns["TransAkt"].Header.VisiblePosition = i;
            useband.Columns["TransAkt"].Hidden = false;
            useband.Columns["TransAkt"].CellActivation = Activation.AllowEdit;
            useband.Columns["TransAkt"].CellAppearance.TextHAlign = HAlign.Right;
            useband.Columns["TransAkt"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            // BilagsKontoId
            useband.Columns["finans_post_id"].Header.Caption = "F.id";
            useband.Columns["finans_post_id"].Width = 70;
            useband.Columns["finans_post_id"].Header.VisiblePosition = i;
            useband.Columns["finans_post_id"].Hidden = false;
            useband.Columns["finans_post_id"].CellActivation = Activation.AllowEdit;
            useband.Columns["finans_post_id"].CellAppearance.TextHAlign = HAlign.Right;
            useband.Columns["finans_post_id"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            // Datofrom
            useband.Columns["start_date"].Header.Caption = "Startdato";
            useband.Columns["start_date"].Width = 100;
            useband.Columns["start_date"].Header.VisiblePosition = i;
            useband.Columns["start_date"].Hidden = false;
            useband.Columns["start_date"].CellActivation = Activation.AllowEdit;
            useband.Columns["start_date"].CellAppearance.TextHAlign = HAlign.Center;
            useband.Columns["start_date"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            // Datoslut
            useband.Columns["end_date"].Header.Caption = "Slutdato";
            useband.Columns["end_date"].Width = 100;
            useband.Columns["end_date"].Header.VisiblePosition = i;
            useband.Columns["end_date"].Hidden = false;
            useband.Columns["end_date"].CellActivation = Activation.AllowEdit;
            useband.Columns["end_date"].CellAppearance.TextHAlign = HAlign.Center;
            useband.Columns["end_date"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            // Perioden navn/text
            useband.Columns["text"].Header.Caption = "Periode tekst";
            useband.Columns["text"].Width = 200;
            useband.Columns["text"].Header.VisiblePosition = i;
            useband.Columns["text"].Hidden = false;
            useband.Columns["text"].CellActivation = Activation.AllowEdit;
            useband.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            useband.Columns["text"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            // beløb
            useband.Columns["amount"].Header.Caption = "Beløb";
            useband.Columns["amount"].Width = 100;
            useband.Columns["amount"].Header.VisiblePosition = i;
            useband.Columns["amount"].Hidden = false;
            useband.Columns["amount"].CellActivation = Activation.AllowEdit;
            useband.Columns["amount"].CellAppearance.TextHAlign = HAlign.Right;
            useband.Columns["amount"].SortIndicator = SortIndicator.Disabled;
            // The pattern groups digits in threes and always shows two decimals. For example,
            // 1234567.5 shows as 1,234,567.50 when the format provider uses comma grouping and a
            // point decimal. Zero shows as .00, because # drops leading zeros. Each amount column
            // repeats this format and provider.
            useband.Columns["amount"].Format = "###,###,###,###.00";
            useband.Columns["amount"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i = i + 1;
            // beløb
            useband.Columns["amount_primo"].Header.Caption = "Primo Beløb";
            useband.Columns["amount_primo"].Width = 100;
            useband.Columns["amount_primo"].Header.VisiblePosition = i;
            useband.Columns["amount_primo"].Hidden = false;
            useband.Columns["amount_primo"].CellActivation = Activation.AllowEdit;
            useband.Columns["amount_primo"].CellAppearance.TextHAlign = HAlign.Right;
            useband.Columns["amount_primo"].SortIndicator = SortIndicator.Disabled;
            useband.Columns["amount_primo"].Format = "###,###,###,###.00";
            useband.Columns["amount_primo"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i = i + 1;
            // beløb
            useband.Columns["amount_ultimo"].Header.Caption = "Ultimo Beløb";
            useband.Columns["amount_ultimo"].Width = 100;
            useband.Columns["amount_ultimo"].Header.VisiblePosition = i;
            useband.Columns["amount_ultimo"].Hidden = false;
            useband.Columns["amount_ultimo"].CellActivation = Activation.AllowEdit;
            useband.Columns["amount_ultimo"].CellAppearance.TextHAlign = HAlign.Right;
            useband.Columns["amount_ultimo"].SortIndicator = SortIndicator.Disabled;
            useband.Columns["amount_ultimo"].Format = "###,###,###,###.00";
            useband.Columns["amount_ultimo"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i = i + 1;
            // Valuta
            useband.Columns["valuta"].Header.Caption = "Valuta";
            useband.Columns["valuta"].Width = 60;
            useband.Columns["valuta"].Header.VisiblePosition = i;
            useband.Columns["valuta"].Hidden = false;
            useband.Columns["valuta"].CellActivation = Activation.AllowEdit;
            useband.Columns["valuta"].CellAppearance.TextHAlign = HAlign.Left;
            useband.Columns["valuta"].SortIndicator = SortIndicator.Disabled;

            i = i + 1;
            // beløb
            useband.Columns["amount_VAL"].Header.Caption = "Beløb VAL";
            useband.Columns["amount_VAL"].Width = 100;
            useband.Columns["amount_VAL"].Header.VisiblePosition = i;
            useband.Columns["amount_VAL"].Hidden = false;
            useband.Columns["amount_VAL"].CellActivation = Activation.AllowEdit;
            useband.Columns["amount_VAL"].CellAppearance.TextHAlign = HAlign.Right;
            useband.Columns["amount_VAL"].SortIndicator = SortIndicator.Disabled;
            useband.Columns["amount_VAL"].Format = "###,###,###,###.00";
            useband.Columns["amount_VAL"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i = i + 1;
            // beløb
            useband.Columns["amount_primo_VAL"].Header.Caption = "Primo Beløb VAL";
            useband.Columns["amount_primo_VAL"].Width = 100;
            useband.Columns["amount_primo_VAL"].Header.VisiblePosition = i;
            useband.Columns["amount_primo_VAL"].Hidden = false;
            useband.Columns["amount_primo_VAL"].CellActivation = Activation.AllowEdit;
            useband.Columns["amount_primo_VAL"].CellAppearance.TextHAlign = HAlign.Right;
            useband.Columns["amount_primo_VAL"].SortIndicator = SortIndicator.Disabled;
            useband.Columns["amount_primo_VAL"].Format = "###,###,###,###.00";
            useband.Columns["amount_primo_VAL"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i = i + 1;
            // beløb
            useband.Columns["amount_ultimo_VAL"].Header.Caption = "Ultimo Beløb VAL";
            useband.Columns["amount_ultimo_VAL"].Width = 100;
            useband.Columns["amount_ultimo_VAL"].Header.VisiblePosition = i;
            useband.Columns["amount_ultimo_VAL"].Hidden = false;
            useband.Columns["amount_ultimo_VAL"].CellActivation = Activation.AllowEdit;
            useband.Columns["amount_ultimo_VAL"].CellAppearance.TextHAlign = HAlign.Right;
            useband.Columns["amount_ultimo_VAL"].SortIndicator = SortIndicator.Disabled;
            useband.Columns["amount_ultimo_VAL"].Format = "###,###,###,###.00";
            useband.Columns["amount_ultimo_VAL"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            // ------------------------------------------
            // Override row settings
            // ------------------------------------------
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Only one row can be selected, and clicking any cell selects its whole row.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared helper receives the same RowSelect click action set just above, so the
            // two settings agree.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridFinansPrimoUltimoBalance, true, true, true,
                                                false, AutoFitStyle.None, CellClickAction.RowSelect);

        }

        /// <summary>
        /// Picks a named style by comparing account_type as text. "1" gives the darker grey, "2"
        /// the lighter grey and "3" light yellow. Any other value leaves the row's appearance as it
        /// was. A null cell value would throw on ToString, whereas DBNull gives an empty string and
        /// falls through.
        /// </summary>
        private void gridFinansPrimoUltimoBalance_InitializeRow(object sender, InitializeRowEventArgs e) {
            if (e.Row.Cells["account_type"].Value.ToString() == "1") {
                e.Row.Appearance.StyleResourceName = "color gray 50%";
            } else if (e.Row.Cells["account_type"].Value.ToString() == "2") {
                e.Row.Appearance.StyleResourceName = "color gray 25%";
            } else if (e.Row.Cells["account_type"].Value.ToString() == "3") {
                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
            }
        }

        /// <summary>
        /// Applies the same type-to-style mapping to the ultimo grid, so any change to the colours
        /// has to be made in both handlers.
        /// </summary>
        private void gridFinansUltimoBalance_InitializeRow(object sender, InitializeRowEventArgs e) {
            if (e.Row.Cells["account_type"].Value.ToString() == "1") {
                e.Row.Appearance.StyleResourceName = "color gray 50%";
            } else if (e.Row.Cells["account_type"].Value.ToString() == "2") {
                e.Row.Appearance.StyleResourceName = "color gray 25%";
            } else if (e.Row.Cells["account_type"].Value.ToString() == "3") {
                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
            }
        }


        /// <summary>
        /// Runs a round trip from the list to the table and back to the list. It edits the first
        /// list item, converts the list into a table, copies that into _dtFinansUltimoKonti,
        /// reports whether any row changed, rebuilds and sorts the list, and rebinds the ultimo
        /// grid. It indexes item 0, so the list must hold at least one item.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e) {

            // test

            finance_primo_list_ultimo[0].account_text = "denne er rettet";

            // The first message reports the row count of this new, empty table, which is 0.
            DataTable dtTest = new DataTable();

            MessageBox.Show("FØR: " + dtTest.Rows.Count.ToString());

            // The list is converted with the existing table passed in, and the second message
            // shows the row count of the result.
            dtTest = list_converter.convert_list_to_datatable_insert(finance_primo_list_ultimo, _dtFinansUltimoKonti);

            MessageBox.Show("EFTER: " + dtTest.Rows.Count.ToString());

            // Clear followed by Merge replaces the rows while keeping the same table object. Merge
            // carries over the source rows' states, which the change check below reads.
            _dtFinansUltimoKonti.Clear();


            _dtFinansUltimoKonti.Merge(dtTest);

            // check for ændringer

            int irow = -1;
            // The flag is set once any row reports at least one changed column and is never reset,
            // so a single changed row is enough to show the message.
            bool rowHasChanged = false;
            // irow follows the foreach position, so Rows[irow] is the same row as row.
            foreach (DataRow row in _dtFinansUltimoKonti.Rows) {
                irow++;

                // Each row's changed columns are taken from the table's row at the same index as
                // the loop row.
                List<DataColumn> changedCols = null;


                // Check for convertable changes
                changedCols = list_converter.GetChangedColumns(_dtFinansUltimoKonti.Rows[irow]);

                if (changedCols.Count > 0)
                {
                    rowHasChanged = true;
                }

            }

            if (rowHasChanged)
                MessageBox.Show("Data er ændret");


            // tilbage til lister

            finance_primo_list_ultimo = new List<finance_primo_class.finance_primo_data>();

            finance_primo_list_ultimo = null;

            // Rebuilds the list from the merged table, so the grid shows the table's current
            // values.
            finance_primo_list_ultimo = list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);



            // Sorts by type, then by the length of account_no, then by its text. Shorter numbers
            // therefore come first, so "99", "100" and "1000" sort numerically rather than as
            // text, where "100" would come before "99". A null account_no would throw on Length.
            finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();


            // BIND TIL GRID
            gridFinansUltimoBalance.DataSource = null;
            // Clearing the data source, the member and the bindings before SetDataBinding makes
            // the grid bind to the new list object. The empty member binds the list itself.
            gridFinansUltimoBalance.DataMember = null;
            gridFinansUltimoBalance.DataBindings.Clear();
            gridFinansUltimoBalance.SetDataBinding(finance_primo_list_ultimo, "");

            // Clears the old selection and active row. The first row is activated and selected
            // only when rows exist, so an empty list leaves nothing active.
            gridFinansUltimoBalance.Selected.Rows.Clear();
            gridFinansUltimoBalance.ActiveRow = null;
            if (gridFinansUltimoBalance.Rows.Count > 0) {
                gridFinansUltimoBalance.Rows[0].Activate();
                gridFinansUltimoBalance.Rows[0].Selected = true;
            }





        }

        /// <summary>
        /// The add tool is enabled only while the text is exactly "START", matched
        /// case-sensitively. Any other text, including "start", disables it.
        /// </summary>
        private void tbRunText_TextChanged(object sender, EventArgs e) {

            if (tbRunText.Text == "START")
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            else
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;

        }

        private void cbPrimoPeriode_AfterCloseUp(object sender, EventArgs e) {

            // There are three cases. An ultimo date of today or later, or a next-year period of
            // "MANGLER", disables tbRunText and clears and disables the last-year checkbox. Only
            // an earlier date with a next-year period present enables both and checks the box. For
            // example, yesterday's date with a period present enables them. The warning label is
            // hidden and tbRunText is left editable in every case.
            if (dtmUltimoDate.DateTime >= DateTime.Today)
            {
                lAdvarselAarFor.Visible = false;
                tbRunText.ReadOnly = false;
                tbRunText.Enabled = false;
                cbSidsteYearPerioder.Enabled = false;
                cbSidsteYearPerioder.CheckState = CheckState.Unchecked;
            } else {

                // Even with a past ultimo date, a missing next-year period keeps the run text and
                // the checkbox disabled.
                if (tbNextYearPeriode.Text == "MANGLER") {
                    lAdvarselAarFor.Visible = false;
                    tbRunText.ReadOnly = false;
                    tbRunText.Enabled = false;
                    cbSidsteYearPerioder.Enabled = false;
                    cbSidsteYearPerioder.CheckState = CheckState.Unchecked;
                } else {
                    lAdvarselAarFor.Visible = false;
                    tbRunText.ReadOnly = false;
                    tbRunText.Enabled = true;
                    cbSidsteYearPerioder.Enabled = true;
                    cbSidsteYearPerioder.CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Closes without asking when _missing_year_to_close is an empty string. Otherwise it names
        /// the unclosed periods and asks Yes/No, and any answer other than Yes cancels the close.
        /// </summary>
        private void finance_close_year_FormClosing(object sender, FormClosingEventArgs e) {
            var result = DialogResult.Yes;

            if (_missing_year_to_close != "") {
                result = MessageBoxLandaro.Show("Advarsel!", "Følgende regnskabsperiode(r) " + _missing_year_to_close + " mangler at blive afsluttet!" + Environment.NewLine + "Ønsker du at lukke dette billede?", "www.software.example", "Ikke bare et ERP system!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }

            if (result != DialogResult.Yes) {
                e.Cancel = true;
            } else {
                // luk alt
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose and only when it exists,
        /// then hands over to the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }

}
