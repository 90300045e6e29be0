namespace Landaro.Shared_forms.Customer
{
    using System;

    using System.Windows.Forms;
    using global::Landaro.DAL;
    using global::Landaro.Parameters;

    using global::Landaro.Utilities;
    using global::Infragistics.Win.UltraWinEditors;
    using global::Infragistics.Win.UltraWinSchedule;
    using global::Infragistics.Win;
    using global::Infragistics.Win.UltraWinGrid;
    using global::Infragistics.Win.UltraWinMaskedEdit;
    using global::Infragistics.Win.UltraWinTabControl;
    using global::Infragistics.Documents.Excel;

    public partial class Debitorkartotek
    {
        private void eBetalingskode_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            int itemno = 0;

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i1 = 0; i1 <= band.Columns.Count - 1; i1++) {
                band.Columns[i1].Hidden = true;
                GridFilter.filter(band.Columns[i1]);
            }

            itemno = itemno + 1;
            band.Columns["Tekst"].Header.Caption = "";
            band.Columns["Tekst"].Width = 250;
            band.Columns["Tekst"].Header.VisiblePosition = itemno;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = global::Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = global::Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        private void CbTimeEntry_InitializeLayout(object sender,InitializeLayoutEventArgs e) {
            int itemno = 0;

            CbTimeEntry.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbTimeEntry.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            CbTimeEntry.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand band = e.Layout.Bands[0];
                     
            for (int i1 = 0; i1 <= band.Columns.Count - 1; i1++)
            {
             band.Columns[i1].Hidden = true;
            }                       
             
            itemno = itemno + 1;
             band.Columns["name"].Header.Caption = "Navn";    //  title of column-name
             band.Columns["name"].Width = 150;                //  width of column
             band.Columns["name"].Header.VisiblePosition = itemno;
             band.Columns["name"].Hidden = false;
             band.Columns["name"].SortIndicator = global::Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
             band.Columns["name"].CellAppearance.TextHAlign = global::Infragistics.Win.HAlign.Left;
             band.Columns["name"].CellActivation = global::Infragistics.Win.UltraWinGrid.Activation.NoEdit;
             

             itemno = itemno + 1;
             band.Columns["description"].Header.Caption = "Beskrivelse";
             band.Columns["description"].Width = 75;
             band.Columns["description"].Header.VisiblePosition = itemno;
             band.Columns["description"].CellDisplayStyle = CellDisplayStyle.PlainText;
             band.Columns["description"].Hidden = false;
             band.Columns["description"].SortIndicator = global::Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
             band.Columns["description"].CellAppearance.TextHAlign = global::Infragistics.Win.HAlign.Left;
             band.Columns["description"].CellActivation = global::Infragistics.Win.UltraWinGrid.Activation.NoEdit;
         
             e.Layout.Override.SelectTypeRow = SelectType.Single;
             e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// A value of true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {            
            try
            {
              if (disposing && (this.components != null))
              {
                this.components.Dispose();
              }
              base.Dispose(disposing);
            }
            catch (Exception ex)
            {
              Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Debitorkartotek.designer Dispose (#FULL)", ex, ex.Source + Environment.NewLine + ex.StackTrace);
            }
        }
    }
}
