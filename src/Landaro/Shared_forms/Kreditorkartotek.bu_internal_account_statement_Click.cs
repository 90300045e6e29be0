/*
 * The creditor card form uses these handlers for tab changes, printing an account statement,
 * checking a new creditor number, setting up two combo dropdowns, loading and editing notes, and
 * filling in company data from a CVR lookup. Printing runs two dialogs in turn: PromptPrint writes
 * the output target and copy count into GlobalVar, and only when the output is not -1 does a
 * date-range dialog open. That dialog passes its dates and open/closed flags to
 * ReportEditor.PrintKreKontoudtog. Notes use the fields _dsnotes, _bsnotes and _dtnotes, which
 * load_notes rebuilds on each call and binds to grid_notes; note_dialog_popup then edits the
 * active row of that grid.
 */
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

namespace Landaro.Shared_forms
{
public partial class Kreditorkartotek : Form
    {
        #region buttons in right menu

        #endregion

        #region mcTab

        /// <summary>
        /// Both branches on the tab index are empty, so in practice this handler only catches
        /// exceptions and passes them to Log_files.Error_log_email.
        /// </summary>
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
                // The log name comes from the current time in the culture's default format, with
                // slashes and spaces turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch",
                                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                          "Kreditorkartotek.cs " + "mcTab_SelectedTabChanged (#ultraToolbarsManager1)",
                                          ex);
            }
        }

        #region KontoudtogPrint

        /// <summary>
        /// The report layout depends on the sender: bu_external_account_statement selects
        /// KreKontoudtogEkstern, and any other sender gets KreKontoudtog.
        /// </summary>
        private void bu_internal_account_statement_Click(object sender, EventArgs e)
        {
            var copy_name = "dk";
            var rd = new ReportDetail(null, sender == bu_external_account_statement ? "KreKontoudtogEkstern" : "KreKontoudtog", null, null, null, copy_name);
            using (var prompt = new PromptPrint(false))
            {
                // The copy count starts at the report detail's NumCopies, so the user sees that
                // value and can change it.
                prompt.tbNumberOfCopies.Value = rd.NumCopies;
                var dialogres = prompt.ShowDialog();
                // OK stores the chosen output index and copy count. Cancel sets both to -1, which
                // the check below uses to stop. Any other result falls back to output 0 and one
                // copy, so printing still goes ahead.
                switch (dialogres)
                {
                    case DialogResult.OK:
                        GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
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

            // Only a cancelled print dialog leaves PrintOutputTo at -1, so that is the only case
            // that skips the date prompt and the report.
            if (GlobalVar.PrintOutputTo > -1)
            {
                using (var promptFromToDates = new SelectFromToDates())
                {
                    // By default the range runs from the start of last month, as DatesClass
                    // computes it, up to today, and both open and closed entries are included.
                    promptFromToDates.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                    promptFromToDates.dtpListSlutDate.DateTime = DateTime.Today;
                    promptFromToDates.cb_01.Visible = true;
                    promptFromToDates.cb_01.Checked = true;
                    promptFromToDates.cb_01.Text = "Åbne poster";
                    promptFromToDates.cb_02.Visible = true;
                    promptFromToDates.cb_02.Checked = true;
                    promptFromToDates.cb_02.Text = "Lukkede poster";
                    promptFromToDates._thisMode = "thismonth";
                    // If GlobalVar.FromYear does not parse, TryParse leaves the default DateTime
                    // value, and the dialog gets that as the fiscal year start.
                    var tmp_date_from_FiscalYear = new DateTime();
                    DateTime.TryParse(GlobalVar.FromYear, out tmp_date_from_FiscalYear);
                    promptFromToDates.ThisFiscalYear_start = tmp_date_from_FiscalYear;
                    var promptSelectFromToResult = promptFromToDates.ShowDialog();
                    if (promptSelectFromToResult == DialogResult.OK)
                    {
                        var s_date = promptFromToDates.dtpListStartDate.DateTime;
                        var e_date = promptFromToDates.dtpListSlutDate.DateTime;
                        // These two flags come from the checkboxes labelled "Åbne poster" and
                        // "Lukkede poster" above, in that order, and go to the print call in the
                        // same order.
                        var c1_open = promptFromToDates.cb_01.Checked;
                        var c2_closed = promptFromToDates.cb_02.Checked;

                        var rpt = new ReportEditor(false, true, 6, false, "", "System");

                        // A false result means the creditor has no entries in the chosen period,
                        // and an information box says so. A true result needs nothing more here.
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

        /// <summary>
        /// The only real check is for eKreditorNr while it is editable and still valid. If
        /// ValidateKreditorExist returns true, the number is rejected with a message that it
        /// already exists. eNavn and eGruppe have no rules.
        /// </summary>
        private void val_kreditor_Validating(object sender, ValidatingEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "eKreditorNr":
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

        /// <summary>
        /// The dropdown shows a single column: every column is hidden and given to
        /// GridFilter.@default, then Description is shown again with caption "B.Art", width 60 and
        /// visible position 1. A click on a cell selects exactly one whole row.
        /// </summary>
        private void cbIndbetalArt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var columnCounter = 0;
            cbIndbetalArt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbIndbetalArt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            var band = e.Layout.Bands[0];
            // The loop runs over every column in band 0, so columns added to the data source later
            // are hidden too unless they are shown explicitly below.
            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            #region hlavni sloupce
            // columnCounter goes from 0 to 1 here, so Description gets visible position 1.
            columnCounter++;
            band.Columns["Description"].Header.Caption = "B.Art";
            band.Columns["Description"].Width = 60;
            band.Columns["Description"].Header.VisiblePosition = columnCounter;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;
            #endregion
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// This uses the same single-visible-column setup as the payment type combo, except that
        /// Description is captioned "Forslag" and is 250 wide.
        /// </summary>
        private void cbBankThisCreditor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var columnCounter = 0;
            cbBankThisCreditor.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbBankThisCreditor.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Alpha.Transparent;

            var band = e.Layout.Bands[0];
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

        /// <summary>
        /// The form's Name is used to open the connection, and the notes query runs through that
        /// connection's data adapter.
        /// </summary>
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
                // The grid's DataBindings are cleared before any new binding, so a previous
                // creditor's bindings do not stay attached to the grid.
                grid_notes.DataBindings.Clear();

                // With no creditor number, no query runs and the fields keep the empty objects
                // created above.
                if (eKreditorNr.Value != null)
                {
                    // This fetches the archive texts for module "Kob" and form "Kreditor", keyed
                    // by the creditor number and sorted newest first by c_date.
                    _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Kob", "Kreditor",
                                                                               eKreditorNr.Value.ToString(), "c_date DESC", connection.da);
                    _dsnotes.Tables.Add(_dtnotes);
                    _dsnotes.AcceptChanges();
                    _bsnotes.DataSource = _dsnotes;
                    // The DataMember only resolves if the returned table is named TextArchiv, so
                    // the query function must keep that table name.
                    _bsnotes.DataMember = "TextArchiv";
                    grid_notes.SetDataBinding(_bsnotes, "");
                    grid_notes.Refresh();
                }
            }
        }

        /// <summary>
        /// This needs an active row in grid_notes whose longtext cell has a value, because the text
        /// is read from there before the dialog opens.
        /// </summary>
        private string note_dialog_popup()
        {
            string someValue = "";
            var promptNote = new NotatForm { tbNotat = { Text = grid_notes.ActiveRow.Cells["longtext"].Value.ToString() } };
            // Select(0, 0) puts the caret at the start and leaves no text selected, so a stray
            // keypress does not replace the note.
            promptNote.tbNotat.Select(0, 0);
            var prompt_result = promptNote.ShowDialog();
            if (prompt_result == DialogResult.OK)
            {
                // The edited text is written to the active cell only on OK, and UpdateData then
                // commits the grid edit to its bound source.
                grid_notes.ActiveRow.Cells["longtext"].Value = promptNote.tbNotat.Text;
                grid_notes.UpdateData();
            }
            promptNote.Dispose();

            return someValue;
        }

        #endregion

        #region CVR button-click

        private void btn_get_company_data_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only CVR value gets the same message as a malformed one.
            if (eCVRNr.Value != null && eCVRNr.Value.ToString().Trim() != "")
            {
                var cvr_nr = eCVRNr.Value.ToString().Trim();

                //check if it's actually a number and 8 characters long
                var numbers_only = true;
                var counter = 0;
                foreach (var tchar in cvr_nr)
                {
                    // Every character must be an ASCII digit and there must be exactly eight of
                    // them. For example, "1234567" fails the length check, and "1234567A" fails
                    // the digit check.
                    if (tchar < '0' || tchar > '9') numbers_only = false;
                    counter += 1;
                }
                if (!numbers_only || counter != 8) MessageBox.Show("CVR-nr skal bestå af 8 tal.");
                else
                {
                    // When the lookup finds the company, each form field is overwritten only if
                    // the lookup returned a non-empty value, so existing entries stay where the
                    // register has nothing.
                    var ccd = new CVRData(cvr_nr);
                    if (ccd.CVR_exist)
                    {
                        eCVRNr.Text = ccd.CVR_no.Trim();
                        if (!string.IsNullOrEmpty(ccd.Name.Trim())) eNavn.Text = ccd.Name.Trim();
                        if (!string.IsNullOrEmpty(ccd.Addresse.Trim())) eAdresse1.Text = ccd.Addresse.Trim();
                        if (!string.IsNullOrEmpty(ccd.Phone.Trim())) eTelefon.Text = ccd.Phone.Trim();
                        var zipcodetown = ccd.Zipcode_Town.Trim();
                        if (!string.IsNullOrEmpty(zipcodetown))
                        {
                            // The first four characters are taken as the postal code and the rest
                            // as the town. For example, "8000 Aarhus C" gives "8000" and "Aarhus
                            // C".
                            ePostNr.Text = zipcodetown.Substring(0, 4).Trim();
                            eBynavn.Text = zipcodetown.Substring(4, zipcodetown.Length - 4).Trim();
                        }
                        if (!string.IsNullOrEmpty(ccd.Email.Trim())) eEmail.Text = ccd.Email.Trim();
                        if (!string.IsNullOrEmpty(ccd.Homepage.Trim())) eHjemmeside.Text = ccd.Homepage.Trim();
                        // The country is set to DK after every successful lookup, whatever it was
                        // before.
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
