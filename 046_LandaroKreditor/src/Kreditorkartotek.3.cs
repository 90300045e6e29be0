using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.Utilities;
using GlobalFormLib;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Kreditor
{
public partial class Kreditorkartotek : Form
    {
        #region buttons in right menu

        private void ultraExplorerBarLeft_ItemClick(object sender, ItemEventArgs e)
        {
            // Any item click collapses the side panel, including the items that do nothing.
            ultraSplitter1.Collapsed = true;
            switch (e.Item.Key)
            {
                case "ShowPoster":
                    // Tab 2 holds the postings. SelectedTab and ActiveTab are both set, and only
                    // when that tab is not already shown.
                    if (mcTab.SelectedTab.Index != 2)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[2];
                        mcTab.ActiveTab = mcTab.Tabs[2];
                    }
                    break;
                case "ShowSamleStykListe":
                    break;
                case "EfterberegnBehold":
                    break;
                case "EfterbregnKost":
                    break;
                case "Faerdigmeld":
                    break;

                case "turnoverlist":
                    #region Print turnover list (omsætningsliste)

                    #region Select dates from to

                    var start_date_period = DateTime.Now.AddYears(-1);
                    var end_date_period = DateTime.Now;
                    var prompt = new PrintTurnoverPrompt
                        {
                            Text = "Udskrift"
                        };
                    prompt.cal_from_period.Value = start_date_period;
                    prompt.cal_to_period.Value = end_date_period;
                    var t = new DataTable();
                    t = DBKregrpFunc.GetKreditorGrupper();
                    prompt.cb_group.DataSource = t;
                    prompt.cb_group.DisplayMember = "Navn";
                    prompt.cb_group.ValueMember = "GruppeNr";
                    var prompt_result = prompt.ShowDialog();
                    if (prompt_result == DialogResult.OK)
                    {
                        // "dk" selects the Danish copy of the report layout, here and in the other
                        // print paths.
                        var copy_name = "dk";
                        var rd = new ReportDetail(null, "TurnoverList", null, null, null, copy_name);

                        using (var frd = new PromptPrint(false))
                        {
                            frd.tbNumberOfCopies.Value = rd.NumCopies;
                            var dialogres = frd.ShowDialog();
                            switch (dialogres)
                            {
                                case DialogResult.OK:
                                    GlobalVar.PrintOutputTo = frd.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = frd.tbNumberOfCopies.Value;
                                    break;
                                case DialogResult.Cancel:
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;
                                    break;
                                default:
                                    GlobalVar.PrintOutputTo = 0;
                                    GlobalVar.PrintCopies = 1;
                                    break;
                            }
                        }

                        // PrintOutputTo -1 marks a cancelled print dialog. Any other dialog result
                        // falls back to output 0 with one copy, so it still prints.
                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            var check_from_date = start_date_period;
                            var check_to_date = end_date_period;
                            // If the text does not parse, TryParse sets the date to
                            // DateTime.MinValue, so the one-year defaults set above do not survive
                            // a failed parse.
                            DateTime.TryParse(prompt.cal_from_period.Text, out check_from_date);
                            DateTime.TryParse(prompt.cal_to_period.Text, out check_to_date);
                            var sggr = "";
                            if (prompt.cb_group.Value != null) sggr = prompt.cb_group.Value.ToString();
                            //Print report
                            var rpt = new ReportEditor(rd, false, false);

                            var t_list = new DataTable();
                            t_list = DBKreditorFunc.Get_Kre_TurnoverList(check_from_date, check_to_date, sggr, prompt.cb_group.Text);

                            if (rpt.PrintTurnoverList(rd, t_list, 1, copy_name))
                            {
                            }
                        }
                    }
                    else
                        prompt.Dispose();

                    #endregion

                    #endregion

                    break;

                    #region Creditor list / addresslist

                case "Adresses":
                    // This requires an active row in the creditor grid, because its KreditorNr is
                    // passed to the address form.
                    using (var Formular = new AddressesForm(gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(), "kreditor", -1))
                        Formular.ShowDialog();
                    break;

                    #endregion
                case "to_excel":
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName,
                                   "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                   100);
                    _runWaitForm.settext1("Eksporter til Excel", 5);

                    #region save grid to excel

                    var degugi_file_savename = "";
                    // On success the out parameter holds the saved file path. Process.Start then
                    // opens it with the program associated with its file type.
                    if (Grid_export.excel(gridKreditor, out degugi_file_savename))
                    {
                        _runWaitForm.settext1("Eksporter til Excel.. Udført");
                        if (MessageBoxLandaro.Show("Åbne fil i Excel",
                                                "Ønsker du at åbne filen i Excel?",
                                                MessageBoxButtons.YesNo) ==
                            DialogResult.Yes)Process.Start(degugi_file_savename);
                    }
                    else
                        _runWaitForm.settext1("Eksport [ 'Fejl' ]", 1000);                    

                    #endregion
                    // The wait form stays up for a delay of 1000 before it is closed, so the final
                    // status text can be read.
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                    break;

                    #region show full / active active

                case "merge_creditor":
                    var select_cre_id = "";
                    var select_cre_navn = "";

                    // The merge dialog is prefilled only when exactly one row is selected.
                    // Otherwise it opens with an empty creditor number and name.
                    if (gridKreditor.ActiveRow != null && gridKreditor.Selected.Rows.Count == 1)
                    {
                        select_cre_id = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString();
                        select_cre_navn = gridKreditor.ActiveRow.Cells["Navn"].Value.ToString();
                    }

                    var prompt_merge_creditor = new MergeCreditor(select_cre_id, select_cre_navn) { Text = "Sammenlæg Kreditor" };
                    var prompt_merge_creditor_result = prompt_merge_creditor.ShowDialog();
                    // Both outcomes reload the form, because a merge may have changed or deleted
                    // rows either way.
                    if (prompt_merge_creditor_result == DialogResult.OK)
                    {
                        load_form();
                        MessageBoxLandaro.Show("Kreditor sammenlægning",
                                        "Data fra Kreditor " + prompt_merge_creditor.sub_creditor + " er blevet lagt sammen med " +
                                        prompt_merge_creditor.main_creditor + "." + Environment.NewLine + "Kreditor " +
                                        prompt_merge_creditor.sub_creditor + " er blevet slettet.", MessageBoxButtons.OK);
                    }

                    else
                    {
                        load_form();
                        MessageBoxLandaro.Show("Kreditor sammenlægning",
                            "Der er sket en fejl ved sammenlægningen, så Kreditor " + prompt_merge_creditor.sub_creditor +
                            " er ikke blevet lagt sammen med " + prompt_merge_creditor.main_creditor + ".", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                
                case "show_full":
                    Cursor.Current = Cursors.WaitCursor;
                    show_on_list = active_status.visfuld;
                    // The grid reloads only when the requested view differs from the one last
                    // shown. Clicking the same view twice does no database work.
                    if (GlobalVar.show_on_kre_list_static != show_on_list)
                    {
                        refresh_grid(true, false);
                    }
                    Cursor.Current = Cursors.Default;
                    break;

                case "show_active":
                    Cursor.Current = Cursors.WaitCursor;
                    show_on_list = active_status.visaktive;

                    if (GlobalVar.show_on_kre_list_static != show_on_list)
                    {
                        refresh_grid(true, false);
                    }
                    
                    Cursor.Current = Cursors.Default;
                    break;

                #endregion

                #region active / inactive

                case "active_inactive":
                    // One connection serves both lists, which are the active creditors and the
                    // inactive ones (visfrasalg).
                    using (var connection = new db_conn(Name))
                    {
                        var qf2 = new QueryForm_2("KreditorNr", true, false)
                        {
                            _dt_list1 = db_creditor_func.get_all_creditor(active_status.visaktive, null, connection.da),
                            _dt_list2 = db_creditor_func.get_all_creditor(active_status.visfrasalg, null, connection.da),
                            lbl_list1 = {Text = "Aktive kreditor"},
                            lbl_list2 = {Text = "Inaktive kreditor"}
                        };
                        var dialog_qf2 = qf2.ShowDialog();
                        // The grid is reloaded only after OK, since that is when the
                        // active/inactive split may have changed.
                        if (dialog_qf2 == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            refresh_grid(true, false);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;

                #endregion
                #region labels

                case "creditor_labels":
                    try
                    {

                        var prompt_select_creditor = new prompt_select_creditor("creditor_labels");
                        // Labels need no date range, so the period selection is turned off.
                        prompt_select_creditor.with_period = false;
                        var dialogres1 = prompt_select_creditor.ShowDialog();
                        if (dialogres1 == DialogResult.OK)
                        {
                            List<string> selected_list = prompt_select_creditor.selected_list;

                            using (var connection = new db_conn(Name))
                            {
                                var all_creditors = db_creditor_func.get_all_creditor(active_status.visaktive, null, connection.da);
                                
                                // The match is a substring test, not equality. A selected number
                                // "12" also picks creditor "123". Only active creditors can be
                                // picked, because the source list holds active ones only.
                                var col = all_creditors.AsEnumerable().Where(x => selected_list.Any(b => x.Field<string>("KreditorNr").Contains(b)));
                                var copy_name = "dk";
                                var rd = new ReportDetail(null, "Kre_Labels", null, null, null, copy_name);
                                var report = new report_classes(rd, false);

                                //create an empty table
                                var selected_tbl = all_creditors.Clone();
                                if (col.Any())
                                {
                                    //put all of the selected rows into the table
                                    foreach (var dr in col)
                                        selected_tbl.ImportRow(dr);
                                }

                                if (report.Print_Creditor_labels(rd, selected_tbl, false, copy_name))
                                {
                                }
                            }
                        }
                    }
                    catch (Exception aex)
                    {
                        // The timestamp has slashes, spaces and colons replaced, so it can be used
                        // as a file-name-like key.
                        Log_files.Error_log_email("TryCatch",
                                                  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(
                                                      ":",
                                                      ""),
                                                  "KreditorKartotek.cs " +
                                                  "ultraExplorerBarLeft_ItemClick (#FULL)", aex);
                    }
                    break;

                #endregion
            }
        }

        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
            ultraSplitter1.Collapsed = true;
        }
        #endregion

        #region mcTab

        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                if (mcTab.SelectedTab != null)
                {
                    if (mcTab.SelectedTab.Index >= 0)
                    {
                        #region standart sections
                        #endregion
                    }
                    else
                    {
                        #region userTabNames
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch",
                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                          "Kreditorkartotek.cs " + "mcTab_SelectedTabChanged (#ultraToolbarsManager1)",
                                          ex);
            }
        }

        #region KontoudtogPrint

        private void buPrintKontoudtog_Click(object sender, EventArgs e)
        {
            var copy_name = "dk";
            var rd = new ReportDetail(null, "KreKontoudtog", null, null, null, copy_name);
            using (var prompt = new PromptPrint(false))
            {
                prompt.tbNumberOfCopies.Value = rd.NumCopies;
                var dialogres = prompt.ShowDialog();
                switch (dialogres)
                {
                    case DialogResult.OK:
                        GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = prompt.tbNumberOfCopies.Value;
                        break;
                    case DialogResult.Cancel:
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                        break;
                    default:
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                        break;
                }
            }

            // Nothing is printed when the print dialog was cancelled, because the cancel branch
            // sets PrintOutputTo to -1.
            if (GlobalVar.PrintOutputTo > -1)
            {
                using (var promptFromToDates = new SelectFromToDates())
                {
                    // The default range runs from the start of last month to today, with both open
                    // and closed postings included.
                    promptFromToDates.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                    promptFromToDates.dtpListSlutDate.DateTime = DateTime.Today;
                    promptFromToDates.cb_01.Visible = true;
                    promptFromToDates.cb_01.Checked = true;
                    promptFromToDates.cb_01.Text = "Åbne poster";
                    promptFromToDates.cb_02.Visible = true;
                    promptFromToDates.cb_02.Checked = true;
                    promptFromToDates.cb_02.Text = "Lukkede poster";
                    promptFromToDates._thisMode = "thismonth";
                    var tmp_date_from_FiscalYear = new DateTime();
                    // If GlobalVar.FromYear does not parse, the fiscal-year start becomes
                    // DateTime.MinValue.
                    DateTime.TryParse(GlobalVar.FromYear, out tmp_date_from_FiscalYear);
                    promptFromToDates.ThisFiscalYear_start = tmp_date_from_FiscalYear;
                    var promptSelectFromToResult = promptFromToDates.ShowDialog();
                    if (promptSelectFromToResult == DialogResult.OK)
                    {
                        var s_date = promptFromToDates.dtpListStartDate.DateTime;
                        var e_date = promptFromToDates.dtpListSlutDate.DateTime;
                        var c1_open = promptFromToDates.cb_01.Checked;
                        var c2_closed = promptFromToDates.cb_02.Checked;

                        var rpt = new ReportEditor(false, true, 6, false, "", "System");

                        // A false result means there are no postings for this creditor in the
                        // chosen range.
                        if (rpt.PrintKreKontoudtog(rd, 6, eKreditorNr.Text, s_date, e_date, c1_open, c2_closed))
                        {
                        }
                        else
                            MessageBox.Show(
                                "Der findes ingen poster på " + eKreditorNr.Text +
                                "\ni den angivet periode!", "www.vendor.example",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    promptFromToDates.Dispose();
                }
            }
        }

        #endregion

        #endregion

        #region validating

        private void val_kreditor_Validating(object sender, ValidatingEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "eKreditorNr":
                    // The duplicate check runs only while the number is editable, so an existing
                    // creditor is not flagged as a clash with itself.
                    if (!eKreditorNr.ReadOnly)
                        if (e.IsValid)
                        {
                            if (Validatecontent.ValidateKreditorExist(eKreditorNr.Text))
                            {
                                e.IsValid = false;
                                e.ValidationSettings.NotificationSettings.Caption = "Kreditornummer!";
                                e.ValidationSettings.NotificationSettings.Text = "KreditorNr " + eKreditorNr.Text +
                                                                                 " findes i forvejen, kan ikke oprettes igen!";
                            }
                        }
                    break;
                case "eNavn":
                    break;
                case "eGruppe":
                    break;
            }
            var valid = e.IsValid;
        }

        #endregion

        #region combo settings

        private void cbIndbetalArt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var columnCounter = 0;
            cbIndbetalArt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbIndbetalArt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            var band = e.Layout.Bands[0];
            // Every column is hidden first, then only the wanted columns are shown again, so new
            // columns from the source stay hidden.
            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            #region hlavni sloupce
            columnCounter++;
            band.Columns["ArtEnumDesc"].Header.Caption = "B.Art";
            band.Columns["ArtEnumDesc"].Width = 60;
            band.Columns["ArtEnumDesc"].Header.VisiblePosition = columnCounter;
            band.Columns["ArtEnumDesc"].Hidden = false;
            band.Columns["ArtEnumDesc"].CellAppearance.TextHAlign = HAlign.Left;
            #endregion
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void cbBankThisCreditor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var columnCounter = 0;
            cbBankThisCreditor.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbBankThisCreditor.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Alpha.Transparent;

            var band = e.Layout.Bands[0];
            // Every column is hidden first; only Description is shown again.
            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            #region hlavni sloupce
            columnCounter++;
            band.Columns["Description"].Header.Caption = "Forslag";
            band.Columns["Description"].Width = 250;
            band.Columns["Description"].Header.VisiblePosition = columnCounter;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;
            #endregion

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #endregion

        #region note ultragrid

        private void grid_notes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var columnCounter = 0;
                var band = grid_notes.DisplayLayout.Bands[0];
                // Every column is hidden and made editable first; only the date, title and text
                // columns are shown again.
                for (var i = 0; i <= band.Columns.Count - 1; i++)
                {
                    band.Columns[i].Hidden = true;
                    GridFilter.@default = band.Columns[i];
                    band.Columns[i].CellActivation = Activation.AllowEdit;
                }
                #region main visible columns
                columnCounter++;
                band.Columns["c_date"].Header.Caption = "Dato";
                band.Columns["c_date"].Width = 100;
                band.Columns["c_date"].Header.VisiblePosition = columnCounter;
                band.Columns["c_date"].Hidden = false;
                band.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;
                columnCounter++;
                band.Columns["text"].Header.Caption = "Title";
                band.Columns["text"].Width = 200;
                band.Columns["text"].Header.VisiblePosition = columnCounter;
                band.Columns["text"].Hidden = false;
                band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
                columnCounter++;
                band.Columns["longtext"].Header.Caption = "Tekst";
                band.Columns["longtext"].Width = 350;
                band.Columns["longtext"].Header.VisiblePosition = columnCounter;
                band.Columns["longtext"].Hidden = false;
                band.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Left;
                #endregion

                // Clicking a cell selects its text for editing, which suits typing notes inline.
                ultragrid.set_grid_override_settings(grid_notes, true, true, true, false, null,
                                                     CellClickAction.EditAndSelectText);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch",
                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                          "MainForm.cs " + "grid_notes_InitializeLayout " + ex.Message);
            }
        }

        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            var ur = e.Row;
            // Every finished row edit is written straight to TextArchiv. There is no separate save
            // step for notes.
            DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");
        }

        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // When the add row is activated, its defaults are filled in first, so the new note is
            // tied to this creditor and module before it is saved.
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
            {
                add_empty_row();
            }
        }

        private void grid_notes_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+N is always consumed, but it opens the note editor only when the cursor sits in
            // the long-text column.
            if (e.Control && e.KeyCode == Keys.N)
            {
                // Suppressing the key stops the N from being typed into the cell.
                e.SuppressKeyPress = true;
                if (grid_notes.ActiveCell != null)
                    if (grid_notes.ActiveCell.Column.Key == "longtext")
                    {
                        note_dialog_popup();
                    }
            }
        }

        private void add_empty_row()
        {
            if (_bsnotes.Current != null)
            {
                var dataRowView = (DataRowView)_bsnotes.Current;
                var dataRow = dataRowView.Row;
                dataRow["Company"] = GlobalVar.ActiveId;
                dataRow["modul"] = "Kob";
                dataRow["form"] = "Kreditor";
                dataRow["text"] = "";
                dataRow["shortcut"] = "";
                // This is the link back to the creditor; load_notes filters on the same relation
                // value.
                dataRow["relation"] = eKreditorNr.Value;
                dataRow["category"] = 0;
                dataRow["longtext"] = "";
                dataRow["c_date"] = DateTime.Now;
                dataRow["c_by"] = GlobalVar._CurrentUserId;
                dataRow["m_date"] = DateTime.Now;
                dataRow["m_by"] = GlobalVar._CurrentUserId;
            }
        }

        private void load_notes()
        {
            using (var connection = new db_conn(Name))
            {
                _dsnotes = new DataSet();
                _bsnotes = new BindingSource();
                _dtnotes = new DataTable();

                if (_dsnotes.Tables.Contains("TextArchiv"))
                {
                    _dsnotes.Tables.Remove("TextArchiv");
                    _dsnotes.Tables.Clear();
                }
                if (_bsnotes.Contains("TextArchiv"))
                {
                    _bsnotes.Remove("TextArchiv");
                }
                grid_notes.DataBindings.Clear();

                // With no creditor number, the grid is left unbound, because its bindings were
                // cleared just above.
                if (eKreditorNr.Value != null)
                {
                    // The notes come newest first, ordered by creation date descending.
                    _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Kob", "Kreditor",
                                                                               eKreditorNr.Value.ToString(), "c_date DESC", connection.da);
                    _dsnotes.Tables.Add(_dtnotes);
                    // AcceptChanges marks the loaded rows as unchanged, so only later edits count
                    // as updates to save.
                    _dsnotes.AcceptChanges();
                    _bsnotes.DataSource = _dsnotes;
                    _bsnotes.DataMember = "TextArchiv";
                    grid_notes.SetDataBinding(_bsnotes, "");
                    grid_notes.Refresh();
                }
            }
        }

        private string note_dialog_popup()
        {
            string someValue = "";
            // This requires an active row. The note editor starts from the current long text.
            var promptNote = new NotatForm { tbNotat = { Text = grid_notes.ActiveRow.Cells["longtext"].Value.ToString() } };
            promptNote.tbNotat.Select(0, 0);
            var prompt_result = promptNote.ShowDialog();
            if (prompt_result == DialogResult.OK)
            {
                // UpdateData commits the cell, which in turn raises the after-row-update save.
                grid_notes.ActiveRow.Cells["longtext"].Value = promptNote.tbNotat.Text;
                grid_notes.UpdateData();
            }
            promptNote.Dispose();

            return someValue;
        }

        private void grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            var ur = grid_notes.ActiveRow;
            // The preview shows the title and the long text on separate lines.
            tbx_full_text.Value = ur.Cells["text"].Value + Environment.NewLine + ur.Cells["longtext"].Value;
        }

        #endregion

        #region CVR button-click

        private void btn_get_company_data_Click(object sender, EventArgs e)
        {
            // An empty or whitespace value gets the same message as a malformed number.
            if (eCVRNr.Value != null && eCVRNr.Value.ToString().Trim() != "")
            {
                var cvr_nr = eCVRNr.Value.ToString().Trim();

                //check if it's actually a number and 8 characters long
                var numbers_only = true;
                var counter = 0;
                // The value must be exactly eight ASCII digits after trimming. Any inner space or
                // letter fails the check, so "1234 5678" is rejected.
                foreach (var tchar in cvr_nr)
                {
                    if (tchar < '0' || tchar > '9') numbers_only = false;
                    counter += 1;
                }
                if (!numbers_only || counter != 8) MessageBox.Show("CVR-nr skal bestå af 8 tal.");
                else
                {
                    // CVRData performs the registry lookup; CVR_exist reports whether the number
                    // was found.
                    var ccd = new CVRData(cvr_nr);
                    if (ccd.CVR_exist)
                    {
                        eCVRNr.Text = ccd.CVR_no.Trim();
                        // Each field is overwritten only when the registry returns a non-empty
                        // value, so existing entries are kept for blank registry fields.
                        if (!string.IsNullOrEmpty(ccd.Name.Trim())) eNavn.Text = ccd.Name.Trim();
                        if (!string.IsNullOrEmpty(ccd.Addresse.Trim())) eAdresse1.Text = ccd.Addresse.Trim();
                        if (!string.IsNullOrEmpty(ccd.Phone.Trim())) eTelefon.Text = ccd.Phone.Trim();
                        var zipcodetown = ccd.Zipcode_Town.Trim();
                        if (!string.IsNullOrEmpty(zipcodetown))
                        {
                            // This needs at least four characters; the first four are taken as the
                            // postal code and the rest as the town. For example, "8000 Aarhus C"
                            // gives "8000" and "Aarhus C".
                            ePostNr.Text = zipcodetown.Substring(0, 4).Trim();
                            eBynavn.Text = zipcodetown.Substring(4, zipcodetown.Length - 4).Trim();
                        }
                        if (!string.IsNullOrEmpty(ccd.Email.Trim())) eEmail.Text = ccd.Email.Trim();
                        if (!string.IsNullOrEmpty(ccd.Homepage.Trim())) eHjemmeside.Text = ccd.Homepage.Trim();
                        // The country is forced to DK whenever the registry finds the CVR number.
                        eLand.Value = "DK";
                    }
                    else MessageBox.Show("CVR-nr findes ikke i CVR-registeret.");
                }
            }
            else
            {
                MessageBox.Show("CVR-nr skal bestå af 8 tal.");
            }
        }

        #endregion
    }

 }
