/*
 * Builds the default column layout of the orders grid and then places the user's saved layout on
 * top of it. gridBilag_reset_displaylayout goes through band 0 column by column. It gives each
 * column a width, alignment, visibility and a running position, and it includes the department and
 * dimension pairs only when those modules are licensed. It then sets captions and hands the band
 * to the shared ultragrid helpers for common defaults and grid-wide overrides. After that it opens
 * the readable code companions to the column chooser, stores the result in df_grid_display and
 * applies the saved layout keyed by the form's Name. GridOrders_InitializeLayout runs the whole
 * sequence on each layout initialisation.
 */
#pragma warning disable 0168 // wordt niet gebruikt
#pragma warning disable 0169 // wordt nooit gebruikt
#pragma warning disable 0219 // is nooit gebruikt
#pragma warning disable 0414 // is nooit gebruikt
#pragma warning disable 0108 // hide inherted member
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Bound columns such as OrdreStatus or Subtotal are looked up by key with no existence
        /// check, so the grid's data source has to supply them. Only AppUserName,
        /// has_workorder_link and the _str columns are created here when absent. The values of
        /// is_archive and the LicenseUtils flags at layout time decide the AppUserName caption and
        /// which columns get positions.
        /// </summary>
        private void gridBilag_reset_displaylayout()
        {
            // Each column takes the next position in the order written below, starting at 1.
            // Moving a block changes where it appears by default.
            int column_pos = 0;
            // Only the top band is configured; any child band of GridOrders keeps its own layout.
            UltraGridBand bnd = GridOrders.DisplayLayout.Bands[0];

            column_pos += 1;
            // Width and MinWidth are both 120, so the column opens at its narrowest allowed size
            // and can only be widened.
            bnd.Columns["OrdreStatus"].Width = 120;
            bnd.Columns["OrdreStatus"].MinWidth = 120;
            bnd.Columns["OrdreStatus"].Header.VisiblePosition = column_pos;
            // Visibility is set on every run, so any hiding done earlier is undone here until the
            // saved layout is applied at the end of the method.
            bnd.Columns["OrdreStatus"].Hidden = false;
            bnd.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Left;
            // Status is read-only in the grid, but it can still be selected and copied.
            bnd.Columns["OrdreStatus"].CellActivation = Activation.NoEdit;

            column_pos += 1;
            bnd.Columns["BilagsNr"].Width = 50;
            bnd.Columns["BilagsNr"].MinWidth = 50;
            // Filter-row settings are given only to BilagsNr, second_wo_no and ProFormaNo. For
            // these the clear button is hidden and the operator is shown next to the operand in
            // the filter cell.
            bnd.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            bnd.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            bnd.Columns["BilagsNr"].Header.VisiblePosition = column_pos;
            bnd.Columns["BilagsNr"].Hidden = false;
            bnd.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            column_pos += 1;
            // second_wo_no copies BilagsNr in width, filter settings and centring, so the two
            // number columns sit side by side in the same style; its caption is set with the
            // others further down.
            bnd.Columns["second_wo_no"].Width = 50;
            bnd.Columns["second_wo_no"].MinWidth = 50;
            bnd.Columns["second_wo_no"].FilterClearButtonVisible = DefaultableBoolean.False;
            bnd.Columns["second_wo_no"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            bnd.Columns["second_wo_no"].Header.VisiblePosition = column_pos;
            bnd.Columns["second_wo_no"].Hidden = false;
            bnd.Columns["second_wo_no"].CellAppearance.TextHAlign = HAlign.Center;

            column_pos += 1;
            // Dates, numbers and postal codes are centred, text columns are left-aligned, and
            // amounts and weights are right-aligned so their decimal places line up.
            bnd.Columns["BilagsDato"].Width = 75;
            bnd.Columns["BilagsDato"].Header.VisiblePosition = column_pos;
            bnd.Columns["BilagsDato"].Hidden = false;
            bnd.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;

            column_pos += 1;
            bnd.Columns["FakKundeNr"].Width = 75;
            bnd.Columns["FakKundeNr"].Header.VisiblePosition = column_pos;
            bnd.Columns["FakKundeNr"].Hidden = false;
            bnd.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            // Only Width is set here, with no MinWidth, so the user may shrink these text columns
            // freely.
            bnd.Columns["FakKundeNavn"].Width = 150;
            bnd.Columns["FakKundeNavn"].Header.VisiblePosition = column_pos;
            bnd.Columns["FakKundeNavn"].Hidden = false;
            bnd.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            bnd.Columns["KundeReference"].Width = 150;
            bnd.Columns["KundeReference"].Header.VisiblePosition = column_pos;
            bnd.Columns["KundeReference"].Hidden = false;
            bnd.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            bnd.Columns["FakKundeAdr1"].Width = 150;
            bnd.Columns["FakKundeAdr1"].Header.VisiblePosition = column_pos;
            bnd.Columns["FakKundeAdr1"].Hidden = false;
            bnd.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            bnd.Columns["FakKundePostNr"].Width = 60;
            bnd.Columns["FakKundePostNr"].Header.VisiblePosition = column_pos;
            bnd.Columns["FakKundePostNr"].Hidden = false;
            bnd.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

            column_pos += 1;
            bnd.Columns["FakKundeBy"].Width = 150;
            bnd.Columns["FakKundeBy"].Header.VisiblePosition = column_pos;
            bnd.Columns["FakKundeBy"].Hidden = false;
            bnd.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            bnd.Columns["FakKundeLand"].Width = 150;
            bnd.Columns["FakKundeLand"].Header.VisiblePosition = column_pos;
            // FakKundeLand is hidden but still takes position 11. If it is shown later, it appears
            // between FakKundeBy at 10 and Alfa1 at 12.
            bnd.Columns["FakKundeLand"].Hidden = true;
            bnd.Columns["FakKundeLand"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            // Alfa1 is the only one of the five Alfa columns given a position and made visible
            // here; Alfa2 to Alfa5 get only a caption further down.
            bnd.Columns["Alfa1"].Width = 150;
            bnd.Columns["Alfa1"].Header.VisiblePosition = column_pos;
            bnd.Columns["Alfa1"].Hidden = false;
            bnd.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            // LockedBy stays visible and is also listed in col_find, so it takes part in find
            // alongside the order number and customer columns.
            bnd.Columns["LockedBy"].Width = 75;
            bnd.Columns["LockedBy"].Header.VisiblePosition = column_pos;
            bnd.Columns["LockedBy"].Hidden = false;
            bnd.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            // The three amount columns share one pattern: width 100, right alignment and the same
            // number format. Only Moms starts hidden.
            bnd.Columns["Subtotal"].Width = 100;
            bnd.Columns["Subtotal"].Header.VisiblePosition = column_pos;
            bnd.Columns["Subtotal"].Hidden = false;
            bnd.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // The format groups thousands and keeps two decimals, for example 1234567.5 shows as
            // 1,234,567.50. The separators come from the format info returned by
            // tools.NumberFormat.
            bnd.Columns["Subtotal"].Format = "###,###,###,##0.00";
            bnd.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

            column_pos += 1;
            bnd.Columns["Moms"].Header.Caption = "Moms";
            bnd.Columns["Moms"].Width = 100;
            bnd.Columns["Moms"].Header.VisiblePosition = column_pos;
            bnd.Columns["Moms"].Hidden = true;
            bnd.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            // Moms gets the same format while hidden, so once a user shows it, it reads the same
            // way as Subtotal and Ialt.
            bnd.Columns["Moms"].Format = "###,###,###,##0.00";
            bnd.Columns["Moms"].FormatInfo = tools.NumberFormat(true);

            column_pos += 1;
            bnd.Columns["Ialt"].Width = 100;
            bnd.Columns["Ialt"].Header.VisiblePosition = column_pos;
            bnd.Columns["Ialt"].Hidden = false;
            bnd.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            bnd.Columns["Ialt"].Format = "###,###,###,##0.00";
            bnd.Columns["Ialt"].FormatInfo = tools.NumberFormat(true);

            // The department columns exist only with the department module licensed, so column_pos
            // moves only in that case. Positions after this block shift by two when the module is
            // absent.
            if (LicenseUtils.Departments)
            {
                column_pos += 1;
                // department holds the stored code and is hidden and kept out of the column
                // chooser. Its readable companion department_str takes the next position and is
                // the one offered to users.
                bnd.Columns["department"].Width = 100;
                bnd.Columns["department"].Header.VisiblePosition = column_pos;
                bnd.Columns["department"].Hidden = true;
                bnd.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
                bnd.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                column_pos += 1;
                // The _str columns are unbound and are added only if missing, because this method
                // runs again on each layout initialisation and adding a column that already exists
                // would duplicate it.
                if (!bnd.Columns.Exists("department_str")) { bnd.Columns.Add("department_str"); }
                // This method gives department_str no values. Disabled blocks activating its cells
                // at all, unlike NoEdit on OrdreStatus, which still allows selecting and copying.
                bnd.Columns["department_str"].Width = 100;
                bnd.Columns["department_str"].Header.VisiblePosition = column_pos;
                bnd.Columns["department_str"].Hidden = true;
                bnd.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
                bnd.Columns["department_str"].CellActivation = Activation.Disabled;
            }

            // The same rule as for departments applies: the dimension columns take two positions
            // only when the dimensions module is licensed.
            if (LicenseUtils.Dimensions)
            {
                column_pos += 1;
                // Dim and Dim_str follow the same code-and-companion pattern as department, with
                // the same widths and settings.
                bnd.Columns["Dim"].Width = 100;
                bnd.Columns["Dim"].Header.VisiblePosition = column_pos;
                bnd.Columns["Dim"].Hidden = true;
                bnd.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                bnd.Columns["Dim"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                column_pos += 1;
                if (!bnd.Columns.Exists("Dim_str")) { bnd.Columns.Add("Dim_str"); }
                bnd.Columns["Dim_str"].Width = 100;
                bnd.Columns["Dim_str"].Header.VisiblePosition = column_pos;
                bnd.Columns["Dim_str"].Hidden = true;
                bnd.Columns["Dim_str"].CellAppearance.TextHAlign = HAlign.Left;
                bnd.Columns["Dim_str"].CellActivation = Activation.Disabled;
            }

            column_pos += 1;
            // AppUserName is unbound here as well. Its caption depends on is_archive and is chosen
            // after the main captions block.
            if (!bnd.Columns.Exists("AppUserName")) { bnd.Columns.Add("AppUserName"); }
            bnd.Columns["AppUserName"].Width = 100;
            bnd.Columns["AppUserName"].Header.VisiblePosition = column_pos;
            bnd.Columns["AppUserName"].Hidden = true;
            bnd.Columns["AppUserName"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            // LeveringsDato and the three work order text columns start hidden but keep their
            // positions for when they are shown.
            bnd.Columns["LeveringsDato"].Width = 75;
            bnd.Columns["LeveringsDato"].Header.VisiblePosition = column_pos;
            bnd.Columns["LeveringsDato"].Hidden = true;
            bnd.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

            column_pos += 1;
            bnd.Columns["WoDescription"].Width = 150;
            bnd.Columns["WoDescription"].Header.VisiblePosition = column_pos;
            bnd.Columns["WoDescription"].Hidden = true;
            bnd.Columns["WoDescription"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            bnd.Columns["WoInternalText"].Width = 150;
            bnd.Columns["WoInternalText"].Header.VisiblePosition = column_pos;
            bnd.Columns["WoInternalText"].Hidden = true;
            bnd.Columns["WoInternalText"].CellAppearance.TextHAlign = HAlign.Left;

            column_pos += 1;
            bnd.Columns["WoSolution"].Width = 150;
            bnd.Columns["WoSolution"].Header.VisiblePosition = column_pos;
            bnd.Columns["WoSolution"].Hidden = true;
            bnd.Columns["WoSolution"].CellAppearance.TextHAlign = HAlign.Left;


            column_pos += 1;
            // sales_person gets no width or alignment, only a position, a hidden state and
            // exclusion from the chooser. Its position still counts, so later columns keep their
            // numbers.
            bnd.Columns["sales_person"].Header.VisiblePosition = column_pos;
            bnd.Columns["sales_person"].Hidden = true;
            bnd.Columns["sales_person"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            column_pos += 1;
            if (!bnd.Columns.Exists("sales_person_str")) { bnd.Columns.Add("sales_person_str"); }
            bnd.Columns["sales_person_str"].Width = 100;
            bnd.Columns["sales_person_str"].Header.VisiblePosition = column_pos;
            bnd.Columns["sales_person_str"].Hidden = true;
            bnd.Columns["sales_person_str"].CellAppearance.TextHAlign = HAlign.Left;
            bnd.Columns["sales_person_str"].CellActivation = Activation.Disabled;


            column_pos += 1;
            bnd.Columns["TaskType"].Width = 100;
            bnd.Columns["TaskType"].Header.VisiblePosition = column_pos;
            bnd.Columns["TaskType"].Hidden = true;
            bnd.Columns["TaskType"].CellAppearance.TextHAlign = HAlign.Left;
            bnd.Columns["TaskType"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            column_pos += 1;
            if (!bnd.Columns.Exists("TaskType_str"))
            {
                bnd.Columns.Add("TaskType_str");
            }
            bnd.Columns["TaskType_str"].Width = 100;
            bnd.Columns["TaskType_str"].Header.VisiblePosition = column_pos;
            bnd.Columns["TaskType_str"].Hidden = true;
            bnd.Columns["TaskType_str"].CellAppearance.TextHAlign = HAlign.Left;
            bnd.Columns["TaskType_str"].CellActivation = Activation.Disabled;
            bnd.Columns["TaskType_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;



            column_pos += 1;
            // ProFormaNo opens at 80 but may be narrowed to 50, unlike BilagsNr, where both limits
            // are equal.
            bnd.Columns["ProFormaNo"].Width = 80;
            bnd.Columns["ProFormaNo"].MinWidth = 50;
            bnd.Columns["ProFormaNo"].FilterClearButtonVisible = DefaultableBoolean.False;
            bnd.Columns["ProFormaNo"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            bnd.Columns["ProFormaNo"].Header.VisiblePosition = column_pos;
            // ProFormaNo starts hidden even though it carries the same filter-row settings as
            // BilagsNr.
            bnd.Columns["ProFormaNo"].Hidden = true;
            bnd.Columns["ProFormaNo"].CellAppearance.TextHAlign = HAlign.Center;
            bnd.Columns["ProFormaNo"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;


            column_pos += 1;
            // The weight columns use the same two-decimal grouped format as the amounts, are
            // visible by default and are 130 wide.
            bnd.Columns["NetWeight"].Width = 130;
            bnd.Columns["NetWeight"].Header.VisiblePosition = column_pos;
            bnd.Columns["NetWeight"].Hidden = false;
            bnd.Columns["NetWeight"].CellAppearance.TextHAlign = HAlign.Right;
            bnd.Columns["NetWeight"].Format = "###,###,###,##0.00";
            bnd.Columns["NetWeight"].FormatInfo = tools.NumberFormat(true);

            column_pos += 1;
            bnd.Columns["GrossWeight"].Width = 130;
            bnd.Columns["GrossWeight"].Header.VisiblePosition = column_pos;
            bnd.Columns["GrossWeight"].Hidden = false;
            bnd.Columns["GrossWeight"].CellAppearance.TextHAlign = HAlign.Right;
            bnd.Columns["GrossWeight"].Format = "###,###,###,##0.00";
            bnd.Columns["GrossWeight"].FormatInfo = tools.NumberFormat(true);

            column_pos += 1;
            // The Add call is the only statement under the if, which has no braces; the settings
            // that follow run whether or not the column was just added.
            if (!bnd.Columns.Exists("has_workorder_link"))
                bnd.Columns.Add("has_workorder_link");

            // Width and MinWidth of 30 keep the check box column narrow and stop it from shrinking
            // further.
            bnd.Columns["has_workorder_link"].Width = 30;
            bnd.Columns["has_workorder_link"].MinWidth = 30;
            bnd.Columns["has_workorder_link"].Header.VisiblePosition = column_pos;
            bnd.Columns["has_workorder_link"].Hidden = false;
            bnd.Columns["has_workorder_link"].CellAppearance.TextHAlign = HAlign.Left;
            bnd.Columns["has_workorder_link"].CellActivation = Activation.NoEdit;
            // Typed as bool so the grid shows this unbound column as a check box; it is not
            // editable.
            bnd.Columns["has_workorder_link"].DataType = typeof(bool);

            // Captions are set in one block after the positions. EANNr, EANKontakt, FakKundeAtt,
            // Valuta, OrdreReference and the LevKunde columns get a caption here but no position
            // or visibility from this method. Their placement comes from the band, the shared
            // defaults or the saved layout.
            bnd.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            bnd.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            bnd.Columns["second_wo_no"].Header.Caption = "Alternative nr.";
            bnd.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            bnd.Columns["EANKontakt"].Header.Caption = "Ordrereference";
            bnd.Columns["EANNr"].Header.Caption = "GLN / CVR nr.";
            bnd.Columns["Ialt"].Header.Caption = "I alt";
            bnd.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            bnd.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            bnd.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            bnd.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            bnd.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            bnd.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            bnd.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            bnd.Columns["KundeReference"].Header.Caption = "KundeReference";
            bnd.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            bnd.Columns["LevKundeAdr1"].Header.Caption = "Lev.adr.";
            bnd.Columns["LevKundeNavn"].Header.Caption = "Lev.KundeNavn";
            bnd.Columns["LockedBy"].Header.Caption = "Låst af";
            bnd.Columns["Moms"].Header.Caption = "Moms";
            bnd.Columns["OrdreStatus"].Header.Caption = "Status";
            bnd.Columns["Subtotal"].Header.Caption = "Subtotal";
            bnd.Columns["Valuta"].Header.Caption = "Valuta";
            bnd.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            bnd.Columns["ProFormaNo"].Header.Caption = "Proforma";
            bnd.Columns["WoDescription"].Header.Caption = "Beskrivelse";
            bnd.Columns["WoInternalText"].Header.Caption = "Intern tekst";
            bnd.Columns["WoSolution"].Header.Caption = "Løsning";
            bnd.Columns["NetWeight"].Header.Caption = "Nettovægt";
            bnd.Columns["GrossWeight"].Header.Caption = "Bruttovægt";

            // The caption of AppUserName is changed depending on is_archive
            if (is_archive)
                bnd.Columns["AppUserName"].Header.Caption = "Bogført af";
            else
                bnd.Columns["AppUserName"].Header.Caption = "Oprettet af";

            // A configured sales text label replaces the default caption; when the label is null
            // or empty, the default "Tekst n" caption is used.
            bnd.Columns["Alfa1"].Header.Caption = String.IsNullOrEmpty(Landaro.Parameters.sales_translate.Text1) ? "Tekst 1" : Landaro.Parameters.sales_translate.Text1;
            // Alfa2 to Alfa5 use the same label lookup as Alfa1, so a configured label still shows
            // if a user makes one of these columns visible.
            bnd.Columns["Alfa2"].Header.Caption = String.IsNullOrEmpty(Landaro.Parameters.sales_translate.Text2) ? "Tekst 2" : Landaro.Parameters.sales_translate.Text2;
            bnd.Columns["Alfa3"].Header.Caption = String.IsNullOrEmpty(Landaro.Parameters.sales_translate.Text3) ? "Tekst 3" : Landaro.Parameters.sales_translate.Text3;
            bnd.Columns["Alfa4"].Header.Caption = String.IsNullOrEmpty(Landaro.Parameters.sales_translate.Text4) ? "Tekst 4" : Landaro.Parameters.sales_translate.Text4;
            bnd.Columns["Alfa5"].Header.Caption = String.IsNullOrEmpty(Landaro.Parameters.sales_translate.Text5) ? "Tekst 5" : Landaro.Parameters.sales_translate.Text5;

            // col names the columns that get the shared defaults. The code columns department,
            // Dim, sales_person and TaskType and all their _str companions are absent, so they are
            // not passed to the helper at all.
            String[] col = {"FakKundeAdr1","FakKundeBy","BilagsDato","BilagsNr","FakKundeNr","FakKundeNavn","FakKundeAtt","LockedBy","Valuta","FakKundePostNr","FakKundeLand",
                        "OrdreStatus", "Moms", "Subtotal", "Ialt","EANNr","EANKontakt","LevKundeNavn","LevKundeAdr1","OrdreReference","KundeReference","PDFEmail","LeveringsDato",
                        "Alfa1", "Alfa2", "Alfa3", "Alfa4", "Alfa5", "WoDescription", "WoInternalText", "WoSolution", "ProFormaNo", "AppUserName", "NetWeight", "GrossWeight", "has_workorder_link", "second_wo_no"};
            // Every name in col_find also appears in col. It follows the position order of the
            // opening blocks, leaves out second_wo_no, KundeReference and Moms, and includes the
            // hidden FakKundeLand.
            String[] col_find = { "OrdreStatus", "BilagsNr", "BilagsDato", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "FakKundeLand", "Alfa1", "LockedBy", "Subtotal", "Ialt" };

            // Only the columns listed in col get the shared default settings, and col_find holds
            // the subset used by find. A column missing from col is left exactly as configured
            // above.
            ultragrid.set_grid_column_default_settings(bnd, col, col_find);
            // The helper is asked, grid-wide, to show data errors, offer filters in the find
            // dialog, allow copying and filtering, and stretch the last column to fill spare
            // width. A click selects a cell instead of entering edit mode.
            ultragrid.set_grid_override_settings(GridOrders, DataErrorDisplay: true, ShowFilterInFindDialog: true, Copiable: true,
                                                             Filterable: true, autofitstyle: AutoFitStyle.ExtendLastColumn, CellClickAction: CellClickAction.CellSelect);

            // The code columns department, Dim, sales_person and TaskType are kept out of the
            // column chooser, while their readable _str companions are offered in it. This happens
            // after the shared defaults, so those defaults do not undo the chooser setting.
            if (LicenseUtils.Departments && bnd.Columns.Exists("department_str"))
            {
                // When Departments is true, department_str was already added above, so the Exists
                // test here is an extra guard rather than a separate case.
                bnd.Columns["department_str"].Header.Caption = "Afdeling";
                bnd.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; // enabled
            }

            if (LicenseUtils.Dimensions && bnd.Columns.Exists("Dim_str"))
            {
                // The _str columns get their captions only in this section after the shared
                // defaults, not in the main captions block above.
                bnd.Columns["Dim_str"].Header.Caption = "Dimension";
                bnd.Columns["Dim_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; // enabled
            }

            if (bnd.Columns.Exists("sales_person_str"))
            {
                // sales_person_str has no license guard, which matches its unconditional block
                // earlier in the method.
                bnd.Columns["sales_person_str"].Header.Caption = "Sælger";
                bnd.Columns["sales_person_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; // enabled;
            }

            if (bnd.Columns.Exists("TaskType_str"))
            {
                bnd.Columns["TaskType_str"].Header.Caption = "JobType";
                bnd.Columns["TaskType_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; // enabled;
            }

            // has_workorder_link is added to the band when absent, so this check always passes;
            // its caption and tooltip are set here after the shared defaults.
            if (bnd.Columns.Exists("has_workorder_link"))
            {
                // The header reads AO link, and the tooltip gives the full name, which helps in a
                // column only 30 wide.
                bnd.Columns["has_workorder_link"].Header.Caption = "AO link";
                bnd.Columns["has_workorder_link"].Header.ToolTipText = "Arbejdsordre link";
                bnd.Columns["has_workorder_link"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; // enabled;
            }

            // The default layout is captured here, after every column setting above and before the
            // user's saved layout is applied, so it holds the built-in default rather than any
            // user's changes.
            df_grid_display = ultragrid.get_displaylayout(GridOrders);

            // The user's saved layout for this form is applied only after the default has been
            // captured; applying it earlier would make the captured default contain that user's
            // layout.
            ultragrid.sel_displaylayout(GridOrders, this.Name);

            // Set after the saved layout is applied, so multi-column header sorting holds whatever
            // the saved layout contains.
            bnd.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

            // The status column sorts with its own comparer instead of the cell value order; it is
            // set last so that the layout applied above does not replace it.
            bnd.Columns["OrdreStatus"].SortComparer = new StatusSortComparer_so();
        }

        /// <summary>
        /// Every time the grid initialises its layout, the whole default layout is rebuilt and the
        /// user's saved layout is applied again.
        /// </summary>
        private void GridOrders_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // sender and e are not used. The method always works on GridOrders and its band 0, so
            // this handler fits only that grid.
            gridBilag_reset_displaylayout();

        }
    }
}
