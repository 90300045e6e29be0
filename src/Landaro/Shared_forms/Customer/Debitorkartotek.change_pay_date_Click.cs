/*
 * Event handlers for the customer ledger form. They act on the row selected in the posting grid
 * (changing an invoice's due date, opening its booked voucher, editing its note) and set up the
 * notes, subscription and service grids. The posting handlers read cell values from gridPoster and
 * the current item of _bsDebitorPoster, write changes to Debpost through a short-lived Entity
 * Framework context filtered by GlobalVar.ActiveId, and then refresh the grid or update the cell
 * directly. Each grid's InitializeLayout hides every column, then shows a fixed list in order, and
 * stores the coded layout before a saved one is loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities.Enities;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        /// <summary>
        /// Changes the due date of one open invoice posting. The posting's type, document type,
        /// closed flag, id and due date are read from the active grid row. If the checks pass, a
        /// dialog asks for the new date and a note. The Debpost record is then stamped with a
        /// changed flag, the current time, the current user id, the note and the new date. Any
        /// exception from reading cells or running the dialog is caught at the end and shown with
        /// its message.
        /// </summary>
        private void change_pay_date_Click(object sender, EventArgs e)
        {
            // The dialog is always opened with the "ingen" exchange-difference type, because
            // nothing in this handler changes the value.
            book_exchange_diff_type _ct = book_exchange_diff_type.ingen;

            if (gridPoster.ActiveRow != null)
            {
                try
                {
                    string _bt = gridPoster.ActiveRow.Cells["BilagsType"].Value.ToString(); int _dt = 0;
                    int.TryParse(gridPoster.ActiveRow.Cells["doc_type"].Value.ToString(), out _dt);
                    // bool.TryParse sets the out value to false when it fails, so the initial true
                    // only matters when parsing succeeds.
                    bool _cl = true; bool.TryParse(gridPoster.ActiveRow.Cells["Closed"].Value.ToString(), out _cl);
                    int _i = 0;int.TryParse(gridPoster.ActiveRow.Cells["id"].Value.ToString(), out _i);
                    DateTime _dat = DateTime.Today;
                    // If the cell is empty or cannot be parsed, TryParse leaves DateTime.MinValue
                    // in _dat rather than today, and that value is placed in both date pickers.
                    DateTime.TryParse(gridPoster.ActiveRow.Cells["Forfaldsdato"].Value.ToString(),out _dat);

                    // All four conditions must hold: voucher type "F" in any letter case, document
                    // type faktura, not closed, and a positive id. Any other posting only gets the
                    // refusal popup below.
                    if (_bt.ToUpper() == "F" && _dt == (int)document_type.faktura && !_cl && _i > 0)
                    {
                        Landaro.Functions.prompt.Prompt_pay_date_changed f_pp = new Landaro.Functions.prompt.Prompt_pay_date_changed(_ct);
                        // Both pickers start at the current due date, so the "now" field shows the
                        // old value and the "to" field is what the user edits.
                        f_pp.cb_pay_date_now.Value = _dat;
                        f_pp.cb_pay_date_to.Value = _dat;

                        if (f_pp.ShowDialog() == DialogResult.OK)
                        {
                            bool _b = true; DateTime _d = DateTime.Now; int _ui = GlobalVar._CurrentUserId;
                            DateTime _nd = f_pp.cb_pay_date_to.DateTime;
                            // The database lookup below uses the id of the binding source's
                            // current item, not the grid id checked above. The grid's active row
                            // and _bsDebitorPoster.Current must therefore point to the same
                            // posting.
                            string _un = f_pp.tb_pay_change_note.Value.ToString();debtor_transactions.DebtorTransaction findRow = (debtor_transactions.DebtorTransaction)this._bsDebitorPoster.Current;
                            {
                                bool doInsert = true;

                                // The context is created per call with a connection string from
                                // EF_Tools.ChangeConnStr and disposed before the grid is
                                // refreshed, so the refresh reads committed data.
                                using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                {
                                    try
                                    {
                                        // The filter matches on both the active company and the
                                        // posting id, so a posting from another company is never
                                        // updated even if the id matches.
                                        var _s = db.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.id == findRow.id).FirstOrDefault();
                                        if (_s != null)
                                        {
                                            _s.pay_date_changed = _b;
                                            _s.pay_date_changed_date = _d;
                                            _s.pay_date_changed_by = _ui;
                                            _s.pay_date_changed_note = _un;
                                            _s.Forfaldsdato = _nd;
                                            db.SaveChanges();
                                            doInsert = true;
                                        }
                                        else
                                        {
                                            // A missing record is reported to the user the same
                                            // way as a failed save: the "not changed" popup.
                                            doInsert = false;
                                        }
                                    }
                                    catch
                                    {
                                        // Exceptions from the query or SaveChanges are swallowed
                                        // here and only turn into the "not changed" popup. They
                                        // never reach the outer catch, so no error text is shown
                                        // for them.
                                        doInsert = false;
                                    }
                                }

                                if (doInsert)
                                {
                                    // The grid is reloaded before the confirmation, and then the
                                    // form's general refresh runs, so the new due date appears in
                                    // the view.
                                    refresh_grid(true, false);
                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre forfaldsdato", "Forfaldsdato er ændret!", "ÆndreForfaldsdato", "DebitorKartotek", new Size(300, 200));
                                    this.ToolClick_refresh();
                                }
                                else
                                {
                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre forfaldsdato", "Forfaldsdato er IKKE ændret!", "ÆndreForfaldsdato", "DebitorKartotek", new Size(300, 200));
                                }
                            }
                        }
                        f_pp.Dispose();
                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre forfaldsdato", "Forfaldsdato kan ikke ændre på denne post!" + Environment.NewLine + "Post skal være Faktura eller Kreditonota og åben", "ÆndreForfaldsdato", "DebitorKartotek", new Size(300, 200));
                    }
                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show("Forfaldsdato er IKKE ændret!" + "\nFølgende fejl beskrivelse\n" + ex.Message, "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Opens the booked voucher behind the active posting as an MDI child placed at the
        /// top-left corner. Type "K" opens the booked cash journal by its unique_guid. Type "F"
        /// opens booked sales by account number and voucher number. Any other type does nothing.
        /// </summary>
        private void open_annex_Click(object sender, EventArgs e)
        {
            if (gridPoster.ActiveRow != null)
            {
                // Convert.ToString turns a null cell value into an empty string, so a null type
                // simply matches neither branch.
                string _t = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value);
                if (_t == "K")
                {
                    BookedFinans oi = new BookedFinans(gridPoster.ActiveRow.Cells["unique_guid"].Value.ToString());
                    oi.Text = "Bogført kassekladde";
                    oi.MdiParent = MdiParent;
                    oi.StartPosition = FormStartPosition.Manual;
                    oi.Top = 0;
                    oi.Left = 0;
                    oi.Show();
                }
                else if (_t == "F")
                {
                    string _accountno = gridPoster.ActiveRow.Cells["KontoNr"].Value.ToString(); int _bn = 0;
                    int.TryParse(gridPoster.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _bn);

                    // Both an account number and a voucher number above zero are needed. If
                    // BilagsNr cannot be parsed, _bn stays 0 and the user is told the posting
                    // cannot be opened.
                    if (_accountno != "" && _bn > 0)
                    {
                        var ts = new Landaro.Shared_forms.Sales.BookedSales(_accountno, _bn);
                        ts.Text = "Bogførte Salgsbilag [" + _accountno + "] ";
                        ts.MdiParent = MdiParent;
                        ts.StartPosition = FormStartPosition.Manual;
                        ts.Top = 0;
                        ts.Left = 0;
                        ts.Show();
                    }
                    else
                    {
                        LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        /// <summary>
        /// Lets the user edit the note of the current posting in a modal NotatForm. On OK, the text
        /// is saved to the matching Debpost row of the active company and copied into the grid's
        /// note cell, so the grid shows it without a reload.
        /// </summary>
        private void note_Click(object sender, EventArgs e)
        {
            debtor_transactions.DebtorTransaction findRow = (debtor_transactions.DebtorTransaction)this._bsDebitorPoster.Current;
            // With no current item there is nothing to edit, so the handler returns before the
            // dialog is created.
            if (findRow == null)
                return;
            NotatForm f = new NotatForm();
            f.Text = "Note";
            f.tbNotat.Text = findRow.note;
            // Select(0, 0) puts the caret at the start of the text with nothing selected, so
            // typing does not replace the existing note.
            f.tbNotat.Select(0, 0);
            if (f.ShowDialog() == DialogResult.OK)
            {
                using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    try
                    {
                        var querySpecificAttribute = db.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.id == findRow.id).FirstOrDefault();
                        // When no matching record exists, nothing is saved and the user gets no
                        // message.
                        if (querySpecificAttribute != null)
                        {
                            querySpecificAttribute.note = f.tbNotat.Text;
                            db.SaveChanges();
                            // The cell is only updated after SaveChanges succeeds, so the grid
                            // never shows a note that failed to save.
                            this.gridPoster.ActiveRow.Cells["note"].Value = f.tbNotat.Text;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The log name is built from the current time with "/", space and ":"
                        // replaced or removed, so it is usable as a file name. Failures are
                        // logged, and the user is told the note was not saved.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                            , "DebitorKartotek.cs note_Click (#FULL)", ex
                            , "");
                        LandaroMessageBox.Show("Note er IKKE gemt!" + "\nFølgende fejl beskrivelse\n" + ex.Message, "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            // The dialog is disposed whether the user pressed OK or cancelled.
            f.Dispose();

        }
        /// <summary>
        /// Hides every column of the notes grid, adds the shared filter, and makes each column
        /// read-only. Then it shows only the date, title and text columns at positions 1, 2 and 3.
        /// The counter is incremented before each column, so the positions follow the order in
        /// which the columns are listed.
        /// </summary>
        private void grid_notes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _i = 0; UltraGridBand band = grid_notes.DisplayLayout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++) { band.Columns[i].Hidden = true; GridFilter.Filter(band.Columns[i]); band.Columns[i].CellActivation = Activation.NoEdit; }

            _i++;
            band.Columns["c_date"].Header.Caption = "Dato"; band.Columns["c_date"].Width = 100; band.Columns["c_date"].Header.VisiblePosition = _i; band.Columns["c_date"].Hidden = false; band.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Center;
            _i++;
            band.Columns["text"].Header.Caption = "Title"; band.Columns["text"].Width = 200; band.Columns["text"].Header.VisiblePosition = _i; band.Columns["text"].Hidden = false; band.Columns["text"].CellAppearance.TextHAlign = HAlign.Center;
            _i++;
            band.Columns["longtext"].Header.Caption = "Tekst"; band.Columns["longtext"].Width = 350; band.Columns["longtext"].Header.VisiblePosition = _i; band.Columns["longtext"].Hidden = false; band.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Center;
            ultragrid.set_grid_override_settings(grid_notes: grid_notes, borderStyle: true, rowSelectors: true, filterHide: true, aRow: false, cellClickAction: CellClickAction.EditAndSelectText);
        }
        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Every committed row change in the notes grid is saved at once through the shared
            // insert/update helper, using the _bsnotes binding source and the _dsnotes dataset.
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");
        }
        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Activating any form of add row calls add_empty_row, so the new note row is prepared
            // before the user types into it.
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow) { add_empty_row(); }

        }
        /// <summary>
        /// Handles Delete and Ctrl+N in the notes grid. Delete is ignored on the header position
        /// (index -1).
        /// </summary>
        private void grid_notes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && grid_notes.ActiveRow != null && grid_notes.ActiveRow.Index != -1)
            {
                // While a cell is being edited, Delete is left unhandled so it acts on the cell
                // text and not on the row.
                if (grid_notes.ActiveCell != null && grid_notes.ActiveCell.IsInEditMode)
                {
                    e.Handled = false;
                }
                else
                {
                    // Exactly one selected row is required before the key is marked as handled.
                    // With zero or several selected rows, the user is told to select the line
                    // fully.
                    if (grid_notes.ActiveRow != null && grid_notes.Selected.Rows.Count == 1)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Note", "Den linje som skal slettes, skal være fuldt markeret!", "SletNote", "DebitorKartotek", new Size(300, 200));
                    }
                }
            }
            // Ctrl+N never reaches the grid as a keystroke. The note popup only opens when the
            // active cell is in the longtext column.
            if (e.Control && e.KeyCode == Keys.N) { e.SuppressKeyPress = true; if (grid_notes.ActiveCell != null) { if (grid_notes.ActiveCell.Column.Key == "longtext") { note_dialog_popup(); } } }

            }

        private void grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow r = this.grid_notes.ActiveRow;
            // The ?. operator yields null for an empty cell, and string concatenation treats null
            // as empty, so a missing title or text still gives a line break followed by the other
            // part.
            this.tbx_full_text.Value = r.Cells["text"].Value?.ToString() + Environment.NewLine + r.Cells["longtext"].Value?.ToString();
        }
        /// <summary>
        /// Sets up the subscription grid with the same scheme: all columns hidden and filtered,
        /// then six shown read-only at positions 1 to 6. The row selector header is made
        /// transparent, and extended row selection is allowed.
        /// </summary>
        private void grid_abb_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {


            int _i = 0;
            grid_abb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_abb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++) { band.Columns[i].Hidden = true; GridFilter.Filter(band.Columns[i]); }


            _i++; band.Columns["AbbNr"].Header.Caption = "Nummer"; band.Columns["AbbNr"].Width = 80; band.Columns["AbbNr"].Header.VisiblePosition = _i; band.Columns["AbbNr"].Hidden = false; band.Columns["AbbNr"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["AbbNr"].CellActivation = Activation.NoEdit; band.Columns["AbbNr"].SortIndicator = SortIndicator.Ascending;
            // MaanedStr is an unbound text column filled in grid_abb_InitializeRow. The Exists
            // check stops a second Add when the layout is initialized again.
            _i++; if (!band.Columns.Exists("MaanedStr")) { band.Columns.Add("MaanedStr"); }; band.Columns["MaanedStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default; band.Columns["MaanedStr"].DataType = typeof(String); band.Columns["MaanedStr"].Hidden = false; band.Columns["MaanedStr"].Header.Caption = "Interval"; band.Columns["MaanedStr"].Header.VisiblePosition = _i; band.Columns["MaanedStr"].Width = 50; band.Columns["MaanedStr"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["MaanedStr"].CellActivation = Activation.NoEdit;
            _i++; band.Columns["Tekst"].Header.Caption = "Tekst"; band.Columns["Tekst"].Width = 150; band.Columns["Tekst"].Header.VisiblePosition = _i; band.Columns["Tekst"].Hidden = false; band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["Tekst"].CellActivation = Activation.NoEdit; band.Columns["Tekst"].SortIndicator = SortIndicator.Ascending;
            _i++; band.Columns["SidsteFaktura"].Header.Caption = "Sidste d."; band.Columns["SidsteFaktura"].Width = 80; band.Columns["SidsteFaktura"].Header.VisiblePosition = _i; band.Columns["SidsteFaktura"].Hidden = false; band.Columns["SidsteFaktura"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["SidsteFaktura"].CellActivation = Activation.NoEdit; band.Columns["SidsteFaktura"].TabStop = false; band.Columns["SidsteFaktura"].SortIndicator = SortIndicator.Ascending;
            _i++; band.Columns["NextFaktura"].Header.Caption = "Næste d."; band.Columns["NextFaktura"].Width = 80; band.Columns["NextFaktura"].Header.VisiblePosition = _i; band.Columns["NextFaktura"].Hidden = false; band.Columns["NextFaktura"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["NextFaktura"].CellActivation = Activation.NoEdit; band.Columns["NextFaktura"].TabStop = false; band.Columns["NextFaktura"].SortIndicator = SortIndicator.Ascending;
            _i++; band.Columns["Ialt"].Header.Caption = "Netto"; band.Columns["Ialt"].Width = 80; band.Columns["Ialt"].Header.VisiblePosition = _i; band.Columns["Ialt"].Hidden = false; band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right; band.Columns["Ialt"].Format = "#,##0.00"; band.Columns["Ialt"].CellActivation = Activation.NoEdit; band.Columns["Ialt"].SortIndicator = SortIndicator.Ascending;


            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The two lists are identical. They give the columns that get default width handling
            // and the columns shown by default. Both include FakKundeNavn, which the code above
            // leaves hidden.
            string[] _gcw = new string[] { "AbbNr", "MaanedStr", "Tekst", "SidsteFaktura", "NextFaktura", "Ialt", "FakKundeNavn" };
            string[] _sv = new string[] { "AbbNr", "MaanedStr", "Tekst", "SidsteFaktura", "NextFaktura", "Ialt", "FakKundeNavn" };

            ultragrid.set_grid_column_default_settings( grid_band: band, gridcolumnwidth: _gcw, defaultshow: _sv);

            ultragrid.set_grid_override_settings(grid_abb, true, true, true, true, null, AutoFitStyle.ExtendLastColumn, CellClickAction.RowSelect, null, RowSelectorNumberStyle.VisibleIndex, 0, true, GridNumberColorStyle.Indefinite);

            // The layout is captured before sel_displaylayout loads the layout saved under this
            // form's name. The stored copy is therefore the coded layout, and it is later passed
            // to the column chooser.
            df_grid_display_subscription = ultragrid.get_displaylayout(grid_abb);
            ultragrid.sel_displaylayout(grid_abb, this.Name);
        }

        /// <summary>
        /// For each subscription row, fills the interval text and colours the row by how soon the
        /// next invoice falls due.
        /// </summary>
        private void grid_abb_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            Interval_simple _i = Interval_simple.Ingen;
            // int.Parse throws if the Interval cell is empty or not numeric. The number is cast
            // straight to Interval_simple and its description is shown.
            _i = (Interval_simple)int.Parse(e.Row.Cells["Interval"].Value.ToString());
            e.Row.Cells["MaanedStr"].Value = SystemEnums.GetDescription(_i);

            DateTime _d = DateTime.Today;
            // An empty or unparsable NextFaktura leaves DateTime.MinValue in _d, which is always
            // within the first threshold, so such rows are painted with the status 2 styles.
            DateTime.TryParse(e.Row.Cells["NextFaktura"].Value.ToString(), out _d);

            // The status 2 range is tested first, so a date inside both ranges gets status 2. For
            // example, with abbDaysBeforeRed at 3 and abbDaysBeforeGreen at 10, a date 2 days
            // ahead gets status 2, one 7 days ahead gets status 3, and one 15 days ahead keeps the
            // default look.
            if (_d <= DateTime.Today.AddDays(Landaro.Parameters.sales_settings.abbDaysBeforeRed))
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 2 Light"; e.Row.Cells["NextFaktura"].Appearance.StyleResourceName = "GridStatus 2";
            }

            else if (_d <= DateTime.Today.AddDays(Landaro.Parameters.sales_settings.abbDaysBeforeGreen))
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 3 Light"; e.Row.Cells["NextFaktura"].Appearance.StyleResourceName = "GridStatus 3";
            }
        }
        private void grid_abb_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Only acts when the subscription licence flag is set. The window opened is for the
            // debtor selected in gridDebitor, not for the subscription row that was
            // double-clicked.
            if (LicenseUtils.Subscription)
            {
                string txtDNr, txtDNavn;
                txtDNr = ""; txtDNavn = "";

                if (gridDebitor.ActiveRow != null)
                {
                    // Exactly one selected debtor is required. With several selected, nothing
                    // opens.
                    if (gridDebitor.Selected.Rows.Count == 1)
                    {
                        txtDNr = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        txtDNavn = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                        var ts = new Subscriptions(txtDNr);
                        ts.Text = "Abonnement [" + txtDNr + "] " + txtDNavn;
                        ts.MdiParent = GlobalVar.MainForm;
                        ts.StartPosition = FormStartPosition.Manual;
                        ts.Top = 0;
                        ts.Left = 0;
                        ts.Show();
                    }
                }
            }
        }
        private void grid_abb_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the coded default layout stored in InitializeLayout, so the column chooser
            // can work with both the current and the default column setup.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_subscription, grid_abb, this.Name, e, df_grid_display_subscription); 
        }
        /// <summary>
        /// Sets up the service grid the same way as the subscription grid. It shows number,
        /// interval, start date, description, last date and next date at positions 1 to 6, and
        /// stores its coded layout in df_grid_display_service before the saved layout is applied.
        /// </summary>
        private void grid_service_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

            int _i = 0;
            UltraGridBand band = e.Layout.Bands[0];
            grid_service.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_service.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            for (int i = 0; i <= band.Columns.Count - 1; i++) { band.Columns[i].Hidden = true; GridFilter.Filter(band.Columns[i]); }


            _i++; band.Columns["ServiceNo"].Header.Caption = "Nummer"; band.Columns["ServiceNo"].Width = 80; band.Columns["ServiceNo"].Header.VisiblePosition = _i; band.Columns["ServiceNo"].Hidden = false; band.Columns["ServiceNo"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["ServiceNo"].CellActivation = Activation.NoEdit; band.Columns["ServiceNo"].SortIndicator = SortIndicator.Ascending;
            // As in the subscription grid, the unbound MaanedStr column is only added when it is
            // not already in the band.
            _i++; if (!band.Columns.Exists("MaanedStr")) { band.Columns.Add("MaanedStr"); }; band.Columns["MaanedStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default; band.Columns["MaanedStr"].DataType = typeof(String); band.Columns["MaanedStr"].Hidden = false; band.Columns["MaanedStr"].Header.Caption = "Interval"; band.Columns["MaanedStr"].Header.VisiblePosition = _i; band.Columns["MaanedStr"].Width = 50; band.Columns["MaanedStr"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["MaanedStr"].CellActivation = Activation.NoEdit;
            _i++; band.Columns["StartDate"].Header.Caption = "Start d."; band.Columns["StartDate"].Width = 80; band.Columns["StartDate"].Header.VisiblePosition = _i; band.Columns["StartDate"].Hidden = false; band.Columns["StartDate"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["StartDate"].CellActivation = Activation.NoEdit; band.Columns["StartDate"].TabStop = false; band.Columns["StartDate"].SortIndicator = SortIndicator.Ascending;
            _i++; band.Columns["BeskrivelseOpgave"].Header.Caption = "Beskrivelse"; band.Columns["BeskrivelseOpgave"].Width = 150; band.Columns["BeskrivelseOpgave"].Header.VisiblePosition = _i; band.Columns["BeskrivelseOpgave"].Hidden = false; band.Columns["BeskrivelseOpgave"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["BeskrivelseOpgave"].CellActivation = Activation.NoEdit; band.Columns["BeskrivelseOpgave"].SortIndicator = SortIndicator.Ascending;
            _i++; band.Columns["SidsteDoneDato"].Header.Caption = "Sidste d."; band.Columns["SidsteDoneDato"].Width = 80; band.Columns["SidsteDoneDato"].Header.VisiblePosition = _i; band.Columns["SidsteDoneDato"].Hidden = false; band.Columns["SidsteDoneDato"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["SidsteDoneDato"].CellActivation = Activation.NoEdit; band.Columns["SidsteDoneDato"].TabStop = false; band.Columns["SidsteDoneDato"].SortIndicator = SortIndicator.Ascending;
            _i++; band.Columns["NextDate"].Header.Caption = "Næste d."; band.Columns["NextDate"].Width = 80; band.Columns["NextDate"].Header.VisiblePosition = _i; band.Columns["NextDate"].Hidden = false; band.Columns["NextDate"].CellAppearance.TextHAlign = HAlign.Center; band.Columns["NextDate"].CellActivation = Activation.NoEdit; band.Columns["NextDate"].TabStop = false; band.Columns["NextDate"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            string[] _gcw = new string[] { "ServiceNo", "MaanedStr", "StartDate", "BeskrivelseOpgave", "SidsteDoneDato", "NextDate" };
            string[] _sv = new string[] { "ServiceNo", "MaanedStr", "StartDate", "BeskrivelseOpgave", "SidsteDoneDato", "NextDate" };

            ultragrid.set_grid_column_default_settings( grid_band: band, gridcolumnwidth: _gcw, defaultshow: _sv);
            ultragrid.set_grid_override_settings(grid_service, true, true, true, true, null, AutoFitStyle.ExtendLastColumn, CellClickAction.RowSelect, null, RowSelectorNumberStyle.VisibleIndex, 0, true, GridNumberColorStyle.Indefinite);
            df_grid_display_service = ultragrid.get_displaylayout(grid_service);
            ultragrid.sel_displaylayout(grid_service, this.Name);
        }
    }
}
