using System;

using Utilities = Landaro.Utilities;
namespace NorraRix
{
    partial class JournalEntry2023
    {
        private void cb_employee_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (kk_settings.project)
            {
                int i = 0;

                this.cb_employee.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                this.cb_employee.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

                Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
                for (int ki = 0; ki <= band.Columns.Count - 1; ki++)
                {
                      band.Columns[ki].Hidden = true;
                      Landaro.Utilities.GridFilter.@default = band.Columns[ki];
                }

                i = i + 1;

                band.Columns["Initials"].Header.Caption = "M.Ini";
                band.Columns["Initials"].Width = 60;
                band.Columns["Initials"].Header.VisiblePosition = i;
                band.Columns["Initials"].Hidden = false;
                band.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                i = i + 1;

                band.Columns["Name"].Header.Caption = "Navn";
                band.Columns["Name"].Width = 150;
                band.Columns["Name"].Header.VisiblePosition = i;
                band.Columns["Name"].Hidden = false;
                band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
        }

        private void cbValutaGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

       this.cbValutaGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
       this.cbValutaGrid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int ki = 0; ki <= band.Columns.Count - 1; ki++)
            {
                band.Columns[ki].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[ki];
            }

            {   //ValutaKod
                i = i + 1;
                band.Columns["Valuta"].Header.Caption = "Valuta";
                band.Columns["Valuta"].Width = 50;
                band.Columns["Valuta"].Header.VisiblePosition = i;
                band.Columns["Valuta"].Hidden = false;
                band.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["Valuta"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }

            {   //Kurs
                i = i + 1;
                band.Columns["Kurs"].Header.Caption = "Kurs";
                band.Columns["Kurs"].Width = 90;
                band.Columns["Kurs"].Header.VisiblePosition = i;
                band.Columns["Kurs"].Hidden = false;
                band.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["Kurs"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                      components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
