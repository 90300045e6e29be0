/*
 * Sets up and drives the journal entry form's grid of ledger lines. The Shown handler checks
 * startup errors in _errorLoad and either focuses the template add row or shows the first error
 * and closes the form. The layout script builds two value lists, hides every column in band 0,
 * then reveals and orders the wanted columns with a running position counter and sets each
 * column's default values. Row and template add row handlers then adjust the project cells per
 * row, clear the per-line DataTable _dtUdligningerThisLine and hide the button cells. FormClosing
 * turns off two grid events before it saves the last row values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities;
using Landaro.GemDocuments;
using NorraRix;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.DAL.Finance_ClassLibrary;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Server;
using LANDARO_WIN;
using System.Linq;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace NorraRix
{
    public partial class JournalEntry : Form
    {
        #region EVENTS

        /// <summary>
        /// Runs when the form is first shown. It closes the wait form, then either leaves the user
        /// ready to type in the add row's Dato cell or reports a load error and closes the form.
        /// </summary>
        private void FinansKassekladde_Shown(object sender, EventArgs e)
        {
            // -1 means no error was found. Otherwise it holds the index of the first non-empty
            // entry in _errorLoad.
            int found_err = -1;

            for (int i = 0; i < _errorLoad.Length; i++)
            {
                // A null entry also counts as an error, because only the empty string is treated
                // as no error. The scan stops at the first hit, so later errors are never shown.
                if (_errorLoad[i] != "")
                {
                    found_err = i;
                    break;
                }
            }

            if (found_err < 0)
            {
                // The wait form is updated, closed and disposed in both branches, so it must not
                // be used again after this handler.
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                UltraGrid ug = grid;
                // Moves to the last row first. The ActiveRow check below then tells whether the
                // grid ended up with an active row.
                GridFunction.select_last_row(ug, null);

                if (ug.ActiveRow != null)
                {
                    // With an active row, the template add row's Dato cell is selected. The active
                    // cell then gets last_row_date, so a new line starts with the previous line's
                    // date.
                    GridFunction.select_cell(ug, ug.Rows.TemplateAddRow.Cells["Dato"], false);
                    ug.ActiveCell.Value = last_row_date;
                }
                else
                {
                    // With no active row, the grid gets focus and the add row's Dato cell is
                    // activated directly. The empty catch swallows any failure so that showing the
                    // form does not stop.
                    try
                    {
                        ug.Focus();
                        ug.Rows.TemplateAddRow.Cells["Dato"].Activate();
                        ug.Rows.TemplateAddRow.Cells["Dato"].Selected = true;
                    }
                    catch { }
                }

            }
            else
            {
                _runWaitForm.settext1("Indlæser.. Fejlkode..  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // Only the first error found is shown, inside square brackets. The form is closed
                // after the user confirms.
                MessageBox.Show("Fejlmeddelse ved opstart af kassekladde!\n[" + _errorLoad[found_err] + "]\n\nFejlen skal rettes, inden der kan fortsættes!",
                                 "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            // This runs on both branches, including after Close() has been requested on the error
            // path.
            grid_display = ultragrid.get_displaylayout(grid);
        }

        /// <summary>
        /// Passes each key press on the form to the shared shortcut handler. The form's Name, with
        /// "_3_2" removed, identifies which form the keys came from.
        /// </summary>
        private void FinansKassekladde_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts r = new shortcuts();
            r.name = Name.Replace("_3_2", "");

            r.keys_pressed = e;

            shortcuts.run_general_shortcuts(r);
        }


        /// <summary>
        /// Before the form closes, it saves the last row values and the current annex number for
        /// the journal current_id.
        /// </summary>
        private void FinansKassekladde_FormClosing(object sender, FormClosingEventArgs e)
        {
            // RowUpdating and CellDataChanged are switched off before the saves below, so any cell
            // changes they cause run none of those grid handlers. They are not switched back on
            // here.
            grid.EventManager.SetEnabled(GridEventIds.RowUpdating, false);
            grid.EventManager.SetEnabled(GridEventIds.CellDataChanged, false);

            set_last_row_values(false, false, true);
            DBKasseKladdeFunc.upd_annex_no_current(current_id, last_row_annex_no);
        }

        /// <summary>
        /// Returns the sum of BelobVAL over the rows of _dtUdligningerThisLine, both as a decimal
        /// through the out parameter and as a formatted string.
        /// </summary>
        private string SumBelobUdligning(out decimal _sumBelob)
        {
            _sumBelob = 0.00M;
            string sumBelob = "0,00";

            try
            {
                // Rows where BelobVAL is 0 are filtered out. If no row matches, Compute returns
                // DBNull, its ToString is empty, TryParse fails and the sum stays 0.
                object _testObject = _dtUdligningerThisLine.Compute("Sum(BelobVAL)", "BelobVAL <> 0");
                _sumBelob = 0.00M;
                // TryParse parses with the current culture and sets _sumBelob to 0 when it fails,
                // so an unparsable result never throws here.
                decimal.TryParse(_testObject.ToString(), out _sumBelob);
                // The format groups thousands in the current culture. Under the invariant culture,
                // 1234567.5 becomes "1,234,567.50" and 0 becomes "0.00". If anything throws, the
                // catch returns the fixed text "0,00" and _sumBelob is still 0.
                sumBelob = _sumBelob.ToString("###,###,###,##0.00");
            }
            catch { sumBelob = "0,00"; }

            return sumBelob;
        }

        #endregion EVENTS



        #region GRID

        /// <summary>
        /// Builds the grid layout for band 0. It first hides every column, then shows each wanted
        /// column at the next VisiblePosition. Columns are shown only when a license, setting or
        /// master status allows them, and default values for new rows are set at the end.
        /// </summary>
        private void gridFinansLinje_InitializeLayout_script()
        {
            #region VALUELISTS/EXISTS(

            // Each value list is created only if it does not exist yet. When the layout is built
            // again, the items chosen the first time are kept, even if _opening_finance_journal or
            // the license flags have changed.
            if (!grid.DisplayLayout.ValueLists.Exists("ValueListDType"))
            {
                ValueList vListDType = grid.DisplayLayout.ValueLists.Add("ValueListDType");
                vListDType.ValueListItems.Add("Finans", "Finans");
                // For an opening finance journal, only "Finans" is offered. Otherwise Debitor and
                // Kreditor are added only when the ModSalg and ModKøb license flags are set.
                if (!this._opening_finance_journal)
                {
                    if (LicenseUtils.ModSalg) vListDType.ValueListItems.Add("Debitor", "Debitor");
                    if (LicenseUtils.ModKøb)  vListDType.ValueListItems.Add("Kreditor", "Kreditor");
                }
                
            }

            if (!grid.DisplayLayout.ValueLists.Exists("ValueListPostType"))
            {
                ValueList vListPostType = grid.DisplayLayout.ValueLists.Add("ValueListPostType");
                // The first argument is the stored data value, an English key such as "finance",
                // and the second is the text the user sees. The post_type column therefore stores
                // the key.
                vListPostType.ValueListItems.Add("finance", "Finans");
                if (!this._opening_finance_journal)
                {
                    vListPostType.ValueListItems.Add("invoice", "Faktura");
                    vListPostType.ValueListItems.Add("deposit", "Indbetaling");
                    vListPostType.ValueListItems.Add("payout", "Udbetaling");
                    vListPostType.ValueListItems.Add("credit note", "Kreditnota");
                }
            }

            #endregion VALUELISTS


            int visibleHeader = 0;
            UltraGridBand ugb = this.grid.DisplayLayout.Bands[0];

            // Every column starts hidden, editable and excluded from the column chooser. The
            // blocks below then reveal only the columns they configure, so any column they don't
            // touch stays hidden.
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {

                ugb.Columns[i].Hidden = true;

                #region Filter

                // Each column in turn is assigned to GridFilter.@default.
                GridFilter.@default = ugb.Columns[i];

                #endregion Filter


                ugb.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                ugb.Columns[i].CellActivation = Activation.AllowEdit;
            }

            // New rows start with line_no 0. The counter is raised before Dato, so the first
            // visible column gets position 1.
            ugb.Columns["line_no"].DefaultCellValue = 0;
            visibleHeader++;

            #region HEADERS/COLUMNS
            #region Dato
            ((HeaderBase)ugb.Columns["Dato"].Header).Caption = "Dato";
            ugb.Columns["Dato"].Width = 85;
            ((HeaderBase)ugb.Columns["Dato"].Header).VisiblePosition = visibleHeader;
            // Each block below uses the same pattern: caption, width, position taken from
            // visibleHeader, visibility, alignment, then visibleHeader++ so the next column comes
            // after it.
            ugb.Columns["Dato"].Hidden = false;
            ugb.Columns["Dato"].CellActivation = Activation.AllowEdit;
            ugb.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
            ugb.Columns["Dato"].Style = ColumnStyle.Date;
            ugb.Columns["Dato"].SortIndicator = SortIndicator.Disabled;

            visibleHeader++;

            #endregion Dato            
            #region BilagsNr
            ((HeaderBase)ugb.Columns["BilagsNr"].Header).Caption = "Bilag";
            ugb.Columns["BilagsNr"].Width = 50;
            ((HeaderBase)ugb.Columns["BilagsNr"].Header).VisiblePosition = visibleHeader;
            ugb.Columns["BilagsNr"].Hidden = false;
            ugb.Columns["BilagsNr"].CellActivation = Activation.AllowEdit;
            ugb.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["BilagsNr"].SortIndicator = SortIndicator.Disabled;

            visibleHeader++;
            #endregion BilagsNr
            #region Eksternt_BilagsNr
            ((HeaderBase)ugb.Columns["Eksternt_BilagsNr"].Header).Caption = "Eksternt bilag";
            ugb.Columns["Eksternt_BilagsNr"].Width = 100;
            ((HeaderBase)ugb.Columns["Eksternt_BilagsNr"].Header).VisiblePosition = visibleHeader;
            // This line only re-hides the column when master status is false. Whether it is shown
            // at all is decided by kk_settings.external_annex_col further down, since the first
            // loop already hid it.
            if (GlobalVar.MasterInfo.MasterStatus == false) ugb.Columns["Eksternt_BilagsNr"].Hidden = true;
            ugb.Columns["Eksternt_BilagsNr"].CellActivation = Activation.AllowEdit;
            ugb.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["Eksternt_BilagsNr"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            ugb.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";

            visibleHeader++;
            #endregion Eksternt_BilagsNr
            #region DType
            ((HeaderBase)ugb.Columns["DType"].Header).Caption = "Type";
            ugb.Columns["DType"].Width = 50;
            ((HeaderBase)ugb.Columns["DType"].Header).VisiblePosition = visibleHeader;
            ugb.Columns["DType"].Hidden = false;
            ugb.Columns["DType"].CellActivation = Activation.AllowEdit;
            ugb.Columns["DType"].CellAppearance.TextHAlign = HAlign.Left;
            // DropDownList restricts DType to the items of ValueListDType. An empty string stands
            // for no value, and NullText shows it as a blank cell.
            ugb.Columns["DType"].ValueList = grid.DisplayLayout.ValueLists["ValueListDType"];
            ugb.Columns["DType"].DefaultCellValue = "";

            // Nullable.EmptyString means that clearing the cell stores "" rather than DBNull,
            // which matches the DefaultCellValue of "".
            ugb.Columns["DType"].Nullable = Nullable.EmptyString;
            ugb.Columns["DType"].NullText = "";
            ugb.Columns["DType"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["DType"].Style = ColumnStyle.DropDownList;

            visibleHeader++;
            #endregion Dtype
            #region DKontoNr
            ((HeaderBase)ugb.Columns["DKontoNr"].Header).Caption = "Konto";
            ugb.Columns["DKontoNr"].Width = 65;
            ((HeaderBase)ugb.Columns["DKontoNr"].Header).VisiblePosition = visibleHeader;
            ugb.Columns["DKontoNr"].Hidden = false;
            ugb.Columns["DKontoNr"].CellActivation = Activation.AllowEdit;
            ugb.Columns["DKontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["DKontoNr"].DefaultCellValue = "";

            ugb.Columns["DKontoNr"].Nullable = Nullable.EmptyString;
            ugb.Columns["DKontoNr"].NullText = "";
            ugb.Columns["DKontoNr"].SortIndicator = SortIndicator.Disabled;

            visibleHeader++;
            #endregion DKontoNr
            #region Valuta 
            ((HeaderBase)ugb.Columns["Valuta"].Header).Caption = "Valuta.";
            ugb.Columns["Valuta"].Width = 80;
            ((HeaderBase)ugb.Columns["Valuta"].Header).VisiblePosition = visibleHeader;
            if (GlobalVar.MasterInfo.MasterStatus == false) ugb.Columns["Valuta"].Hidden = true;
            ugb.Columns["Valuta"].CellActivation = Activation.AllowEdit;
            ugb.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;
            // Valuta uses the cbValutaGrid list in DropDown style, which also allows typed text.
            // DType, in contrast, uses DropDownList, which does not.
            ugb.Columns["Valuta"].ValueList = cbValutaGrid;
            ugb.Columns["Valuta"].DefaultCellValue = "";

            ugb.Columns["Valuta"].Nullable = Nullable.EmptyString;
            ugb.Columns["Valuta"].NullText = "";
            ugb.Columns["Valuta"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["Valuta"].Style = ColumnStyle.DropDown;
            ugb.Columns["Valuta"].TabStop = true;

            visibleHeader++;
            #endregion Valuta
            #region Tekst
            ((HeaderBase)ugb.Columns["Tekst"].Header).Caption = "Tekst";
            ugb.Columns["Tekst"].Width = 190;
            ((HeaderBase)ugb.Columns["Tekst"].Header).VisiblePosition = visibleHeader;
            ugb.Columns["Tekst"].Hidden = false;
            ugb.Columns["Tekst"].CellActivation = Activation.AllowEdit;
            ugb.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            // Tekst gets the cbTextArchiv list for suggestions, but no Style is set, so the column
            // keeps its default editor style.
            ugb.Columns["Tekst"].ValueList = cbTextArchiv;
            ugb.Columns["Tekst"].DefaultCellValue = "";

            ugb.Columns["Tekst"].Nullable = Nullable.EmptyString;
            ugb.Columns["Tekst"].NullText = "";
            ugb.Columns["Tekst"].SortIndicator = SortIndicator.Disabled;

            visibleHeader++;

            #endregion Tekst


            // The Dim column is configured only with the ModDim license. Its position is used only
            // in that case, and master status then decides its visibility.
            if (LicenseUtils.ModDim)
            {
                #region Dim
                ((HeaderBase)ugb.Columns["Dim"].Header).Caption = "Dim.";
                ugb.Columns["Dim"].Width = 100;
                ((HeaderBase)ugb.Columns["Dim"].Header).VisiblePosition = visibleHeader;
                if (GlobalVar.MasterInfo.MasterStatus == false) ugb.Columns["Dim"].Hidden = true;
                else ugb.Columns["Dim"].Hidden = false;
                ugb.Columns["Dim"].CellActivation = Activation.AllowEdit;
                ugb.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                ugb.Columns["Dim"].ValueList = cbDimension;
                ugb.Columns["Dim"].DefaultCellValue = "";

                ugb.Columns["Dim"].Nullable = Nullable.EmptyString;
                ugb.Columns["Dim"].NullText = "";
                ugb.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                ugb.Columns["Dim"].Style = ColumnStyle.DropDown;

                visibleHeader++;
                #endregion Dim
            }


            // With project lines enabled, three lookup columns are shown in a row: project, art
            // and employee. They are blank (DBNull) by default, and InitializeRow disables them on
            // debitor rows.
            if (kk_settings.project)
            {
                #region Project
                ((HeaderBase)ugb.Columns["proj_hvd_id"].Header).Caption = "Projekt";
                ugb.Columns["proj_hvd_id"].Width = 50;
                ((HeaderBase)ugb.Columns["proj_hvd_id"].Header).VisiblePosition = visibleHeader;
                ugb.Columns["proj_hvd_id"].Hidden = false;
                ugb.Columns["proj_hvd_id"].CellActivation = Activation.AllowEdit;
                ugb.Columns["proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Center;
                ugb.Columns["proj_hvd_id"].ValueList = cb_proj;
                ugb.Columns["proj_hvd_id"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugb.Columns["proj_hvd_id"].SortIndicator = SortIndicator.Disabled;
                // DBNull rather than "" is the default here, because these columns hold ids looked
                // up through the cb_proj, cb_art and cb_employee lists.
                ugb.Columns["proj_hvd_id"].DefaultCellValue = DBNull.Value;
                visibleHeader++;                
                #endregion Project
                #region Art
                ((HeaderBase)ugb.Columns["art_id"].Header).Caption = "Art";
                ugb.Columns["art_id"].Width = 50;
                ((HeaderBase)ugb.Columns["art_id"].Header).VisiblePosition = visibleHeader;
                ugb.Columns["art_id"].Hidden = false;
                ugb.Columns["art_id"].CellActivation = Activation.AllowEdit;
                ugb.Columns["art_id"].CellAppearance.TextHAlign = HAlign.Center;
                ugb.Columns["art_id"].ValueList = cb_art;
                ugb.Columns["art_id"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugb.Columns["art_id"].SortIndicator = SortIndicator.Disabled;
                ugb.Columns["art_id"].DefaultCellValue = DBNull.Value;

                visibleHeader++;
                #endregion Art
                #region Medarbejder
                ((HeaderBase)ugb.Columns["employee_id"].Header).Caption = "Medarbejder";
                ugb.Columns["employee_id"].Width = 50;
                ((HeaderBase)ugb.Columns["employee_id"].Header).VisiblePosition = visibleHeader;
                ugb.Columns["employee_id"].Hidden = false;
                ugb.Columns["employee_id"].CellActivation = Activation.AllowEdit;
                ugb.Columns["employee_id"].CellAppearance.TextHAlign = HAlign.Center;
                ugb.Columns["employee_id"].ValueList = cb_employee;
                ugb.Columns["employee_id"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugb.Columns["employee_id"].SortIndicator = SortIndicator.Disabled;
                ugb.Columns["employee_id"].DefaultCellValue = DBNull.Value;

                visibleHeader++;
                #endregion Project
            }
            #region BelobDebit
            // Exactly one of the two branches runs, since the else-if tests the negated condition.
            // Debit/credit mode shows two amount columns and uses two positions; otherwise one
            // Belob column uses one.
            if (GlobalVar.UseDebitCredit)
            {
                #region BelobDebit

                ((HeaderBase)ugb.Columns["BelobDebit"].Header).Caption = "Debet";
                ugb.Columns["BelobDebit"].Width = 80;
                ((HeaderBase)ugb.Columns["BelobDebit"].Header).VisiblePosition = visibleHeader;
                ugb.Columns["BelobDebit"].Hidden = false;
                ugb.Columns["BelobDebit"].CellActivation = Activation.AllowEdit;
                ugb.Columns["BelobDebit"].CellAppearance.TextHAlign = HAlign.Right;
                // "#,##0.00" shows two decimals with thousands grouping. For example, 1500 is
                // shown as "1,500.00" under the invariant culture.
                ugb.Columns["BelobDebit"].Format = "#,##0.00";
                ugb.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugb.Columns["BelobDebit"].SortIndicator = SortIndicator.Disabled;
                // Nullable.Nothing together with an empty NullText lets the debit or credit cell
                // of a line stay blank while the other side holds the amount.
                ugb.Columns["BelobDebit"].Nullable = Nullable.Nothing;
                ugb.Columns["BelobDebit"].NullText = "";


                visibleHeader++;
                #endregion BelobDebit
                #region BelobKredit
                ((HeaderBase)ugb.Columns["BelobKredit"].Header).Caption = "Kredit";
                ugb.Columns["BelobKredit"].Width = 80;
                ((HeaderBase)ugb.Columns["BelobKredit"].Header).VisiblePosition = visibleHeader;
                ugb.Columns["BelobKredit"].Hidden = false;                
                ugb.Columns["BelobKredit"].CellActivation = Activation.AllowEdit;
                ugb.Columns["BelobKredit"].CellAppearance.TextHAlign = HAlign.Right;
                ugb.Columns["BelobKredit"].Format = "#,##0.00";
                ugb.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugb.Columns["BelobKredit"].SortIndicator = SortIndicator.Disabled;
                ugb.Columns["BelobKredit"].Nullable = Nullable.Nothing;
                ugb.Columns["BelobKredit"].NullText = "";

                visibleHeader++;
                #endregion BelobKredit

            }
            else if (!GlobalVar.UseDebitCredit)
            {
                #region Belob
                ((HeaderBase)ugb.Columns["Belob"].Header).Caption = "Beløb";
                // In single-amount mode, one column holds the amount for each line.
                ugb.Columns["Belob"].Width = 100;
                ((HeaderBase)ugb.Columns["Belob"].Header).VisiblePosition = visibleHeader;
                ugb.Columns["Belob"].Hidden = false;
                ugb.Columns["Belob"].CellActivation = Activation.AllowEdit;
                ugb.Columns["Belob"].CellAppearance.TextHAlign = HAlign.Right;
                ugb.Columns["Belob"].Format = "#,##0.00";
                ugb.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugb.Columns["Belob"].SortIndicator = SortIndicator.Disabled;

                visibleHeader++;
                #endregion Belob
            }
            #endregion BelobDebit
            #region PostType
            ((HeaderBase)ugb.Columns["post_type"].Header).Caption = "Posttype";
            ugb.Columns["post_type"].Width = 80;
            ((HeaderBase)ugb.Columns["post_type"].Header).VisiblePosition = visibleHeader;
            ugb.Columns["post_type"].Hidden = false;
            ugb.Columns["post_type"].CellAppearance.TextHAlign = HAlign.Left;
            // The column shows the Danish text of ValueListPostType but stores its English key. It
            // is visible here, and the Hide Columns block can only show it again, never hide it.
            ugb.Columns["post_type"].ValueList = grid.DisplayLayout.ValueLists["ValueListPostType"];
            ugb.Columns["post_type"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["post_type"].SortIndicator = SortIndicator.Disabled;
            // This DBNull default is replaced by "finance" in the DEFAULTS block below, which runs
            // later in this method.
            ugb.Columns["post_type"].DefaultCellValue = DBNull.Value;

            // Nullable and NullText are set as for the other text columns, so a cleared post type
            // is stored as "" and displayed blank.
            ugb.Columns["post_type"].Nullable = Nullable.EmptyString;
            ugb.Columns["post_type"].NullText = "";
            ugb.Columns["post_type"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["post_type"].Style = ColumnStyle.DropDownList;
            ugb.Columns["post_type"].CellActivation = Activation.AllowEdit;

            visibleHeader++;
            #endregion PostType
            #region TaxCode
            ((HeaderBase)ugb.Columns["tax_code"].Header).Caption = "TAX";
            ugb.Columns["tax_code"].Width = 75;
            ((HeaderBase)ugb.Columns["tax_code"].Header).VisiblePosition = visibleHeader;
            ugb.Columns["tax_code"].Hidden = false;
            ugb.Columns["tax_code"].CellActivation = Activation.AllowEdit;
            ugb.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["tax_code"].ValueList = cb_tax_code;
            // New lines get the tax code from finance_settings.default_tax_code.
            ugb.Columns["tax_code"].DefaultCellValue = finance_settings.default_tax_code;

            ugb.Columns["tax_code"].Nullable = Nullable.EmptyString;
            ugb.Columns["tax_code"].NullText = "";
            ugb.Columns["tax_code"].SortIndicator = SortIndicator.Disabled;

            visibleHeader++;
            #endregion TaxCode

            // Moms gets a position only when master status is true. Otherwise Mkonto takes that
            // position, because the counter was not raised.
            if (GlobalVar.MasterInfo.MasterStatus)
            {
                #region Moms
                ((HeaderBase)ugb.Columns["Moms"].Header).Caption = "Moms";
                ugb.Columns["Moms"].Width = 100;
                ((HeaderBase)ugb.Columns["Moms"].Header).VisiblePosition = visibleHeader;
                ugb.Columns["Moms"].Hidden = false;
                ugb.Columns["Moms"].CellActivation = Activation.AllowEdit;
                ugb.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
                ugb.Columns["Moms"].Format = "#,##0.00";
                ugb.Columns["Moms"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                ugb.Columns["Moms"].SortIndicator = SortIndicator.Disabled;
                visibleHeader++;
                #endregion Moms


            }
            #region Modkonto
            ((HeaderBase)ugb.Columns["Mkonto"].Header).Caption = "Modkonto";
            // Positions follow from the counter. Without Dim and project columns, in debit/credit
            // mode and with master status, Debet is 8, Kredit 9, post_type 10, tax_code 11, Moms
            // 12 and Mkonto 13.
            ugb.Columns["Mkonto"].Width = 65;
            ((HeaderBase)ugb.Columns["Mkonto"].Header).VisiblePosition = visibleHeader;
            ugb.Columns["Mkonto"].Hidden = false;
            ugb.Columns["Mkonto"].CellActivation = Activation.AllowEdit;
            ugb.Columns["Mkonto"].CellAppearance.TextHAlign = HAlign.Left;
                        
            ugb.Columns["Mkonto"].Nullable = Nullable.EmptyString;
            ugb.Columns["Mkonto"].NullText = "";
            ugb.Columns["Mkonto"].SortIndicator = SortIndicator.Disabled;
          
            visibleHeader++;
            #endregion Modkonto


            // DeleteButton is an unbound column. The Exists check stops a second Add when
            // InitializeLayout fires again for the same band.
            if (!ugb.Columns.Exists("DeleteButton")) ugb.Columns.Add("DeleteButton");
            #region DeleteButton
            ugb.Columns["DeleteButton"].Width = 20;
            ((HeaderBase)ugb.Columns["DeleteButton"].Header).VisiblePosition = visibleHeader;
            ((HeaderBase)ugb.Columns["DeleteButton"].Header).Caption = "";
            // The delete image is set both as the cell image and as the button background.
            // ColumnStyle.Button below makes the cell a clickable button.
            ugb.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
            ugb.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["DeleteButton"].Hidden = false;
            ugb.Columns["DeleteButton"].Style = ColumnStyle.Button;
            ugb.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;

            #endregion DeleteButton

            visibleHeader++;

            // Like DeleteButton, DragButton is added only once and comes last, right after the
            // delete button.
            if (!ugb.Columns.Exists("DragButton")) ugb.Columns.Add("DragButton");
            #region Drag
            ugb.Columns["DragButton"].Width = 20;
            ((HeaderBase)ugb.Columns["DragButton"].Header).VisiblePosition = visibleHeader;
            ((HeaderBase)ugb.Columns["DragButton"].Header).Caption = "";
            ugb.Columns["DragButton"].CellAppearance.Image = Properties.Resources.move_blue_16bit;
            ugb.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["DragButton"].Hidden = false;
            // A click on the drag cell selects the whole row instead of entering edit mode.
            ugb.Columns["DragButton"].CellClickAction = CellClickAction.RowSelect;

            #endregion Drag

            #endregion HEADERS/COLUMNS

            
            
            #region Hide Columns
            // These settings can only reveal columns. Because every column was hidden first, a
            // setting that is false leaves its column hidden, unless a block above already showed
            // it (post_type, or Dim under master status).
            if (kk_settings.external_annex_col) ugb.Columns["Eksternt_BilagsNr"].Hidden = false;
            if (kk_settings.post_type_col)      ugb.Columns["post_type"].Hidden = false;
            if (kk_settings.valuta_col)         ugb.Columns["Valuta"].Hidden = false;
            if (kk_settings.dim_col)            ugb.Columns["Dim"].Hidden = false;

            #endregion Hide Columns

            #region DEFAULTS

            // Defaults for new rows tie each line to the active company, the current journal
            // current_id and the MType and Mkonto from kk_settings.
            ugb.Columns["Company"].DefaultCellValue = GlobalVar.ActiveId;
            ugb.Columns["KladdeId"].DefaultCellValue = current_id;
            ugb.Columns["MType"].DefaultCellValue = kk_settings.MType;
            ugb.Columns["Mkonto"].DefaultCellValue = kk_settings.MKonto;

            // Valuta now defaults to the standard currency, which replaces the "" set above. Kurs
            // is read from the database for that same currency.
            ugb.Columns["Valuta"].DefaultCellValue = GlobalVar.ActiveStdValuta;
            // A connection is opened and disposed just for this one rate lookup. Each rebuild of
            // the layout therefore makes one database call.
            using (db_conn db_c = new db_conn(Name))
                ugb.Columns["Kurs"].DefaultCellValue = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, db_c.da);

            // The default is the value list key "finance".
            ugb.Columns["post_type"].DefaultCellValue = "finance";
            
            #endregion DEFAULTS


            // Grid-wide override settings are applied last, after all column settings are in
            // place.
            ultragrid.set_grid_override_settings(gridFinansLinje, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);

        }

        /// <summary>
        /// Grid event that runs the shared layout script.
        /// </summary>
        private void gridFinansLinje_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //Finansposteringer
            gridFinansLinje_InitializeLayout_script();
        }        

        /// <summary>
        /// On first initialization of a row, and only with project lines enabled, this enables or
        /// disables the row's project, art and employee cells based on its DType.
        /// </summary>
        private void gridFinansLinje_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow newRow = e.Row;

            // When a row is re-initialized (ReInitialize), the cell states set the first time are
            // kept.
            if (!e.ReInitialize)
            {
                if (kk_settings.project)
                {
                    string _dtype = "";
                    // A null DType is treated as "". DBNull gives "" from ToString, so either way
                    // no exception is thrown here.
                    if (newRow.Cells["DType"].Value != null) _dtype = newRow.Cells["DType"].Value.ToString();
                    // The comparison ignores case, so both "Debitor" and "debitor" clear the three
                    // cells to DBNull and lock them. Any other DType, including empty, leaves them
                    // editable.
                    if (_dtype.ToLower() == "debitor")
                    {
                        newRow.Cells["proj_hvd_id"].Value = DBNull.Value;
                        newRow.Cells["proj_hvd_id"].Activation = Activation.Disabled;
                        newRow.Cells["art_id"].Value = DBNull.Value;
                        newRow.Cells["art_id"].Activation = Activation.Disabled;
                        newRow.Cells["employee_id"].Value = DBNull.Value;
                        newRow.Cells["employee_id"].Activation = Activation.Disabled;
                    }
                    else
                    {                        
                        newRow.Cells["proj_hvd_id"].Activation = Activation.AllowEdit;
                        newRow.Cells["art_id"].Activation = Activation.AllowEdit;
                        newRow.Cells["employee_id"].Activation = Activation.AllowEdit;
                    }

                    // The art list is loaded for existing rows only, never for the template add
                    // row.
                    if (!newRow.IsAddRow) load_cb_art(newRow);

                }

            }



        }
        
        
        /// <summary>
        /// Each time the template add row is initialized, the per-line rows in
        /// _dtUdligningerThisLine are cleared, so SumBelobUdligning then returns 0 for the new
        /// line.
        /// </summary>
        private void gridFinansLinje_InitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
        {
            _dtUdligningerThisLine.Clear();
            // The add row has nothing to delete or drag, so its button cells are hidden.
            e.TemplateAddRow.Cells["DeleteButton"].Hidden = true;
            e.TemplateAddRow.Cells["DragButton"].Hidden = true;
        }


        /// <summary>
        /// Sets the scroll region's first row so that the given row appears about halfway down the
        /// visible rows.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid g = (UltraGrid)row.Band.Layout.Grid;

            // Scroll the row to the middle of the visible area of the grid.
            // 
            UIElement gridMainElement = g.DisplayLayout.UIElement;

            // Until the grid has created its UI elements there is nothing to measure, so the
            // method returns without scrolling.
            if (gridMainElement == null)
                return;

            // Get the rows collection region.
            // 
            UIElement rowsCollectionElement = (UIElement)gridMainElement.GetDescendant(
                typeof(RowColRegionIntersectionUIElement));

            if (rowsCollectionElement == null)
                return;

            // Integer division. A 400-pixel rows area with 20-pixel rows gives 20 visible rows,
            // and the loop below steps back 10 rows.
            int numberOfVisibleRows = rowsCollectionElement.Rect.Height / row.Height;

            // Go back half a screen of rows from the given row.
            // 
            UltraGridRow newFirstRow = row;
            // Near the top there may be fewer earlier siblings than the loop count. The row then
            // simply stops moving, so the first sibling becomes the first row.
            for (int i = 0; i < numberOfVisibleRows / 2; i++)
            {
                if (newFirstRow.HasPrevSibling(false, true))
                    newFirstRow = newFirstRow.GetSibling(SiblingRow.Previous,
                        false, true);
            }

            // Only the active row scroll region is changed. The active row and the selection stay
            // as they were.
            g.ActiveRowScrollRegion.FirstRow = newFirstRow;
        }

        #endregion GRID
    }
}
