/*
 * Sets up the ledger journal form's entry grid and handles opening, key presses and closing. When
 * the form is shown, it either reports the first startup error and closes, or closes the wait form
 * and places the cursor in the add-row's Dato cell. On closing, it saves column widths and form
 * size to GlobalVar and releases the journal lock if the current user holds it, then stores the
 * last-row values and annex number. The layout routine first builds the value lists, then gives
 * every column baseline settings, then configures named columns using a running position counter.
 * Because of that counter, optional columns push the columns after them to the right.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using System.Data.Sql;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;


namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form
    {
        /// <summary>
        /// Runs when the form is first shown. It looks for the first non-empty entry in _errorLoad,
        /// and the wait form is closed and disposed in both branches, so nothing after this may use
        /// _runWaitForm.
        /// </summary>
        private void FinansKassekladde_Shown(object sender, EventArgs e)
        {
            // n stays -1 when _errorLoad is empty or holds only empty strings; otherwise it is the
            // index of the first non-empty entry, e.g. {"", "x", "y"} gives n = 1.
            int n = -1;
            int i = 0;
            foreach (string s in _errorLoad)
            {
                // A null entry also counts as non-empty here, because null != "" is true.
                if (s != "")
                {
                    n = i;
                    break;
                }
                i++;
            }



            if (n < 0)
            {
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // mark last line
                grid.select_last_row();
                // An active row after select_last_row means the journal already has lines; the
                // cursor then moves to the add-row's Dato cell, which is prefilled with
                // last_row_date.
                if (grid.ActiveRow != null)
                {
                    grid.select_cell(grid.Rows.TemplateAddRow.Cells["Dato"]);
                    grid.ActiveCell.Value = last_row_date;
                }
                else
                {
                    // With no active row, the add-row's Dato cell is only focused and selected;
                    // any exception is swallowed so the form still opens.
                    try
                    {
                        grid.Focus();
                        grid.Rows.TemplateAddRow.Cells["Dato"].Activate();
                        grid.Rows.TemplateAddRow.Cells["Dato"].Selected = true;
                    }
                    catch { }
                }
            }
            else
            {
                _runWaitForm.settext1("Indlæser.. Fejlkode..  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // Only the first error is shown, inside the brackets; Close then starts the
                // FormClosing handler below.
                System.Windows.Forms.MessageBox.Show("Fejlmeddelse ved opstart af kassekladde!\n[" + _errorLoad[n] + "]\n\nFejlen skal rettes, inden der kan fortsættes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            // grid_display records the layout as it stands after the add-row cell has been set up.
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(grid);

        }

        /// <summary>
        /// Builds a fresh shortcuts request on every key press, using the form name with "_3_2"
        /// removed (e.g. "FinansKassekladde_3_2" becomes "FinansKassekladde"), and passes it to the
        /// general shortcut runner.
        /// </summary>
        private void FinansKassekladde_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _sc = new shortcuts();
            _sc.name = this.Name.Replace("_3_2", "");
            _sc.keys_pressed = e;
            shortcuts.run_general_shortcuts(_sc);
        }

        /// <summary>
        /// Grid events are switched off first, so the width reads and row changes during closing do
        /// not fire the AfterCellUpdate or ClickCellButton handlers.
        /// </summary>
        private void FinansKassekladde_FormClosing(object sender, FormClosingEventArgs e)
        {
            grid.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
            grid.EventManager.SetEnabled(GridEventIds.ClickCellButton, false);

            // get kladde info: Hvis kladden stadig eksisterer..
            _dtKladde_hvd = DBKassekladderFunc.GetKladde_Hvd(this.current_id);

            // Widths are saved and the lock released only when the header lookup returns exactly
            // one row and its UserName matches the current user, ignoring case. If the journal no
            // longer exists (zero rows) or another user holds it, this whole block is skipped.
            if (_dtKladde_hvd.Rows.Count == 1)
            {
                //Hvis kladden stadig er låst til denne bruger
                if (_dtKladde_hvd.Rows[0]["UserName"].ToString().ToUpper() == GlobalVar._CurrentUser.ToUpper())
                {
                    //Der skal ikke gemmes kladde_indst, hvis kladden ikke eksisterer (id = 0)
                    if (current_id != 0)
                    {
                        //Gem kolonne bredder inden kassekladde lukkes..
                        decimal decSaldo = 0;

                        decimal.TryParse(tbBalanceSaldo.Text, out decSaldo);

                        UltraGridBand bg = grid.DisplayLayout.Bands[0];
                        // CellSizeResolved gives the width the column actually has now, including
                        // any resizing by the user, not the fixed Width set in the layout routine.
                        GlobalVar.Kladdedato_Width = bg.Columns["Dato"].CellSizeResolved.Width;
                        GlobalVar.BilagsNr_Width = bg.Columns["BilagsNr"].CellSizeResolved.Width;
                        GlobalVar.DType_Width = bg.Columns["DType"].CellSizeResolved.Width;
                        GlobalVar.DKontoNr_Width = bg.Columns["DKontoNr"].CellSizeResolved.Width;

                        // Which globals get filled follows the amount mode used in the layout
                        // routine. Debit/credit mode has the BelobDebit and BelobKredit columns,
                        // single-amount mode has Belob, and Tekst and Momskode go to separate
                        // globals in each mode.
                        if (GlobalVar.UseDebitCredit)
                        {
                            GlobalVar.DebetKreditTekst_Width = bg.Columns["Tekst"].CellSizeResolved.Width;
                            GlobalVar.DebetBeløb_Width = bg.Columns["BelobDebit"].CellSizeResolved.Width;
                            GlobalVar.KreditBeløb_Width = bg.Columns["BelobKredit"].CellSizeResolved.Width;
                            GlobalVar.DebetKreditMK_Width = bg.Columns["Momskode"].CellSizeResolved.Width;
                        }
                        else if (!GlobalVar.UseDebitCredit)
                        {
                            GlobalVar.Tekst_Width = bg.Columns["Tekst"].CellSizeResolved.Width;
                            GlobalVar.MK_Width = bg.Columns["Momskode"].CellSizeResolved.Width;
                            GlobalVar.Beløb_Width = bg.Columns["Belob"].CellSizeResolved.Width;
                        }

                        GlobalVar.MKonto_Width = bg.Columns["Mkonto"].CellSizeResolved.Width;


                        GlobalVar.Kladde_Formheigth = this.Height;
                        GlobalVar.Kladde_FormWidth = this.Width;

                        DBKassekladderFunc _KasseKld_L = new DBKassekladderFunc();
                        // The lock is released only inside the owner check, so a journal locked by
                        // another user stays locked.
                        _KasseKld_L.LockOnLockKladde(false, current_id);
                    }
                }
            }

            // Runs whatever the lock check decided, including when the journal header was not
            // found.
            set_last_row_values(false, false, true);
			
			//update annex number
            DBKasseKladdeFunc.upd_annex_no_current(current_id, last_row_annex_no);
        }

        /// <summary>
        /// Adds up BelobVAL over the rows of _dtUdligningerThisLine where it is non-zero, returns
        /// the sum through _sumBelob and also as formatted text. Example: rows 100.5, -20 and 0
        /// give 80.5; with a comma decimal separator this reads "80,50", and 1234.5 reads
        /// "1.234,50".
        /// </summary>
        private string SumBelobUdligning(out decimal _sumBelob)
        {
            _sumBelob = 0.00M;
            string _bowTxt = "0,00";
            try
            {
                // With no matching rows Compute returns DBNull, whose text is empty, so TryParse
                // fails and sets _sumBelob to 0. Any exception, such as a missing table or column,
                // falls to the catch.
                object _obj = _dtUdligningerThisLine.Compute("Sum(BelobVAL)", "BelobVAL <> 0");

                _sumBelob = 0.00M;
                decimal.TryParse(_obj.ToString(), out _sumBelob);
                _bowTxt = _sumBelob.ToString("###,###,###,##0.00");
            }
            catch
            {
                // This fallback text is a fixed literal, while the success path formats with the
                // current culture's separators.
                _bowTxt = "0,00";
            }

            return _bowTxt;
        }

        /// <summary>
        /// Configures band 0 of grid; it is called from the InitializeLayout handler at the end of
        /// this file.
        /// </summary>
        private void gridFinansLinje_InitializeLayout_script()
        {
           
            // add useful value-lists
            if (!grid.DisplayLayout.ValueLists.Exists("ValueListDType"))
            {
                // Each value list is created only if it is not already in the layout, so a second
                // pass adds no duplicates. Its items are fixed at that first creation even if
                // _opening_finance_journal changes later.
                ValueList _vlDType = grid.DisplayLayout.ValueLists.Add("ValueListDType");
                _vlDType.ValueListItems.Add("Finans", "Finans");
                // An opening finance journal offers only Finans; Debitor and Kreditor also need
                // the sales and purchase license modules.
                if (!_opening_finance_journal)
                {
                    if (LicenseUtils.ModSalg)
                        _vlDType.ValueListItems.Add("Debitor", "Debitor");
                    if (LicenseUtils.ModKøb)
                        _vlDType.ValueListItems.Add("Kreditor", "Kreditor");
                }
            }
            if (!grid.DisplayLayout.ValueLists.Exists("ValueListPostType"))
            {
                ValueList _vlPostType = grid.DisplayLayout.ValueLists.Add("ValueListPostType");
                // The first argument is the stored value and the second is the text shown, so
                // cells hold "finance", "invoice" and so on while showing the Danish captions.
                _vlPostType.ValueListItems.Add("finance", "Finans");
                if (!_opening_finance_journal)
                {
                    _vlPostType.ValueListItems.Add("invoice", "Faktura");
                    _vlPostType.ValueListItems.Add("deposit", "Indbetaling");
                    _vlPostType.ValueListItems.Add("payout", "Udbetaling");
                    _vlPostType.ValueListItems.Add("credit note", "Kreditnota");
                }
            }
            if (!grid.DisplayLayout.ValueLists.Exists("ValueListMomskode"))
            {
                ValueList _vlMomskode = grid.DisplayLayout.ValueLists.Add("ValueListMomskode");
                // The empty item lets a VAT code be cleared; an opening finance journal gets only
                // this item.
                _vlMomskode.ValueListItems.Add("", "");
                if (!_opening_finance_journal)
                {
                    _vlMomskode.ValueListItems.Add("U", "Udgående moms (Salgsmoms)");
                    _vlMomskode.ValueListItems.Add("I", "Indgående moms (Købsmoms)");
                }
            }
            // n is the running VisiblePosition. It is incremented before each column is placed, so
            // Dato gets 1, and a skipped optional block uses no position. Example without Dim or
            // project columns in debit/credit mode: Tekst 7, BelobDebit 8, BelobKredit 9,
            // post_type 10, Momskode 11, Mkonto 12, DeleteButton 13, DragButton 14.
            int n = 0;

            UltraGridBand bg = grid.DisplayLayout.Bands[0];
            
            // Baseline for every bound column: hidden when MasterStatus is false, left out of the
            // column chooser, and editable. The blocks below then unhide chosen columns. With
            // MasterStatus true this loop hides nothing, so columns not named below keep their
            // default visibility.
            for (int i = 0; i <= bg.Columns.Count - 1; i++)
            {
                if (!GlobalVar.MasterInfo.MasterStatus)
                    bg.Columns[i].Hidden = true;

				GridFilter.@default = bg.Columns[i];
				bg.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                bg.Columns[i].CellActivation = Activation.AllowEdit;
            }
            // New rows start with line_no 0.
            bg.Columns["line_no"].DefaultCellValue = 0;

            n++;
            bg.Columns["Dato"].Header.Caption = "Dato";
            bg.Columns["Dato"].Width = 85;
            bg.Columns["Dato"].Header.VisiblePosition = n;
            // Dato is always made visible, overriding the loop's hiding.
            bg.Columns["Dato"].Hidden = false;
            bg.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
            bg.Columns["Dato"].Style = ColumnStyle.DateWithoutDropDown;
            bg.Columns["Dato"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["Dato"].CellActivation = Activation.AllowEdit;

            n++;
            bg.Columns["BilagsNr"].Header.Caption = "Bilag";
            bg.Columns["BilagsNr"].Width = 50;
            bg.Columns["BilagsNr"].Header.VisiblePosition = n;
            bg.Columns["BilagsNr"].Hidden = false;
            bg.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            bg.Columns["BilagsNr"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["BilagsNr"].CellActivation = Activation.AllowEdit;

            n++;
            bg.Columns["Eksternt_BilagsNr"].Header.Caption = "Eksternt bilag";
            bg.Columns["Eksternt_BilagsNr"].Width = 100;
            bg.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = n;
            // Eksternt_BilagsNr is hidden only for non-master users. It is the only column set
            // back into the column chooser, so a user can bring it back from there. The
            // external_annex_col setting further down can also show it.
            if (!GlobalVar.MasterInfo.MasterStatus)
                bg.Columns["Eksternt_BilagsNr"].Hidden = true;
            bg.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            bg.Columns["Eksternt_BilagsNr"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["Eksternt_BilagsNr"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            bg.Columns["Eksternt_BilagsNr"].ColumnChooserCaption = "Eksternt bilag";
            bg.Columns["Eksternt_BilagsNr"].CellActivation = Activation.AllowEdit;

            n++;
            bg.Columns["DType"].Header.Caption = "Type";
            bg.Columns["DType"].Width = 50;
            bg.Columns["DType"].Header.VisiblePosition = n;
            bg.Columns["DType"].Hidden = false;
            bg.Columns["DType"].CellAppearance.TextHAlign = HAlign.Left;
            // DropDownList style limits DType to the ValueListDType items. Together with the ""
            // default and Nullable.EmptyString, a cleared cell stores an empty string.
            bg.Columns["DType"].ValueList = grid.DisplayLayout.ValueLists["ValueListDType"];
            bg.Columns["DType"].DefaultCellValue = "";
            bg.Columns["DType"].Nullable = Nullable.EmptyString;
            bg.Columns["DType"].NullText = "";
            bg.Columns["DType"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["DType"].Style = ColumnStyle.DropDownList;
            bg.Columns["DType"].CellActivation = Activation.AllowEdit;

            n++;
            bg.Columns["DKontoNr"].Header.Caption = "Konto";
            bg.Columns["DKontoNr"].Width = 65;
            bg.Columns["DKontoNr"].Header.VisiblePosition = n;
            bg.Columns["DKontoNr"].Hidden = false;
            bg.Columns["DKontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            bg.Columns["DKontoNr"].DefaultCellValue = "";
            bg.Columns["DKontoNr"].Nullable = Nullable.EmptyString;
            bg.Columns["DKontoNr"].NullText = "";
            bg.Columns["DKontoNr"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["DKontoNr"].CellActivation = Activation.AllowEdit;

            n++;
            bg.Columns["Valuta"].Header.Caption = "Valuta.";
            bg.Columns["Valuta"].Width = 80;
            bg.Columns["Valuta"].Header.VisiblePosition = n;
            // Valuta is hidden for non-master users unless the valuta_col setting below shows it;
            // it keeps the AllowEdit given by the loop.
            if (!GlobalVar.MasterInfo.MasterStatus)
                bg.Columns["Valuta"].Hidden = true;
            bg.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;
            bg.Columns["Valuta"].ValueList = cbValutaGrid;
            bg.Columns["Valuta"].DefaultCellValue = "";
            bg.Columns["Valuta"].Nullable = Nullable.EmptyString;
            bg.Columns["Valuta"].NullText = "";
            bg.Columns["Valuta"].SortIndicator = SortIndicator.Disabled;
            // DropDown style lets typed text be entered as well as picks from cbValutaGrid, unlike
            // the DropDownList columns.
            bg.Columns["Valuta"].Style = ColumnStyle.DropDown;
            bg.Columns["Valuta"].TabStop = true;

            n++;
            bg.Columns["Tekst"].Header.Caption = "Tekst";
            bg.Columns["Tekst"].Width = 190;
            bg.Columns["Tekst"].Header.VisiblePosition = n;
            bg.Columns["Tekst"].Hidden = false;
            bg.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            // Tekst uses cbTextArchiv as its value list.
            bg.Columns["Tekst"].ValueList = cbTextArchiv;
            bg.Columns["Tekst"].DefaultCellValue = "";
            bg.Columns["Tekst"].Nullable = Nullable.EmptyString;
            bg.Columns["Tekst"].NullText = "";
            bg.Columns["Tekst"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["Tekst"].CellActivation = Activation.AllowEdit;

            // Dim is set up only with the dimension license module; it is then shown for master
            // users and hidden otherwise.
            if (LicenseUtils.ModDim)
            {
                n++;
                bg.Columns["Dim"].Header.Caption = "Dim.";
                bg.Columns["Dim"].Width = 100;
                bg.Columns["Dim"].Header.VisiblePosition = n;
                if (!GlobalVar.MasterInfo.MasterStatus)
                    bg.Columns["Dim"].Hidden = true;
                else
                    bg.Columns["Dim"].Hidden = false;

                bg.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                bg.Columns["Dim"].ValueList = cbDimension;
                bg.Columns["Dim"].DefaultCellValue = "";
                bg.Columns["Dim"].Nullable = Nullable.EmptyString;
                bg.Columns["Dim"].NullText = "";
                bg.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                bg.Columns["Dim"].Style = ColumnStyle.DropDown;
            }
            // The three project columns appear only when the journal's project setting is on. Each
            // uses its own value list, shown as formatted text, and defaults to DBNull, so a new
            // line has no project, art or employee until one is chosen.
            if (kk_settings.project)
            {
                n++;
                bg.Columns["proj_hvd_id"].Header.Caption = "Projekt";
                bg.Columns["proj_hvd_id"].Width = 50;
                bg.Columns["proj_hvd_id"].Header.VisiblePosition = n;
                bg.Columns["proj_hvd_id"].Hidden = false;
                bg.Columns["proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Center;
                bg.Columns["proj_hvd_id"].ValueList = cb_proj;
                bg.Columns["proj_hvd_id"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                bg.Columns["proj_hvd_id"].SortIndicator = SortIndicator.Disabled;
                bg.Columns["proj_hvd_id"].DefaultCellValue = DBNull.Value;
                bg.Columns["proj_hvd_id"].CellActivation = Activation.AllowEdit;

                n++;
                bg.Columns["art_id"].Header.Caption = "Art";
                bg.Columns["art_id"].Width = 50;
                bg.Columns["art_id"].Header.VisiblePosition = n;
                bg.Columns["art_id"].Hidden = false;
                bg.Columns["art_id"].CellAppearance.TextHAlign = HAlign.Center;
                bg.Columns["art_id"].ValueList = cb_art;
                bg.Columns["art_id"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                bg.Columns["art_id"].SortIndicator = SortIndicator.Disabled;
                bg.Columns["art_id"].DefaultCellValue = DBNull.Value;
                bg.Columns["art_id"].CellActivation = Activation.AllowEdit;

                n++;
                bg.Columns["employee_id"].Header.Caption = "Medarbejder";
                bg.Columns["employee_id"].Width = 50;
                bg.Columns["employee_id"].Header.VisiblePosition = n;
                bg.Columns["employee_id"].Hidden = false;
                bg.Columns["employee_id"].CellAppearance.TextHAlign = HAlign.Center;
                bg.Columns["employee_id"].ValueList = cb_employee;
                bg.Columns["employee_id"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                bg.Columns["employee_id"].SortIndicator = SortIndicator.Disabled;
                bg.Columns["employee_id"].DefaultCellValue = DBNull.Value;
                bg.Columns["employee_id"].CellActivation = Activation.AllowEdit;
            }
            // The amount columns depend on the mode. Debit/credit uses two positions and
            // single-amount uses one, so post_type and every later column sit one place further
            // right in debit/credit mode.
            if (GlobalVar.UseDebitCredit)
            {
                n++;
                bg.Columns["BelobDebit"].Header.Caption = "Debet";
                bg.Columns["BelobDebit"].Width = 80;
                bg.Columns["BelobDebit"].Header.VisiblePosition = n;
                bg.Columns["BelobDebit"].Hidden = false;
                bg.Columns["BelobDebit"].CellAppearance.TextHAlign = HAlign.Right;
                bg.Columns["BelobDebit"].Format = "#,##0.00";
                bg.Columns["BelobDebit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                bg.Columns["BelobDebit"].SortIndicator = SortIndicator.Disabled;
				// With an empty NullText, a debit or credit cell without a value shows blank
				// rather than a number.
				bg.Columns["BelobDebit"].Nullable = Nullable.Nothing;
				bg.Columns["BelobDebit"].NullText = "";

                n++;
                bg.Columns["BelobKredit"].Header.Caption = "Kredit";
                bg.Columns["BelobKredit"].Width = 80;
                bg.Columns["BelobKredit"].Header.VisiblePosition = n;
                bg.Columns["BelobKredit"].Hidden = false;
                bg.Columns["BelobKredit"].CellAppearance.TextHAlign = HAlign.Right;
                bg.Columns["BelobKredit"].Format = "#,##0.00";
                bg.Columns["BelobKredit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                bg.Columns["BelobKredit"].SortIndicator = SortIndicator.Disabled;
                bg.Columns["BelobKredit"].Nullable = Nullable.Nothing;
                bg.Columns["BelobKredit"].NullText = "";
            }
            else if (!GlobalVar.UseDebitCredit)
            {
                n++;
                bg.Columns["Belob"].Header.Caption = "Beløb";
                bg.Columns["Belob"].Width = 100;
                bg.Columns["Belob"].Header.VisiblePosition = n;
                bg.Columns["Belob"].Hidden = false;
                bg.Columns["Belob"].CellAppearance.TextHAlign = HAlign.Right;
                // The Belob column has no Nullable or NullText settings, unlike the debit and
                // credit columns.
                bg.Columns["Belob"].Format = "#,##0.00";
                bg.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                bg.Columns["Belob"].SortIndicator = SortIndicator.Disabled;
            }
             
            //post type
            n++;
            bg.Columns["post_type"].Header.Caption = "Posttype";
            bg.Columns["post_type"].Width = 80;
            bg.Columns["post_type"].Header.VisiblePosition = n;
            bg.Columns["post_type"].Hidden = false;
            bg.Columns["post_type"].CellAppearance.TextHAlign = HAlign.Left;
            bg.Columns["post_type"].ValueList = grid.DisplayLayout.ValueLists["ValueListPostType"];
            bg.Columns["post_type"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            bg.Columns["post_type"].SortIndicator = SortIndicator.Disabled;
            // This DBNull default is replaced further down by "finance", the first
            // ValueListPostType item.
            bg.Columns["post_type"].DefaultCellValue = DBNull.Value;
            bg.Columns["post_type"].Nullable = Nullable.EmptyString;
            bg.Columns["post_type"].NullText = "";
            bg.Columns["post_type"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["post_type"].Style = ColumnStyle.DropDownList;
            bg.Columns["post_type"].CellActivation = Activation.AllowEdit;

            n++;
            bg.Columns["Momskode"].Header.Caption = "MK";
            bg.Columns["Momskode"].Width = 75;
            bg.Columns["Momskode"].Header.VisiblePosition = n;
            bg.Columns["Momskode"].Hidden = false;
            bg.Columns["Momskode"].CellAppearance.TextHAlign = HAlign.Left;
            // DropDownList style limits Momskode to the ValueListMomskode items, so only "", "U"
            // or "I" can be stored.
            bg.Columns["Momskode"].ValueList = grid.DisplayLayout.ValueLists["ValueListMomskode"];
            bg.Columns["Momskode"].DefaultCellValue = "";
            bg.Columns["Momskode"].Nullable = Nullable.EmptyString;
            bg.Columns["Momskode"].NullText = "";
            bg.Columns["Momskode"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["Momskode"].Style = ColumnStyle.DropDownList;
            bg.Columns["Momskode"].CellActivation = Activation.AllowEdit;

            n++;
            bg.Columns["Mkonto"].Header.Caption = "Modkonto";
            bg.Columns["Mkonto"].Width = 65;
            bg.Columns["Mkonto"].Header.VisiblePosition = n;
            bg.Columns["Mkonto"].Hidden = false;
            bg.Columns["Mkonto"].CellAppearance.TextHAlign = HAlign.Left;
            bg.Columns["Mkonto"].Nullable = Nullable.EmptyString;
            bg.Columns["Mkonto"].NullText = "";
            bg.Columns["Mkonto"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["Mkonto"].CellActivation = Activation.AllowEdit;

            //Add Delete BUTTON
            n++;
            // DeleteButton and DragButton are unbound columns, added only when missing, so a
            // second layout pass reuses the existing columns.
            if (!bg.Columns.Exists("DeleteButton")) 
                bg.Columns.Add("DeleteButton");
            bg.Columns["DeleteButton"].Width = 20;
            bg.Columns["DeleteButton"].Header.VisiblePosition = n;
            bg.Columns["DeleteButton"].Header.Caption = "";
            bg.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
            bg.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["DeleteButton"].Hidden = false;
            // Button style makes clicks raise ClickCellButton, the event that FormClosing switches
            // off.
            bg.Columns["DeleteButton"].Style = ColumnStyle.Button;
            bg.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;

            //Add Move BUTTON
            n++;
            if (!bg.Columns.Exists("DragButton")) 
                bg.Columns.Add("DragButton");
            bg.Columns["DragButton"].Width = 20;
            bg.Columns["DragButton"].Header.VisiblePosition = n;
            bg.Columns["DragButton"].Header.Caption = "";
            bg.Columns["DragButton"].CellAppearance.Image = Properties.Resources.move_blue_16bit;
            bg.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            bg.Columns["DragButton"].Hidden = false;
            // DragButton is not button-styled; a click enters edit mode and selects the cell text.
            bg.Columns["DragButton"].CellClickAction = CellClickAction.EditAndSelectText;

            //Hide columns
            if (kk_settings.external_annex_col)
                bg.Columns["Eksternt_BilagsNr"].Hidden = false;

            // These journal settings only ever unhide. When a setting is false, the column keeps
            // its earlier state: hidden for non-master users, visible otherwise.
            if (kk_settings.post_type_col)
                bg.Columns["post_type"].Hidden = false;

            if (kk_settings.valuta_col)
                bg.Columns["Valuta"].Hidden = false;

            if (kk_settings.dim_col)
                bg.Columns["Dim"].Hidden = false;
            
            //predefine values
            bg.Columns["Company"].DefaultCellValue = GlobalVar.ActiveId;
            // New lines default to the current journal id, and to the counter-account type and
            // counter-account from kk_settings.
            bg.Columns["KladdeId"].DefaultCellValue = this.current_id;
            bg.Columns["MType"].DefaultCellValue = kk_settings.MType;
            bg.Columns["Mkonto"].DefaultCellValue = kk_settings.MKonto;
            bg.Columns["Valuta"].DefaultCellValue = GlobalVar.ActiveStdValuta;
            // The connection is opened only to read the rate and is disposed when the using block
            // ends.
            using (db_conn db_c = new db_conn(this.Name))
            {
                // The rate is looked up once, at layout time, for the standard currency; every row
                // added afterwards gets this same default Kurs.
                bg.Columns["Kurs"].DefaultCellValue = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, db_c.da);
            }
            bg.Columns["post_type"].DefaultCellValue = "finance";

            //set grid
            Landaro.Functions.ultragrid.set_grid_override_settings(gridFinansLinje, true, true, true, false,
                Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn,
                Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);

        }

        /// <summary>
        /// Ignores the event arguments; all the layout work is done in
        /// gridFinansLinje_InitializeLayout_script.
        /// </summary>
        private void gridFinansLinje_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            gridFinansLinje_InitializeLayout_script();
        }
    }

}
