/*
 * Configures the top band of the GridOrders grid with widths, alignment, visible order,
 * visibility, number formats, editability and captions, then hands the layout to shared grid
 * helpers. The InitializeLayout handler runs this reset, so the steps run again whenever the grid
 * raises that event. Columns for the departments and dimensions features are set up only when the
 * matching license flag is on, which shifts the positions of every column set up after them. The
 * finished layout is captured into df_grid_display before the per-form layout is selected. The
 * column chooser handler later passes that captured layout to the shared chooser code.
 */
namespace Landaro.Shared_forms {
    #region Using Directives

    using System.Resources;

    #endregion

    partial class sales_order_form {
        /// <summary>
        /// Each column block below bumps the counter and then applies its settings, so the order of
        /// the blocks is the left-to-right order of the columns. Columns read without an Exists
        /// check are expected to come from the bound data. Unbound helper columns are added only
        /// when absent, so the method can run again on the same band.
        /// </summary>
        private void gridBilag_reset_displaylayout() {
            // The counter starts at 0 and is increased before each use, so the first column gets
            // VisiblePosition 1. Each later column gets the next number, so no two columns in this
            // method share a position.
            int i = 0;
            // Band 0 is the grid's top-level band, and every column change in this method is made
            // on it.
            Infragistics.Win.UltraWinGrid.UltraGridBand BarGridBand = GridOrders.DisplayLayout.Bands[0];

            i++;
            // Width and MinWidth are equal, so the status column opens at 120 and can't be dragged
            // narrower than that.
            BarGridBand.Columns["OrdreStatus"].Width = 120;
            BarGridBand.Columns["OrdreStatus"].MinWidth = 120;
            BarGridBand.Columns["OrdreStatus"].Header.VisiblePosition = i;
            BarGridBand.Columns["OrdreStatus"].Hidden = false;
            BarGridBand.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // ActivateOnly lets the user put focus on a status cell but not edit it.
            BarGridBand.Columns["OrdreStatus"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            i++;
            BarGridBand.Columns["BilagsNr"].Width = 50;
            BarGridBand.Columns["BilagsNr"].MinWidth = 50;
            // Hiding the filter clear button and the filter operator choice leaves only the plain
            // filter cell for this column. ProFormaNo is set up the same way further down.
            BarGridBand.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            BarGridBand.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            BarGridBand.Columns["BilagsNr"].Header.VisiblePosition = i;
            BarGridBand.Columns["BilagsNr"].Hidden = false;
            BarGridBand.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            BarGridBand.Columns["BilagsDato"].Width = 75;
            BarGridBand.Columns["BilagsDato"].Header.VisiblePosition = i;
            BarGridBand.Columns["BilagsDato"].Hidden = false;
            BarGridBand.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            BarGridBand.Columns["FakKundeNr"].Width = 75;
            BarGridBand.Columns["FakKundeNr"].Header.VisiblePosition = i;
            BarGridBand.Columns["FakKundeNr"].Hidden = false;
            BarGridBand.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["FakKundeNavn"].Width = 150;
            BarGridBand.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            BarGridBand.Columns["FakKundeNavn"].Hidden = false;
            BarGridBand.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            
            i++;
            BarGridBand.Columns["KundeReference"].Width = 150;
            BarGridBand.Columns["KundeReference"].Header.VisiblePosition = i;
            BarGridBand.Columns["KundeReference"].Hidden = false;
            BarGridBand.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["FakKundeAdr1"].Width = 150;
            BarGridBand.Columns["FakKundeAdr1"].Header.VisiblePosition = i;
            BarGridBand.Columns["FakKundeAdr1"].Hidden = false;
            BarGridBand.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["FakKundePostNr"].Width = 60;
            BarGridBand.Columns["FakKundePostNr"].Header.VisiblePosition = i;
            BarGridBand.Columns["FakKundePostNr"].Hidden = false;
            BarGridBand.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            BarGridBand.Columns["FakKundeBy"].Width = 150;
            BarGridBand.Columns["FakKundeBy"].Header.VisiblePosition = i;
            BarGridBand.Columns["FakKundeBy"].Hidden = false;
            BarGridBand.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["FakKundeLand"].Width = 150;
            BarGridBand.Columns["FakKundeLand"].Header.VisiblePosition = i;
            // A hidden column still takes its position number, here 10. If the user shows it again
            // through the column chooser, it appears between FakKundeBy and Alfa1.
            BarGridBand.Columns["FakKundeLand"].Hidden = true;
            BarGridBand.Columns["FakKundeLand"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["Alfa1"].Width = 150;
            BarGridBand.Columns["Alfa1"].Header.VisiblePosition = i;
            BarGridBand.Columns["Alfa1"].Hidden = false;
            BarGridBand.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["LockedBy"].Width = 75;
            BarGridBand.Columns["LockedBy"].Header.VisiblePosition = i;
            BarGridBand.Columns["LockedBy"].Hidden = false;
            BarGridBand.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["Subtotal"].Width = 100;
            BarGridBand.Columns["Subtotal"].Header.VisiblePosition = i;
            BarGridBand.Columns["Subtotal"].Hidden = false;
            BarGridBand.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // In this .NET custom format, the commas ask for digit grouping and ".00" forces two
            // decimals. The FormatInfo on the next line supplies the actual group and decimal
            // signs. For example, 1234567.5 shows as 1,234,567.50 with invariant signs, and 0
            // shows as 0.00 because of the trailing "0".
            BarGridBand.Columns["Subtotal"].Format = "###,###,###,##0.00";
            BarGridBand.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i++;
            BarGridBand.Columns["Moms"].Header.Caption = "Moms";
            BarGridBand.Columns["Moms"].Width = 100;
            BarGridBand.Columns["Moms"].Header.VisiblePosition = i;
            // Moms keeps position 14 even though it is hidden, so Ialt stays at 15 whether or not
            // Moms is shown.
            BarGridBand.Columns["Moms"].Hidden = true;
            BarGridBand.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            BarGridBand.Columns["Moms"].Format = "###,###,###,##0.00";
            BarGridBand.Columns["Moms"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i++;
            BarGridBand.Columns["Ialt"].Width = 100;
            BarGridBand.Columns["Ialt"].Header.VisiblePosition = i;
            BarGridBand.Columns["Ialt"].Hidden = false;
            BarGridBand.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            BarGridBand.Columns["Ialt"].Format = "###,###,###,##0.00";
            BarGridBand.Columns["Ialt"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            // The counter is only increased inside this block when the flag is on. With both
            // license flags on, AppUserName ends up at position 20. With one flag on, it is 18,
            // and with neither it is 16.
            if (Landaro.Utilities.LicenseUtils.Departments) {
                i++;
                BarGridBand.Columns["department"].Width = 100;
                BarGridBand.Columns["department"].Header.VisiblePosition = i;
                BarGridBand.Columns["department"].Hidden = true;
                BarGridBand.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                // The raw department column is hidden and kept out of the column chooser. The
                // department_str column below is the one meant for the user.
                BarGridBand.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                i++;
                // The Exists check keeps a second run of this method from adding the unbound
                // column again.
                if (!BarGridBand.Columns.Exists("department_str")) {
                    BarGridBand.Columns.Add("department_str");
                }

                BarGridBand.Columns["department_str"].Width = 100;
                BarGridBand.Columns["department_str"].Header.VisiblePosition = i;
                BarGridBand.Columns["department_str"].Hidden = true;
                BarGridBand.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                // AllowEdit makes the unbound text column editable in the grid. The raw department
                // column gets no activation setting here.
                BarGridBand.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // This mirrors the departments block: the raw Dim column is hidden and kept out of the
            // chooser, and Dim_str is added when missing and made editable.
            if (Landaro.Utilities.LicenseUtils.Dimensions) {
                i++;
                BarGridBand.Columns["Dim"].Width = 100;
                BarGridBand.Columns["Dim"].Header.VisiblePosition = i;
                BarGridBand.Columns["Dim"].Hidden = true;
                BarGridBand.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                BarGridBand.Columns["Dim"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                i++;
                if (!BarGridBand.Columns.Exists("Dim_str")) {
                    BarGridBand.Columns.Add("Dim_str");
                }

                BarGridBand.Columns["Dim_str"].Width = 100;
                BarGridBand.Columns["Dim_str"].Header.VisiblePosition = i;
                BarGridBand.Columns["Dim_str"].Hidden = true;
                BarGridBand.Columns["Dim_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                BarGridBand.Columns["Dim_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            i++;
            // AppUserName is not gated by a license flag, so it is always added when absent. Its
            // caption depends on is_archive further down.
            if (!BarGridBand.Columns.Exists("AppUserName")) {
                BarGridBand.Columns.Add("AppUserName");
            }
            
            BarGridBand.Columns["AppUserName"].Width = 100;
            BarGridBand.Columns["AppUserName"].Header.VisiblePosition = i;
            BarGridBand.Columns["AppUserName"].Hidden = true;
            BarGridBand.Columns["AppUserName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["LeveringsDato"].Width = 75;
            BarGridBand.Columns["LeveringsDato"].Header.VisiblePosition = i;
            BarGridBand.Columns["LeveringsDato"].Hidden = true;
            BarGridBand.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            BarGridBand.Columns["WoDescription"].Width = 150;
            BarGridBand.Columns["WoDescription"].Header.VisiblePosition = i;
            BarGridBand.Columns["WoDescription"].Hidden = true;
            BarGridBand.Columns["WoDescription"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["WoInternalText"].Width = 150;
            BarGridBand.Columns["WoInternalText"].Header.VisiblePosition = i;
            BarGridBand.Columns["WoInternalText"].Hidden = true;
            BarGridBand.Columns["WoInternalText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            BarGridBand.Columns["WoSolution"].Width = 150;
            BarGridBand.Columns["WoSolution"].Header.VisiblePosition = i;
            BarGridBand.Columns["WoSolution"].Hidden = true;
            BarGridBand.Columns["WoSolution"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            // Unlike its neighbours, sales_person gets no width or alignment here, only a
            // position, hidden state and exclusion from the chooser.
            BarGridBand.Columns["sales_person"].Header.VisiblePosition = i;
            BarGridBand.Columns["sales_person"].Hidden = true;
            BarGridBand.Columns["sales_person"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            i++;
            // The same pattern as the departments block is used without a license check: the raw
            // id column is hidden, and the _str companion is added, hidden and editable.
            if (!BarGridBand.Columns.Exists("sales_person_str")) {
                BarGridBand.Columns.Add("sales_person_str");
            }

            BarGridBand.Columns["sales_person_str"].Width = 100;
            BarGridBand.Columns["sales_person_str"].Header.VisiblePosition = i;
            BarGridBand.Columns["sales_person_str"].Hidden = true;
            BarGridBand.Columns["sales_person_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            BarGridBand.Columns["sales_person_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            i++;
            BarGridBand.Columns["TaskType"].Width = 100;
            BarGridBand.Columns["TaskType"].Header.VisiblePosition = i;
            BarGridBand.Columns["TaskType"].Hidden = true;
            BarGridBand.Columns["TaskType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            BarGridBand.Columns["TaskType"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            i++;
            if (!BarGridBand.Columns.Exists("TaskType_str")) {
                BarGridBand.Columns.Add("TaskType_str");
            }

            BarGridBand.Columns["TaskType_str"].Width = 100;
            BarGridBand.Columns["TaskType_str"].Header.VisiblePosition = i;
            BarGridBand.Columns["TaskType_str"].Hidden = true;
            BarGridBand.Columns["TaskType_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            BarGridBand.Columns["TaskType_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            // TaskType_str is put back into the column chooser here, and again after the shared
            // helper calls below.
            BarGridBand.Columns["TaskType_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            i++;
            BarGridBand.Columns["ProFormaNo"].Width = 80;
            BarGridBand.Columns["ProFormaNo"].MinWidth = 50;
            BarGridBand.Columns["ProFormaNo"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            BarGridBand.Columns["ProFormaNo"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            BarGridBand.Columns["ProFormaNo"].Header.VisiblePosition = i;
            BarGridBand.Columns["ProFormaNo"].Hidden = true;
            BarGridBand.Columns["ProFormaNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            BarGridBand.Columns["ProFormaNo"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            i++;
            BarGridBand.Columns["NetWeight"].Width = 130;
            BarGridBand.Columns["NetWeight"].Header.VisiblePosition = i;
            BarGridBand.Columns["NetWeight"].Hidden = false;
            BarGridBand.Columns["NetWeight"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            BarGridBand.Columns["NetWeight"].Format = "###,###,###,##0.00";
            BarGridBand.Columns["NetWeight"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i++;
            BarGridBand.Columns["GrossWeight"].Width = 130;
            BarGridBand.Columns["GrossWeight"].Header.VisiblePosition = i;
            BarGridBand.Columns["GrossWeight"].Hidden = false;
            BarGridBand.Columns["GrossWeight"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            BarGridBand.Columns["GrossWeight"].Format = "###,###,###,##0.00";
            BarGridBand.Columns["GrossWeight"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            // Overrides
            BarGridBand.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            // Caption settings come after the column blocks. Several of them name columns that get
            // no other setting in this method, such as EANNr, Valuta and LevKundeNavn.
            BarGridBand.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            BarGridBand.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            BarGridBand.Columns["EANKontakt"].Header.Caption = "Ordrereference";
            BarGridBand.Columns["EANNr"].Header.Caption = "GLN / CVR nr.";
            BarGridBand.Columns["Ialt"].Header.Caption = "I alt";
            BarGridBand.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            BarGridBand.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            BarGridBand.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            BarGridBand.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            BarGridBand.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            BarGridBand.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            BarGridBand.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            BarGridBand.Columns["KundeReference"].Header.Caption = "KundeReference";
            BarGridBand.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            BarGridBand.Columns["LevKundeAdr1"].Header.Caption = "Lev.adr.";

            BarGridBand.Columns["LevKundeNavn"].Header.Caption = "Lev.KundeNavn";
            BarGridBand.Columns["LockedBy"].Header.Caption = "Låst af";
            BarGridBand.Columns["Moms"].Header.Caption = "Moms";
            BarGridBand.Columns["OrdreStatus"].Header.Caption = "Status";
            BarGridBand.Columns["Subtotal"].Header.Caption = "Subtotal";
            BarGridBand.Columns["Valuta"].Header.Caption = "Valuta";
            BarGridBand.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            BarGridBand.Columns["ProFormaNo"].Header.Caption = "Proforma";
            BarGridBand.Columns["WoDescription"].Header.Caption = "Beskrivelse";
            BarGridBand.Columns["WoInternalText"].Header.Caption = "Intern tekst";
            BarGridBand.Columns["WoSolution"].Header.Caption = "Løsning";

            BarGridBand.Columns["NetWeight"].Header.Caption = "Nettovægt";
            BarGridBand.Columns["GrossWeight"].Header.Caption = "Bruttovægt";

            // The same column is labelled by who posted the order when the form shows the archive,
            // and by who created it otherwise.
            if (is_archive)
                BarGridBand.Columns["AppUserName"].Header.Caption = "Bogført af";
            else
                BarGridBand.Columns["AppUserName"].Header.Caption = "Oprettet af";

            // The five Alfa captions are read from sales_translate, so their labels follow those
            // parameter values rather than fixed text.
            BarGridBand.Columns["Alfa1"].Header.Caption = Landaro.Parameters.sales_translate.Text1;
            BarGridBand.Columns["Alfa2"].Header.Caption = Landaro.Parameters.sales_translate.Text2;
            BarGridBand.Columns["Alfa3"].Header.Caption = Landaro.Parameters.sales_translate.Text3;
            BarGridBand.Columns["Alfa4"].Header.Caption = Landaro.Parameters.sales_translate.Text4;
            BarGridBand.Columns["Alfa5"].Header.Caption = Landaro.Parameters.sales_translate.Text5;

            // The list has 35 entries. It leaves out the licensed columns and every _str helper
            // column.
            string[] columns = new string[] {
                "FakKundeAdr1","FakKundeBy","BilagsDato","BilagsNr","FakKundeNr","FakKundeNavn",
                "FakKundeAtt","LockedBy","Valuta","FakKundePostNr","FakKundeLand", "OrdreStatus",
                "Moms","Subtotal","Ialt", "EANNr","EANKontakt","LevKundeNavn","LevKundeAdr1",
                "OrdreReference","KundeReference","PDFEmail", "LeveringsDato", "Alfa1", "Alfa2", "Alfa3", "Alfa4", "Alfa5"
                , "WoDescription", "WoInternalText", "WoSolution", "ProFormaNo", "AppUserName", "NetWeight", "GrossWeight"
            };
            // Each of the 13 names here also appears in the columns list. Both arrays are passed
            // together to set_grid_column_default_settings.
            string[] droppable = new string[] {
                "OrdreStatus","BilagsNr","BilagsDato","FakKundeNr","FakKundeNavn"
                ,"FakKundeAdr1","FakKundePostNr","FakKundeBy","FakKundeLand","Alfa1"
                ,"LockedBy","Subtotal","Ialt"
            };

            // The column defaults are applied first, after all the per-column settings above, and
            // the grid-wide override settings follow.
            Landaro.Functions.ultragrid.set_grid_column_default_settings(BarGridBand, columns, droppable);

            // The named arguments pick which groups of override settings are applied. They also
            // pass ResizeAllColumns as the auto-fit style and Edit as the cell click action.
            Landaro.Functions.ultragrid.set_grid_override_settings(GridOrders, set_font: true, set_selectors: true, set_mode: true, set_filter: true, AutoFitColumns: Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns, MouseUpAction: Infragistics.Win.UltraWinGrid.CellClickAction.Edit);

            // These caption and chooser settings for the helper columns are applied after both
            // shared helper calls. That makes them the values in place when the layout is captured
            // below.
            if (Landaro.Utilities.LicenseUtils.Departments && BarGridBand.Columns.Exists("department_str")) {
                BarGridBand.Columns["department_str"].Header.Caption = "Afdeling";
                BarGridBand.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            if (Landaro.Utilities.LicenseUtils.Dimensions && BarGridBand.Columns.Exists("Dim_str")) {
                BarGridBand.Columns["Dim_str"].Header.Caption = "Dimension";
                BarGridBand.Columns["Dim_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            // The Exists checks repeat the guards used when the columns were added. Only columns
            // that are really present in the band get a caption.
            if (BarGridBand.Columns.Exists("sales_person_str")) {
                BarGridBand.Columns["sales_person_str"].Header.Caption = "Sælger";
                BarGridBand.Columns["sales_person_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            if (BarGridBand.Columns.Exists("TaskType_str")) {
                BarGridBand.Columns["TaskType_str"].Header.Caption = "JobType";
                BarGridBand.Columns["TaskType_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            // The layout is captured after every setting made in code and before sel_displaylayout
            // runs. The stored value therefore holds this method's layout without any change that
            // call makes.
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(GridOrders);

            // The form's Name is passed with the grid, so the layout selection can be kept per
            // form.
            Landaro.Functions.ultragrid.sel_displaylayout(GridOrders, this.Name);
            // HeaderClickAction and the status sort comparer are set after the layout selection,
            // so they are in effect whatever layout was selected. With Select, a header click
            // selects the column.
            BarGridBand.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            // A custom comparer decides how the status column sorts, instead of the default
            // comparison of cell values.
            BarGridBand.Columns["OrdreStatus"].SortComparer = new StatusSortComparer_so();
        }
        /// <summary>
        /// The whole reset runs each time the grid raises InitializeLayout. The Exists guards are
        /// what let it run on a band that already has the helper columns.
        /// </summary>
        private void GridOrders_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
            gridBilag_reset_displaylayout();
        }
        /// <summary>
        /// The chooser call gets grid_display, the grid, the form name, the event arguments and the
        /// layout captured in the reset. It depends on the reset having run first so that
        /// df_grid_display is set.
        /// </summary>
        private void GridOrders_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e) {
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridOrders, this.Name, e, df_grid_display);
        }
    }
}
