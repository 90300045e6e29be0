using System;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Shared_forms
{
	partial class Work_order_2024
	{
		private void GridLinesInitializeLayout()
		{
			Infragistics.Win.UltraWinGrid.UltraGridLayout lLayout = this.GridLines.DisplayLayout;
			if (!lLayout.ValueLists.Exists("ValueListType"))
			{
				Infragistics.Win.ValueList lValueList = lLayout.ValueLists.Add("ValueListType");
				lValueList.ValueListItems.Add(0, "Tekst");
				lValueList.ValueListItems.Add(1, "Vare");
				int parentLevel = 0;
				if (this.CurrentWo_TmpHeader.ParentHierarchy != null)
				{
					parentLevel = this.CurrentWo_TmpHeader.ParentHierarchy.Count(f => f == '|');
				}
				if (parentLevel < MaxSubLevel)
				{
					lValueList.ValueListItems.Add(4, "Arbejdsordre");
				}
			}
			int lCol = 0;
			Infragistics.Win.UltraWinGrid.UltraGridBand band = lLayout.Bands[0];
			int visiblePosition = 1000;
			for (int i = 0; i <= band.Columns.Count - 1; i++)
			{
				band.Columns[i].Hidden = true;
				Landaro.Utilities.GridFilter.SetFilterSettings(band.Columns[i]);
				band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				band.Columns[i].Header.VisiblePosition = ++visiblePosition;
				band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
				band.Columns[i].MinWidth = 20;
				band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
			}
			lCol++;
			band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
			band.Columns["LeveringsDato"].Width = 90;
			band.Columns["LeveringsDato"].Header.VisiblePosition = lCol;
			band.Columns["LeveringsDato"].Hidden = false;
			band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			band.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["LeveringsDato"].TabStop = Landaro.Parameters.workorder_settings.linedate_field_tab;
			lCol++;
			band.Columns["LinieType"].Header.Caption = "Linietype";
			band.Columns["LinieType"].Width = 90;
			band.Columns["LinieType"].Header.VisiblePosition = lCol;
			band.Columns["LinieType"].Hidden = false;
			band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["LinieType"].ValueList = lLayout.ValueLists["ValueListType"];
			band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["LinieType"].NullText = " ";
			band.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			band.Columns["LinieType"].TabStop = Landaro.Parameters.workorder_settings.linetype_field_tab;
			lCol++;
			band.Columns["VareNr"].Header.Caption = "Nummer";
			band.Columns["VareNr"].Width = 150;
			band.Columns["VareNr"].Header.VisiblePosition = lCol;
			band.Columns["VareNr"].Hidden = false;
			band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			lCol++;
			band.Columns["Betegnelse"].Header.Caption = "Tekst";
			band.Columns["Betegnelse"].Width = 250;
			band.Columns["Betegnelse"].Header.VisiblePosition = lCol;
			band.Columns["Betegnelse"].Hidden = false;
			band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			band.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			band.Columns["Betegnelse"].TabStop = Landaro.Parameters.workorder_settings.description_field_tab;
			if (Landaro.Parameters.workorder_settings.line_column_note)
			{
				lCol++;
				band.Columns["note"].Header.Caption = "Intern note";
				band.Columns["note"].Width = 150;
				band.Columns["note"].Header.VisiblePosition = lCol;
				band.Columns["note"].Hidden = false;
				band.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				band.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				band.Columns["note"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
				band.Columns["note"].TabStop = Landaro.Parameters.workorder_settings.line_column_note_tab;
			}

			lCol++;
			band.Columns["Antal"].Header.Caption = "Antal";
			band.Columns["Antal"].Width = 100;
			band.Columns["Antal"].Header.VisiblePosition = lCol;
			band.Columns["Antal"].Hidden = false;
			band.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["Antal"].TabStop = Landaro.Parameters.workorder_settings.quantity_field_tab;
			if (Landaro.Parameters.workorder_settings.dimensions_field && Landaro.Utilities.LicenseUtils.Dimensions)
			{
				lCol++;
				band.Columns["Dim"].Header.Caption = "Dim";
				band.Columns["Dim"].Width = 90;
				band.Columns["Dim"].Header.VisiblePosition = lCol;
				band.Columns["Dim"].Hidden = false;
				band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				band.Columns["Dim"].ValueList = this.cbDim;
				band.Columns["Dim"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
				band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
				band.Columns["Dim"].NullText = " ";
				band.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				band.Columns["Dim"].TabStop = Landaro.Parameters.workorder_settings.dimensions_field_tab;
			}
			if (Landaro.Parameters.workorder_settings.line_column_unit)
			{
				lCol++;
				band.Columns["Enhed"].Header.Caption = "Enhed";
				band.Columns["Enhed"].Width = 100;
				band.Columns["Enhed"].Header.VisiblePosition = lCol;
				band.Columns["Enhed"].Hidden = false;
				band.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				band.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
				band.Columns["Enhed"].TabStop = Landaro.Parameters.workorder_settings.line_column_unit_tab;
			}
			if (Landaro.Parameters.workorder_settings.location_field)
			{
				lCol++;
				band.Columns["Lokation"].Header.Caption = "Lagersted";
				band.Columns["Lokation"].Width = 100;
				band.Columns["Lokation"].Header.VisiblePosition = lCol;
				band.Columns["Lokation"].Hidden = false;
				band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				band.Columns["Lokation"].ValueList = cb_inven_locations;
				band.Columns["Lokation"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
				band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
				band.Columns["Lokation"].NullText = " ";
				band.Columns["Lokation"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				band.Columns["Lokation"].TabStop = Landaro.Parameters.workorder_settings.location_field_tab;
			}
			if (Landaro.Parameters.workorder_settings.cost_price)
			{
				lCol++;
				band.Columns["VareKøbsPris"].Header.Caption = "Kostpris";
				band.Columns["VareKøbsPris"].Width = 100;
				band.Columns["VareKøbsPris"].Header.VisiblePosition = lCol;
				band.Columns["VareKøbsPris"].Hidden = false;
				band.Columns["VareKøbsPris"].TabStop = Landaro.Parameters.workorder_settings.cost_price_tab;
				band.Columns["VareKøbsPris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			}
			if (Landaro.Parameters.workorder_settings.list_price)
			{
				lCol++;
				band.Columns["list_price"].Header.Caption = "Listepris";
				band.Columns["list_price"].Width = 100;
				band.Columns["list_price"].Header.VisiblePosition = lCol;
				band.Columns["list_price"].Hidden = false;
				band.Columns["list_price"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				band.Columns["list_price"].TabStop = Landaro.Parameters.workorder_settings.list_price_tab;
			}
			if (Landaro.Parameters.workorder_settings.avance && Landaro.Utilities.LicenseUtils.Avance)
			{
				lCol++;
				band.Columns["Avance"].Header.Caption = "Avance %";
				band.Columns["Avance"].Width = 100;
				band.Columns["Avance"].Header.VisiblePosition = lCol;
				band.Columns["Avance"].Hidden = false;
				band.Columns["Avance"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
				band.Columns["Avance"].TabStop = Landaro.Parameters.workorder_settings.avance_tab;
				band.Columns["Avance"].MinValue = -100;
				band.Columns["Avance"].MaxValue = 100000;
			}
			lCol++;
			band.Columns["PrisRV"].Header.Caption = "Pris (" + DisplayCurrency + ")";
			band.Columns["PrisRV"].Width = 100;
			band.Columns["PrisRV"].Header.VisiblePosition = lCol;
			band.Columns["PrisRV"].Hidden = false;
			band.Columns["PrisRV"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
			band.Columns["PrisRV"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["PrisRV"].MinValue = 0;
			lCol++;
			band.Columns["RabatPct"].Header.Caption = "Rabat %";
			band.Columns["RabatPct"].Width = 80;
			band.Columns["RabatPct"].Header.VisiblePosition = lCol;
			band.Columns["RabatPct"].Hidden = false;
			band.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["RabatPct"].TabStop = Landaro.Parameters.workorder_settings.discount_field_tab;
			band.Columns["RabatPct"].MinValue = -100.00m;
			band.Columns["RabatPct"].MaxValue = 100.00m;
			if (!lLayout.Bands[0].Columns.Exists("calculated_work_hours"))
			{
				lLayout.Bands[0].Columns.Add("calculated_work_hours");
			}
			lLayout.Bands[0].Columns["calculated_work_hours"].Header.Caption = "P-Timer";
			lLayout.Bands[0].Columns["calculated_work_hours"].Hidden = true;
			if (Landaro.Parameters.developer_settings.CustomerSettingLormebexGenerelt)
			{
				if (Landaro.Parameters.workorder_settings.est_work_hours_pct_field)
				{
					lCol++;
					band.Columns["calculated_work_hours_pct"].Header.Caption = "P-Andel";
					band.Columns["calculated_work_hours_pct"].Width = 100;
					band.Columns["calculated_work_hours_pct"].Header.VisiblePosition = lCol;
					band.Columns["calculated_work_hours_pct"].Hidden = false;
					band.Columns["calculated_work_hours_pct"].TabStop = Landaro.Parameters.sales_settings.line_column_est_work_hours_pct_tab;
					band.Columns["calculated_work_hours_pct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
					band.Columns["calculated_work_hours_pct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					band.Columns["calculated_work_hours_pct"].MinValue = 0;
					band.Columns["calculated_work_hours_pct"].MaxValue = 100;
					if(Landaro.Parameters.workorder_settings.est_work_hours_pct_field)
					{
						last_line_col = "calculated_work_hours_pct";
					}
					lCol++;
					if (!lLayout.Bands[0].Columns.Exists("calculated_work_hours"))
					{
						lLayout.Bands[0].Columns.Add("calculated_work_hours");
					}
					lLayout.Bands[0].Columns["calculated_work_hours"].Header.Caption = "P-Timer";
					lLayout.Bands[0].Columns["calculated_work_hours"].Width = 75;
					lLayout.Bands[0].Columns["calculated_work_hours"].Header.VisiblePosition = lCol;
					lLayout.Bands[0].Columns["calculated_work_hours"].Hidden = false;
					lLayout.Bands[0].Columns["calculated_work_hours"].TabStop = false;
					lLayout.Bands[0].Columns["calculated_work_hours"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
					lLayout.Bands[0].Columns["calculated_work_hours"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					lLayout.Bands[0].Columns["calculated_work_hours"].MinValue = 0;
					lLayout.Bands[0].Columns["calculated_work_hours"].DataType = typeof(decimal);
				}
			}
			lCol++;
			band.Columns["IaltRV"].Header.Caption = "I alt (" + DisplayCurrency + ")";
			band.Columns["IaltRV"].Width = 120;
			band.Columns["IaltRV"].Header.VisiblePosition = lCol;
			band.Columns["IaltRV"].Hidden = false;
			band.Columns["IaltRV"].TabStop = false;
            band.Columns["IaltRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["IaltRV"].Format = "#,##0.00";
			band.Columns["IaltRV"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			band.Columns["IaltRV"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			lCol++;

			//Status
			if (!band.Columns.Exists("StatusTxt"))
            {
				band.Columns.Add("StatusTxt");
            }
            band.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["StatusTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["StatusTxt"].DataType = typeof(String);
            band.Columns["StatusTxt"].Hidden = false;
            band.Columns["StatusTxt"].Header.VisiblePosition = lCol;
            band.Columns["StatusTxt"].Header.Caption = "Status";
            band.Columns["StatusTxt"].Width = 75;
            band.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["StatusTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["StatusTxt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["StatusTxt"].TabStop = false;
            band.Columns["StatusTxt"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            lCol++;

            //Note
            if (!band.Columns.Exists("NotatText"))
            {
                band.Columns.Add("NotatText");
            }
            band.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["NotatText"].DataType = typeof(String);
            band.Columns["NotatText"].Hidden = false;
            band.Columns["NotatText"].Header.VisiblePosition = lCol;
            band.Columns["NotatText"].Header.Caption = "Notat";
            band.Columns["NotatText"].Width = 80;
            band.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["NotatText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["NotatText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["NotatText"].TabStop = false;
            band.Columns["NotatText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

			//Batch i serie og serienr. på ordrelinie
			if (Landaro.Utilities.LicenseUtils.BatchSerie)
			{
				if (Landaro.Parameters.workorder_settings.batch_no_field)
				{
					//Batchnr
					lCol++;
					if (!band.Columns.Exists("BatchNoText"))
					{
						band.Columns.Add("BatchNoText");
					}
					band.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
					band.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
					band.Columns["BatchNoText"].DataType = typeof(String);
					band.Columns["BatchNoText"].Hidden = false;
					band.Columns["BatchNoText"].Header.VisiblePosition = lCol;
					band.Columns["BatchNoText"].Header.Caption = "Batch";
					band.Columns["BatchNoText"].Width = 50;
					band.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
					band.Columns["BatchNoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
					band.Columns["BatchNoText"].TabStop = Landaro.Parameters.workorder_settings.batch_no_field_tab;
					band.Columns["BatchNoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
					band.Columns["BatchNoText"].MinWidth = 50;
					band.Columns["BatchNoText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
				}
				if (Landaro.Parameters.workorder_settings.serie_no_field)
				{
					//Serienr
					lCol++;
					if (!band.Columns.Exists("SerieNrText"))
					{
						band.Columns.Add("SerieNrText");
					}
					band.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
					band.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
					band.Columns["SerieNrText"].DataType = typeof(String);
					band.Columns["SerieNrText"].Hidden = false;
					band.Columns["SerieNrText"].Header.VisiblePosition = lCol;
					band.Columns["SerieNrText"].Header.Caption = "Serie";
					band.Columns["SerieNrText"].Width = 50;
					band.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
					band.Columns["SerieNrText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
					band.Columns["SerieNrText"].TabStop = Landaro.Parameters.workorder_settings.serie_no_field_tab;
					band.Columns["SerieNrText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
					band.Columns["SerieNrText"].MinWidth = 50;
					band.Columns["SerieNrText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
				}
			}

			//Beskrivelse DescriptionDialog
			lCol++;
			if (!band.Columns.Exists("DescriptionButton"))
			{
				band.Columns.Add("DescriptionButton");
			}
			band.Columns["DescriptionButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			band.Columns["DescriptionButton"].Hidden = false;
			band.Columns["DescriptionButton"].Header.VisiblePosition = lCol;
			band.Columns["DescriptionButton"].Header.Caption = "";
			band.Columns["DescriptionButton"].Width = 20;
			band.Columns["DescriptionButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			band.Columns["DescriptionButton"].TabStop = false;
			band.Columns["DescriptionButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["DescriptionButton"].MinWidth = 20;
			band.Columns["DescriptionButton"].Header.ToolTipText = "Beskrivelse";
			band.Columns["DescriptionButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
			band.Columns["DescriptionButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["DescriptionButton"].CellAppearance.Image = global::Landaro.Shared_forms.Properties.Resources.description_dialog;
			band.Columns["DescriptionButton"].CellButtonAppearance.ImageBackground = global::Landaro.Shared_forms.Properties.Resources.description_dialog;

			//Note InternalNoteButton
			lCol++;
			if (!band.Columns.Exists("InternalNoteButton"))
			{
				band.Columns.Add("InternalNoteButton");
			}
			band.Columns["InternalNoteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			band.Columns["InternalNoteButton"].Hidden = false;
			band.Columns["InternalNoteButton"].Header.VisiblePosition = lCol;
			band.Columns["InternalNoteButton"].Header.Caption = "";
			band.Columns["InternalNoteButton"].Width = 20;
			band.Columns["InternalNoteButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			band.Columns["InternalNoteButton"].TabStop = false;
			band.Columns["InternalNoteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["InternalNoteButton"].MinWidth = 20;
			band.Columns["InternalNoteButton"].Header.ToolTipText = "Intern note";
			band.Columns["InternalNoteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
			band.Columns["InternalNoteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["InternalNoteButton"].CellAppearance.Image = global::Landaro.Shared_forms.Properties.Resources.internal_note_dialog;
			band.Columns["InternalNoteButton"].CellButtonAppearance.ImageBackground = global::Landaro.Shared_forms.Properties.Resources.internal_note_dialog;

			//Bemærkning
			lCol++;
			if (!band.Columns.Exists("RemarkButton"))
			{
				band.Columns.Add("RemarkButton");
			}
			band.Columns["RemarkButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			band.Columns["RemarkButton"].Hidden = false;
			band.Columns["RemarkButton"].Header.VisiblePosition = lCol;
			band.Columns["RemarkButton"].Header.Caption = "";
			band.Columns["RemarkButton"].Width = 20;
			band.Columns["RemarkButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			band.Columns["RemarkButton"].TabStop = false;
			band.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["RemarkButton"].MinWidth = 20;
			band.Columns["RemarkButton"].Header.ToolTipText = "Bemærkning";
			band.Columns["RemarkButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
			band.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["RemarkButton"].CellAppearance.Image = global::Landaro.Shared_forms.Properties.Resources.remark_dialog;
			band.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = global::Landaro.Shared_forms.Properties.Resources.remark_dialog;

			//DeleteButton
			lCol++;
			if (!band.Columns.Exists("DeleteButton"))
			{
				band.Columns.Add("DeleteButton");
			}
			band.Columns["DeleteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			band.Columns["DeleteButton"].Hidden = false;
			band.Columns["DeleteButton"].Header.VisiblePosition = lCol;
			band.Columns["DeleteButton"].Header.Caption = "";
			band.Columns["DeleteButton"].Width = 20;
			band.Columns["DeleteButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			band.Columns["DeleteButton"].TabStop = false;
			band.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["DeleteButton"].MinWidth = 20;
			band.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
			band.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["DeleteButton"].CellAppearance.Image = global::Landaro.Shared_forms.Properties.Resources.Delete_16bit;
			band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = global::Landaro.Shared_forms.Properties.Resources.Delete_16bit;

			//DragButton
			lCol++;
			if (!band.Columns.Exists("DragButton"))
			{
				band.Columns.Add("DragButton");
			}
			band.Columns["DragButton"].Width = 20;
			band.Columns["DragButton"].Header.Caption = "";
			band.Columns["DragButton"].Hidden = false;
			band.Columns["DragButton"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			band.Columns["DragButton"].CellAppearance.Image = global::Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
			band.Columns["DragButton"].TabStop = false;
			band.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["DragButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			band.Columns["DragButton"].Header.VisiblePosition = lCol;
			band.Columns["DragButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
			band.Columns["DragButton"].CellButtonAppearance.ImageBackground = global::Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
			band.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			band.Columns["DragButton"].MinWidth = 20;
			lCol++;
			band.Columns["LinieNr"].Header.Caption = "LinieNr";
			band.Columns["LinieNr"].Width = 120;
			band.Columns["LinieNr"].Header.VisiblePosition = lCol;
			band.Columns["LinieNr"].Hidden = true;
			band.Columns["LinieNr"].TabStop = false;
			band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			band.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

			lLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			Landaro.Functions.ultragrid.set_grid_override_settings(this.GridLines, true, true, false, true, 0, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText, null,
					Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.SelectedRowIndex, 0, true,
					Utilities.GridNumberColorStyle.Row, null);

			df_grid_display_lines = Landaro.Functions.ultragrid.get_displaylayout(GridLines);
			Landaro.Functions.ultragrid.sel_displaylayout(GridLines, this.Name);
			Infragistics.Win.UltraWinGrid.UltraGridLayout lLayout2 = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream(df_grid_display_lines))
			{
				lLayout2.Load(ms, Infragistics.Win.UltraWinGrid.PropertyCategories.All);
				var columns = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();

				foreach (Infragistics.Win.UltraWinGrid.UltraGridBand band_ in lLayout2.Bands)
				{
					foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in band_.Columns)
					{
						if (!column.Hidden && !columns.Contains(column))
						{
							columns.Add(column);
						}
					}
				}

				Infragistics.Win.UltraWinGrid.UltraGridLayout lLayout3 = this.GridLines.DisplayLayout;
				var columns2 = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();

				foreach (Infragistics.Win.UltraWinGrid.UltraGridBand band_ in lLayout3.Bands)
				{
					foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in band_.Columns)
					{
						if (!column.Hidden && !columns2.Contains(column))
						{
							columns2.Add(column);
						}
					}
				}

				var disInColumns1ButNotInColumns2 = columns.Select(dc => dc.Key)
					.Intersect(columns2.Select(cc => cc.Key))
					.ToList();

				if (disInColumns1ButNotInColumns2.Count() != 0)
                {
                    foreach (String key in disInColumns1ButNotInColumns2)
                    {
                        Infragistics.Win.UltraWinGrid.UltraGridColumn dc = columns.Where(k => k.Key == key).FirstOrDefault();
                        Infragistics.Win.UltraWinGrid.UltraGridColumn cc = columns2.Where(k => k.Key == key).FirstOrDefault();

                        if (dc != null && cc != null)
                        {
                            columns.Remove(dc);
                            columns2.Remove(cc);
                        }
                    }
                }

                if (columns.Count != 0 || columns2.Count != 0)
                {
                    Landaro.Functions.ultragrid.del_displaylayout(this.GridLines.Name.ToString(), this.Name);

                    GridLinesInitializeLayout();
                    Landaro.Functions.ultragrid.upd_displaylayout(new byte[] { }, GridLines, this.Name, true);
                }
            }

			Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["Antal"], false);
			Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["VareKøbsPris"], false);
			Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["list_price"], false);
			Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["Avance"], false);
			Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["PrisRV"], false);
			Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["RabatPct"], false);
			Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["calculated_work_hours_pct"], false);
			if (lLayout.Bands[0].Columns.Exists("calculated_work_hours"))
			{
				Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["calculated_work_hours"], false);
			}

			if (Landaro.Parameters.workorder_settings.wo_product_lines_auto_complete)
			{
				band.Columns["VareNr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
				band.Columns["VareNr"].ValueList = CbProductsOnLines;
				band.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			}
			else
            {
				band.Columns["VareNr"].ValueList = null;
            }

			if (Landaro.Parameters.workorder_settings.dimensions_field && Landaro.Utilities.LicenseUtils.Dimensions)
			{
				band.Columns["Dim"].ValueList = cbDim;
			}
			if (Landaro.Parameters.workorder_settings.location_field)
			{
				band.Columns["Lokation"].ValueList = cb_inven_locations;
			}
		}
	}
}
