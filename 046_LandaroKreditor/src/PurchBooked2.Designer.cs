using System.Linq;

namespace Landaro.Kreditor
{
    partial class PurchBooked
    {
        #region Util metoder

        #region initialize grid

        /// <summary>
        /// handles the initialize layout event of the gridBookedBuy control.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void gridBookedBuy_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) { gridBookedBuy_reset_displaylayout(); }

        /// <summary>
        ///     Resets the display layout.
        /// </summary>
        private void gridBookedBuy_reset_displaylayout()
        {
            int i = 0;
            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = gridBookedBuy.DisplayLayout.Bands[0];
            var hidden_fields =
                new[]
                {
                    "FakKundeAdr1",
                    "FakKundeBy",
                    "BilagsDato",
                    "BilagsNr",
                    "FakKundeNr",
                    "Alfa1",
                    "FakKundeNavn",
                    "LeveringsDato",
                    "LockedBy",
                    "FakKundePostNr",
                    "OrdreStatus",
                    "FakUdlaest",
                    "Moms",
                    "Subtotal",
                    "Ialt",
                    "OrdreReference",
                    "KundeReference",
                    "PDFEmail",
                    "KreBilagsNr"
                };

            // set all fields hidden by default
            for(int j = 0; j <= band0.Columns.Count - 1; j++)
            {
                band0.Columns[j].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band0.Columns[j];

                //disabled by default
                band0.Columns[j].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Yes;

                // hidden but selectable
                if(hidden_fields.Any(band0.Columns[j].Key.Equals)) band0.Columns[j].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.No;
            } //for

            i++;
            band0.Columns["OrdreStatus"].Header.Caption = "Status";
            band0.Columns["OrdreStatus"].Width = 120;
            band0.Columns["OrdreStatus"].MinWidth = 120;
            band0.Columns["OrdreStatus"].MaxWidth = 120;
            band0.Columns["OrdreStatus"].Header.VisiblePosition = i;
            band0.Columns["OrdreStatus"].Hidden = true;
            band0.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["BilagsNr"].Header.Caption = "BilagNr."; 
            band0.Columns["BilagsNr"].Width = 50;
            band0.Columns["BilagsNr"].MinWidth = 50;
            band0.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band0.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            band0.Columns["BilagsNr"].Header.VisiblePosition = i;
            band0.Columns["BilagsNr"].Hidden = false;
            band0.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band0.Columns["BilagsDato"].Width = 75;
            band0.Columns["BilagsDato"].Header.VisiblePosition = i;
            band0.Columns["BilagsDato"].Hidden = false;
            band0.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["FakKundeNr"].Header.Caption = "KreditorNr."; 
            band0.Columns["FakKundeNr"].Width = 75;
            band0.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band0.Columns["FakKundeNr"].Hidden = false;
            band0.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["KreBilagsNr"].Header.Caption = "KreditorBilagsNr";
            band0.Columns["KreBilagsNr"].Width = 100;
            band0.Columns["KreBilagsNr"].MinWidth = 100;
            band0.Columns["KreBilagsNr"].Header.VisiblePosition = i;
            band0.Columns["KreBilagsNr"].Hidden = false;
            band0.Columns["KreBilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["FakKundeNavn"].Header.Caption = "KreditorNavn";
            band0.Columns["FakKundeNavn"].Width = 150;
            band0.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band0.Columns["FakKundeNavn"].Hidden = false;
            band0.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["FakKundeAdr1"].Header.Caption = "KreditorAdresse";
            band0.Columns["FakKundeAdr1"].Width = 150;
            band0.Columns["FakKundeAdr1"].Header.VisiblePosition = i;
            band0.Columns["FakKundeAdr1"].Hidden = false;
            band0.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["FakKundePostNr"].Header.Caption = "KreditorPostNr.";
            band0.Columns["FakKundePostNr"].Width = 60;
            band0.Columns["FakKundePostNr"].Header.VisiblePosition = i;
            band0.Columns["FakKundePostNr"].Hidden = false;
            band0.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["FakKundeBy"].Header.Caption = "KreditorBy";
            band0.Columns["FakKundeBy"].Width = 150;
            band0.Columns["FakKundeBy"].Header.VisiblePosition = i;
            band0.Columns["FakKundeBy"].Hidden = false;
            band0.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["Subtotal"].Header.Caption = "Subtotal";
            band0.Columns["Subtotal"].Width = 100;
            band0.Columns["Subtotal"].Header.VisiblePosition = i;
            band0.Columns["Subtotal"].Hidden = false;
            band0.Columns["Subtotal"].FormatInfo = Utilities.tools.NumberFormat();
            Landaro.Utilities.GridValues.amount_decimal_column_purch(band0.Columns["Subtotal"]);

            i++;
            band0.Columns["Moms"].Header.Caption = "Moms";
            band0.Columns["Moms"].Width = 100;
            band0.Columns["Moms"].Header.VisiblePosition = i;
            band0.Columns["Moms"].Hidden = false;
            band0.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["Moms"].FormatInfo = Utilities.tools.NumberFormat();
            Landaro.Utilities.GridValues.amount_decimal_column_purch(band0.Columns["Moms"]);

            i++;
            band0.Columns["Ialt"].Header.Caption = "I alt";
            band0.Columns["Ialt"].Width = 100;
            band0.Columns["Ialt"].Header.VisiblePosition = i;
            band0.Columns["Ialt"].Hidden = false;
            band0.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["Ialt"].FormatInfo = Utilities.tools.NumberFormat();
            Landaro.Utilities.GridValues.amount_decimal_column_purch(band0.Columns["Ialt"]);

            band0.Columns["PDFEMail"].Header.Caption = "Afsender email";
            band0.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            band0.Columns["KundeReference"].Header.Caption = "KreditorRef.";
            band0.Columns["KundeReference"].Width = 100;
            band0.Columns["KundeReference"].MinWidth = 100;
            band0.Columns["KundeReference"].Hidden = true;
            band0.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band0.Columns["LeveringsDato"].Width = 75;
            band0.Columns["LeveringsDato"].Header.VisiblePosition = i;
            band0.Columns["LeveringsDato"].Hidden = true;
            band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band0.Columns["Alfa1"].Width = 150;
            band0.Columns["Alfa1"].Header.VisiblePosition = i;
            band0.Columns["Alfa1"].Hidden = true;
            band0.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            if(!band0.Columns.Exists("diff"))
                band0.Columns.Add("diff");
            band0.Columns["diff"].Header.Caption = "Total check diff";
            band0.Columns["diff"].Width = 100;
            band0.Columns["diff"].Header.VisiblePosition = i;
            band0.Columns["diff"].Hidden = true;
            band0.Columns["diff"].FormatInfo = Utilities.tools.NumberFormat();
            Landaro.Utilities.GridValues.amount_decimal_column_purch(band0.Columns["diff"]);

            // set grid display settings
            Landaro.Functions.ultragrid.set_grid_override_settings(gridBookedBuy);

            // store default display settings
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridBookedBuy);

            // get saved design
            Landaro.Functions.ultragrid.sel_displaylayout(gridBookedBuy, Name);
        } //gridBookedBuy_reset_displaylayout

        #endregion

        #endregion

    } //routine
} //namespace
