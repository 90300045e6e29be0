/*
 * Sets up how the journal-line grid shows its columns each time the grid raises InitializeLayout.
 * It first registers two named value lists on the layout, for post type and VAT code. When
 * MasterStatus is off it hides every column in the root band, then shows a chosen set again in a
 * fixed order, using a running counter to set each one's VisiblePosition. Which columns appear
 * depends on shared flags: the dimension licence, the project setting and debit/credit mode. It
 * ends by setting default values for new rows from global state, the current journal id and a
 * database exchange rate, then applies the grid override settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;

using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Functions;

namespace NorraRix
{
    public partial class Norrarix_kasse_kladde : Form
    {
        /// <summary>
        /// Reads several form fields as they are when the event fires: the lookup lists
        /// cb_bookkeeping_types, cbTextArchiv, cbDimension, cb_proj, cb_art and cb_employee, plus
        /// kk_settings and current_id. The current_id value becomes the default KladdeId for new
        /// rows.
        /// </summary>
        private void gridFinansLinje_InitializeLayout_script()
        {
            #region ValueList_om
            // The Exists check builds the list only on the first call for this layout. Later calls
            // reuse it by its key, which is how the post_type column finds it further down.
            if (!this.grid_kladde_linjer.DisplayLayout.ValueLists.Exists("ValueListPostType"))
            {
                object pre_type;
                ValueList valuePosttypes = this.grid_kladde_linjer.DisplayLayout.ValueLists.Add("ValueListPostType");
                // The first argument is the stored data value and the second is the Danish display
                // text. For example, a post_type cell holds "finance" and shows "Finans". The
                // final default of "finance" depends on that key being in this list.
                valuePosttypes.ValueListItems.Add(pre_type = "finance", "Finans");
                valuePosttypes.ValueListItems.Add(pre_type = "invoice", "Faktura");
                valuePosttypes.ValueListItems.Add(pre_type = "deposit", "Indbetaling");
                valuePosttypes.ValueListItems.Add(pre_type = "payout", "Udbetaling");
                valuePosttypes.ValueListItems.Add(pre_type = "credit note", "Kreditnota");
            }

            if (!this.grid_kladde_linjer.DisplayLayout.ValueLists.Exists("ValueListMomskode"))
            {
                ValueList valueMomskode = this.grid_kladde_linjer.DisplayLayout.ValueLists.Add("ValueListMomskode");
                // The empty entry lets a row have no VAT code. It matches the Momskode column's
                // default of "" and its Nullable.EmptyString setting, so a blank code is stored as
                // an empty string and not as DBNull.
                valueMomskode.ValueListItems.Add("", "");
                valueMomskode.ValueListItems.Add("U", "Udgående moms (Salgsmoms)");
                valueMomskode.ValueListItems.Add("I", "Indgående moms (Købsmoms)");
            }
            #endregion

            // Each shown column adds one to pos before taking it, so Dato gets position 1. With no
            // dimension licence, no project setting and single-amount mode, the order runs Dato 1
            // through Belob 7, post_type 8 and DragButton 12. With all three options on, Dim is 7,
            // the project columns are 8–10, Debet and Kredit are 11–12, and DragButton is 17.
            int pos = 0; 
            // Only the root band is configured; every column below is looked up in it by key.
            UltraGridBand band = this.grid_kladde_linjer.DisplayLayout.Bands[0];

            // When MasterStatus is false, this loop hides every column first, so only the columns
            // unhidden below appear. When it is true, no column is hidden here, and columns not
            // configured below keep their current Hidden state.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                if (!GlobalVar.MasterInfo.MasterStatus)
                    band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                // Every column starts out selectable in the column chooser. Eksternt_BilagsNr is
                // taken out of it again further down.
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            // New rows get a line number of 0 until something else assigns one.
            band.Columns["line_no"].DefaultCellValue = 0;

            #region Dato
            pos = pos + 1;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 85;
            band.Columns["Dato"].Header.VisiblePosition = pos;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
            // Dates are edited as text, without a calendar drop-down.
            band.Columns["Dato"].Style = ColumnStyle.DateWithoutDropDown;
            band.Columns["Dato"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region BilagsNr
            pos = pos + 1;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].Header.VisiblePosition = pos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region Ekstern_BilagsNr
            pos = pos + 1;
            band.Columns["Eksternt_BilagsNr"].Header.Caption = "Eksternt bilag";
            band.Columns["Eksternt_BilagsNr"].Width = 100;
            band.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = pos;
            // This hides the column only in non-master mode. The unconditional unhide near the end
            // of the method cancels it, so the column ends up visible in both modes.
            if (!GlobalVar.MasterInfo.MasterStatus) band.Columns["Eksternt_BilagsNr"].Hidden = true;
            band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Eksternt_BilagsNr"].SortIndicator = SortIndicator.Descending;
            // The column is shown with a chooser caption but kept out of the column chooser, so
            // the user cannot toggle it there.
            band.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            band.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";
            #endregion
            #region DType
            pos = pos + 1;
            band.Columns["DType"].Header.Caption = "Type";
            band.Columns["DType"].Width = 50;
            band.Columns["DType"].Header.VisiblePosition = pos;
            band.Columns["DType"].Hidden = false;
            band.Columns["DType"].CellAppearance.TextHAlign = HAlign.Left;
            // The DropDownList style set below limits entries to items of cb_bookkeeping_types.
            band.Columns["DType"].ValueList = cb_bookkeeping_types;
            band.Columns["DType"].DefaultCellValue = "";
            // A cleared cell stores "" instead of DBNull, and NullText "" shows nothing for a null
            // value.
            band.Columns["DType"].Nullable = Nullable.EmptyString;
            band.Columns["DType"].NullText = "";
            band.Columns["DType"].SortIndicator = SortIndicator.Descending;
            band.Columns["DType"].Style = ColumnStyle.DropDownList;
            #endregion

            #region DKontoNr
            pos = pos + 1;
            band.Columns["DKontoNr"].Header.Caption = "Konto";
            band.Columns["DKontoNr"].Width = 65;
            band.Columns["DKontoNr"].Header.VisiblePosition = pos;
            band.Columns["DKontoNr"].Hidden = false;
            band.Columns["DKontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DKontoNr"].DefaultCellValue = "";
            band.Columns["DKontoNr"].Nullable = Nullable.EmptyString;
            band.Columns["DKontoNr"].NullText = "";
            band.Columns["DKontoNr"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region Tekst
            pos = pos + 1;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 190;
            band.Columns["Tekst"].Header.VisiblePosition = pos;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            // Tekst uses cbTextArchiv as its value list but keeps the default column style, unlike
            // DType and Dim, which use DropDownList.
            band.Columns["Tekst"].ValueList = cbTextArchiv;
            band.Columns["Tekst"].DefaultCellValue = "";
            band.Columns["Tekst"].Nullable = Nullable.EmptyString;
            band.Columns["Tekst"].NullText = "";
            band.Columns["Tekst"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region Dimension
            // The dimension column is positioned and unhidden only when ModDim is set. Otherwise
            // it keeps whatever Hidden state the loop left, gets no position, and every later
            // column moves one place forward.
            if (LicenseUtils.ModDim)
            {
                pos = pos + 1;
                band.Columns["Dim"].Header.Caption = "Dim.";
                band.Columns["Dim"].Width = 100;
                band.Columns["Dim"].Header.VisiblePosition = pos;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Dim"].ValueList = cbDimension;
                band.Columns["Dim"].DefaultCellValue = "";
                band.Columns["Dim"].Nullable = Nullable.EmptyString;
                band.Columns["Dim"].NullText = "";
                band.Columns["Dim"].SortIndicator = SortIndicator.Descending;
                band.Columns["Dim"].Style = ColumnStyle.DropDownList;
            }
            #endregion

            #region Projektroute
            // When project mode is on, three lookup columns are shown. Each defaults to DBNull, so
            // a new row has no project, type or employee until the user picks one. PlainText
            // display draws the lookup text without showing an editor.
            if (kk_settings.project)
            {
                pos = pos + 1;
                band.Columns["proj_hvd_id"].Header.Caption = "Projekt";
                band.Columns["proj_hvd_id"].Width = 50;
                band.Columns["proj_hvd_id"].Header.VisiblePosition = pos;
                band.Columns["proj_hvd_id"].Hidden = false;
                band.Columns["proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["proj_hvd_id"].ValueList = cb_proj;
                band.Columns["proj_hvd_id"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["proj_hvd_id"].SortIndicator = SortIndicator.Descending;
                band.Columns["proj_hvd_id"].DefaultCellValue = DBNull.Value;

                pos = pos + 1;
                band.Columns["art_id"].Header.Caption = "Art";
                band.Columns["art_id"].Width = 50;
                band.Columns["art_id"].Header.VisiblePosition = pos;
                band.Columns["art_id"].Hidden = false;
                band.Columns["art_id"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["art_id"].ValueList = cb_art;
                band.Columns["art_id"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["art_id"].SortIndicator = SortIndicator.Descending;
                band.Columns["art_id"].DefaultCellValue = DBNull.Value;

                pos = pos + 1;
                band.Columns["employee_id"].Header.Caption = "Medarbejder";
                band.Columns["employee_id"].Width = 50;
                band.Columns["employee_id"].Header.VisiblePosition = pos;
                band.Columns["employee_id"].Hidden = false;
                band.Columns["employee_id"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["employee_id"].ValueList = cb_employee;
                band.Columns["employee_id"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["employee_id"].SortIndicator = SortIndicator.Descending;
                band.Columns["employee_id"].DefaultCellValue = DBNull.Value;
            }
            #endregion

            // In debit/credit mode, the amount is split into two decimal columns. If the data
            // source lacks them, they are added as unbound columns. The single Belob column is
            // then not configured and keeps its state from the loop.
            if (GlobalVar.UseDebitCredit)
            {
                pos = pos + 1;
                if (!band.Columns.Exists("BelobDebit")) band.Columns.Add("BelobDebit");
                band.Columns["BelobDebit"].Style = ColumnStyle.Default;
                band.Columns["BelobDebit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["BelobDebit"].DataType = typeof(decimal);
                band.Columns["BelobDebit"].Hidden = false;
                band.Columns["BelobDebit"].Header.VisiblePosition = pos;
                band.Columns["BelobDebit"].Header.Caption = "Debet";
                band.Columns["BelobDebit"].Width = 80;
                band.Columns["BelobDebit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["BelobDebit"].CellActivation = Activation.AllowEdit;
                // The format is applied using the current culture's separators. For example,
                // 1234.5 shows as 1,234.50 under an invariant-style culture, or 1.234,50 under
                // Danish.
                band.Columns["BelobDebit"].Format = "#,##0.00";
                // This later PlainText assignment is the one that stays in effect for the cell
                // display style.
                band.Columns["BelobDebit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["BelobDebit"].SortIndicator = SortIndicator.Descending;
                band.Columns["BelobDebit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                // Nullable.Nothing stores null for a cleared cell, and NullText "" keeps it blank
                // on screen.
                band.Columns["BelobDebit"].Nullable = Nullable.Nothing;
                band.Columns["BelobDebit"].NullText = "";

                pos = pos + 1;
                if (!band.Columns.Exists("BelobKredit")) band.Columns.Add("BelobKredit");
                band.Columns["BelobKredit"].Style = ColumnStyle.Default;
                band.Columns["BelobKredit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["BelobKredit"].DataType = typeof(decimal);
                band.Columns["BelobKredit"].Hidden = false;
                band.Columns["BelobKredit"].Header.VisiblePosition = pos;
                band.Columns["BelobKredit"].Header.Caption = "Kredit";
                band.Columns["BelobKredit"].Width = 80;
                band.Columns["BelobKredit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["BelobKredit"].CellActivation = Activation.AllowEdit;
                band.Columns["BelobKredit"].Format = "#,##0.00";
                band.Columns["BelobKredit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["BelobKredit"].SortIndicator = SortIndicator.Descending;
                band.Columns["BelobKredit"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                band.Columns["BelobKredit"].Nullable = Nullable.Nothing;
                band.Columns["BelobKredit"].NullText = "";
            }
            else if (!GlobalVar.UseDebitCredit)
            {
                // In single-amount mode, one signed Belob column is shown in place of Debet and
                // Kredit. The data source must already contain it, because it is not added here.
                pos = pos + 1;
                band.Columns["Belob"].Header.Caption = "Beløb";
                band.Columns["Belob"].Width = 100;
                band.Columns["Belob"].Header.VisiblePosition = pos;
                band.Columns["Belob"].Hidden = false;
                band.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["Belob"].Format = "#,##0.00";
                band.Columns["Belob"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["Belob"].SortIndicator = SortIndicator.Descending;
            }

            pos = pos + 1;
            band.Columns["post_type"].Header.Caption = "Posttype";
            band.Columns["post_type"].Width = 80;
            band.Columns["post_type"].Header.VisiblePosition = pos;
            band.Columns["post_type"].Hidden = false;
            band.Columns["post_type"].CellAppearance.TextHAlign = HAlign.Left;
            // The list is looked up by the key registered at the start of the method. The Exists
            // check guarantees the list is present by this point.
            band.Columns["post_type"].ValueList = this.grid_kladde_linjer.DisplayLayout.ValueLists["ValueListPostType"];
            band.Columns["post_type"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["post_type"].SortIndicator = SortIndicator.Descending;
            // This DBNull default is overwritten at the end of the method, so new rows actually
            // default to "finance".
            band.Columns["post_type"].DefaultCellValue = DBNull.Value;
            band.Columns["post_type"].Nullable = Nullable.EmptyString;
            band.Columns["post_type"].NullText = "";
            band.Columns["post_type"].SortIndicator = SortIndicator.Descending;
            band.Columns["post_type"].Style = ColumnStyle.DropDownList;

            pos = pos + 1;
            band.Columns["Momskode"].Header.Caption = "MK";
            band.Columns["Momskode"].Width = 75;
            band.Columns["Momskode"].Header.VisiblePosition = pos;
            band.Columns["Momskode"].Hidden = false;
            band.Columns["Momskode"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Momskode"].ValueList = this.grid_kladde_linjer.DisplayLayout.ValueLists["ValueListMomskode"];
            band.Columns["Momskode"].DefaultCellValue = "";
            band.Columns["Momskode"].Nullable = Nullable.EmptyString;
            band.Columns["Momskode"].NullText = "";
            band.Columns["Momskode"].SortIndicator = SortIndicator.Descending;
            band.Columns["Momskode"].Style = ColumnStyle.DropDownList;

            pos = pos + 1;
            band.Columns["Mkonto"].Header.Caption = "Modkonto";
            band.Columns["Mkonto"].Width = 65;
            band.Columns["Mkonto"].Header.VisiblePosition = pos;
            band.Columns["Mkonto"].Hidden = false;
            band.Columns["Mkonto"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Mkonto"].Nullable = Nullable.EmptyString;
            band.Columns["Mkonto"].NullText = "";
            band.Columns["Mkonto"].SortIndicator = SortIndicator.Descending;

            pos = pos + 1;
            // An unbound button column is added once and reused on later layout calls. The delete
            // image is set as both the cell image and the button background.
            if (!band.Columns.Exists("DeleteButton")) band.Columns.Add("DeleteButton");
            band.Columns["DeleteButton"].Width = 20;
            band.Columns["DeleteButton"].Header.VisiblePosition = pos;
            band.Columns["DeleteButton"].Header.Caption = "";
            band.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Descending;
            band.Columns["DeleteButton"].Hidden = false;
            band.Columns["DeleteButton"].Style = ColumnStyle.Button;
            band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;

            pos = pos + 1;
            if (!band.Columns.Exists("DragButton")) band.Columns.Add("DragButton");
            band.Columns["DragButton"].Width = 20;
            band.Columns["DragButton"].Header.VisiblePosition = pos;
            band.Columns["DragButton"].Header.Caption = "";
            band.Columns["DragButton"].CellAppearance.Image = Properties.Resources.Move_16bit;
            band.Columns["DragButton"].SortIndicator = SortIndicator.Descending;
            band.Columns["DragButton"].Hidden = false;
            // Clicking this cell selects the whole row instead of starting an edit.
            band.Columns["DragButton"].CellClickAction = CellClickAction.RowSelect;

            // These lines unhide both columns whatever the MasterStatus value, overriding the
            // non-master hiding of Eksternt_BilagsNr above.
            band.Columns["Eksternt_BilagsNr"].Hidden = false;
            band.Columns["post_type"].Hidden = false;

            // Rows the user adds are stamped with the active company id and this form's journal
            // id.
            band.Columns["Company"].DefaultCellValue = GlobalVar.ActiveId;
            band.Columns["KladdeId"].DefaultCellValue = current_id;

            // The currency defaults to the active standard currency. The matching rate is fetched
            // once, here, and reused as the Kurs default for every new row until the layout is
            // rebuilt. The connection is disposed as soon as the rate has been read.
            band.Columns["Valuta"].DefaultCellValue = GlobalVar.ActiveStdValuta;
            using (db_conn dk = new db_conn())
            {
                band.Columns["Kurs"].DefaultCellValue = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, dk.da);
            }

            // This default comes after the DBNull default set earlier, so new rows start as
            // "finance" posts.
            band.Columns["post_type"].DefaultCellValue = "finance";
            // Grid-wide override settings are applied last, after all columns, including the added
            // unbound ones, exist.
            ultragrid.set_grid_override_settings(grid_kladde_linjer, true, true, true, false);
        }
        
        /// <summary>
        /// Each InitializeLayout event rebuilds the layout from scratch through the script method.
        /// Value lists and added columns are guarded by existence checks, so repeated events reuse
        /// them.
        /// </summary>
        private void grid_kladde_linjer_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            this.gridFinansLinje_InitializeLayout_script();
        }
    }
}
