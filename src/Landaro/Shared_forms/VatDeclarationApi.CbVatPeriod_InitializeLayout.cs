/*
 * Sets up a combo of VAT periods, mirrors the chosen period into two labels, and recomputes the
 * payable VAT total from the amount boxes. The layout handler hides every column and then shows
 * three in a fixed order. The value-changed handler reads two of those same columns from the
 * active row. The amount handler treats missing values in the boxes it totals as zero, except for
 * purchases and sales outside the total.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class VatDeclarationApi : Form
    {
        private void CbVatPeriod_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //sets up the UltraCombo
            int index = 0;
            UltraGridBand band = e.Layout.Bands[0];

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Every column starts hidden, so only the three configured below appear, whatever
            // extra columns the bound data carries.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            // The index goes up before each column, giving item1, item2 and item3 the visible
            // positions 1, 2 and 3.
            index++;
            band.Columns["item1"].Header.Caption = "Navn";
            band.Columns["item1"].Width = 150;
            band.Columns["item1"].Hidden = false;
            band.Columns["item1"].Header.VisiblePosition = index;
            band.Columns["item1"].SortIndicator = SortIndicator.Descending;
            band.Columns["item1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // With activation disabled, the cells can't be edited, so clicking a cell only acts on
            // its row.
            band.Columns["item1"].CellActivation = Activation.Disabled;

            index++;
            band.Columns["item2"].Header.Caption = "Periode";
            band.Columns["item2"].Width = 150;
            band.Columns["item2"].Hidden = false;
            band.Columns["item2"].Header.VisiblePosition = index;
            band.Columns["item2"].SortIndicator = SortIndicator.Descending;
            band.Columns["item2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["item2"].CellActivation = Activation.Disabled;

            index++;
            band.Columns["item3"].Header.Caption = "Indberetningsfrist";
            band.Columns["item3"].Width = 150;
            band.Columns["item3"].Hidden = false;
            band.Columns["item3"].Header.VisiblePosition = index;
            band.Columns["item3"].SortIndicator = SortIndicator.Descending;
            band.Columns["item3"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["item3"].CellActivation = Activation.Disabled;

            // Single selection plus row-select on click means one whole row at a time becomes the
            // combo's choice.
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void CbVatPeriod_ValueChanged(object sender, EventArgs e)
        {
            // With no active row both labels are cleared. Null or DBNull cell
            // values show as an empty label.
            if (CbVatPeriod.ActiveRow == null)
            {
                LblDisplayPeriod.Text = string.Empty;
                LblDisplayDeadline.Text = string.Empty;
                return;
            }
            // These are the columns captioned "Periode" and "Indberetningsfrist" in the layout
            // handler.
            string displayPeriod = Convert.ToString(CbVatPeriod.ActiveRow.Cells["item2"].Value);
            string deadLine = Convert.ToString(CbVatPeriod.ActiveRow.Cells["item3"].Value);

            LblDisplayPeriod.Text = displayPeriod;
            LblDisplayDeadline.Text = deadLine;
        }

        private void AmountTbx_ValueChanged(object sender, EventArgs e)
        {
            // A null box counts as zero, the same as the ?? 0 defaults on the following lines.
            object salesVatAmount = Tbx_SalgsMomsBeloeb.Value;
            if (salesVatAmount == null)
                salesVatAmount = 0;

            object purchaseVatAmount = Tbx_KoebsMomsBeloeb.Value ?? 0;
            object euYdVatAmount = Tbx_MomsEUYdelserBeloeb.Value ?? 0;
            object euPurcVatAmount = Tbx_MomsEUKoebBeloeb.Value ?? 0;
            object euPurcAmount = Tbx_EUKoebBeloeb.Value;
            object euPurcYdAmount = Tbx_EUKoebYdelseBeloeb.Value;
            object euGoodsSalesAmount = Tbx_EUSalgBeloebVarerBeloeb.Value;
            object nonEuGoodsSalesAmount = Tbx_IkkeEUSalgBeloebVarerBeloeb.Value;
            object euYdSalesAmount = Tbx_EUSalgYdelseBeloeb.Value;
            object exportSalesAmount = Tbx_EksportOmsaetningBeloeb.Value;
            object oilAmount = Tbx_OlieAfgiftBeloeb.Value ?? 0;
            object electricityAmount = Tbx_ElAfgiftBeloeb.Value ?? 0;
            object gasAmount = Tbx_GasAfgiftBeloeb.Value ?? 0;
            object coalAmount = Tbx_KulAfgiftBeloeb.Value ?? 0;
            object co2Amount = Tbx_CO2AfgiftBeloeb.Value ?? 0;
            object waterAmount = Tbx_VandAfgiftBeloeb.Value ?? 0;

            // Output VAT and both EU VAT amounts are added, while purchase VAT and the six duties
            // are subtracted. For example, sales 1000, purchase 300, EU services 50, EU purchases
            // 20 and duties totalling 100 give 1000 - 300 + 50 + 20 - 100 = 670.
            int totalAmount = (int)salesVatAmount - (int)purchaseVatAmount + (int)euYdVatAmount + (int)euPurcVatAmount -
                              (int)oilAmount - (int)electricityAmount - (int)gasAmount - (int)coalAmount -
                              (int)co2Amount - (int)waterAmount;


            // The result replaces whatever the payable box held, so it always reflects the latest
            // inputs.
            Tbx_AfgiftTilsvarBeloeb.Value = totalAmount;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when it exists and disposal is explicit,
            // not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form releases its own resources in both cases.
            base.Dispose(disposing);
        }
    }
}
