/*
 * Configures an Infragistics UltraGrid on an inventory form and styles its rows as they load.
 * CreateColumnGroups puts the band's columns into captioned header groups. It colors the headers
 * and hides any group whose columns are all hidden. gridVare_InitializeLayout_old hides every
 * column, then shows, orders and formats a fixed set, and adds three unbound columns. It then
 * applies the shared grid helpers and the saved layout. gridVare_InitializeRow styles each row by
 * its LineType value and fills display cells from lookup data held on the form: dt_product_groups,
 * Location_list and ProductCategoriesList.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Data.Entity;
using Landaro.Reports;
using GemBox.Spreadsheet;
using Landaro.BLL;
using System.Data.SqlClient;
using Landaro.Vare;
using Infragistics.Win.UltraWinTabControl;


namespace Landaro.Vare
{
    public partial class Inventory_to_excel_2025 : Form
    {
        /// <summary>
        /// Builds four header groups, plus a fifth "Linjer" group when ShowAvailable is true, and
        /// places the named columns in them at level 0. The same flag decides whether the
        /// available-quantity and available-value columns are added, so the group layout changes
        /// with ShowAvailable.
        /// </summary>
        void CreateColumnGroups(UltraGridBand b)
        {
            Infragistics.Win.UltraWinGrid.UltraGridGroup Ugrp_info = null;
            Infragistics.Win.UltraWinGrid.UltraGridGroup Ugrp_Inv = null;
            Infragistics.Win.UltraWinGrid.UltraGridGroup Ugrp_Kost = null;
            Infragistics.Win.UltraWinGrid.UltraGridGroup Ugrp_Avg_price = null;
            Infragistics.Win.UltraWinGrid.UltraGridGroup Ugrp_lines = null;

            // Clearing first means each call starts from an empty set of groups, so the keys
            // Group1 to Group5 can be added again.
            b.Groups.Clear();

            Ugrp_info = b.Groups.Add("Group1", "Info");

            // Only the caption changes here; the "available" column itself is added further down
            // under the same flag.
            if (ShowAvailable)
                Ugrp_Inv = b.Groups.Add("Group2", "Beholdning / Disponible");
            else
                Ugrp_Inv = b.Groups.Add("Group2", "Beholdning");

            Ugrp_Kost = b.Groups.Add("Group3", "Kostpris");
            Ugrp_Avg_price = b.Groups.Add("Group4", "Gennemsnits kostpris");

            // When ShowAvailable is false Ugrp_lines stays null, so every later use of it is
            // guarded either by ShowAvailable or by a null check.
            if (ShowAvailable)
                Ugrp_lines = b.Groups.Add("Group5", "Linjer");

            //Use Group headers
            b.GroupHeadersVisible = true;
            // One level means each group shows a single row of column headers, which is why every
            // column below is added at level 0.
            b.LevelCount = 1;

            // The second argument is the column's visible position inside the group, so the info
            // columns appear left to right from 0 to 19 in this order.
            Ugrp_info.Columns.Add(b.Columns["VareNr"], 0, 0);
            Ugrp_info.Columns.Add(b.Columns["QuickNr"], 1, 0);
            Ugrp_info.Columns.Add(b.Columns["Barcode"], 2, 0);
            Ugrp_info.Columns.Add(b.Columns["LevNr"], 3, 0);
            Ugrp_info.Columns.Add(b.Columns["Beskrivelse"], 4, 0);
            Ugrp_info.Columns.Add(b.Columns["Navn"], 5, 0);
            Ugrp_info.Columns.Add(b.Columns["name_02"], 6, 0);
            Ugrp_info.Columns.Add(b.Columns["Gruppe"], 7, 0);
            Ugrp_info.Columns.Add(b.Columns["Varegruppe"], 8, 0);
            Ugrp_info.Columns.Add(b.Columns["LagerKode"], 9, 0);
            Ugrp_info.Columns.Add(b.Columns["Lokation"], 10, 0);
            Ugrp_info.Columns.Add(b.Columns["LokationName"], 11, 0);
            Ugrp_info.Columns.Add(b.Columns["VareMrk"], 12, 0);
            Ugrp_info.Columns.Add(b.Columns["VareType"], 13, 0);
            Ugrp_info.Columns.Add(b.Columns["Enhedkøb"], 14, 0);
            Ugrp_info.Columns.Add(b.Columns["Enhedsalg"], 15, 0);
            Ugrp_info.Columns.Add(b.Columns["StdSalg"], 16, 0);
            Ugrp_info.Columns.Add(b.Columns["StdKostDiscount"], 17, 0);
            Ugrp_info.Columns.Add(b.Columns["reg_calculate_this_item"], 18, 0);
            Ugrp_info.Columns.Add(b.Columns["Categories_str"], 19, 0);

            // With ShowAvailable false this group holds only "inventory"; with it true,
            // "available" follows at position 1.
            Ugrp_Inv.Columns.Add(b.Columns["inventory"], 0, 0);
            if (ShowAvailable)
                Ugrp_Inv.Columns.Add(b.Columns["available"], 1, 0);

            // The cost group always holds StdKost and inventory_value; CostAvailableValue is added
            // at position 2 only when available figures are shown.
            Ugrp_Kost.Columns.Add(b.Columns["StdKost"]            , 0, 0);
            Ugrp_Kost.Columns.Add(b.Columns["inventory_value"]    , 1, 0);
            if (ShowAvailable)
                Ugrp_Kost.Columns.Add(b.Columns["CostAvailableValue"]     , 2, 0);

            // The average-cost group mirrors the cost group: price, inventory value, and the
            // available value only under ShowAvailable.
            Ugrp_Avg_price.Columns.Add(b.Columns["AvgCostPrice"]            , 0, 0);
            Ugrp_Avg_price.Columns.Add(b.Columns["AvgCostInventoryValue"]   , 1, 0);
            if (ShowAvailable)
                Ugrp_Avg_price.Columns.Add(b.Columns["AvgCostAvailableValue"]   , 2, 0);

            // These four line-count columns exist in the grid only as part of the "Linjer" group,
            // which is created under the same flag.
            if (ShowAvailable)
            {
                Ugrp_lines.Columns.Add(b.Columns["sales_line"]        , 0, 0);
                Ugrp_lines.Columns.Add(b.Columns["sales_work_line"]   , 1, 0);
                Ugrp_lines.Columns.Add(b.Columns["purch_line"]        , 2, 0);
                Ugrp_lines.Columns.Add(b.Columns["sales_project_line"], 3, 0);
            }

            // Locking group and column moving keeps the users from breaking the group layout built
            // above.
            b.Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;
            b.Override.AllowColMoving = AllowColMoving.NotAllowed;

            // The single-element array lets each group use the same null-check loop; a null group
            // is skipped.
            foreach (UltraGridGroup Ugrp in new UltraGridGroup[]{ Ugrp_info })
            {
                if (Ugrp == null)
                    continue;

                bool Hide_Group = true;

                // This loop breaks at the first visible column, so the "GridHeader" style is set
                // only on the columns up to and including that one; later columns in the info
                // group are not restyled here.
                foreach (UltraGridColumn col in Ugrp.Columns)
                {
                    col.Header.Appearance.StyleResourceName = "GridHeader";
                    if (!col.Hidden)
                    {
                        Hide_Group = false;
                        break;
                    }
                    else
                        continue;
                }

                // A group is hidden exactly when none of its columns is visible. For example, if
                // all 20 info columns are hidden, the whole "Info" header disappears.
                if (Hide_Group)
                    Ugrp.Hidden = true;
                else
                    Ugrp.Hidden = false;
            }


            foreach (UltraGridGroup Ugrp in new UltraGridGroup[] { Ugrp_Inv })
            {
                if (Ugrp == null)
                    continue;

                bool Hide_Group = true;

                // Unlike the info loop, this one visits every column, so every inventory column
                // gets the header style. Hide_Group is cleared on the first visible column and
                // stays cleared.
                foreach (UltraGridColumn col in Ugrp.Columns)
                {
                    col.Header.Appearance.StyleResourceName = "GridStatus 7 Light";

                    // The non-short-circuit & gives the same result as && here, because both
                    // operands are plain booleans with no side effects.
                    if (!col.Hidden & Hide_Group)
                    {
                        Hide_Group = false;
                    }
                }

                if (Hide_Group)
                    Ugrp.Hidden = true;
                else
                    Ugrp.Hidden = false;
            }

            // The cost columns get the "GridStatus 3 Light" header style, matching the group
            // header set further down.
            foreach (UltraGridGroup Ugrp in new UltraGridGroup[] { Ugrp_Kost })
            {
                if (Ugrp == null)
                    continue;

                bool Hide_Group = true;

                foreach (UltraGridColumn col in Ugrp.Columns)
                {
                    col.Header.Appearance.StyleResourceName = "GridStatus 3 Light";

                    if (!col.Hidden & Hide_Group)
                    {
                        Hide_Group = false;
                    }
                }

                if (Hide_Group)
                    Ugrp.Hidden = true;
                else
                    Ugrp.Hidden = false;
            }

            // Same visibility rule for the average-cost group, styled "GridStatus 5 Light".
            foreach (UltraGridGroup Ugrp in new UltraGridGroup[] { Ugrp_Avg_price })
            {
                if (Ugrp == null)
                    continue;

                bool Hide_Group = true;

                foreach (UltraGridColumn col in Ugrp.Columns)
                {
                    col.Header.Appearance.StyleResourceName = "GridStatus 5 Light";

                    if (!col.Hidden & Hide_Group)
                    {
                        Hide_Group = false;
                    }
                }

                if (Hide_Group)
                    Ugrp.Hidden = true;
                else
                    Ugrp.Hidden = false;
            }

            // When ShowAvailable is false, Ugrp_lines is null and this loop does nothing because
            // of the null check.
            foreach (UltraGridGroup Ugrp in new UltraGridGroup[] { Ugrp_lines })
            {
                if (Ugrp == null)
                    continue;

                bool Hide_Group = true;

                foreach (UltraGridColumn col in Ugrp.Columns)
                {
                    col.Header.Appearance.StyleResourceName = "GridHeader";

                    if (!col.Hidden & Hide_Group)
                    {
                        Hide_Group = false;
                    }
                }

                if (Hide_Group)
                    Ugrp.Hidden = true;
                else
                    Ugrp.Hidden = false;
            }


            // Each group header uses the same style resource as its column headers, so a group and
            // its columns read as one colored block.
            Ugrp_info.Header.Appearance.StyleResourceName = "GridHeader";
            Ugrp_Inv.Header.Appearance.StyleResourceName = "GridStatus 7 Light";
            Ugrp_Kost.Header.Appearance.StyleResourceName = "GridStatus 3 Light";
            Ugrp_Avg_price.Header.Appearance.StyleResourceName = "GridStatus 5 Light";

            // Guarded because Ugrp_lines is null unless ShowAvailable is true; dereferencing it
            // otherwise would throw a NullReferenceException.
            if (ShowAvailable)
                Ugrp_lines.Header.Appearance.StyleResourceName = "GridHeader";


            // An opaque alpha is set together with the dark gray color below so the group header
            // borders are drawn fully solid.
            Ugrp_info.Header.Appearance.BorderAlpha = Alpha.Opaque;
            Ugrp_Inv.Header.Appearance.BorderAlpha = Alpha.Opaque;
            Ugrp_Kost.Header.Appearance.BorderAlpha = Alpha.Opaque;
            Ugrp_Avg_price.Header.Appearance.BorderAlpha = Alpha.Opaque;

            if (ShowAvailable)
                Ugrp_lines.Header.Appearance.BorderAlpha = Alpha.Opaque;
            

            Ugrp_info.Header.Appearance.BorderColor = Color.DarkGray;
            Ugrp_Inv.Header.Appearance.BorderColor = Color.DarkGray;
            Ugrp_Kost.Header.Appearance.BorderColor = Color.DarkGray;
            Ugrp_Avg_price.Header.Appearance.BorderColor = Color.DarkGray;
            if (ShowAvailable)
                Ugrp_lines.Header.Appearance.BorderColor = Color.DarkGray;
                

            // Bold is applied through DefaultableBoolean.True, not a plain bool, because the
            // appearance property is tri-state.
            Ugrp_info.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
            Ugrp_Inv.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
            Ugrp_Kost.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
            Ugrp_Avg_price.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
            if (ShowAvailable)
                Ugrp_lines.Header.Appearance.FontData.Bold = DefaultableBoolean.True;
        }

        /// <summary>
        /// Handles the grid's InitializeLayout event. It works only on band 0: it first hides every
        /// bound column, then turns visibility back on for a chosen set while setting captions,
        /// widths, alignment, number formats and editability.
        /// </summary>
        private void gridVare_InitializeLayout_old(object sender, InitializeLayoutEventArgs e)
        {
            // iCol is incremented before each column, so the first column placed gets
            // VisiblePosition 1. The sequence runs VareNr 1, Barstk 2, Betegnelse 3, Beholdning 4,
            // OptaltAntal 5, Lokation 6, Lokation_str 7, OptaltTid 8, OptaltTidStr 9, Diff 10,
            // KostPris 11, Opdateret 12.
            int iCol = 0;

            // This list controls only the column chooser. Bound columns whose key is not listed
            // stay excluded from it, and the columns added later in this method are not touched by
            // the loop.
            string[] sColShow = { "VareNr", "Barstk", "Betegnelse", "Beholdning", "OptaltAntal", "OptaltTid", "Opdateret", "KostPris" };

            //Make all columns hidden
            for (int i = 0; i <= e.Layout.Bands[0].Columns.Count - 1; i++)
            {
                e.Layout.Bands[0].Columns[i].Hidden = true;
                GridFilter.@default = e.Layout.Bands[0].Columns[i];
                e.Layout.Bands[0].Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Key.Equals is a case-sensitive ordinal comparison, so a key that differs only in
                // case from a listed name stays excluded.
                if (sColShow.Any(e.Layout.Bands[0].Columns[i].Key.Equals))
                {
                    e.Layout.Bands[0].Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.Default;
                }
            }

            iCol++;
            e.Layout.Bands[0].Columns["VareNr"].Header.Caption = "Varenr";
            e.Layout.Bands[0].Columns["VareNr"].Width = 100;
            e.Layout.Bands[0].Columns["VareNr"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["VareNr"].Hidden = false;
            e.Layout.Bands[0].Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // AllowEdit and NoEdit are chosen per column below. For example, the counted quantity
            // (OptaltAntal), the count date and the cost price are read-only, while stock, barcode
            // and name can be edited.
            e.Layout.Bands[0].Columns["VareNr"].CellActivation = Activation.AllowEdit;
            
            iCol++;
            e.Layout.Bands[0].Columns["Barstk"].Header.Caption = "Barcode";
            e.Layout.Bands[0].Columns["Barstk"].Width = 200;
            e.Layout.Bands[0].Columns["Barstk"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["Barstk"].Hidden = false;
            e.Layout.Bands[0].Columns["Barstk"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns["Barstk"].CellActivation = Activation.AllowEdit;
            
            iCol++;
            e.Layout.Bands[0].Columns["Betegnelse"].Header.Caption = "Navn";
            e.Layout.Bands[0].Columns["Betegnelse"].Width = 250;
            e.Layout.Bands[0].Columns["Betegnelse"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["Betegnelse"].Hidden = false;
            e.Layout.Bands[0].Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns["Betegnelse"].CellActivation = Activation.AllowEdit;

            iCol++;
            e.Layout.Bands[0].Columns["Beholdning"].Header.Caption = "På Lager";
            e.Layout.Bands[0].Columns["Beholdning"].Width = 75;
            e.Layout.Bands[0].Columns["Beholdning"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["Beholdning"].Hidden = false;
            e.Layout.Bands[0].Columns["Beholdning"].CellAppearance.TextHAlign = HAlign.Right;
            // The numeric columns share the GlobalVar format, mask, pad and prompt settings, so
            // changing those globals changes how every quantity and price column here displays and
            // accepts input.
            e.Layout.Bands[0].Columns["Beholdning"].Format = GlobalVar.use_decimals_format;
            e.Layout.Bands[0].Columns["Beholdning"].MaskInput = GlobalVar.use_decimals_maskinput;
            e.Layout.Bands[0].Columns["Beholdning"].PadChar = GlobalVar.use_pad_char;
            e.Layout.Bands[0].Columns["Beholdning"].PromptChar = GlobalVar.use_prompt_char;
            e.Layout.Bands[0].Columns["Beholdning"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["Beholdning"].CellActivation = Activation.AllowEdit;

            iCol++;
            e.Layout.Bands[0].Columns["OptaltAntal"].Header.Caption = "Optalt";
            e.Layout.Bands[0].Columns["OptaltAntal"].Width = 100;
            e.Layout.Bands[0].Columns["OptaltAntal"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["OptaltAntal"].Hidden = false;
            e.Layout.Bands[0].Columns["OptaltAntal"].CellAppearance.TextHAlign = HAlign.Right;
            e.Layout.Bands[0].Columns["OptaltAntal"].Format = GlobalVar.use_decimals_format;
            e.Layout.Bands[0].Columns["OptaltAntal"].MaskInput = GlobalVar.use_decimals_maskinput;
            e.Layout.Bands[0].Columns["OptaltAntal"].PadChar = GlobalVar.use_pad_char;
            e.Layout.Bands[0].Columns["OptaltAntal"].PromptChar = GlobalVar.use_prompt_char;
            e.Layout.Bands[0].Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["OptaltAntal"].CellActivation = Activation.NoEdit;

            iCol++;
            e.Layout.Bands[0].Columns["Lokation"].Header.Caption = "Lagersted";
            e.Layout.Bands[0].Columns["Lokation"].Width = 100;
            e.Layout.Bands[0].Columns["Lokation"].Header.VisiblePosition = iCol;
            // Lokation is given a position but stays hidden. The visible "Lagersted" column with
            // the same caption is the Lokation_str column added next.
            e.Layout.Bands[0].Columns["Lokation"].Hidden = true;
            e.Layout.Bands[0].Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
            // Nullable.Nothing together with NullText " " makes an empty location cell show a
            // blank.
            e.Layout.Bands[0].Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            e.Layout.Bands[0].Columns["Lokation"].NullText = " ";
            e.Layout.Bands[0].Columns["Lokation"].TabStop = true;
            e.Layout.Bands[0].Columns["Lokation"].CellActivation = Activation.AllowEdit;

            iCol++;
            // Lokation_str is an unbound column created here, so its values must be supplied by
            // code rather than by the data source.
            e.Layout.Bands[0].Columns.Add("Lokation_str");
            e.Layout.Bands[0].Columns["Lokation_str"].Header.Caption = "Lagersted";
            e.Layout.Bands[0].Columns["Lokation_str"].Width = 100;
            e.Layout.Bands[0].Columns["Lokation_str"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["Lokation_str"].Hidden = false;
            e.Layout.Bands[0].Columns["Lokation_str"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns["Lokation_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            e.Layout.Bands[0].Columns["Lokation_str"].NullText = " ";
            e.Layout.Bands[0].Columns["Lokation_str"].TabStop = true;
            e.Layout.Bands[0].Columns["Lokation_str"].CellActivation = Activation.AllowEdit;

            iCol++;
            e.Layout.Bands[0].Columns["OptaltTid"].Header.Caption = "Dato";
            e.Layout.Bands[0].Columns["OptaltTid"].Width = 80;
            e.Layout.Bands[0].Columns["OptaltTid"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["OptaltTid"].Hidden = false;
            e.Layout.Bands[0].Columns["OptaltTid"].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["OptaltTid"].CellActivation = Activation.NoEdit;

            iCol++;
            e.Layout.Bands[0].Columns.Add("OptaltTidStr");
            // CellDisplayStyle is set twice for this column; the later FormattedText assignment is
            // the one that remains.
            e.Layout.Bands[0].Columns["OptaltTidStr"].Style = ColumnStyle.TextWithNumericContent;
            e.Layout.Bands[0].Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.ValueList;
            e.Layout.Bands[0].Columns["OptaltTidStr"].DataType = typeof(string);
            e.Layout.Bands[0].Columns["OptaltTidStr"].Hidden = false;
            e.Layout.Bands[0].Columns["OptaltTidStr"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["OptaltTidStr"].Header.Caption = "Tid";
            e.Layout.Bands[0].Columns["OptaltTidStr"].Width = 60;
            e.Layout.Bands[0].Columns["OptaltTidStr"].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["OptaltTidStr"].Format = "HH:mm";
            e.Layout.Bands[0].Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["OptaltTidStr"].CellActivation = Activation.AllowEdit;
                        

            iCol++;
            // Diff is another unbound column, typed decimal and editable, and it uses the same
            // GlobalVar number format as the other quantity columns.
            e.Layout.Bands[0].Columns.Add("Diff");
            e.Layout.Bands[0].Columns["Diff"].Style = ColumnStyle.TextWithNumericContent;
            e.Layout.Bands[0].Columns["Diff"].CellDisplayStyle = CellDisplayStyle.ValueList;
            e.Layout.Bands[0].Columns["Diff"].DataType = typeof(decimal);
            e.Layout.Bands[0].Columns["Diff"].Hidden = false;
            e.Layout.Bands[0].Columns["Diff"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["Diff"].Header.Caption = "Regulering";
            e.Layout.Bands[0].Columns["Diff"].Width = 80;
            e.Layout.Bands[0].Columns["Diff"].CellAppearance.TextHAlign = HAlign.Right;
            e.Layout.Bands[0].Columns["Diff"].Format = GlobalVar.use_decimals_format;
            e.Layout.Bands[0].Columns["Diff"].MaskInput = GlobalVar.use_decimals_maskinput;
            e.Layout.Bands[0].Columns["Diff"].PadChar = GlobalVar.use_pad_char;
            e.Layout.Bands[0].Columns["Diff"].PromptChar = GlobalVar.use_prompt_char;
            // As with OptaltTidStr, this FormattedText assignment replaces the ValueList display
            // style set a few lines above.
            e.Layout.Bands[0].Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["Diff"].CellActivation = Activation.AllowEdit;
            
            iCol++;
            e.Layout.Bands[0].Columns["KostPris"].Header.Caption = "Kostpris";
            e.Layout.Bands[0].Columns["KostPris"].Width = 100;
            e.Layout.Bands[0].Columns["KostPris"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["KostPris"].Hidden = false;
            e.Layout.Bands[0].Columns["KostPris"].CellAppearance.TextHAlign = HAlign.Right;
            e.Layout.Bands[0].Columns["KostPris"].Format = GlobalVar.use_decimals_format;
            e.Layout.Bands[0].Columns["KostPris"].MaskInput = GlobalVar.use_decimals_maskinput;
            e.Layout.Bands[0].Columns["KostPris"].PadChar = GlobalVar.use_pad_char;
            e.Layout.Bands[0].Columns["KostPris"].PromptChar = GlobalVar.use_prompt_char;
            e.Layout.Bands[0].Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Bands[0].Columns["KostPris"].CellActivation = Activation.NoEdit;

            iCol++;
            e.Layout.Bands[0].Columns["Opdateret"].Header.Caption = "Done";
            e.Layout.Bands[0].Columns["Opdateret"].Width = 75;
            e.Layout.Bands[0].Columns["Opdateret"].Header.VisiblePosition = iCol;
            e.Layout.Bands[0].Columns["Opdateret"].Hidden = false;
            e.Layout.Bands[0].Columns["Opdateret"].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["Opdateret"].CellActivation = Activation.AllowEdit;

            // Extended auto-drag selection with row-select on click makes any cell click select
            // the whole row and lets users drag across several rows.
            e.Layout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared helper is applied to GridInventory by name, not to the sender, so this
            // handler assumes it is wired to that grid.
            ultragrid.set_grid_override_settings(GridInventory, true, true, true, true);

            // The row-selector numbering is set after the shared helper has run, so it is applied
            // on top of whatever that helper configured.
            e.Layout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;

            // The layout is read into df_grid_display before sel_displaylayout is called with the
            // form name, so it holds the layout as configured in this method.
            df_grid_display = ultragrid.get_displaylayout(GridInventory);

            ultragrid.sel_displaylayout(GridInventory, this.Name);
        }

        /// <summary>
        /// Handles InitializeRow for each row. It skips all work while Grid_export.IsExporting is
        /// true; otherwise it styles the row by LineType, resets chosen cell colors and fills the
        /// display-name cells.
        /// </summary>
        private void gridVare_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (Grid_export.IsExporting)
                return;

            // Convert.ToString turns a null LineType into an empty string, which matches no case,
            // so cols_to_color stays empty and plain item rows keep their cell colors.
            string nodetype = Convert.ToString(e.Row.Cells["LineType"].Value);
            string[] cols_to_color = new string[] { };

            switch (nodetype)
            {
                case "Header":
                    e.Row.Appearance.StyleResourceName = "GroupHeader";
                    e.Row.Refresh();
                    // The Header and Empty lists also include AvgCostInventoryValue,
                    // AvgCostAvailableValue, inventory_value and CostAvailableValue. The SubTotal
                    // and Total lists leave those four out, so in subtotal and total rows those
                    // cells are not reset to GridLineCellStatus.None.
                    cols_to_color = new string[] { "Barcode", "Beskrivelse", "Enhedkøb", "Enhedsalg", "Gruppe", "StdKost", "LagerKode", "LevNr", "sales_line", "sales_work_line", "sales_project_line", "purch_line",
                                                    "StdKostDiscount", "QuickNr", "StdSalg", "Varegruppe", "VareMrk", "AvgCostPrice", "VareType", "name_02", "reg_calculate_this_item", "Categories_str", "Lokation", "LokationName", "available",
                                                    "inventory", "AvgCostInventoryValue", "AvgCostAvailableValue", "inventory_value", "CostAvailableValue" };
                    break;
                case "SubTotal":
                    e.Row.Appearance.StyleResourceName = "GridStatus 5";
                    e.Row.Refresh();
                    cols_to_color = new string[] { "Barcode", "Beskrivelse", "Enhedkøb", "Enhedsalg", "Gruppe", "StdKost", "LagerKode", "LevNr", "sales_line", "sales_work_line", "sales_project_line", "purch_line",
                                                "StdKostDiscount", "QuickNr", "StdSalg", "Varegruppe", "VareMrk", "AvgCostPrice", "VareType", "name_02", "reg_calculate_this_item", "Categories_str", "Lokation", "LokationName", "available", "inventory" };
                    break;
                case "Total":
                    e.Row.Appearance.StyleResourceName = "GridStatus 9";
                    e.Row.Refresh();
                    cols_to_color = new string[] { "Barcode", "Beskrivelse", "Enhedkøb", "Enhedsalg", "Gruppe", "StdKost", "LagerKode", "LevNr", "sales_line", "sales_work_line", "sales_project_line", "purch_line", 
                                                "StdKostDiscount", "QuickNr", "StdSalg", "Varegruppe", "VareMrk", "AvgCostPrice", "VareType", "name_02", "reg_calculate_this_item", "Categories_str", "Lokation", "LokationName", "available", "inventory" };
                    break;
                case "Empty":
                    e.Row.Appearance.StyleResourceName = "GridStatus 1 Light";
                    e.Row.Refresh();
                    cols_to_color = new string[] { "Barcode", "Beskrivelse", "Enhedkøb", "Enhedsalg", "Gruppe", "StdKost", "LagerKode", "LevNr", "sales_line", "sales_work_line", "sales_project_line", "purch_line",
                                                "StdKostDiscount", "QuickNr", "StdSalg", "Varegruppe", "VareMrk", "AvgCostPrice", "VareType", "name_02", "reg_calculate_this_item", "Categories_str", "Lokation", "LokationName", "available",
                                                "inventory", "AvgCostInventoryValue", "AvgCostAvailableValue", "inventory_value", "CostAvailableValue" };
                    break;
            }
            foreach (string col in cols_to_color)
            {
                // The Exists check skips names that are not in the row, such as the line and
                // available columns when they were never bound.
                if (e.Row.Cells.Exists(col))
                    this.SetCellColors(e.Row.Cells[col], GridLineCellStatus.None);
            }


            // Lav varegruppenavn
            if (e.Row.Cells.Exists("Varegruppe"))
            {
                int Gruppe = 0;
                // A null or non-numeric Gruppe value leaves Gruppe at 0, and that 0 is then looked
                // up like any other group number.
                if (e.Row.Cells["Gruppe"].Value != null) int.TryParse(e.Row.Cells["Gruppe"].Value.ToString(), out Gruppe);

                DataView dv = new DataView(dt_product_groups);
                // The number is compared as a quoted string; for example, Gruppe 12 gives the
                // filter "(GruppeNr = '12') ". Because Gruppe is an int, only digits and a minus
                // sign reach the filter text.
                dv.RowFilter = "(GruppeNr = '" + Gruppe.ToString() + "') ";
                // The first matching row's Navn is used. With no match, Varegruppe keeps whatever
                // value it already had.
                if (dv.Count != 0) e.Row.Cells["Varegruppe"].Value = dv[0]["Navn"].ToString();
            }


            if (e.Row.Cells.Exists("LokationName"))
            {
                int LocationId = 0;
                // This block is entered when LokationName exists, but it reads the Lokation cell;
                // a null or unparsable value gives LocationId 0.
                if (e.Row.Cells["Lokation"].Value != null) int.TryParse(e.Row.Cells["Lokation"].Value.ToString(), out LocationId);

                // FirstOrDefault takes the first location with that id; when none matches,
                // LokationName is left unchanged.
                Location location = Location_list.Where(w => w.id == LocationId).FirstOrDefault();
                if (location != null)
                    e.Row.Cells["LokationName"].Value = location.name;
            }
            
            string Categories = "";
            try
            {
                if (e.Row.Cells.Exists("Categories"))
                    Categories = Convert.ToString(e.Row.Cells["Categories"].Value);

                if (e.Row.Cells.Exists("Categories_str"))
                {
                    if (!string.IsNullOrEmpty(Categories))
                    {
                        string newCategories = "";
                        // The category field holds ids separated by '|'. For example, "3|7" is
                        // split into "3" and "7", and each is looked up in ProductCategoriesList.
                        string[] Categories_split = Categories.Split('|');
                        foreach (string Categorie in Categories_split)
                        {
                            int Categorie_id;
                            // A part that is not a number parses to 0. Ids with no matching
                            // category are skipped, so they add nothing to the joined text.
                            int.TryParse(Categorie, out Categorie_id);

                            ProductCategories Categorie_item = ProductCategoriesList.Where(w => w.id == Categorie_id).FirstOrDefault();
                            if (Categorie_item != null)
                                newCategories = newCategories + (newCategories == "" ? "" : ", ") + Categorie_item.name;
                        }

                        // The names are joined with ", " and trimmed. For example, "Tools" and
                        // "Spare parts" give "Tools, Spare parts".
                        e.Row.Cells["Categories_str"].Value = newCategories.Trim();
                    }
                    else
                        e.Row.Cells["Categories_str"].Value = "";
                }
            }
            catch(Exception ex)
            {
                // Any exception while building the category text is logged with the raw Categories
                // value. The timestamp has '/', ' ' and ':' replaced or removed, and the row is
                // still updated afterwards.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Inventory_to_excel.cs gridVare_new_InitializeRow (#Categories)", ex, "Categories: " + Categories);
            }

            // Update commits the values written to Varegruppe, LokationName and Categories_str in
            // this handler.
            e.Row.Update();
        }
        
    }
}
