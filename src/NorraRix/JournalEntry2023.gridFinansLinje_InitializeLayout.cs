/*
 * Sets up the journal-line grid gridFinansLinje. It builds the drop-down lists for the type and
 * post-type columns, then hides and locks every column. It then shows and orders a chosen set of
 * columns according to license flags, global settings and per-journal settings, and gives default
 * cell values for new rows. The InitializeLayout handler runs the script method, which also stores
 * the layout built in code as the default and then selects a saved layout for the form. Two
 * toolbar actions sit alongside: one lists the postings for the active line's account, and the
 * other opens the document dialog for the active line of grid.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;

using Functions = Landaro.Functions;
using Utilities = Landaro.Utilities;
namespace NorraRix
{
    public partial class JournalEntry2023 : Form
    {
        /// <summary>
        /// Opens a modal posting list for the account and type on the active row of
        /// gridFinansLinje. Nothing happens when no row is active or when either cell gives empty
        /// text. A DBNull cell turns into empty text through ToString(), so it is skipped as well.
        /// </summary>
        private void ToolClick_ShowPoster()
        {
            if (gridFinansLinje.ActiveRow != null) {
                if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString() != "" && gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() != "")
                {
                    // The dialog gets the account number first and the type second. The window
                    // title uses the same two values in the other order, type then account.
                    Landaro.Functions.ShowPosterFormKladde fm_poster = new Landaro.Functions.ShowPosterFormKladde(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString(), gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString());
                    fm_poster.Text = gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() + " poster tilhørende konto " + gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString();
                    fm_poster.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Works on the active row of grid, not gridFinansLinje. It runs only when the documents
        /// license flag is set; otherwise a desktop-alert popup is shown through
        /// ultraDesktopAlert1. When no row is active or the index is negative, a message box asks
        /// the user to choose a line.
        /// </summary>
        private void ToolClick_documents()
        {
            if (Landaro.Utilities.LicenseUtils.Documents)
            {
                if (grid.ActiveRow != null && grid.ActiveRow.Index >= 0)
                {
                    // The row's unique_guid_line value is passed as both identifier arguments. The
                    // dialog is tied to the finance module and its journal sub-module.
                    Landaro.Functions.Documents frm_doc = new Landaro.Functions.Documents(Landaro.Utilities.DocumentFromModule.Finance, Landaro.Utilities.DocumentFromSubModule.Finans_kasekladde, grid.ActiveRow.Cells["unique_guid_line"].Value.ToString(), grid.ActiveRow.Cells["unique_guid_line"].Value.ToString(), false,false,true);
                    // The label joins KladdeId, BilagsNr, DKontoNr and Tekst from the same row, so
                    // each of these cells must hold a value when the dialog opens.
                    frm_doc.lNavnDocumentFrom.Text = "Dokumenter: Kassekladde nr. " + grid.ActiveRow.Cells["KladdeId"].Value.ToString() + " - BilagsNr: " + grid.ActiveRow.Cells["BilagsNr"].Value.ToString() + " (" + grid.ActiveRow.Cells["DKontoNr"].Value.ToString() + " - " + grid.ActiveRow.Cells["Tekst"].Value.ToString() + ")";
                    frm_doc.ShowDialog();
                    // After the dialog closes, a row whose id is null, DBNull or empty text goes
                    // through cancel_update_addrow("Update"). During that call row_validate is
                    // false, and it is set to true afterwards whatever it was before.
                    if (grid.ActiveRow.Cells["id"].Value == null || string.IsNullOrEmpty(grid.ActiveRow.Cells["id"].Value.ToString()))
                    {
                        row_validate = false;
                        cancel_update_addrow("Update");
                        row_validate = true;
                    }
                    // Runs for every row that reached the dialog, whether or not it had an id.
                    CheckContainDocument();
                }
                else Landaro.Utilities.LandaroMessageBox.Show("Vælg en linje, og prøv igen!", "Linje ikke valgt!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else Landaro.Utilities.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Licens til dokumenter", "Licens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "Kassekladde", "Kassekladde", new System.Drawing.Size(300, 200));
        }

        /// <summary>
        /// Builds the grid layout in a fixed order. The value lists come first because the DType
        /// and post_type columns refer to them. Next, a loop resets every column, and then selected
        /// columns are shown one by one with rising positions. The settings flags may then reveal
        /// columns, default cell values are set, and grid-wide settings are applied. After that the
        /// current layout is stored as the default, the saved layout is selected, and finally the
        /// account autocomplete and tax-code lists are attached.
        /// </summary>
        private void gridFinansLinje_InitializeLayout_script()
        {
            // Only band 0 is configured, and groupLayout refers to that band.
            var groupLayout = gridFinansLinje.DisplayLayout.Bands[0];

            //Lav Elementer til dropdown i kolonerne

            //Dtype

            if (!gridFinansLinje.DisplayLayout.ValueLists.Exists("ValueListDType"))
            {
                // The list is created only when it does not yet exist. A later run of
                // InitializeLayout keeps the items from the first run, even if
                // _opening_finance_journal or the license flags have changed since.
                ValueList eli1 = gridFinansLinje.DisplayLayout.ValueLists.Add("ValueListDType");

                // For DType the stored value and the shown text are the same word, so the cell
                // holds exactly the text the user sees.
                eli1.ValueListItems.Add("Finans", "Finans");
                // While _opening_finance_journal is true, only the finance entry is offered. The
                // debtor entry also needs the sale license, and the creditor entry needs the
                // purchase license.
                if (!_opening_finance_journal)
                {
                    if (LicenseUtils.Sale) eli1.ValueListItems.Add("Debitor", "Debitor");
                    if (LicenseUtils.Purchase) eli1.ValueListItems.Add("Kreditor", "Kreditor");
                }

            }
            if (!gridFinansLinje.DisplayLayout.ValueLists.Exists("ValueListPostType"))
            {
                // Like ValueListDType, this list is built only on the first run.
                ValueList eli8 = gridFinansLinje.DisplayLayout.ValueLists.Add("ValueListPostType");

                // Here the stored value is an English key and the shown text differs. The default
                // set further down, "finance", matches this first item.
                eli8.ValueListItems.Add("finance", "Finans");
                if (!_opening_finance_journal)
                {
                    eli8.ValueListItems.Add("invoice", "Faktura");
                    eli8.ValueListItems.Add("deposit", "Indbetaling");
                    eli8.ValueListItems.Add("payout", "Udbetaling");
                    eli8.ValueListItems.Add("credit note", "Kreditnota");
                }
            }
            //Initier	
            for (int i = 0; i <= groupLayout.Columns.Count - 1; i++)
            {
                groupLayout.Columns[i].Hidden = true;

                GridFilter.default_column_filter(groupLayout.Columns[i]);
                groupLayout.Columns[i].CellActivation = Activation.NoEdit;
                GridValues.amount_decimal_column(groupLayout.Columns[i],false);

                groupLayout.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                groupLayout.Columns[i].MinWidth = 50;
            }

            // New rows start with line_no 0.
            groupLayout.Columns["line_no"].DefaultCellValue = 0;

            //rækkefølge og ekstra properties

            int count = 0; //initier counter til at holde styr på visible position

            count = count + 1;
            groupLayout.Columns["Dato"].Header.Caption = "Dato";
            groupLayout.Columns["Dato"].Width = 85;
            groupLayout.Columns["Dato"].Header.VisiblePosition = count;
            groupLayout.Columns["Dato"].Hidden = false;
            groupLayout.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
            // Date style gives the cell a date editor. Like every column here, its activation
            // stays NoEdit.
            groupLayout.Columns["Dato"].Style = ColumnStyle.Date;
            groupLayout.Columns["Dato"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["Dato"].CellActivation = Activation.NoEdit;

            count = count + 1;
            groupLayout.Columns["BilagsNr"].Header.Caption = "Bilag";
            groupLayout.Columns["BilagsNr"].Width = 70;
            groupLayout.Columns["BilagsNr"].Header.VisiblePosition = count;
            groupLayout.Columns["BilagsNr"].Hidden = false;
            groupLayout.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            groupLayout.Columns["BilagsNr"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["BilagsNr"].CellActivation = Activation.NoEdit;

            count = count + 1;
            groupLayout.Columns["Eksternt_BilagsNr"].Header.Caption = "Eksternt bilag";
            groupLayout.Columns["Eksternt_BilagsNr"].Width = 100;
            groupLayout.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = count;
            // When MasterStatus is false the column is hidden here. When it is true, it keeps the
            // hidden state from the loop. Either way, it becomes visible only if
            // external_annex_col shows it further down.
            if (GlobalVar.MasterInfo.MasterStatus == false) groupLayout.Columns["Eksternt_BilagsNr"].Hidden = true;
            groupLayout.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            groupLayout.Columns["Eksternt_BilagsNr"].SortIndicator = SortIndicator.Descending;
            // This is the only column the code puts back into the column chooser, with its own
            // chooser caption.
            groupLayout.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            groupLayout.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";
            groupLayout.Columns["Eksternt_BilagsNr"].CellActivation = Activation.NoEdit;

            count = count + 1;
            groupLayout.Columns["DType"].Header.Caption = "Type";
            groupLayout.Columns["DType"].Width = 80;
            groupLayout.Columns["DType"].MinWidth = 80;
            groupLayout.Columns["DType"].Header.VisiblePosition = count;
            groupLayout.Columns["DType"].Hidden = false;
            groupLayout.Columns["DType"].CellAppearance.TextHAlign = HAlign.Left;
            // DType uses the list built above. With DropDownList style the cell can show only that
            // list's items, and an empty default is displayed as blank text.
            groupLayout.Columns["DType"].ValueList = gridFinansLinje.DisplayLayout.ValueLists["ValueListDType"];
            groupLayout.Columns["DType"].DefaultCellValue = "";
            groupLayout.Columns["DType"].Nullable = Nullable.Nothing;
            groupLayout.Columns["DType"].NullText = "";
            groupLayout.Columns["DType"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["DType"].Style = ColumnStyle.DropDownList;          
            groupLayout.Columns["DType"].CellActivation = Activation.NoEdit;

            count = count + 1;
            groupLayout.Columns["DKontoNr"].Header.Caption = "Konto";
            groupLayout.Columns["DKontoNr"].Width = 120;
            groupLayout.Columns["DKontoNr"].Header.VisiblePosition = count;
            groupLayout.Columns["DKontoNr"].Hidden = false;
            groupLayout.Columns["DKontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            groupLayout.Columns["DKontoNr"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["DKontoNr"].CellActivation = Activation.NoEdit;
            // DKontoNr and Valuta are the columns given an explicit TabStop.
            groupLayout.Columns["DKontoNr"].TabStop = true;

            count = count + 1;
            groupLayout.Columns["Valuta"].Header.Caption = "Valuta";
            groupLayout.Columns["Valuta"].Width = 80;
            groupLayout.Columns["Valuta"].Header.VisiblePosition = count;
            // This follows the same pattern as Eksternt_BilagsNr: hidden when MasterStatus is
            // false, otherwise left hidden from the loop, and shown only through valuta_col.
            if (GlobalVar.MasterInfo.MasterStatus == false) groupLayout.Columns["Valuta"].Hidden = true;
            groupLayout.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;
            // DropDownValidate checks the entered text against cbValutaGrid. Activation is left at
            // NoEdit from the loop.
            groupLayout.Columns["Valuta"].ValueList = cbValutaGrid;
            groupLayout.Columns["Valuta"].DefaultCellValue = "";
            groupLayout.Columns["Valuta"].Nullable = Nullable.Nothing;
            groupLayout.Columns["Valuta"].NullText = "";
            groupLayout.Columns["Valuta"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["Valuta"].Style = ColumnStyle.DropDownValidate;
            groupLayout.Columns["Valuta"].TabStop = true;

            count = count + 1;
            groupLayout.Columns["Tekst"].Header.Caption = "Tekst";
            groupLayout.Columns["Tekst"].Width = 190;
            groupLayout.Columns["Tekst"].Header.VisiblePosition = count;
            groupLayout.Columns["Tekst"].Hidden = false;
            groupLayout.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            // Tekst gets cbTextArchiv as its value list but keeps the default style, so the list
            // gives suggestions without limiting the text.
            groupLayout.Columns["Tekst"].ValueList = cbTextArchiv;
            groupLayout.Columns["Tekst"].DefaultCellValue = "";
            groupLayout.Columns["Tekst"].Nullable = Nullable.Nothing;
            groupLayout.Columns["Tekst"].NullText = "";
            groupLayout.Columns["Tekst"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["Tekst"].CellActivation = Activation.NoEdit;

            // The Dim column is set up only under the dimensions license. Without that license it
            // keeps all the loop settings, including position and hidden state.
            if (LicenseUtils.Dimensions)
            {
                count = count + 1;
                groupLayout.Columns["Dim"].Header.Caption = "Dim.";
                groupLayout.Columns["Dim"].Width = 100;
                groupLayout.Columns["Dim"].Header.VisiblePosition = count;
                // With MasterStatus set, Dim is shown here. Otherwise only dim_col can show it.
                if (GlobalVar.MasterInfo.MasterStatus == false) groupLayout.Columns["Dim"].Hidden = true;
                else groupLayout.Columns["Dim"].Hidden = false;
                groupLayout.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                groupLayout.Columns["Dim"].ValueList = cbDimension;
                groupLayout.Columns["Dim"].DefaultCellValue = "";
                groupLayout.Columns["Dim"].Nullable = Nullable.Nothing;
                groupLayout.Columns["Dim"].NullText = "";
                groupLayout.Columns["Dim"].SortIndicator = SortIndicator.Descending;
                groupLayout.Columns["Dim"].Style = ColumnStyle.DropDownValidate;
            }

            // The project, article and employee columns appear together, only when the journal
            // settings enable projects. Each takes a position.
            if (kk_settings.project)
            {
                count = count + 1;
                groupLayout.Columns["proj_hvd_id"].Header.Caption = "Projekt";
                groupLayout.Columns["proj_hvd_id"].Width = 50;
                groupLayout.Columns["proj_hvd_id"].Header.VisiblePosition = count;
                groupLayout.Columns["proj_hvd_id"].Hidden = false;
                groupLayout.Columns["proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Center;
                groupLayout.Columns["proj_hvd_id"].ValueList = cb_proj;
                groupLayout.Columns["proj_hvd_id"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                groupLayout.Columns["proj_hvd_id"].SortIndicator = SortIndicator.Descending;
                // A DBNull default means new rows start with no project, article or employee
                // chosen.
                groupLayout.Columns["proj_hvd_id"].DefaultCellValue = DBNull.Value;
                groupLayout.Columns["proj_hvd_id"].CellActivation = Activation.NoEdit;

                count = count + 1;
                groupLayout.Columns["art_id"].Header.Caption = "Art";
                groupLayout.Columns["art_id"].Width = 50;
                groupLayout.Columns["art_id"].Header.VisiblePosition = count;
                groupLayout.Columns["art_id"].Hidden = false;
                groupLayout.Columns["art_id"].CellAppearance.TextHAlign = HAlign.Center;
                groupLayout.Columns["art_id"].ValueList = cb_art;
                groupLayout.Columns["art_id"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                groupLayout.Columns["art_id"].SortIndicator = SortIndicator.Descending;
                groupLayout.Columns["art_id"].DefaultCellValue = DBNull.Value;
                groupLayout.Columns["art_id"].CellActivation = Activation.NoEdit;

                count = count + 1;
                groupLayout.Columns["employee_id"].Header.Caption = "Medarbejder";
                groupLayout.Columns["employee_id"].Width = 50;
                groupLayout.Columns["employee_id"].Header.VisiblePosition = count;
                groupLayout.Columns["employee_id"].Hidden = false;
                groupLayout.Columns["employee_id"].CellAppearance.TextHAlign = HAlign.Center;
                groupLayout.Columns["employee_id"].ValueList = cb_employee;
                groupLayout.Columns["employee_id"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                groupLayout.Columns["employee_id"].SortIndicator = SortIndicator.Descending;
                groupLayout.Columns["employee_id"].DefaultCellValue = DBNull.Value;
                groupLayout.Columns["employee_id"].CellActivation = Activation.NoEdit;
            }

            // Exactly one amount layout is shown: separate debit and credit columns, or the single
            // Belob column. The columns of the other layout stay hidden from the loop.
            if (GlobalVar.UseDebitCredit)
            {
                count = count + 1;
                groupLayout.Columns["BelobDebit"].Header.Caption = "Debet";
                groupLayout.Columns["BelobDebit"].Width = 80;
                groupLayout.Columns["BelobDebit"].Header.VisiblePosition = count;
                groupLayout.Columns["BelobDebit"].Hidden = false;
                groupLayout.Columns["BelobDebit"].CellAppearance.TextHAlign = HAlign.Right;
                groupLayout.Columns["BelobDebit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                groupLayout.Columns["BelobDebit"].SortIndicator = SortIndicator.Descending;
                // Nullable.Empty together with empty NullText shows a cleared amount cell as
                // blank.
                groupLayout.Columns["BelobDebit"].Nullable = Nullable.Empty;
                groupLayout.Columns["BelobDebit"].NullText = string.Empty;

                count = count + 1;
                groupLayout.Columns["BelobKredit"].Header.Caption = "Kredit";
                groupLayout.Columns["BelobKredit"].Width = 80;
                groupLayout.Columns["BelobKredit"].Header.VisiblePosition = count;
                groupLayout.Columns["BelobKredit"].Hidden = false;
                groupLayout.Columns["BelobKredit"].CellAppearance.TextHAlign = HAlign.Right;
                groupLayout.Columns["BelobKredit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                groupLayout.Columns["BelobKredit"].SortIndicator = SortIndicator.Descending;
                groupLayout.Columns["BelobKredit"].Nullable = Nullable.Empty;
                groupLayout.Columns["BelobKredit"].NullText = string.Empty;
            }
            else if (!GlobalVar.UseDebitCredit)
            {
                count = count + 1;
                groupLayout.Columns["Belob"].Header.Caption = "Beløb";
                groupLayout.Columns["Belob"].Width = 100;
                groupLayout.Columns["Belob"].Header.VisiblePosition = count;
                groupLayout.Columns["Belob"].Hidden = false;
                groupLayout.Columns["Belob"].CellAppearance.TextHAlign = HAlign.Right;
                groupLayout.Columns["Belob"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                groupLayout.Columns["Belob"].SortIndicator = SortIndicator.Descending;
                groupLayout.Columns["Belob"].Nullable = Nullable.Empty;
                groupLayout.Columns["Belob"].NullText = string.Empty;
            }

            // post_type is always shown here, whatever post_type_col says.
            count = count + 1;
            groupLayout.Columns["post_type"].Header.Caption = "Posttype";
            groupLayout.Columns["post_type"].Width = 100;
            groupLayout.Columns["post_type"].MinWidth = 100;
            groupLayout.Columns["post_type"].Header.VisiblePosition = count;
            groupLayout.Columns["post_type"].Hidden = false;
            groupLayout.Columns["post_type"].CellAppearance.TextHAlign = HAlign.Left;
            // Uses ValueListPostType, so the cell shows the localized text for stored keys such as
            // "finance" or "invoice".
            groupLayout.Columns["post_type"].ValueList = gridFinansLinje.DisplayLayout.ValueLists["ValueListPostType"];
            groupLayout.Columns["post_type"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            groupLayout.Columns["post_type"].SortIndicator = SortIndicator.Descending;
            // This DBNull default is replaced by "finance" further down, and the later assignment
            // wins.
            groupLayout.Columns["post_type"].DefaultCellValue = DBNull.Value;
            groupLayout.Columns["post_type"].Nullable = Nullable.Nothing;
            groupLayout.Columns["post_type"].NullText = "";
            groupLayout.Columns["post_type"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["post_type"].Style = ColumnStyle.DropDownList;
            groupLayout.Columns["post_type"].CellActivation = Activation.NoEdit;

            count = count + 1;
            groupLayout.Columns["tax_code"].Header.Caption = "Momskode";
            groupLayout.Columns["tax_code"].Width = 80;
            groupLayout.Columns["tax_code"].Header.VisiblePosition = count;
            groupLayout.Columns["tax_code"].Hidden = false;
            groupLayout.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;
            // New rows get the no-VAT code from the finance settings. The tax-code value list is
            // attached at the very end of the method.
            groupLayout.Columns["tax_code"].DefaultCellValue = Landaro.Parameters.finance_settings.default_no_vat;
            groupLayout.Columns["tax_code"].Nullable = Nullable.Nothing;
            groupLayout.Columns["tax_code"].NullText = "";
            groupLayout.Columns["tax_code"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["tax_code"].CellActivation = Activation.NoEdit;

            // The VAT amount column is shown only when MasterStatus is true; otherwise it stays
            // hidden and takes no position.
            if (GlobalVar.MasterInfo.MasterStatus)
            {
                count = count + 1;
                groupLayout.Columns["Moms"].Header.Caption = "Moms";
                groupLayout.Columns["Moms"].Width = 100;
                groupLayout.Columns["Moms"].Header.VisiblePosition = count;
                groupLayout.Columns["Moms"].Hidden = false;
                groupLayout.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
                groupLayout.Columns["Moms"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                groupLayout.Columns["Moms"].SortIndicator = SortIndicator.Descending;
            }

            // Modkonto follows the amount, post-type and tax columns in the order.
            count = count + 1;
            groupLayout.Columns["Mkonto"].Header.Caption = "Modkonto";
            groupLayout.Columns["Mkonto"].Width = 80;
            groupLayout.Columns["Mkonto"].Header.VisiblePosition = count;
            groupLayout.Columns["Mkonto"].Hidden = false;
            groupLayout.Columns["Mkonto"].CellAppearance.TextHAlign = HAlign.Left;
            groupLayout.Columns["Mkonto"].Nullable = Nullable.Nothing;
            groupLayout.Columns["Mkonto"].NullText = "";
            groupLayout.Columns["Mkonto"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["Mkonto"].CellActivation = Activation.NoEdit;

            count = count + 1;
            // DeleteButton and DragButton are unbound columns, added only when missing, so
            // repeated runs keep one of each. They take the last two positions.
            if (!groupLayout.Columns.Exists("DeleteButton")) groupLayout.Columns.Add("DeleteButton");
            groupLayout.Columns["DeleteButton"].Width = 20;
            groupLayout.Columns["DeleteButton"].Header.VisiblePosition = count;
            groupLayout.Columns["DeleteButton"].Header.Caption = "";
            groupLayout.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
            groupLayout.Columns["DeleteButton"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["DeleteButton"].Hidden = false;
            // Button style draws each cell as a button with the delete image as its background.
            groupLayout.Columns["DeleteButton"].Style = ColumnStyle.Button;
            groupLayout.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
            

            count = count + 1;
            if (!groupLayout.Columns.Exists("DragButton")) groupLayout.Columns.Add("DragButton");
            groupLayout.Columns["DragButton"].Width = 20;
            groupLayout.Columns["DragButton"].Header.VisiblePosition = count;
            groupLayout.Columns["DragButton"].Header.Caption = "";
            groupLayout.Columns["DragButton"].CellAppearance.Image = Properties.Resources.move_blue_16bit;
            groupLayout.Columns["DragButton"].SortIndicator = SortIndicator.Descending;
            groupLayout.Columns["DragButton"].Hidden = false;
            // Clicking a drag cell selects only that cell, while the grid-wide setting below makes
            // other clicks select the row.
            groupLayout.Columns["DragButton"].CellClickAction = CellClickAction.CellSelect;

            //vis eller skjul kolonne - via settings
            if (kk_settings.external_annex_col == true) groupLayout.Columns["Eksternt_BilagsNr"].Hidden = false;
            // These checks run after all column blocks, so they can show columns hidden earlier.
            // They only ever set Hidden to false, never hide a column.
            if (kk_settings.post_type_col == true) groupLayout.Columns["post_type"].Hidden = false;
            if (kk_settings.valuta_col == true) groupLayout.Columns["Valuta"].Hidden = false;
            if (kk_settings.dim_col == true) groupLayout.Columns["Dim"].Hidden = false;

            // The defaults for new rows copy the active company, the current journal id, and the
            // offset type and account from the journal settings. These values are taken when the
            // layout is initialized.
            groupLayout.Columns["Company"].DefaultCellValue = GlobalVar.ActiveId;

            groupLayout.Columns["KladdeId"].DefaultCellValue = current_id;

            groupLayout.Columns["MType"].DefaultCellValue = kk_settings.MType;
            groupLayout.Columns["Mkonto"].DefaultCellValue = kk_settings.MKonto;


            // Valuta defaults to the standard currency, and Kurs defaults to that currency's rate.
            groupLayout.Columns["Valuta"].DefaultCellValue = GlobalVar.ActiveStdValuta;
            // The connection is created with the form's Name, and the using block disposes it
            // right after the one rate lookup.
            using (db_conn db = new db_conn(Name))
            {
                groupLayout.Columns["Kurs"].DefaultCellValue = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, db.da);
            }



            // Overrides the DBNull default set earlier, so new rows start with the key of the
            // first ValueListPostType item.
            groupLayout.Columns["post_type"].DefaultCellValue = "finance";


            //ret bredde på søjler udfra indhold
            Landaro.Functions.ultragrid.set_grid_override_settings(gridFinansLinje, true, true, true, true, 0, AutoFitStyle.ResizeAllColumns, CellClickAction.RowSelect, null, RowSelectorNumberStyle.RowIndex,1000,true,GridNumberColorStyle.NegativeRed); //definere generelle settings
            // This runs after all the code-built settings and before sel_displaylayout, so
            // df_grid_display_lines holds the layout exactly as this method built it.
            df_grid_display_lines = Landaro.Functions.ultragrid.get_displaylayout(gridFinansLinje);  //definere default displaylayout for FA
            Landaro.Functions.ultragrid.sel_displaylayout(gridFinansLinje, Name);  //set displaylayout for FA - hvis findes, ellers hentes default

            // These account settings run after sel_displaylayout, so they are the last ones
            // applied, whatever that call set. SuggestAppend completes typed text from
            // CbAccountOnLines, and DropDownValidate checks it against the same list.
            if (kk_settings.account_autocomplete)
            {
                groupLayout.Columns["DKontoNr"].Style = ColumnStyle.DropDownValidate;
                groupLayout.Columns["DKontoNr"].ValueList = CbAccountOnLines;
                groupLayout.Columns["DKontoNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                // Without account autocomplete, DKontoNr has no value list.
                groupLayout.Columns["DKontoNr"].ValueList = null;
            }

            // Same as for DKontoNr, applied to the offset account with CbOffsetAccountOnLines.
            if (kk_settings.offset_account_autocomplete)
            {
                groupLayout.Columns["Mkonto"].Style = ColumnStyle.DropDownValidate;
                groupLayout.Columns["Mkonto"].ValueList = CbOffsetAccountOnLines; 
                groupLayout.Columns["Mkonto"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            }
            else
            {
                groupLayout.Columns["MKonto"].ValueList = null; 
            }

            // cb_tax_code is attached in every case, after the saved layout is selected.
            groupLayout.Columns["tax_code"].ValueList = cb_tax_code; 
        }

        /// <summary>
        /// Adds the handler's name to FunctionEntered before running the script method, which does
        /// all the layout work.
        /// </summary>
        private void gridFinansLinje_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_InitializeLayout");
            gridFinansLinje_InitializeLayout_script();
        }
    }
}
