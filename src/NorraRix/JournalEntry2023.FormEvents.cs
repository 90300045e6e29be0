/*
 * Runs the lifecycle and toolbar events of a journal-entry form built on an Infragistics grid.
 * Load shows a wait form, reads the journal header, the lines and the lookup tables through one
 * db_conn, and binds the lines through _dsKasseKladde and _bsKladdeLinjer to the grid and the
 * detail controls. It records any startup problems in _errorLoad, and Shown reads them to either
 * focus the add row or report the first problem and close. FormClosing releases the journal lock
 * held by the current user and saves the last-row values. Toolbar keys dispatch to print, check,
 * post, delete and settlement actions, and posting requires a valid grid and a zero balance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ToolLib;

using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;

using Landaro.Parameters;

using static Landaro.Utilities.ProductEnities;

using Landaro.Utilities.Enities;

using Landaro.Functions.Search;

using Landaro.Utilities.EF;

using static Landaro.Utilities.Enities.finance_primo_class;

using Landaro.Functions.Classes;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Loader;

using Landaro.Parameters.EF;

using Landaro.ImportDef.Description2;

using Functions = Landaro.Functions;
using product_F5_search = Landaro.Utilities.ProductEnities.product_F5_search;
namespace NorraRix
{
    // now in separate files
    public partial class JournalEntry2023
    {
        /// <summary>
        /// Runs before Shown, which reads what this method leaves in _errorLoad. The order of steps
        /// matters: the wait form opens first, the error slots are cleared before any ErrorInsert,
        /// and data is fetched before the tables are bound.
        /// </summary>
        private void FinansKassekladde_Load(object sender, EventArgs e)
        {
            FunctionEntered = new List<string>();

            // Lets FinansKassekladde_KeyDown see keys before the focused control, so general
            // shortcuts and ShiftCellKey_pressed work while a grid cell has focus.
            KeyPreview = true;

            // This wait form stays open for the whole of Load and is closed and disposed in Shown
            // on both the success and error paths.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Kassekladde ]..", 500);

            // The account search takes financial accounts, debtors and creditors, with an empty
            // product list. The offset search below passes empty debtor and creditor lists, so it
            // offers financial accounts only. When a setting is off, its search field is left
            // unassigned here.
            if (kk_settings.account_autocomplete)
                Account_LineSearch = new LineSearch(LineSearch.FinancialAccountsLineSearch(), new List<product_F5_search>(), LineSearch.DebitorLineSearch(), LineSearch.CreditorLineSearch(), grid, CbAccountOnLines);

            if (kk_settings.offset_account_autocomplete)
                OffsetAccount_LineSearch = new LineSearch(LineSearch.FinancialAccountsLineSearch(), new List<product_F5_search>(), new List<debitor_F5_search>(), new List<creditor_F5_search>(), grid, CbOffsetAccountOnLines);

            // While a cell is in edit mode, Tab leaves edit mode.
            grid.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Tab, UltraGridAction.ExitEditMode, 0, UltraGridState.InEdit, SpecialKeys.None, SpecialKeys.None));

            foreach (GridKeyActionMapping mapping in grid.KeyActionMappings)
            {
                if (mapping.KeyCode == Keys.Return || mapping.KeyCode == Keys.Return)
                    mapping.Dispose();
            }

            // Return with no Shift, Ctrl or Alt held, while a cell is active, moves to the cell
            // above.
            grid.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Return, UltraGridAction.ActivateCellAbove, 0, UltraGridState.Cell, SpecialKeys.All, SpecialKeys.None));

            grid.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Return, UltraGridAction.ActivateCellAbove, 0, UltraGridState.Cell, SpecialKeys.All, SpecialKeys.None));

            // Two document button images, one for lines that have documents and one for lines that
            // do not, read from MenuImages under the application path.
            _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");

            // Blanks every error slot so that Shown only reacts to errors recorded during this
            // load.
            for (int i = 0; i <= _errorLoad.Length - 1; ++i)
            {
                _errorLoad[i] = "";
            }

            _runWaitForm.SetLoaderText("Indlæser.. [ Linjer ]..", 200);

            // Every query in this block shares the one connection's data adapter, and the
            // connection is released when the block ends.
            using (db_conn dbc = new db_conn(this.Name))
            {
                _opening_finance_journal = false;

                // The global flag is consumed here, so only the form opened right after it was set
                // treats itself as the opening journal.
                if (GlobalVar._opening_finance_journal)
                {
                    GlobalVar._opening_finance_journal = false;
                    _opening_finance_journal = true;

                    // Type 0 selects the period rows that feed the opening balances.
                    int type = 0;
                    _dtFinansUltimoKonti = db_finance_period_func.get_finance_period_this_result(type, dbc.da);
                    finance_primo_list_ultimo = new List<finance_primo_data>();
                    finance_primo_list_ultimo = null;
                    finance_primo_list_ultimo = list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);

                    if (finance_primo_list_ultimo.Count() > 0)
                    {
                        // Sorting by type, then account_no length, then account_no puts numeric
                        // strings in numeric order, e.g. "90" before "100". The start_date of the
                        // first entry becomes _onlyBilagsdato.
                        finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();
                        _onlyBilagsdato = finance_primo_list_ultimo[0].start_date;
                    }
                    else
                    {
                        // With no period rows the error is recorded, and Shown then shows it and
                        // closes the form.
                        ErrorInsert("Mangler periode 0! Gå til [Finans][Tilpasning][Regnskab Perioder] for at få oprettet periode 0!", ref _errorLoad);
                    }
                }

                // Header and lines are both selected by current_id, and the lines are ordered by
                // line_no.
                _dtKladde_hvd = db_ledger_journal_func.get_ledger_journal(current_id, dbc.da);
                _dtKladde_lin = db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit(current_id, "line_no", dbc.da);

                // til update og insert af ændringer
                _dt_insert_update_to_db = _dtKladde_lin.Clone();

                // til at bruge til at tilføje nye rækker, via en ny funktion
                _dt_insert_new_row = db_get_empty_tables_func.get_empty_table(dbc.da, "KasseKladde");

                // Fixed texts for form 1, used by cbTextArchiv and keyed by shortcut.
                _dtLineText = db_text_archiv_func.Get_form_fixed_texts(1, dbc.da);
                _dtValuta = ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.Currencies(), "VALUTA");
                // Only customers and suppliers with is_active == 1 are offered.
                _dtDebitor = ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.Customers().Where(w => w.is_active == 1).ToList(), "Debitor");
                _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, dbc.da);
                _dtKreditor = ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.Suppliers().Where(w => w.is_active == 1).ToList(), "Kreditor");

                // The tax code combo shows vat_short_code and stores id.
                cb_tax_code.DataSource = Landaro.Functions.InMemoryLists.VatCodes();
                cb_tax_code.DisplayMember = "vat_short_code";
                cb_tax_code.ValueMember = "id";
            }

            // AcceptChanges marks the loaded rows Unchanged, so that later grid edits are the only
            // pending changes in the dataset.
            _dsKasseKladde.Tables.Add(_dtKladde_lin);
            _dsKasseKladde.AcceptChanges();

            _bsKladdeLinjer.DataSource = _dsKasseKladde;
            // The binding resolves to the table named KasseKladde inside _dsKasseKladde.
            _bsKladdeLinjer.DataMember = "KasseKladde";

            // The grid and the detail controls bound below share _bsKladdeLinjer, so they all
            // follow one current row.
            grid.SetDataBinding(_bsKladdeLinjer, "");

            _runWaitForm.SetLoaderText("Indlæser.. [ Hjælpe data ]..", 200);

            cbTextArchiv.SetDataBinding(_dtLineText, "");
            cbTextArchiv.ValueMember = "shortcut";
            cbTextArchiv.DisplayMember = "shortcut";

            cbValuta.SetDataBinding(_dtValuta, "");
            cbValuta.ValueMember = "Valuta";
            cbValuta.DisplayMember = "Valuta";

            // The header currency combo and the grid currency combo use the same _dtValuta table.
            cbValutaGrid.SetDataBinding(_dtValuta, "");
            cbValutaGrid.ValueMember = "Valuta";
            cbValutaGrid.DisplayMember = "Valuta";

            // Employee lookup is loaded only when project handling is on in the journal settings.
            if (kk_settings.project)
            {
                dt_employee = DBMedarbejderFunc.GetActiveMedarbejdere();
                cb_employee.SetDataBinding(dt_employee, "");
                cb_employee.ValueMember = "id";
                cb_employee.DisplayMember = "Initials";
            }

            // Stardard valuta i bunden af grid skærm
            if (GlobalVar.ActiveStdValuta != "")
            {
                // A linear scan for the company's standard currency. A missing currency, or an
                // empty setting, is recorded as a load error.
                bool found = false;
                foreach (DataRow dr in _dtValuta.Rows)
                {
                    if (dr["Valuta"].ToString() == GlobalVar.ActiveStdValuta)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    ErrorInsert("Stardard valuta for dette regnskab findes ikke i valutakartotek! ", ref _errorLoad);
                }
            }
            else
            {
                ErrorInsert("Stardard valuta for dette regnskab skal opsættes i firmaopsætning! ", ref _errorLoad);
            }

            #region bindings
            tbKurs.DataBindings.Add("Text", _bsKladdeLinjer, "Kurs");
            cbValuta.DataBindings.Add("Text", _bsKladdeLinjer, "Valuta");

            // OnValidation writes back when the control validates. The last argument is the value
            // shown for a null field, and ReadValue pulls the current row's value in at once.
            cb_post_type.DataBindings.Add("Value", _bsKladdeLinjer, "post_type", true, DataSourceUpdateMode.OnValidation, "").ReadValue();

            // A due_date that is null shows as today's date.
            cal_due_date.DataBindings.Add("Text", _bsKladdeLinjer, "due_date", true, DataSourceUpdateMode.OnValidation, DateTime.Now.Date).ReadValue();

            lbl_line_note.DataBindings.Add("Text", _bsKladdeLinjer, "line_note", true, DataSourceUpdateMode.OnValidation, "").ReadValue();

            tbNettoBelobRV.DataBindings.Add("Text", _bsKladdeLinjer, "NettoRV", true, DataSourceUpdateMode.OnValidation, "").ReadValue();

            tb_eksternt_bilagsnr.DataBindings.Add("Text", _bsKladdeLinjer, "Eksternt_BilagsNr");

            #endregion

            // Belob kolonne i bunden af grid skærmen
            lbl_belobRV.Text = "Beløb (" + GlobalVar.ActiveStdValuta + ")";
            // The totals labels carry the standard currency code, e.g. "Debiteret: (DKK)" when
            // ActiveStdValuta is "DKK".
            lbl_charged.Text = "Debiteret: (" + GlobalVar.ActiveStdValuta + ")";
            lbl_credited.Text = "Krediteret: (" + GlobalVar.ActiveStdValuta + ")";
            lbl_balance.Text = "Balance: (" + GlobalVar.ActiveStdValuta + ")";

            // The dimension lookup is loaded and bound only when the license includes dimensions.
            if (LicenseUtils.Dimensions)
            {
                _dtDimension = DBDimensionerFunc.GetDimensioner();
                cbDimension.SetDataBinding(_dtDimension, "");
                cbDimension.ValueMember = "id";
                cbDimension.DisplayMember = "Value";
            }

            UpdateBeholdninger();

            _runWaitForm.SetLoaderText("Indlæser.. [ Beholdninger ]..", 200);

            // The holding accounts are read for this journal. When it has none, the fixed set from
            // ObjFaste is applied through UpdateBeholdningsKontiFaste before the accounts are
            // loaded into the form.
            _dtBeholdningsKonti = DBKasseKladdeFunc.GetKladdeBeholdningsKonti(current_id);
            _dtBeholdningsKontiFaste = ObjFaste.GetFasteKonti();

            if (_dtBeholdningsKonti.Rows.Count == 0)
            {
                UpdateBeholdningsKontiFaste();
            }

            _runWaitForm.SetLoaderText("Indlæser.. [ Opdatere beholdninger og Linjer ]..", 200);

            UpdateBeholdningsKontiLoad(_dtBeholdningsKonti);

            grid.Refresh();

            // The columns are checked with Exists first, because the layout may not contain them.
            if (grid.DisplayLayout.Bands[0].Columns.Exists("DeleteButton"))
                grid.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;

            if (grid.DisplayLayout.Bands[0].Columns.Exists("DragButton"))
                grid.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;

            // Load calls validate_grid_data with different flags from posting, and its result is
            // not used here.
            set_last_row_values(true, true, false);
            validate_grid_data(grid, false, true);
        }

        /// <summary>
        /// The loop stops at the first non-empty slot and moves showError from -1 to 0, and that
        /// value is used as the index of the message shown.
        /// </summary>
        private void FinansKassekladde_Shown(object sender, EventArgs e)
        {
            // fejlkode indlæsning

            int showError = -1;

            foreach (string error in _errorLoad)
            {
                if (error != "")
                {
                    showError = showError + 1;
                    break;
                }
            }

            // The layouts of both grids are captured after loading. grid_display is taken at the
            // end on both paths.
            grid_display_lines = ultragrid.get_displaylayout(gridFinansLinje);

            if (showError < 0)
            {
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // On success, the last row is selected. If a row is then active, focus moves to
                // the add row's Dato cell and it is prefilled with last_row_date. Otherwise the
                // add row is activated directly, and any exception from that is ignored.
                GridFunction.select_last_row(grid, null);

                if (grid.ActiveRow != null)
                {
                    GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"], false);
                    grid.ActiveCell.Value = last_row_date;
                }
                else
                {
                    try
                    {
                        grid.Rows.TemplateAddRow.Activate();
                        grid.Rows.TemplateAddRow.Selected = true;
                        GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"], false);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                _runWaitForm.SetLoaderText("Indlæser.. Fejlkode..  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // _Char10 breaks the message into lines. Close here raises FormClosing, which
                // still runs the unlock and last-row saving.
                LandaroMessageBox.Show("Fejlmeddelse ved opstart af kassekladde!" + _Char10 + "[" + _errorLoad[showError] + "]" + _Char10 + _Char10 + "Fejlen skal rettes, inden der kan fortsættes!", "Fejl i kladden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }

            grid_display = ultragrid.get_displaylayout(grid);
        }

        /// <summary>
        /// Runs general shortcuts under the form's name for every key. ShiftCellKey_pressed ends
        /// true only for Tab, Right, Return or Left, or when Shift is held; otherwise it is false.
        /// </summary>
        private void FinansKassekladde_KeyDown(object sender, KeyEventArgs e)
        {
            var shc = new shortcuts();

            shc.name = Name;
            shc.keys_pressed = e;

            shortcuts.run_general_shortcuts(shc);

            ShiftCellKey_pressed = false;

            if (e.KeyCode == Keys.Tab ||
                e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Left ||
                e.Shift)
            {
                ShiftCellKey_pressed = true;
            }
        }

        /// <summary>
        /// The two grid events are turned off first, so that teardown does not fire the cell-change
        /// or row-insert handlers. The header is reloaded from the database to see who holds the
        /// lock.
        /// </summary>
        private void FinansKassekladde_FormClosing(object sender, FormClosingEventArgs e)
        {
            grid.EventManager.SetEnabled(GridEventIds.CellChangingInformActiveCell, false);
            grid.EventManager.SetEnabled(GridEventIds.AfterRowInsert, false);

            _dtKladde_hvd = DBKassekladderFunc.GetKladde_Hvd(current_id);
            // The lock is released only when exactly one header row exists, its UserName matches
            // the current user ignoring case, and current_id is not 0.
            if (_dtKladde_hvd.Rows.Count == 1)
            {
                if (_dtKladde_hvd.Rows[0]["UserName"].ToString().ToUpper() == GlobalVar._CurrentUser.ToUpper())
                {
                    if (current_id != 0)
                    {
                        DBKassekladderFunc _lock = new DBKassekladderFunc();
                        _lock.LockOnLockKladde(false, current_id);
                    }
                }
            }

            // Saves the last-row values, then stores last_row_annex_no as the journal's current
            // annex number.
            set_last_row_values(false, false, true);

            DBKasseKladdeFunc.upd_annex_no_current(current_id, last_row_annex_no);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {

            // Keys are lower-cased, so tool keys match regardless of case. An unknown key does
            // nothing.
            string key = e.Tool.Key.ToLower();

            #region all clicks
            switch (key)
            {
                case ("checkkladde"):

                    ToolClick_CheckKladde();

                    break;

                case ("udskrivkladde"):

                    ToolClick_UdskrivKladde();

                    break;

                case ("bogforkladde"):

                    ToolClick_BogforKladde();

                    break;

                case ("deletedbooksheet"):

                    ToolClick_DeletedBookSheet();

                    break;

                case ("exitform"):

                    Close();

                    break;

                case ("udligninger"):

                    ToolClick_Udligninger();

                    break;

                case ("showposter"):

                    ToolClick_ShowPoster();

                    break;

                case ("documents"):

                    ToolClick_documents();

                    break;

                default:

                    break;
            }

            #endregion
        }

        /// <summary>
        /// Fax, email and PDF are removed from the output choices, and copies default to 1. Only OK
        /// stores the output type and copy count in GlobalVar, computes the totals and prints.
        /// retVal is never changed, so the method returns true after either button.
        /// </summary>
        private bool ToolClick_UdskrivKladde()
        {

            bool retVal = true;

            Landaro.Functions.PromptPrint dr = new Landaro.Functions.PromptPrint();

            List<RepOutputType> remove = new List<RepOutputType>();
            remove.Add(RepOutputType.fax);
            remove.Add(RepOutputType.email);
            remove.Add(RepOutputType.pdf);
            dr.RemoveFromList = remove;

            dr.tbNumberOfCopies.Value = 1;

            DialogResult res = dr.ShowDialog();

            if (res == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = dr.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)dr.tbNumberOfCopies.Value;

                SetTotals_for_print();

                String lang = "dk";

                // get report name

                var _rd = ReportDetail.GetReportDetail(V_Reportname: "Kassekladde", Report_Type: 1, Language: lang);

                var _rep = new ReportsFinance(_rd);

                // The debit, credit and balance boxes are parsed with Convert.ToDecimal, so a text
                // that is not numeric throws here. The nine account groups each pass name, before,
                // movement and after values.
                _rep.PrintKasseKladde(Convert.ToDecimal(tbDebitSaldo.Text), Convert.ToDecimal(tbKreditSaldo.Text), Convert.ToDecimal(tbBalanceSaldo.Text),
                    konto1, konto1_før, konto1_bev, konto1_efter,
                    konto2, konto2_før, konto2_bev, konto2_efter,
                    konto3, konto3_før, konto3_bev, konto3_efter,
                    konto4, konto4_før, konto4_bev, konto4_efter,
                    konto5, konto5_før, konto5_bev, konto5_efter,
                    konto6, konto6_før, konto6_bev, konto6_efter,
                    konto7, konto7_før, konto7_bev, konto7_efter,
                    konto8, konto8_før, konto8_bev, konto8_efter,
                    konto9, konto9_før, konto9_bev, konto9_efter,
                    (int)dr.tbNumberOfCopies.Value, current_id, _rd);



            }
            else if (res == DialogResult.Cancel)
            {
                // NOP
            }

            dr.Dispose();

            return retVal;
        }

        /// <summary>
        /// Pending add-row edits are cancelled and the temporary row is removed before validating,
        /// so that neither one counts in the check.
        /// </summary>
        private void ToolClick_BogforKladde()
        {

            cancel_update_addrow("CancelUpdate");

            remove_tmp_row();

            if (validate_grid_data(grid, true, false))
            {

                decimal diff;

                diff = default(decimal);

                // Balance text that is not numeric leaves diff at 0. A text such as "12,50" blocks
                // posting, while "0,00" allows it.
                if (ToolCase.IsNumeric(tbBalanceSaldo.Text))
                    diff = Convert.ToDecimal(tbBalanceSaldo.Text);

                // Hvis kladden er i balance må det bogføres
                if (diff == 0.00M)
                {
                    if (LandaroMessageBox.Show("Kladden er i balance og det er muligt at bogføre kladden." + Environment.NewLine + Environment.NewLine +
                    "Ønsker du at bogføre kladden ?",
                    "Kladden er i balance", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {

                        // vis druk menu
                        if (ToolClick_UdskrivKladde())
                        {

                            // Only after the print step and a successful BogførKladde is the post
                            // button disabled and LastBookedDate stamped. The stamp goes on the
                            // record whose Company and id match the active company and
                            // kk_settings.Id.
                            if (BogførKladde())
                            {
                                ultraToolbarsManager1.Tools["bogforkladde"].SharedProps.Enabled = false;

                                using (LandaroFinanceEntities ctx = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                                {
                                    var rec = ctx.KasseKladder.Where(w => w.Company == GlobalVar.ActiveId && w.id == kk_settings.Id).FirstOrDefault();

                                    if (rec != null)
                                    {
                                        rec.LastBookedDate = DateTime.Now;

                                        // gem
                                        ctx.SaveChanges();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                    LandaroMessageBox.Show("Der er en ubalance på " + tbBalanceSaldo.Text + " og kladden kan IKKE bogføres", "Ubalance i kladden");
            }
            else
                LandaroMessageBox.Show("Der er fejl i kladden og kan derfor ikke bogføres.", "Fejl i kladden");
        }

        /// <summary>
        /// When Keep is false, the lines are deleted, then the marked settlement records, and the
        /// journal header only if the line delete succeeded. When Keep is true the header stays,
        /// and a failed line delete shows a message. The form closes in both cases once deletion
        /// was confirmed.
        /// </summary>
        private void ToolClick_DeletedBookSheet()
        {
            DialogResult _res = LandaroMessageBox.Show("Dette vil slette alle posteringer i kladden " + Environment.NewLine + "SLET KLADDE !!!!   ? ",
                "Slet kladde", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (_res == DialogResult.Yes)
            {
                using (db_conn dbc = new db_conn(this.Name))
                {

                    // slet alle linjer og kladde
                    if (kk_settings.Keep == false)
                    {

                        if (db_ledger_journal_func.delete_ledger_journal_records(current_id, dbc.da, dbc.cn))
                        {
                            db_udlign_func.delete_udligningkladde_marked_from_kladde(current_id, dbc.da, dbc.cn);

                            // delete master record that contained lines
                            db_ledger_journal_func.delete_ledger_journal(current_id, dbc.da, dbc.cn);
                        }
                    }
                    else
                    {
                        if (!db_ledger_journal_func.delete_ledger_journal_records(current_id, dbc.da, dbc.cn))
                            LandaroMessageBox.Show("Der opstod en fejl under sletning af" + _Char10 + " Prøv igen!");
                        else
                            db_udlign_func.delete_udligningkladde_marked_from_kladde(current_id, dbc.da, dbc.cn);
                    }

                    Close();
                }
            }
        }

        /// <summary>
        /// Uses the same balance rule as posting, where text that is not numeric counts as 0, but
        /// it only reports the result.
        /// </summary>
        private void ToolClick_CheckKladde()
        {
            decimal diff;

            diff = default(decimal);
            if (ToolCase.IsNumeric(tbBalanceSaldo.Text))
                diff = Convert.ToDecimal(tbBalanceSaldo.Text);

            // Hvis kladden er i balance må det bogføres
            if (diff == 0)
            {
                LandaroMessageBox.Show("Kladden er i balance. Det er muligt at bogføre kladden.");
            }
            else
            {
                LandaroMessageBox.Show("Der er en ubalance på " + tbBalanceSaldo.Text + " og kladden kan IKKE bogføres", "Ubalance i kladden");
            }
        }

        /// <summary>
        /// When the active cell is not an amount column, AfterCellActivate is unhooked while focus
        /// moves to BelobDebit (when UseDebitCredit is set) or to Belob, so that handler does not
        /// run for this move. It is then hooked back.
        /// </summary>
        private void ToolClick_Udligninger()
        {

            // Sæt til Beløbene og ikke til FakType da dette giver problemer med at slette titerende linje senere
            // ved bogføring.

            if (gridFinansLinje.ActiveRow != null && (gridFinansLinje.ActiveCell == null
                || (gridFinansLinje.ActiveCell.Column.Key != "BelobDebit"
                && gridFinansLinje.ActiveCell.Column.Key != "BelobKredit"
                && gridFinansLinje.ActiveCell.Column.Key != "Belob")))
            {
                // false
                gridFinansLinje.AfterCellActivate -= gridFinansLinje_AfterCellActivate;

                if (GlobalVar.UseDebitCredit) GridFunction.select_cell(gridFinansLinje, gridFinansLinje.ActiveRow.Cells["BelobDebit"], false);
                else  GridFunction.select_cell(gridFinansLinje, gridFinansLinje.ActiveRow.Cells["Belob"], false);

                // true
                gridFinansLinje.AfterCellActivate += gridFinansLinje_AfterCellActivate;

            }

            // Any exception from showing the settlement list is swallowed, so the form stays open.
            try
            {
                // Vis diverse udligningsregler
                ShowActiveUdligningList();
            }
            catch
            {
                // #DEBUG NOP
            }
        }
    }
}
