/*
 * Sets up the VAT code form's dropdown grids and keeps its edit controls in line with the chosen
 * VAT type and geography. Both InitializeLayout handlers first hide every column and then show a
 * fixed set with captions, widths and positions. The product/service combo and the rate box both
 * call SetControlsStatus when their value changes. SetControlsStatus reads the current combo
 * values, switches fields between editable and locked, and rebinds three report combos to a
 * filtered part of ListVatInReport. The tab handler reloads details for the grid's active row, or
 * returns to the first tab when no row is active.
 */
using System.Linq;

namespace Landaro.Shared_forms
{
    public partial class VatCodesForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reduces the product/service dropdown to one visible column, Description, captioned
        /// "Geografisk", with no column headers and clicks selecting whole rows.
        /// </summary>
        private void CbVatProductService_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int visiblePos = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden first, so any column not named after this loop stays hidden
            // even if the data source adds more fields.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;

                //Excel efter function
                Landaro.Utilities.GridFilter.@default = band.Columns[x];
            }

            visiblePos += 1;
            band.Columns["Description"].Header.Caption = "Geografisk";
            band.Columns["Description"].Width = 330;
            // visiblePos is 1 here, so Description is placed at position 1 among the columns.
            band.Columns["Description"].Header.VisiblePosition = visiblePos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Disabled activation means Description cells can be shown and selected as rows but
            // never entered for editing.
            band.Columns["Description"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["Description"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

            band.ColHeadersVisible = false;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void CbVatProductService_ValueChanged(object sender, System.EventArgs e)
        {
            SetControlsStatus();
        }
        
        /// <summary>
        /// Builds the standard DK VAT code dropdown: hides every column, then shows Category,
        /// VATCode, VATRatePct, Headline and VATDeclaration at positions 1 to 5.
        /// </summary>
        private void CbStandardDkAccount_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int visiblePos = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Counts down from the column total so the loop gives hidden columns positions in
            // reverse order. With 8 columns, column 0 gets position 7 and column 7 gets position
            // 0.
            int visiblePosIndex = band.Columns.Count;

            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;

                //Excel efter function
                Landaro.Utilities.GridFilter.@default = band.Columns[x];
                band.Columns[x].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                // The pre-decrement means the first position assigned is Count - 1, not Count, so
                // the positions stay within 0..Count-1.
                band.Columns[x].Header.VisiblePosition = --visiblePosIndex;
                band.Columns[x].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                band.Columns[x].MinWidth = 20;
                band.Columns[x].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // The named columns below receive positions 1, 2, 3, 4 and 5 in turn, overwriting the
            // reverse positions set in the loop.
            visiblePos += 1;
            band.Columns["Category"].Header.Caption = "Type";
            band.Columns["Category"].Width = 230;
            band.Columns["Category"].Header.VisiblePosition = visiblePos;
            band.Columns["Category"].Hidden = false;
            band.Columns["Category"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            visiblePos += 1;
            band.Columns["VATCode"].Header.Caption = "Momskode";
            band.Columns["VATCode"].Width = 100;
            band.Columns["VATCode"].Header.VisiblePosition = visiblePos;
            band.Columns["VATCode"].Hidden = false;
            band.Columns["VATCode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            visiblePos += 1;
            band.Columns["VATRatePct"].Header.Caption = "%";
            band.Columns["VATRatePct"].Width = 40;
            band.Columns["VATRatePct"].Header.VisiblePosition = visiblePos;
            band.Columns["VATRatePct"].Hidden = false;
            band.Columns["VATRatePct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            visiblePos += 1;
            band.Columns["Headline"].Header.Caption = "Overskrift";
            band.Columns["Headline"].Width = 515;
            band.Columns["Headline"].Header.VisiblePosition = visiblePos;
            band.Columns["Headline"].Hidden = false;
            band.Columns["Headline"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            visiblePos += 1;
            band.Columns["VATDeclaration"].Header.Caption = "Momsangivelse";
            band.Columns["VATDeclaration"].Width = 675;
            band.Columns["VATDeclaration"].Header.VisiblePosition = visiblePos;
            band.Columns["VATDeclaration"].Hidden = false;
            band.Columns["VATDeclaration"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        }

        private void CbStandardDkAccount_ValueChanged(object sender, System.EventArgs e)
        {
            // Convert.ToString returns an empty string for a null value, so clearing the combo
            // stores "" rather than null in Standard_DK_VATcodes.
            CurrentItem.Standard_DK_VATcodes = System.Convert.ToString(CbStandardDkAccount.Value);
        }

        private void TbxVatRate_ValueChanged(object sender, System.EventArgs e)
        {
            SetControlsStatus();
        }

        /// <summary>
        /// Recomputes which VAT fields can be edited and which report categories each report combo
        /// may offer. It uses the current VAT type, geography and offset account number.
        /// </summary>
        private void SetControlsStatus()
        {
            // All combo values are read before the report combos are rebound below. The membership
            // checks at the end therefore compare against the selections made before rebinding. A
            // value that is not a number parses to 0.
            int.TryParse(System.Convert.ToString(this.CbInReport.Value), out int ThisInReport);
            int.TryParse(System.Convert.ToString(this.CbOffsetInReport.Value), out int ThisImportOffsetInReport);
            int.TryParse(System.Convert.ToString(this.CbRubricInReport.Value), out int ThisRubricInReport);
            int.TryParse(System.Convert.ToString(this.CbVatType.Value), out int ThisVatType);
            int.TryParse(System.Convert.ToString(this.CbVatGeographic.Value), out int ThisVatGeographic);
            decimal.TryParse(System.Convert.ToString(this.TbxVatRate.Value), out decimal ThisVatRate);
            int.TryParse(System.Convert.ToString(this.CbVat_AccountNo.Value), out int ThisVat_AccountNo);
            int.TryParse(System.Convert.ToString(this.CbVat_OffsetAccountNo.Value), out int ThisOffsetVat_AccountNo);

            // In edit mode the rate and account fields are unlocked first; the VAT type 0 branch
            // below may lock them again, and because it runs later it wins.
            if (IsEditMode)
            {
                this.TbxVatRate.ReadOnly = false;
                this.TbxVatRate.Enabled = true;
                this.tb_vat_free_rate.ReadOnly = false;
                this.tb_vat_free_rate.Enabled = true;
                this.CbVat_AccountNo.ReadOnly = false;
                this.CbVat_AccountNo.Enabled = true;
                this.CbVat_AccountName.ReadOnly = false;
                this.CbVat_AccountName.Enabled = true;
                this.CbVat_OffsetAccountNo.ReadOnly = false;
                this.CbVat_OffsetAccountNo.Enabled = true;
                this.CbVat_OffsetAccountName.ReadOnly = false;
                this.CbVat_OffsetAccountName.Enabled = true;

                // A missing or unparsable offset account gives 0 here. That case clears the offset
                // report value on both CurrentItem and the combo and makes the combo read-only.
                // The check uses the offset account read at entry, before any clearing in the type
                // 0 branch.
                if (ThisOffsetVat_AccountNo <= 0)
                {
                    CurrentItem.vat_import_offset_in_report = 0;
                    CbOffsetInReport.Value = 0;
                    CbOffsetInReport.ReadOnly = true;
                }
                else
                {
                    CbOffsetInReport.ReadOnly = false;
                }
            }

            System.Collections.Generic.List<Landaro.Utilities.EnumValueClass> ListVatInReportInEdit = new System.Collections.Generic.List<Landaro.Utilities.EnumValueClass>();
            // Default list with only the UNDEFINED_0 entry. It stays in effect when the VAT type
            // is not 0, 1 or 2, or when the geography is not 0, 1 or 2.
            ListVatInReportInEdit = ListVatInReport.Where(w => w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.UNDEFINED_0).ToList();

            switch (ThisVatType)
            {
                // For an unknown VAT type, edit mode zeroes both rates, blanks all four account
                // fields and locks them. This overrides the unlocking done above.
                case 0: //Ukendt Type
                    ListVatInReportInEdit = ListVatInReport.Where(w => w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.UNDEFINED_0).ToList();
                    if (IsEditMode)
                    {
                        this.TbxVatRate.Value = 0.00M;
                        this.tb_vat_free_rate.Value = 0.00M;
                        this.CbVat_AccountNo.Value = "";
                        this.CbVat_AccountName.Value = "";
                        this.CbVat_OffsetAccountNo.Value = "";
                        this.CbVat_OffsetAccountName.Value = "";

                        this.TbxVatRate.ReadOnly = true;
                        this.TbxVatRate.Enabled = false;
                        this.tb_vat_free_rate.ReadOnly = true;
                        this.tb_vat_free_rate.Enabled = false;
                        this.CbVat_AccountNo.ReadOnly = true;
                        this.CbVat_AccountNo.Enabled = false;
                        this.CbVat_AccountName.ReadOnly = true;
                        this.CbVat_AccountName.Enabled = false;
                        this.CbVat_OffsetAccountNo.ReadOnly = true;
                        this.CbVat_OffsetAccountNo.Enabled = false;
                        this.CbVat_OffsetAccountName.ReadOnly = true;
                        this.CbVat_OffsetAccountName.Enabled = false;
                    }
                    break;
                case 1: // Salgsmoms
                    // For sales VAT the allowed report categories depend on geography. For
                    // example, geography 1 allows UNDEFINED_0 plus TriangularTrade_5,
                    // RelocationTaxationInGoodsRegister_6, OtherGoods_7 and OtherServicesTax_8.
                    switch (ThisVatGeographic)
                    {
                        case 0: //Indland
                            ListVatInReportInEdit = ListVatInReport.Where(w => w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.UNDEFINED_0 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.SalesVat_1).ToList();
                            break;
                        case 1: //EU(US)                                                                                         
                            ListVatInReportInEdit = ListVatInReport.Where(w => w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.UNDEFINED_0 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.TriangularTrade_5 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.RelocationTaxationInGoodsRegister_6 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.OtherGoods_7 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.OtherServicesTax_8).ToList();
                            break;
                        case 2: // Export 
                            ListVatInReportInEdit = ListVatInReport.Where(w => w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.UNDEFINED_0 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.SalesVat_1 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.OtherServicesTax_8).ToList();
                            break;
                    }
                    break;
                case 2: // Købsmoms
                    // For purchase VAT, geography 0 allows UNDEFINED_0 and BuysVat_2, and
                    // geography 1 allows UNDEFINED_0, OtherGoods_3 and OtherServicesTax_4.
                    switch (ThisVatGeographic)
                    {
                        case 0: //Indland
                            ListVatInReportInEdit = ListVatInReport.Where(w => w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.UNDEFINED_0 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.BuysVat_2).ToList();
                            break;
                        case 1: //EU(US)
                            ListVatInReportInEdit = ListVatInReport.Where(w => w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.UNDEFINED_0 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.OtherGoods_3 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.OtherServicesTax_4).ToList();
                            break;
                        case 2: // Export 
                            ListVatInReportInEdit = ListVatInReport.Where(w => w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.UNDEFINED_0 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.BuysVat_2 || w.Id == (int)Landaro.Utilities.TypeEnumVatInReport.OtherServicesTax_8).ToList();
                            break;
                    }
                    break;
            }


            // All three report combos are bound to the same filtered list. A selection that is no
            // longer in the list is reset to 0, so a change of type or geography cannot leave a
            // category that does not fit.
            this.CbInReport.DataSource = ListVatInReportInEdit;
            this.CbInReport.DisplayMember = "Description";
            this.CbInReport.ValueMember = "ID";
            // For example, switching from sales to purchase VAT with geography 0 drops SalesVat_1.
            // A previous SalesVat_1 selection is then set back to 0.
            if (!ListVatInReportInEdit.Where(w => w.Id == ThisInReport).Any())
            {
                this.CbInReport.Value = 0;
            }


            this.CbOffsetInReport.DataSource = ListVatInReportInEdit;
            this.CbOffsetInReport.DisplayMember = "Description";
            this.CbOffsetInReport.ValueMember = "ID";
            if (!ListVatInReportInEdit.Where(w => w.Id == ThisImportOffsetInReport).Any())
            {
                this.CbOffsetInReport.Value = 0;
            }

            this.CbRubricInReport.DataSource = ListVatInReportInEdit;
            this.CbRubricInReport.DisplayMember = "Description";
            this.CbRubricInReport.ValueMember = "ID";
            if (!ListVatInReportInEdit.Where(w => w.Id == ThisRubricInReport).Any())
            {
                this.CbRubricInReport.Value = 0;
            }
        }

        /// <summary>
        /// When the selected tab changes, this reloads the detail data for the grid's active row.
        /// With no active row, it sends the user back to the first tab.
        /// </summary>
        private void tc_vat_code_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                if (this.tc_vat_code.SelectedTab != null && this.tc_vat_code.SelectedTab.Index >= 0)
                {
                    if (GridVatCodes.ActiveRow != null && GridVatCodes.ActiveRow.Index != -1)
                    {
                        // IDENTITY_Id is parsed from the active row; a value that is not a number
                        // yields 0, which is then passed to GetDetailData.
                        int.TryParse(System.Convert.ToString(GridVatCodes.ActiveRow.Cells["IDENTITY_Id"].Value), out int ThisTaxCodesID);
                        GetDetailData(ThisTaxCodesID);
                    }
                    else
                    {
                        // Vi sætter den aktive fane (indeks 0) som den valgte fane
                        this.tc_vat_code.SelectedTab = tc_vat_code.Tabs[0];
                        this.tc_vat_code.ActiveTab = this.tc_vat_code.Tabs[0];
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is passed to the error log together with a timestamp string in
                // which slashes and spaces become underscores and colons are removed.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VatCodeForm.cs tc_vat_code_SelectedTabChanged (#FULL)", ex, "");
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only when it
            // exists; the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
