using System;

namespace Landaro.Shared_forms {
    partial class Work_order_2021 {
        private void Cb_inven_locations_InitializeLayout(
            object sender,
            Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) 
        {
            int columnvisibility = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Opaque;
            var band = e.Layout.Bands[0];
            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
            columnvisibility = columnvisibility + 1;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = columnvisibility;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        private void cbBetaling_ValueChanged(object sender, System.EventArgs e) {
            CurrentWo_TmpHeader.BetalBetTxt = cbBetaling.Text;
            short.TryParse(Convert.ToString(cbBetaling.Value), out short betnr);
            CurrentWo_TmpHeader.BetalBetNr = betnr;
        }

        private void TbKundeRef_fp_ValueChanged(object sender, System.EventArgs e) {
            tbKundeRef.Text = tbKundeRef_fp.Text;
        }

        private void TbKundeRef_ValueChanged(object sender, System.EventArgs e) {
            tbKundeRef_fp.Text = tbKundeRef.Text;
        }

        private void TbLevPostNr_Leave(object sender, System.EventArgs e) {
            var zipcode = tbLevPostNr.Text;
            if (zipcode != String.Empty) {
                string cityName = Landaro.Functions.GlobalFunctionsFunc.GetCityByZipCode(zipcode);
                tbLevBy.Text = cityName;
            }
        }

        private void Goto_invoice_Click(object sender, System.EventArgs e) {
            if (gridInvoices.ActiveRow != null) {
                int.TryParse(Convert.ToString(gridInvoices.ActiveRow.Cells["invBilagNr"].Value), out int invBilagNr);
                string KundeNr = cbFakKundeNr.Text;
                new Sales.BookedSales(KundeNr, invBilagNr) {
                    Text = "(SALG) Bogførte Salgsbilag",
                    MdiParent = MdiParent,
                    StartPosition = System.Windows.Forms.FormStartPosition.Manual,
                    Top = 0,
                    Left = 0,
                }.Show();
            }
        }

        private void TbOpgBeskrivelse_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.Control && (e.KeyCode == System.Windows.Forms.Keys.F)) {
                e.SuppressKeyPress = true;
                string waveName = Ctrl_F();
                if (!String.IsNullOrEmpty(waveName)) {
                    tbOpgBeskrivelse.Text = waveName;
                }
            }
        }
        private void TbOpgLoesning_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.Control && (e.KeyCode == System.Windows.Forms.Keys.F)) {
                e.SuppressKeyPress = true;
                string waveName = Ctrl_F();
                if (!String.IsNullOrEmpty(waveName)) {
                    tbOpgLoesning.Text = waveName;
                }
            }
        }
        private void TbOpgInternTxt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.Control && (e.KeyCode == System.Windows.Forms.Keys.F)) {
                e.SuppressKeyPress = true;
                string waveName = Ctrl_F();
                if (!String.IsNullOrEmpty(waveName)) {
                    tbOpgInternTxt.Text = waveName;
                }
            }
        }
    }
}
