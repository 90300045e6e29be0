using System;
using System.Windows.Forms;

namespace Landaro.Kob
{
    partial class buy_order
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void cbLokation_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int legal_field_order = 0;

            this.cbLokation.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbLokation.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = e.Layout.Bands[0];

            for (int band_index = 0; band_index <= ultraGridBand1.Columns.Count - 1; band_index++)
                ultraGridBand1.Columns[band_index].Hidden = true;

            legal_field_order++;
            ultraGridBand1.Columns["LocationName"].Header.Caption = "Lagersted";
            ultraGridBand1.Columns["LocationName"].Width = 80;
            ultraGridBand1.Columns["LocationName"].Header.VisiblePosition = legal_field_order;
            ultraGridBand1.Columns["LocationName"].Hidden = false;
            ultraGridBand1.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        private void cbLokation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
            else if (e.KeyCode == Keys.F3)
                buSave.Focus();
            else if (e.KeyCode == Keys.Escape)
                buCancel.PerformClick();
        }

        private void cbLokation_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            try
            {
                if (this.cbLokation.Value != null)
                    gridLines.ActiveRow.Cells["Lokation"].Value = this.cbLokation.Value.ToString();
                else
                {
                    gridLines.ActiveRow.Cells["Lokation"].Value = Landaro.Parameters.inventory_settings.default_location.ToString();
                    this.cbLokation.Value = Landaro.Parameters.inventory_settings.default_location;
                }
            }
            catch { }
        }

        private void cbLokation_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Lokation"].Activate();
        }

        private void cbDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int legal_field_order = 0;

            this.cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = e.Layout.Bands[0];

            for (int band_index = 0; band_index <= ultraGridBand1.Columns.Count - 1; band_index++)
                ultraGridBand1.Columns[band_index].Hidden = true;

            legal_field_order++;
            ultraGridBand1.Columns["Value"].Header.Caption = "Dimension";
            ultraGridBand1.Columns["Value"].Width = 80;
            ultraGridBand1.Columns["Value"].Header.VisiblePosition = legal_field_order;
            ultraGridBand1.Columns["Value"].Hidden = false;
            ultraGridBand1.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        private void cbDimension_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
            else if (e.KeyCode == Keys.F3)
                buSave.Focus();
            else if (e.KeyCode == Keys.Escape)
                buCancel.PerformClick();
            else if (e.KeyCode == Keys.Back)
                this.cbDimension.Value = null;
        }

        private void cbDimension_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
            try
            {
                if (this.cbDimension.Value != null)
                    gridLines.ActiveRow.Cells["Dim"].Value = this.cbDimension.Value.ToString();
                else
                {
                    gridLines.ActiveRow.Cells["Dim"].Value = null;
                    this.cbDimension.Value = null;
                }
            }
            catch { }
        }

        private void cbDimension_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Dim"].Activate();
        }

        private void cbDim_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int legal_field_order = 0;

            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.cbDim.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = e.Layout.Bands[0];

            for (int band_index = 0; band_index <= ultraGridBand1.Columns.Count - 1; band_index++)
                ultraGridBand1.Columns[band_index].Hidden = true;

            legal_field_order++;
            ultraGridBand1.Columns["Value"].Header.Caption = "Dimension";
            ultraGridBand1.Columns["Value"].Width = 180;
            ultraGridBand1.Columns["Value"].Header.VisiblePosition = legal_field_order;
            ultraGridBand1.Columns["Value"].Hidden = false;
            ultraGridBand1.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void cb_vat_code_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int legal_field_order = 0;

            this.cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = e.Layout.Bands[0];

            for (int band_index = 0; band_index <= ultraGridBand1.Columns.Count - 1; band_index++)
            {
                ultraGridBand1.Columns[band_index].Hidden = true;
                Landaro.Utilities.GridFilter.@default = ultraGridBand1.Columns[band_index];
            }

            legal_field_order++;
            ultraGridBand1.Columns["vat_short_code"].Header.Caption = "Momskode";
            ultraGridBand1.Columns["vat_short_code"].Width = 150;
            ultraGridBand1.Columns["vat_short_code"].Header.VisiblePosition = legal_field_order;
            ultraGridBand1.Columns["vat_short_code"].Hidden = false;
            ultraGridBand1.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            legal_field_order++;
            ultraGridBand1.Columns["vat_rate"].Header.Caption = "Momssats";
            ultraGridBand1.Columns["vat_rate"].Width = 150;
            ultraGridBand1.Columns["vat_rate"].Header.VisiblePosition = legal_field_order;
            ultraGridBand1.Columns["vat_rate"].Hidden = false;
            ultraGridBand1.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            Landaro.Utilities.GridValues.amount_2_decimal_column(ultraGridBand1.Columns["vat_rate"], true);

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        #endregion
    }
}
