/*
 * Sets up how the payment type grid looks and how the counted denominations are turned into text
 * for the same cash statement form. The layout handler first hides every column of the first band.
 * It then shows a fixed set of columns and gives each a caption, width, alignment and place. The
 * row handler colours each row once its cell values are known: count types first, then rows with a
 * positive amount, then all others. MakeCountString reads eleven denomination inputs and joins
 * them in a fixed order into one separator-delimited string.
 */
using Landaro.BusinessLogic.Classes;
using Landaro.DAL.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;

namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements : Form
    {
        private void gridBetalType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region Setup grid
            // Running display position: it is raised before each column block, so Id gets 1, Dato
            // 2, and so on up to RoundTo at 13. Moving a block changes where that column and every
            // later one appear.
            int j = 0;

            // Have the UltraGrid display row selectors.
            gridBetalType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridBetalType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            // Get the first band.
            UltraGridBand band = e.Layout.Bands[0];

            // Hide all current columns             
            for (int k = 0; k <= band.Columns.Count - 1; k++)
            {
                band.Columns[k].Hidden = true;
                band.Columns[k].SortIndicator = SortIndicator.Descending;
                // Passes every column, hidden ones too, to GG.
                Landaro.Utilities.GridFilter.GG(band.Columns[k]);
            }

            j = j + 1;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = j;
            band.Columns["Id"].SortIndicator = SortIndicator.Descending;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // ActivateOnly lets a cell take focus without being edited. Each visible column uses
            // it except Checked below.
            band.Columns["Id"].CellActivation = Activation.ActivateOnly;

            j = j + 1;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 100;
            band.Columns["Dato"].Header.VisiblePosition = j;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].SortIndicator = SortIndicator.Descending;
            band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Dato"].CellActivation = Activation.ActivateOnly;


            j = j + 1;
            band.Columns["PayType"].Header.Caption = "Type";
            band.Columns["PayType"].Width = 150;
            band.Columns["PayType"].Header.VisiblePosition = j;
            band.Columns["PayType"].Hidden = false;
            band.Columns["PayType"].SortIndicator = SortIndicator.Descending;
            band.Columns["PayType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["PayType"].CellActivation = Activation.ActivateOnly;

            j = j + 1;
            band.Columns["Amount"].Header.Caption = "Beløb";
            band.Columns["Amount"].Width = 150;
            band.Columns["Amount"].Header.VisiblePosition = j;
            band.Columns["Amount"].Hidden = false;
            band.Columns["Amount"].SortIndicator = SortIndicator.Descending;
            band.Columns["Amount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Amount"].CellActivation = Activation.ActivateOnly;

            j = j + 1;
            band.Columns["AmountRounded"].Header.Caption = "Afrunding";
            band.Columns["AmountRounded"].Width = 100;
            band.Columns["AmountRounded"].Header.VisiblePosition = j;
            band.Columns["AmountRounded"].Hidden = false;
            band.Columns["AmountRounded"].SortIndicator = SortIndicator.Descending;
            band.Columns["AmountRounded"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["AmountRounded"].CellActivation = Activation.ActivateOnly;


            j = j + 1;
            band.Columns["Checked"].Header.Caption = "Done";
            band.Columns["Checked"].Width = 75;
            band.Columns["Checked"].Header.VisiblePosition = j;
            // Overrides the band-wide FullEditorDisplay style set above so this column is drawn as
            // a check box. The other flag columns below do the same.
            band.Columns["Checked"].CellDisplayStyle = CellDisplayStyle.CheckBox;
            band.Columns["Checked"].Hidden = false;
            band.Columns["Checked"].SortIndicator = SortIndicator.Descending;
            band.Columns["Checked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Unlike the other columns, Checked is set to NoEdit rather than ActivateOnly.
            band.Columns["Checked"].CellActivation = Activation.NoEdit;

            j = j + 1;
            band.Columns["FinansKonto"].Header.Caption = "Konto";
            band.Columns["FinansKonto"].Width = 120;
            band.Columns["FinansKonto"].Header.VisiblePosition = j;
            band.Columns["FinansKonto"].Hidden = false;
            band.Columns["FinansKonto"].SortIndicator = SortIndicator.Descending;
            band.Columns["FinansKonto"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["FinansKonto"].CellActivation = Activation.ActivateOnly;

            j = j + 1;
            band.Columns["IsBetalingsKort"].Header.Caption = "BK";
            band.Columns["IsBetalingsKort"].Width = 50;
            band.Columns["IsBetalingsKort"].Header.VisiblePosition = j;
            band.Columns["IsBetalingsKort"].CellDisplayStyle = CellDisplayStyle.CheckBox;
            band.Columns["IsBetalingsKort"].Hidden = false;
            band.Columns["IsBetalingsKort"].SortIndicator = SortIndicator.Descending;
            band.Columns["IsBetalingsKort"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["IsBetalingsKort"].CellActivation = Activation.ActivateOnly;

            j = j + 1;
            band.Columns["IsCountType"].Header.Caption = "CO";
            band.Columns["IsCountType"].Width = 50;
            band.Columns["IsCountType"].Header.VisiblePosition = j;
            band.Columns["IsCountType"].CellDisplayStyle = CellDisplayStyle.CheckBox;
            band.Columns["IsCountType"].Hidden = false;
            band.Columns["IsCountType"].SortIndicator = SortIndicator.Descending;
            band.Columns["IsCountType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["IsCountType"].CellActivation = Activation.ActivateOnly;

            j = j + 1;
            band.Columns["IsAutomaticCard"].Header.Caption = "AU";
            band.Columns["IsAutomaticCard"].Width = 50;
            band.Columns["IsAutomaticCard"].Header.VisiblePosition = j;
            band.Columns["IsAutomaticCard"].CellDisplayStyle = CellDisplayStyle.CheckBox;
            band.Columns["IsAutomaticCard"].Hidden = false;
            band.Columns["IsAutomaticCard"].SortIndicator = SortIndicator.Descending;
            band.Columns["IsAutomaticCard"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["IsAutomaticCard"].CellActivation = Activation.ActivateOnly;

            j = j + 1;
            band.Columns["AutomaticToPayType"].Header.Caption = "Auto til";
            band.Columns["AutomaticToPayType"].Width = 150;
            band.Columns["AutomaticToPayType"].Header.VisiblePosition = j;
            band.Columns["AutomaticToPayType"].Hidden = false;
            band.Columns["AutomaticToPayType"].SortIndicator = SortIndicator.Descending;
            band.Columns["AutomaticToPayType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["AutomaticToPayType"].CellActivation = Activation.ActivateOnly;


            j = j + 1;
            band.Columns["IsRoundingType"].Header.Caption = "RT";
            band.Columns["IsRoundingType"].Width = 50;
            band.Columns["IsRoundingType"].Header.VisiblePosition = j;
            band.Columns["IsRoundingType"].CellDisplayStyle = CellDisplayStyle.CheckBox;
            band.Columns["IsRoundingType"].Hidden = false;
            band.Columns["IsRoundingType"].SortIndicator = SortIndicator.Descending;
            band.Columns["IsRoundingType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["IsRoundingType"].CellActivation = Activation.ActivateOnly;

            j = j + 1;
            band.Columns["RoundTo"].Header.Caption = "Afrund til";
            band.Columns["RoundTo"].Width = 100;
            band.Columns["RoundTo"].Header.VisiblePosition = j;
            band.Columns["RoundTo"].Hidden = false;
            band.Columns["RoundTo"].SortIndicator = SortIndicator.Descending;
            band.Columns["RoundTo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["RoundTo"].CellActivation = Activation.ActivateOnly;


            // Single row selection, with a cell click selecting the whole row, is set on the
            // layout here. The same click action is then passed again to the shared override
            // helper.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            Landaro.Functions.ultragrid.set_grid_override_settings(gridBetalType, true, true, true, false, null, CellClickAction.RowSelect);

            #endregion
        }
        private void gridBetalType_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Unboxing casts: IsCountType must hold a bool, and Amount and AmountRounded must hold
            // decimals. A null or other type in these cells throws here instead of picking a
            // colour.
            if ((bool)e.Row.Cells["IsCountType"].Value)
            {
                // Count types take priority over the amount test, so a count row with Amount 250
                // is still styled green, not orange. Only the row and the PayType and Checked
                // cells are restyled; other cells keep the row style.
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["PayType"].Appearance.StyleResourceName = "Rainbow 12 Green";
                e.Row.Cells["Checked"].Appearance.StyleResourceName = "Rainbow 12 Green";
            }
            else 
            {
                // Either value being above zero is enough. For example, Amount 0 and AmountRounded
                // 0.5 gives orange. Rows where both are zero or negative fall to the white style.
                if ( (decimal)e.Row.Cells["Amount"].Value > 0 || (decimal)e.Row.Cells["AmountRounded"].Value > 0 )
                {
                    e.Row.Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                    e.Row.Cells["PayType"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                    e.Row.Cells["Checked"].Appearance.StyleResourceName = "Rainbow 17 Orange";

                }
                else
                {
                    // The white style is set explicitly in the remaining case, not left as it is.
                    // A row whose values change and that is initialized again therefore drops any
                    // green or orange style from an earlier pass.
                    e.Row.Appearance.StyleResourceName = "Rainbow 01 White";
                    e.Row.Cells["PayType"].Appearance.StyleResourceName = "Rainbow 01 White";
                    e.Row.Cells["Checked"].Appearance.StyleResourceName = "Rainbow 01 White";
                }
            }

        }

        /// <summary>
        /// Builds the count string from the denomination inputs, from 50 øre up to 1000 kr. A
        /// field's place in the string is all that tells its denomination apart, so the order here
        /// must match any code that reads the string.
        /// </summary>
        string MakeCountString()
        {
            string _mtp = "";

            _mtp = tbOptael50Ore.Value.ToString() + ";";
            _mtp = _mtp + tbOptael1kr.Value.ToString() + ";";
            _mtp = _mtp + tbOptael2kr.Value.ToString() + ";";
            _mtp = _mtp + tbOptael5kr.Value.ToString() + ";";
            _mtp = _mtp + tbOptael10kr.Value.ToString() + ";";
            _mtp = _mtp + tbOptael20kr.Value.ToString() + ";";
            _mtp = _mtp + tbOptael50kr.Value.ToString() + ";";
            _mtp = _mtp + tbOptael100kr.Value.ToString() + ";";
            _mtp = _mtp + tbOptael200kr.Value.ToString() + ";";
            _mtp = _mtp + tbOptael500kr.Value.ToString() + ";";
            // The last value gets no separator, so eleven values give ten semicolons. For example,
            // counts of 0, 3 and 1 for the first three inputs start the string as "0;3;1;".
            _mtp = _mtp + tbOptael1000kr.Value.ToString();

            return _mtp;
        }


    }
}
