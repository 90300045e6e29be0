/*
 * Configures the columns of grid_lines, the order line grid. It first hides every bound column of
 * the first band and moves it to the back, then shows, orders and styles the columns it uses; some
 * of them appear only when a workorder_settings or LicenseUtils flag is set. It also adds unbound
 * text and button columns. Next it applies row and override settings and loads the stored display
 * layout bytes into a spare layout to compare its visible column keys with the live grid. If the
 * keys differ, it deletes the stored layout, runs itself again and saves a new layout. Last it
 * applies decimal handling to the amount columns and reattaches the value lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace Landaro.Opgaver
{
	public partial class work_order_2021 : Form
	{
		/// <summary>
		/// Must run after grid_lines has its data source, because it reaches bound columns such as
		/// "LeveringsDato" by key and indexing a key the band lacks fails. It can run more than
		/// once on the same grid, and does so through the nested call near the end, so every Add
		/// below is guarded by an Exists check.
		/// </summary>
		private void GridLinesInitializeLayout()
		{
			#region Ultragrid grid_lines

			// Every change below goes to this live layout of grid_lines. The stored layout is only
			// read into a separate object for comparison.
			var lineGridLayout = grid_lines.DisplayLayout;

			// Value list
			if (!lineGridLayout.ValueLists.Exists("ValueListType"))
			{
				// The Exists guard keeps a second run from adding this value list again. The data
				// values 0 and 1 are stored in the cells, and the strings are what the LinieType
				// drop-down shows.
				var valListColumnkLinetype = lineGridLayout.ValueLists.Add("ValueListType");
				valListColumnkLinetype.ValueListItems.Add(0, "Tekst");
				valListColumnkLinetype.ValueListItems.Add(1, "Vare");
			}

            // Each column that is shown increments this counter before it takes the value as its
            // VisiblePosition, so shown columns get 1, 2, 3 and so on. An optional column that is
            // switched off takes no number, so the later ones close up. With art_field off, VareNr
            // gets 3 instead of 4.
            int columnOrder = 0;

            // Only band 0 is configured; any child band keeps its own settings.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = lineGridLayout.Bands[0];

            // Make all columns Hidden and not movable
            int count = 1000;
            // This reset puts every bound column into a known state before the selected ones are
            // shown again. A column that is not mentioned below stays hidden, cannot be sorted by
            // header click and is left out of the column chooser.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                // Pre-increment starts at 1001, so with 20 columns the reset positions run from
                // 1001 to 1020. That keeps every hidden column behind the columns numbered from 1
                // below.
                band.Columns[i].Header.VisiblePosition = ++count;
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;
            }


            columnOrder++;
            band.Columns["LeveringsDato"]
                .Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 90;
            band.Columns["LeveringsDato"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // The date is edited as text in the cell, with no calendar drop-down.
            band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            band.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["LeveringsDato"].TabStop = Landaro.Parameters.workorder_settings.linedate_field_tab;
            band.Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // Types: Text or Item --------------------------
            columnOrder++;
            band.Columns["LinieType"]
                .Header.Caption = "Linietype";
            band.Columns["LinieType"].Width = 80;
            band.Columns["LinieType"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // This binds the list created above, so the cell holds 0 or 1 and shows the matching
            // item text.
            band.Columns["LinieType"].ValueList = lineGridLayout.ValueLists["ValueListType"];
            // When a user clears the cell, the grid stores an empty string rather than DBNull. A
            // null value is drawn as a single space.
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // DropDownList only allows values from the bound list; free typing is not accepted.
            band.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns["LinieType"].TabStop = Landaro.Parameters.workorder_settings.linetype_field_tab;
            band.Columns["LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // Art
            Landaro.Utilities.WorkOrdreCreatedFrom WoCreatedFrom = Landaro.Utilities.WorkOrdreCreatedFrom.SalesInvoice;
            // The art_id column is configured only when both the setting and the ModProjekt flag
            // are true. The same condition guards the art_id value list at the end, so those two
            // checks must stay in step.
            if (Landaro.Parameters.workorder_settings.art_field && Landaro.Utilities.LicenseUtils.ModProjekt)
            {

                WoCreatedFrom = Landaro.Utilities.WorkOrdreCreatedFrom.SalesInvoice;
                WoCreatedFrom = Landaro.Utilities.WorkOrdreCreatedFrom.SalesInvoice;

                int createdFromAsInt = -1;
                // Convert.ToString turns a null CreatedFrom into an empty string. When parsing
                // fails, int.TryParse sets the out value to 0, not -1, so the test below then
                // passes and 0 is cast to WorkOrdreCreatedFrom. Only a number parsed as negative
                // keeps the SalesInvoice default.
                int.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out createdFromAsInt);
                if (createdFromAsInt > -1)
                    WoCreatedFrom = (Landaro.Utilities.WorkOrdreCreatedFrom)createdFromAsInt;

                columnOrder++;
                band.Columns["art_id"]
                    .Header.Caption = "Art";
                band.Columns["art_id"].Width = 90;
                band.Columns["art_id"]
                    .Header.VisiblePosition = columnOrder;
                // The column still takes a position number when it is hidden, so the columns after
                // it keep the same numbers whatever the work order was created from. The art
                // column only shows for work orders created from ProjectsLine.
                if (WoCreatedFrom == Landaro.Utilities.WorkOrdreCreatedFrom.ProjectsLine)
                    band.Columns["art_id"].Hidden = false;
                else
                    band.Columns["art_id"]
                        .Hidden = true;
                band.Columns["art_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // cbProjArterLinjer is set here and again after the stored layout has been
                // applied, so the value list is always the last one set.
                band.Columns["art_id"].ValueList = cbProjArterLinjer;
                band.Columns["art_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["art_id"].NullText = " ";
                band.Columns["art_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["art_id"].TabStop = Landaro.Parameters.workorder_settings.art_field_tab;
                band.Columns["art_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // Varenr
            columnOrder++;
            // VareNr gets a plain text editor here. Whether it becomes a drop-down is decided at
            // the end, after the stored layout has been applied.
            band.Columns["VareNr"]
                .Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // Betegnelse
            columnOrder++;
            band.Columns["Betegnelse"]
                .Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 250;
            band.Columns["Betegnelse"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            // FormattedText display lets the cell show formatted content instead of only raw text.
            band.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].TabStop = Landaro.Parameters.workorder_settings.description_field_tab;
            band.Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // Linjens notat
            if (Landaro.Parameters.workorder_settings.line_column_note)
            {
                // The note column is counted only when line_column_note is set; otherwise Antal
                // takes this position.
                columnOrder++;
                band.Columns["note"]
                    .Header.Caption = "Intern note";
                band.Columns["note"].Width = 150;
                band.Columns["note"]
                    .Header.VisiblePosition = columnOrder;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["note"].TabStop = Landaro.Parameters.workorder_settings.line_column_note_tab;
                band.Columns["note"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            }

            // Antal
            columnOrder++;
            band.Columns["Antal"]
                .Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Antal"].TabStop = Landaro.Parameters.workorder_settings.quantity_field_tab;
            band.Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // Dim
            if (Landaro.Parameters.workorder_settings.dimensions_field && Landaro.Utilities.LicenseUtils.ModDim)
            {
                columnOrder++;
                band.Columns["Dim"]
                    .Header.Caption = "Dim";
                band.Columns["Dim"].Width = 90;
                band.Columns["Dim"]
                    .Header.VisiblePosition = columnOrder;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // cbDim is reattached at the end under the same two flags, so that assignment and
                // this one must use the same condition.
                band.Columns["Dim"].ValueList = this.cbDim;
                band.Columns["Dim"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Dim"].NullText = " ";
                band.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Dim"].TabStop = Landaro.Parameters.workorder_settings.dimensions_field_tab;
                band.Columns["Dim"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // Enhed
            if (Landaro.Parameters.workorder_settings.line_column_unit)
            {
                columnOrder++;
                band.Columns["Enhed"]
                    .Header.Caption = "Enhed";
                band.Columns["Enhed"].Width = 100;
                band.Columns["Enhed"]
                    .Header.VisiblePosition = columnOrder;
                band.Columns["Enhed"].Hidden = false;
                // TabStop for this column is set twice from the same setting, so it ends with the
                // same value.
                band.Columns["Enhed"].TabStop = Landaro.Parameters.workorder_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["Enhed"].TabStop = Landaro.Parameters.workorder_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            }

            // Lokation
            if (Landaro.Parameters.workorder_settings.location_field)
            {
                columnOrder++;
                band.Columns["Lokation"]
                    .Header.Caption = "Lagersted";
                band.Columns["Lokation"].Width = 100;
                band.Columns["Lokation"]
                    .Header.VisiblePosition = columnOrder;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // The storage location list comes from cb_inven_locations. DropDownList below
                // restricts entry to its items.
                band.Columns["Lokation"].ValueList = this.cb_inven_locations;
                band.Columns["Lokation"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Lokation"].NullText = " ";
                band.Columns["Lokation"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Lokation"].TabStop = Landaro.Parameters.workorder_settings.location_field_tab;
                band.Columns["Lokation"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // Kostpris
            if (Landaro.Parameters.workorder_settings.cost_price)
            {
                columnOrder++;
                // Like the other optional price columns, this one is shown only when its setting
                // is on. amount_decimal_column is still applied to it further down whether or not
                // it is shown.
                band.Columns["VareKøbsPris"]
                    .Header.Caption = "Kostpris";
                band.Columns["VareKøbsPris"].Width = 100;
                band.Columns["VareKøbsPris"]
                    .Header.VisiblePosition = columnOrder;
                band.Columns["VareKøbsPris"].Hidden = false;
                band.Columns["VareKøbsPris"].TabStop = Landaro.Parameters.workorder_settings.cost_price_tab;
                band.Columns["VareKøbsPris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["VareKøbsPris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // Listepris
            if (Landaro.Parameters.workorder_settings.list_price)
            {
                columnOrder++;
                band.Columns["list_price"]
                    .Header.Caption = "Listepris";
                band.Columns["list_price"].Width = 100;
                band.Columns["list_price"]
                    .Header.VisiblePosition = columnOrder;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["list_price"].TabStop = Landaro.Parameters.workorder_settings.list_price_tab;
                band.Columns["list_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // Avance %
            if (Landaro.Parameters.workorder_settings.avance)
            {
                columnOrder++;
                band.Columns["Avance"]
                    .Header.Caption = "Avance %";
                band.Columns["Avance"].Width = 100;
                band.Columns["Avance"]
                    .Header.VisiblePosition = columnOrder;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Avance"].TabStop = Landaro.Parameters.workorder_settings.avance_tab;
                band.Columns["Avance"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // Pris
            columnOrder++;
            // The caption includes DisplayCurrency as it is at the time of this call. If the
            // currency changes, the header keeps the old text until this method runs again.
            band.Columns["PrisRV"]
                .Header.Caption = "Pris (" + DisplayCurrency + ")";
            band.Columns["PrisRV"].Width = 100;
            band.Columns["PrisRV"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["PrisRV"].Hidden = false;
            band.Columns["PrisRV"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["PrisRV"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            band.Columns["PrisRV"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // Rabat
            columnOrder++;
            band.Columns["RabatPct"]
                .Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 80;
            band.Columns["RabatPct"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["RabatPct"].TabStop = Landaro.Parameters.workorder_settings.discount_field_tab;
            band.Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // Totall
            columnOrder++;
            // The total column has no TabStop and no CellActivation of its own, so tabbing skips
            // it and it keeps the activation the band gives it.
            band.Columns["IaltRV"]
                .Header.Caption = "I alt (" + DisplayCurrency + ")";
            band.Columns["IaltRV"].Width = 120;
            band.Columns["IaltRV"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["IaltRV"].Hidden = false;
            band.Columns["IaltRV"].TabStop = false;
            band.Columns["IaltRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The format string adds group separators and always two decimals, so 1234.5 shows as
            // 1,234.50. The actual separator characters depend on the current culture.
            band.Columns["IaltRV"].Format = "#,##0.00";
            band.Columns["IaltRV"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["IaltRV"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            // Note
            columnOrder++;
            // NotatText is an unbound column. The guard lets this method run again without adding
            // a second column with the same key.
            if (!band.Columns.Exists("NotatText")) band.Columns.Add("NotatText");
            band.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            band.Columns["NotatText"].DataType = typeof(string);
            band.Columns["NotatText"].Hidden = false;
            band.Columns["NotatText"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["NotatText"]
                .Header.Caption = "Notat";
            band.Columns["NotatText"].Width = 50;
            band.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // ActivateOnly lets the cell take focus but not be edited.
            band.Columns["NotatText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            band.Columns["NotatText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["NotatText"].TabStop = false;
            band.Columns["NotatText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            // BatchNo
            if (Landaro.Utilities.GlobalVar.BatchSerie_new_way)
            {
                // The two unbound columns are added only when BatchSerie_new_way and ModBatchSerie
                // are both set. Each takes a position number only inside this block.
                if (Landaro.Utilities.LicenseUtils.ModBatchSerie)
                {
                    columnOrder++;
                    if (!band.Columns.Exists("BatchNoText")) band.Columns.Add("BatchNoText");
                    band.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    band.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                    band.Columns["BatchNoText"].DataType = typeof(string);
                    band.Columns["BatchNoText"].Hidden = false;
                    band.Columns["BatchNoText"]
                        .Header.VisiblePosition = columnOrder;
                    band.Columns["BatchNoText"]
                        .Header.Caption = "B";
                    band.Columns["BatchNoText"].Width = 50;
                    band.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    // Disabled means the cell cannot be activated at all, unlike NotatText's
                    // ActivateOnly.
                    band.Columns["BatchNoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    band.Columns["BatchNoText"].TabStop = false;
                    band.Columns["BatchNoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band.Columns["BatchNoText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                    // SerieNo
                    columnOrder++;
                    if (!band.Columns.Exists("SerieNrText")) band.Columns.Add("SerieNrText");
                    band.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    band.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                    band.Columns["SerieNrText"].DataType = typeof(string);
                    band.Columns["SerieNrText"].Hidden = false;
                    band.Columns["SerieNrText"]
                        .Header.VisiblePosition = columnOrder;
                    band.Columns["SerieNrText"]
                        .Header.Caption = "S";
                    band.Columns["SerieNrText"].Width = 50;
                    band.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    band.Columns["SerieNrText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    band.Columns["SerieNrText"].TabStop = false;
                    band.Columns["SerieNrText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band.Columns["SerieNrText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                }
            }


            // RemarkButton
            columnOrder++;
            // This unbound column is drawn as a button with an image and no caption. NoEdit lets
            // the button cell be clicked while keeping its value from being edited.
            if (!band.Columns.Exists("RemarkButton")) band.Columns.Add("RemarkButton");
            band.Columns["RemarkButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band.Columns["RemarkButton"].Hidden = false;
            band.Columns["RemarkButton"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["RemarkButton"]
                .Header.Caption = "";
            band.Columns["RemarkButton"].Width = 20;
            band.Columns["RemarkButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["RemarkButton"].TabStop = false;
            band.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["RemarkButton"].MinWidth = 20;
            band.Columns["RemarkButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // The same image is set as the cell image and as the button background, so it shows in
            // both drawing modes.
            band.Columns["RemarkButton"].CellAppearance.Image = Properties.Resources.popup;
            band.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = Properties.Resources.popup;


            // DeleteButton
            columnOrder++;
            // This is the same unbound button setup as RemarkButton, with a different image.
            if (!band.Columns.Exists("DeleteButton")) band.Columns.Add("DeleteButton");
            band.Columns["DeleteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band.Columns["DeleteButton"].Hidden = false;
            band.Columns["DeleteButton"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["DeleteButton"]
                .Header.Caption = "";
            band.Columns["DeleteButton"].Width = 20;
            band.Columns["DeleteButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["DeleteButton"].TabStop = false;
            band.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["DeleteButton"].MinWidth = 20;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;

            // DragButton
            columnOrder++;
            // DragButton has no button style. Its cell shows an image, and it is given a position
            // number like the columns above it.
            if (!band.Columns.Exists("DragButton")) band.Columns.Add("DragButton");
            band.Columns["DragButton"].Width = 20;
            band.Columns["DragButton"]
                .Header.Caption = "";
            band.Columns["DragButton"].Hidden = false;
            // Clicking this cell selects the whole row instead of entering edit mode.
            band.Columns["DragButton"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            band.Columns["DragButton"].CellAppearance.Image = Properties.Resources.move_blue_16bit;
            band.Columns["DragButton"].TabStop = false;
            band.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["DragButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            band.Columns["DragButton"].Header.VisiblePosition = columnOrder;
            band.Columns["DragButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band.Columns["DragButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
            band.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["DragButton"].MinWidth = 20;

            // LinieNr
            columnOrder++;
            // LinieNr is configured but stays hidden. Its position follows DragButton.
            band.Columns["LinieNr"]
                .Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 120;
            band.Columns["LinieNr"]
                .Header.VisiblePosition = columnOrder;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            // An Ascending sort indicator sorts the rows by LinieNr even though the column is
            // hidden and header sorting is disabled elsewhere. This keeps lines in line number
            // order.
            band.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // Only one row can be selected at a time.
            lineGridLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // These override settings are applied before the stored layout is read and selected,
            // so a stored layout can still change what is set here.
            Functions.ultragrid.set_grid_override_settings(
                grid_lines,
                true, // allowAddNew
                true, // allowDelete
                true, // allowUpdate
                true, // allowColumnChooser
                23, // rowHeight
                Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, // Last column fills the grid
                Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);

            // Read from tbl_Landaro_Displaylayout
            df_grid_display_lines = Functions.ultragrid.get_displaylayout(grid_lines);
            // Check the defined layout
            Functions.ultragrid.sel_displaylayout(grid_lines, this.Name);

            // ---------- ---------- ---------- ---------- ----------
            // Check that the layout does not contain new/old columns (colums that the user cannot see) 
            // ---------- ---------- ---------- ---------- ----------
            Infragistics.Win.UltraWinGrid.UltraGridLayout lineDisplayLayout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
            // The stored layout bytes are read into a separate UltraGridLayout, so grid_lines
            // itself is not changed by this comparison.
            System.IO.MemoryStream memDispLayout = new System.IO.MemoryStream(df_grid_display_lines);
            lineDisplayLayout.Load(memDispLayout, Infragistics.Win.UltraWinGrid.PropertyCategories.All);
            // Get all columns in df_grid_display_lines var
            System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridColumn> dispLayoutColumns = new System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
            // This collects the columns the stored layout shows across all of its bands. The
            // Contains check works on column objects, so two bands with the same column key both
            // go into the list.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridBand b in lineDisplayLayout.Bands)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in b.Columns)
                {
                    if (!column.Hidden && !dispLayoutColumns.Contains(column))
                        dispLayoutColumns.Add(column);
                }
            }
            // Get all columns in storage
            Infragistics.Win.UltraWinGrid.UltraGridLayout storageDisplayLayout = grid_lines.DisplayLayout;
            // The second list holds the columns the live grid shows after the setup above, which
            // depends on the current settings and flags.
            System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridColumn> storageDisplayColumns = new System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridBand b in storageDisplayLayout.Bands)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in b.Columns)
                {
                    if (!column.Hidden && !storageDisplayColumns.Contains(column))
                        storageDisplayColumns.Add(column);
                }
            }
            // Check if a stored layout have all the columns the function know 
            // bug where old and new columns collided
            List<string> columnIntersects = dispLayoutColumns.Select(dc => dc.Key)
                .Intersect(storageDisplayColumns.Select(cc => cc.Key)).ToList();
            // Intersect yields each key once. For each shared key, the first matching column is
            // removed from both lists, so what is left are the columns visible in only one layout.
            // If two bands both show the same key, only one column per key is removed and the
            // other counts as a difference.
            if (columnIntersects.Count() != 0)
            {
                foreach (string key in columnIntersects)
                {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn removeColumnDisplayed = dispLayoutColumns.Where(k => k.Key == key).FirstOrDefault();
                    Infragistics.Win.UltraWinGrid.UltraGridColumn removeColumnStorage = storageDisplayColumns.Where(k => k.Key == key).FirstOrDefault();
                    // A key comes from the intersection, so normally both lookups find a column.
                    // The null check only guards the Remove calls.
                    if (removeColumnDisplayed != null && removeColumnStorage != null)
                    {
                        dispLayoutColumns.Remove(removeColumnDisplayed);
                        storageDisplayColumns.Remove(removeColumnStorage);
                    }
                }
            }

            // Any leftover column means the stored layout and the live grid disagree on which
            // columns are visible. With "Dim" enabled in the settings but missing from the stored
            // layout, storageDisplayColumns keeps "Dim" and this branch runs.
            if (dispLayoutColumns.Count != 0 || storageDisplayColumns.Count != 0)
            {
                // The grid control's Name and the form's Name identify which stored layout is
                // deleted.
                Functions.ultragrid.del_displaylayout(((System.Windows.Forms.Control)this.grid_lines).Name.ToString(), this.Name);

                // The nested call repeats every step above, including this comparison, against
                // whatever layout get_displaylayout returns after the delete. The statements after
                // it in this call then run on the grid that call has just configured.
                GridLinesInitializeLayout();

                // This passes an empty byte array together with the grid and the form name. It
                // runs only after the nested call has rebuilt the layout.
                Functions.ultragrid.upd_displaylayout(new byte[0], this.grid_lines, this.Name, true);
            }
            // ---------- ---------- ---------- ---------- ----------  

            // Width for amount columns
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["Antal"]);
            // Decimal handling is applied to each of the six amount columns, including optional
            // columns that are hidden under the current settings. This way a later settings change
            // finds them already set up.
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["VareKøbsPris"]);
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["list_price"]);
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["Avance"]);
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["PrisRV"]);
            Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["RabatPct"]);

            // VareNr column: edit as combobox or normal text
            if (Landaro.Parameters.workorder_settings.wo_product_lines_auto_complete)
            {
                // These assignments run after the stored layout has been applied, so they are the
                // last values set on VareNr. DropDown style lets the user type a free number or
                // pick one from CbProductsOnLines.
                band.Columns["VareNr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns["VareNr"].ValueList = CbProductsOnLines;
                // With AutoCompleteMode.None, typing does not fill in a matching item from the
                // list.
                band.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            }
            else
                band.Columns["VareNr"].ValueList = null; // Put back the original

            // Each value list is reattached under exactly the condition that configured its column
            // above. Referencing art_id, Dim or Lokation without that condition would touch a
            // column this method left hidden.
            if (Landaro.Parameters.workorder_settings.art_field && Landaro.Utilities.LicenseUtils.ModProjekt)
                band.Columns["art_id"].ValueList = cbProjArterLinjer; // Put back the original
            if (Landaro.Parameters.workorder_settings.dimensions_field && Landaro.Utilities.LicenseUtils.ModDim)
                band.Columns["Dim"].ValueList = this.cbDim; // Put back the original
            if (Landaro.Parameters.workorder_settings.location_field)
                band.Columns["Lokation"].ValueList = this.cb_inven_locations; // Put back the original

            #endregion
        }
	}
}
