using System;

namespace Landaro.Functions {

    partial class MedarbejderKladde {

        private void gridKladde_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
            int visablePosition = 0;

            gridKladde.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridKladde.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++) {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.DefaultColumn = band.Columns[i];
            }

            visablePosition = visablePosition + 1;

            band.Columns["registered"].Header.Caption = "B";
            band.Columns["registered"].Width = 50;
            band.Columns["registered"].Header.VisiblePosition = visablePosition;
            band.Columns["registered"].Hidden = false;
            band.Columns["registered"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            visablePosition = visablePosition + 1;

            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["DayText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["DayText"].DataType = typeof(string);
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = visablePosition;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 80;
            band.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["DayText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            visablePosition = visablePosition + 1;

            band.Columns.Add("DatoStart");
            band.Columns["DatoStart"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["DatoStart"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["DatoStart"].DataType = typeof(DateTime);
            band.Columns["DatoStart"].Hidden = false;
            band.Columns["DatoStart"].Header.VisiblePosition = visablePosition;
            band.Columns["DatoStart"].Header.Caption = "Dato";
            band.Columns["DatoStart"].Width = 60;
            band.Columns["DatoStart"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["DatoStart"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            visablePosition = visablePosition + 1;

            band.Columns.Add("WeekNo");
            band.Columns["WeekNo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["WeekNo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["WeekNo"].DataType = typeof(string);
            band.Columns["WeekNo"].Hidden = false;
            band.Columns["WeekNo"].Header.VisiblePosition = visablePosition;
            band.Columns["WeekNo"].Header.Caption = "Uge nr.";
            band.Columns["WeekNo"].Width = 60;
            band.Columns["WeekNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["WeekNo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            visablePosition = visablePosition + 1;

            band.Columns.Add("LType");
            band.Columns["LType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["LType"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["LType"].DataType = typeof(string);
            band.Columns["LType"].Hidden = false;
            band.Columns["LType"].Header.VisiblePosition = visablePosition;
            band.Columns["LType"].Header.Caption = "LT";
            band.Columns["LType"].Width = 60;
            band.Columns["LType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            band.Columns["LType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            visablePosition = visablePosition + 1;

            band.Columns.Add("PType");
            band.Columns["PType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["PType"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["PType"].DataType = typeof(string);
            band.Columns["PType"].Hidden = false;
            band.Columns["PType"].Header.VisiblePosition = visablePosition;
            band.Columns["PType"].Header.Caption = "PT";
            band.Columns["PType"].Width = 60;
            band.Columns["PType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["PType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            visablePosition = visablePosition + 1;

            band.Columns.Add("PStatus");
            band.Columns["PStatus"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["PStatus"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["PStatus"].DataType = typeof(string);
            band.Columns["PStatus"].Hidden = false;
            band.Columns["PStatus"].Header.VisiblePosition = visablePosition;
            band.Columns["PStatus"].Header.Caption = "Status";
            band.Columns["PStatus"].Width = 60;
            band.Columns["PStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["PStatus"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            visablePosition = visablePosition + 1;

            band.Columns.Add("PName");
            band.Columns["PName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["PName"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["PName"].DataType = typeof(string);
            band.Columns["PName"].Hidden = false;
            band.Columns["PName"].Header.VisiblePosition = visablePosition;
            band.Columns["PName"].Header.Caption = "Faktura/Arbejdsordre";
            band.Columns["PName"].Width = 150;
            band.Columns["PName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["PName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            visablePosition = visablePosition + 1;

            band.Columns.Add("KName");
            band.Columns["KName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["KName"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["KName"].DataType = typeof(string);
            band.Columns["KName"].Hidden = false;
            band.Columns["KName"].Header.VisiblePosition = visablePosition;
            band.Columns["KName"].Header.Caption = "Kunde";
            band.Columns["KName"].Width = 150;
            band.Columns["KName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["KName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            visablePosition = visablePosition + 1;

            band.Columns["description"].Header.Caption = "Tekst";
            band.Columns["description"].Width = 150;
            band.Columns["description"].Header.VisiblePosition = visablePosition;
            band.Columns["description"].Hidden = false;
            band.Columns["description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            visablePosition = visablePosition + 1;

            band.Columns["start_datetime"].Header.Caption = "Start";
            band.Columns["start_datetime"].Width = 70;
            band.Columns["start_datetime"].Header.VisiblePosition = visablePosition;
            band.Columns["start_datetime"].Hidden = false;
            band.Columns["start_datetime"].Format = "HH:mm";
            band.Columns["start_datetime"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["start_datetime"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            visablePosition = visablePosition + 1;

            band.Columns["end_datetime"].Header.Caption = "Slut";
            band.Columns["end_datetime"].Width = 70;
            band.Columns["end_datetime"].Header.VisiblePosition = visablePosition;
            band.Columns["end_datetime"].Hidden = false;
            band.Columns["end_datetime"].Format = "HH:mm";
            band.Columns["end_datetime"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            visablePosition = visablePosition + 1;

            band.Columns["quantity"].Header.Caption = "#";
            band.Columns["quantity"].Width = 70;
            band.Columns["quantity"].Header.VisiblePosition = visablePosition;
            band.Columns["quantity"].Hidden = false;
            band.Columns["quantity"].Format = "#,##0.00";
            band.Columns["quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            visablePosition = visablePosition + 1;

            band.Columns["end_work_order_by_book"].Header.Caption = "#F";
            band.Columns["end_work_order_by_book"].Width = 40;
            band.Columns["end_work_order_by_book"].Header.VisiblePosition = visablePosition;
            band.Columns["end_work_order_by_book"].Hidden = false;
            band.Columns["end_work_order_by_book"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridKladde, true, true, true, false, null, null);
            
        }


        #region private void BindingData

        private void BindingData() {

            ToolLib.DbFunctionsAll.ClearBindingInControl(gbLineResInfo);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbLineVare);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbLineRes);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbLineTop);
            this.gridKladde.DataBindings.Clear();
            this.gridKladde.SetDataBinding(_bsMedarbejderKladde, "");

            this.cbLineTypes.DataBindings.Add("Value", _bsMedarbejderKladde, "line_type").ReadValue();
            this.cbMedarbejder.DataBindings.Add("Value", _bsMedarbejderKladde, "employee_id").ReadValue();
            this.cbLineInvoiceTypes.DataBindings.Add("Value", _bsMedarbejderKladde, "line_invoiceType").ReadValue();
            this.tbDateStart.DataBindings.Add("Value", _bsMedarbejderKladde, "start_datetime").ReadValue();
            this.tbDateEnd.DataBindings.Add("Value", _bsMedarbejderKladde, "end_datetime").ReadValue();
            this.tbText.DataBindings.Add("Text", _bsMedarbejderKladde, "description").ReadValue();
            this.tbTimeStart.DataBindings.Add("Value", _bsMedarbejderKladde, "start_datetime").ReadValue();
            this.tbTimeEnd.DataBindings.Add("Value", _bsMedarbejderKladde, "end_datetime").ReadValue();
            this.tbCountTime.DataBindings.Add("Text", _bsMedarbejderKladde, "quantity").ReadValue();
            this.tbCountTimeReal.DataBindings.Add("Text", _bsMedarbejderKladde, "quantityReal").ReadValue();
            this.tbQuantityTimespan.DataBindings.Add("Text", _bsMedarbejderKladde, "quantityTimespan").ReadValue();
            this.tbTextMore.DataBindings.Add("Text", _bsMedarbejderKladde, "descriptionMore").ReadValue();
            this.tbInternaNote.DataBindings.Add("Text", _bsMedarbejderKladde, "internal_note").ReadValue();
            this.cbValgAfProjekt.DataBindings.Add("Value", _bsMedarbejderKladde, "work_order_id").ReadValue();

            this.Tb_hvd_id.DataBindings.Add("Text", this._bsMedarbejderKladde, "hvd_id").ReadValue();
            this.Tb_hvd_company.DataBindings.Add("Text", this._bsMedarbejderKladde, "hvd_company").ReadValue();
            this.tbVareDato.DataBindings.Add("Value", _bsMedarbejderKladde, "start_datetime").ReadValue();
            this.tbVareBeskrivelse.DataBindings.Add("Text", _bsMedarbejderKladde, "description").ReadValue();
            this.tbAntal.DataBindings.Add("Text", _bsMedarbejderKladde, "quantity").ReadValue();
            this.tbVarePris.DataBindings.Add("Text", _bsMedarbejderKladde, "sales_price").ReadValue();
            this.cbVareNr.DataBindings.Add("Text", _bsMedarbejderKladde, "product_no").ReadValue();

        }
        #endregion

    }
}
