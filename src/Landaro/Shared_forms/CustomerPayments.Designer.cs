using System;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    partial class CustomerPayments
    {
        private void CbJournalAccount_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int ColCount = 0;
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            e.Layout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            Infragistics.Win.UltraWinGrid.UltraGridBand varBand = e.Layout.Bands[0];
            for (int i = 0; i <= varBand.Columns.Count - 1; i++)
            {
                varBand.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = varBand.Columns[i];
            }            // Relevante kolonner
            
            ColCount += 1;
            varBand.Columns["KontoNr"].Header.Caption = "KontoNr";
            varBand.Columns["KontoNr"].Width = 80;
            varBand.Columns["KontoNr"].Header.VisiblePosition = ColCount;
            varBand.Columns["KontoNr"].Hidden = false;
            varBand.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            ColCount += 1;
            varBand.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            varBand.Columns["Beskrivelse"].Width = 200;
            varBand.Columns["Beskrivelse"].Header.VisiblePosition = ColCount;
            varBand.Columns["Beskrivelse"].Hidden = false;
            varBand.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            ColCount += 1;
            varBand.Columns["KontoType"].Header.Caption = "KontoType";
            varBand.Columns["KontoType"].Width = 80;
            varBand.Columns["KontoType"].Header.VisiblePosition = ColCount;
            varBand.Columns["KontoType"].Hidden = false;
            varBand.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        private void CbJournalAccount_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();

            string strCreditAdress = Convert.ToString(CbJournalAccount.Text);

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in GridJournal.DisplayLayout.Bands[0].GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
            {
                row.Cells["DKontoNr"].Value = strCreditAdress;
                row.Update();
            }
            GridJournal.Refresh();
        }
        private void BtnImportFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fd = new OpenFileDialog())
            {
                fd.Title = "Angiv sti og navn på import fil";
                fd.InitialDirectory = @"";
                fd.FileName = "";

                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    TbxImportFile.Text = fd.FileName;
                }
            }
        }
        #region Windows Form Designer generated code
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
        #endregion
    }
}
