/*
 * Validates and reacts to edits in the form's entry grid, and runs its toolbar commands. The
 * two-argument validate_cell_data checks one cell by column key, returns that key on failure and
 * fills a message. validate_row_data runs those checks across a row, colours bad cells and
 * collects the messages into lbl_error, while the one-argument overload handles a single edited
 * cell and keeps the user in edit mode on failure. The posting command runs a chain in which each
 * step gates the next: cancel the pending edit, remove the temporary row, validate the whole grid,
 * require a zero balance, ask the user, print, then post. Shared flags such as Validate_active,
 * row_validate and _opening_finance_journal change what the checks accept.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Media;
using Landaro.Reports;
using System.Data.Sql;

namespace NorraRix
{
    public partial class JournalEntry : Form
    {
        /// <summary>
        /// Gives the row's art_id cell its own drop-down list, built new on each call, so the
        /// choices follow that row's proj_hvd_id. Nothing happens for a null row or when
        /// kk_settings.project is off.
        /// </summary>
        private void load_cb_art(UltraGridRow _row)
        {
            if (_row != null)
            {
                if (kk_settings.project)
                {
                    UltraCombo hvd = new UltraCombo();
                    // The combo shares the layout handler of cb_art_id, so its columns are
                    // arranged the same way as in that control.
                    hvd.InitializeLayout += new InitializeLayoutEventHandler(cb_art_id_InitializeLayout);
                    try
                    {
                        // A null value, empty text or any exception during the lookup leaves the
                        // combo without a data source, so the cell then offers no entries.
                        if (_row.Cells["proj_hvd_id"].Value != null)
                        {
                            if (_row.Cells["proj_hvd_id"].Text != "")
                            {
                                int _proj_hvd_id = 0;
                                // Text that is not an integer leaves the id at 0, and the budget
                                // lookup then runs with 0.
                                int.TryParse(_row.Cells["proj_hvd_id"].Value.ToString(), out _proj_hvd_id);
                                DataTable bgTable = Landaro.DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(_proj_hvd_id);
                                hvd.DataSource = bgTable;
                                // Cells display the "text" column but store the "id" column.
                                hvd.DisplayMember = "text";
                                hvd.ValueMember = "id";
                            }
                            else
                            {
                                hvd.DataSource = null;
                                hvd.SelectedRow = null;
                            }
                        }
                        else
                        {
                            hvd.DataSource = null;
                            hvd.SelectedRow = null;
                        }
                    }
                    catch
                    {
                        hvd.DataSource = null;
                        hvd.SelectedRow = null;
                    }
                    // Assigned in every branch, including the empty ones, so a row whose
                    // proj_hvd_id was cleared loses its earlier list.
                    _row.Cells["art_id"].ValueList = hvd;
                }
            }
        }

        /// <summary>
        /// Writes the message into the first slot that holds an empty string. When no slot is
        /// empty, the loop ends on the last index and that entry is overwritten. An empty array
        /// leaves i at -1 and a null array fails in foreach; both exceptions are swallowed, so the
        /// message is dropped. A null entry does not count as empty.
        /// </summary>
        private void ErrorInsert(string _newErrorMes, ref string[] _errorMes)
        {
            try
            {
                // Starts at -1 so that, after the increment, i is the index of the current
                // element.
                int i = -1;
                foreach (string ss in _errorMes)
                {
                    i++;
                    if (ss == "")
                    {
                        break;
                    }
                }
                _errorMes[i] = _newErrorMes;
            }
            catch { }
        }

        /// <summary>
        /// Handles toolbar clicks by tool key, compared in lower case so the casing of the key does
        /// not matter.
        /// </summary>
        void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "checkkladde":
                    decimal sal;
                    sal = 0;
                    // Balance text that is not numeric counts as 0 and so takes the balanced
                    // branch.
                    if (ToolLib.ToolCase.IsNumeric(tbBalanceSaldo.Text)) sal = Convert.ToDecimal(tbBalanceSaldo.Text);

                    // Only an exact zero counts as balanced; any other value is reported together
                    // with the displayed balance text.
                    if (sal == (decimal)0.00)
                    {
                        MessageBox.Show("Kladden er i balance. Det er muligt at bogf\xF8re kladden.");
                    }
                    else
                    {
                        MessageBox.Show("Der er en ubalance p\xE5 " + tbBalanceSaldo.Text + " og kladden kan IKKE bogf\xF8res");
                    }
                    break;
                case "udskrivkladde":
                    // The print result is ignored here; printing acts as a gate only in the
                    // posting branch.
                    if (UdskrivKladde()) { }
                    break;
                case "bogforkladde":
                    // The pending edit is cancelled and the temporary row removed before
                    // validation, so neither a half-typed row nor the placeholder row takes part
                    // in the check.
                    cancel_update_addrow("CancelUpdate");
                    remove_tmp_row();
                    // Posting needs, in this order: validate_grid_data passing for the whole grid,
                    // a zero balance, a Yes answer and a successful print. Failed validation and
                    // an unbalanced total each show a message. A No answer, a failed print or a
                    // failed post stop silently.
                    if (validate_grid_data(grid, true))
                    {
                        decimal sal1;
                        sal1 = 0;
                        if (ToolLib.ToolCase.IsNumeric(tbBalanceSaldo.Text)) sal1 = Convert.ToDecimal(tbBalanceSaldo.Text);
                        if (sal1 == (decimal)0.00)
                        {
                            if (Landaro.Functions.PromptMsg.yes_no("Kladden er i balance", "Kladden er i balance og det er muligt at bogf\xF8re kladden." + Environment.NewLine + Environment.NewLine + "Ønsker du at bogf\xF8re kladden ??") == DialogResult.Yes)
                            {
                                if (UdskrivKladde())
                                {
                                    // After a successful post the tool is disabled, so the same
                                    // entries cannot be posted again from this form.
                                    if (BogførKladde()) ultraToolbarsManager1.Tools["bogforkladde"].SharedProps.Enabled = false;
                                }
                            }
                        }
                        else MessageBox.Show("Der er en ubalance p\xE5 " + tbBalanceSaldo.Text + " og kladden kan IKKE bogf\xF8res");
                    }
                    else MessageBox.Show("Der er fejl i kladden og kan derfor ikke bogf\xF8res.");
                    break;
                case "deletedbooksheet":
                    SletKasseKladde();
                    break;
                case "exitform":
                    Close();
                    break;
                case "udligninger":
                    // The handler is detached while the amount cell is selected, so this selection
                    // from code does not run gridFinansLinje_AfterCellActivate. It is attached
                    // again right afterwards.
                    gridFinansLinje.AfterCellActivate -= new EventHandler(gridFinansLinje_AfterCellActivate);
                    // Only with an active row. In debit/credit mode the debit column stands in for
                    // the single amount column.
                    if (gridFinansLinje.ActiveRow != null)
                    {
                        if (Landaro.Utilities.GlobalVar.UseDebitCredit) Landaro.Utilities.GridFunction.select_cell(gridFinansLinje, gridFinansLinje.ActiveRow.Cells["BelobDebit"], false);
                        else Landaro.Utilities.GridFunction.select_cell(gridFinansLinje, gridFinansLinje.ActiveRow.Cells["Belob"], false);
                    }
                    gridFinansLinje.AfterCellActivate += new EventHandler(gridFinansLinje_AfterCellActivate);
                    // Any exception from ShowActiveUdligningList is swallowed, so a failure there
                    // leaves the command without visible effect.
                    try
                    {
                        ShowActiveUdligningList();
                    }
                    catch { }
                    break;
                case "showposter":
                    if (gridFinansLinje.ActiveRow != null)
                    {
                        // Needs both DKontoNr and DType to be filled. The dialog receives the
                        // account number and type, and its title combines the two.
                        if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString() != "" && gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() != "")
                        {
                            var _poster = new Landaro.Functions.ShowPosterFormKladde(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString(), gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString());
                            _poster.Text = gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() + " poster tilh\xF8ende konto " + gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString();
                            // Shown modally, so the form cannot be used until the dialog closes.
                            _poster.ShowDialog();
                        }
                    }
                    break;
                case "documents":
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Lays out the drop-down columns of cb_tax_code. Every column is hidden first, then six
        /// named columns are shown with caption, width, alignment and position. Any other column in
        /// the data source stays hidden.
        /// </summary>
        private void cb_tax_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int iOrder = 0;
            cb_tax_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_tax_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_tax_code.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // Each column is assigned to GridFilter.@default in turn, so after the loop it
                // holds the band's last column.
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            // iOrder counts up from 1, so the six shown columns take visible positions 1 to 6 in
            // the order written below. Code and description are left-aligned; accounts and rates
            // are right-aligned.
            iOrder++;
            band.Columns["vat_short_code"].Header.Caption = "Kode";
            band.Columns["vat_short_code"].Width = 80;
            band.Columns["vat_short_code"].Header.VisiblePosition = iOrder;
            band.Columns["vat_short_code"].Hidden = false;
            band.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;

            iOrder++;
            band.Columns["vat_code_txt"].Header.Caption = "Beskrivelse";
            band.Columns["vat_code_txt"].Width = 150;
            band.Columns["vat_code_txt"].Header.VisiblePosition = iOrder;
            band.Columns["vat_code_txt"].Hidden = false;
            band.Columns["vat_code_txt"].CellAppearance.TextHAlign = HAlign.Left;


            iOrder++;
            band.Columns["vat_account"].Header.Caption = "Konto";
            band.Columns["vat_account"].Width = 80;
            band.Columns["vat_account"].Header.VisiblePosition = iOrder;
            band.Columns["vat_account"].Hidden = false;
            band.Columns["vat_account"].CellAppearance.TextHAlign = HAlign.Right;

            iOrder++;
            band.Columns["vat_import_offset_account"].Header.Caption = "modkonto";
            band.Columns["vat_import_offset_account"].Width = 80;
            band.Columns["vat_import_offset_account"].Header.VisiblePosition = iOrder;
            band.Columns["vat_import_offset_account"].Hidden = false;
            band.Columns["vat_import_offset_account"].CellAppearance.TextHAlign = HAlign.Right;

            iOrder++;
            band.Columns["vat_rate"].Header.Caption = "%Sats";
            band.Columns["vat_rate"].Width = 80;
            band.Columns["vat_rate"].Header.VisiblePosition = iOrder;
            band.Columns["vat_rate"].Hidden = false;
            band.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;

            iOrder++;
            band.Columns["vat_free_rate"].Header.Caption = "%Fri";
            band.Columns["vat_free_rate"].Width = 80;
            band.Columns["vat_free_rate"].Header.VisiblePosition = iOrder;
            band.Columns["vat_free_rate"].Hidden = false;
            band.Columns["vat_free_rate"].CellAppearance.TextHAlign = HAlign.Right;
        }
        /// <summary>
        /// Applies an edit action to the grid's active row. "Update" commits it, "CancelUpdate"
        /// discards it through DoInsertUpdateCancel, and any other string does nothing.
        /// </summary>
        private void cancel_update_addrow(string action)
        {
            switch (action)
            {
                case "Update":
                    // The commit happens only while row_update is set.
                    if (row_update) grid.ActiveRow.Update();
                    return;
                case "CancelUpdate":
                    // Without an active row there is nothing to cancel, so the call is skipped.
                    if (grid.ActiveRow != null)
                    {
                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsKladdeLinjer, _dsKasseKladde, "KasseKladde", 1, true, "id");
                    }
                    return;
                default:
                    return;
            }
        }
        /// <summary>
        /// Validates every relevant cell of a row and returns false if any of them fails. Cell and
        /// row styles are cleared or set to the red styles, and the collected messages, one per
        /// line, replace lbl_error. A null row, or row_validate being off, returns true without any
        /// check, which lets callers suspend validation while they commit a row themselves.
        /// </summary>
        private bool validate_row_data(UltraGridRow _row)
        {
            bool _return = true;
            string errorrMes = "";
            lbl_error.Text = errorrMes;

            if (_row != null && row_validate)
            {
                string cell_fieldname = "";
                try
                {
                    int cnt_row = grid.Rows.Count();
                    // A row index that is negative or not below the row count sends the Escape key
                    // instead of validating, and the method then returns true.
                    if (grid.Rows.Count() <= _row.Index || _row.Index < 0)
                    {
                        SendKeys.Send("{ESCAPE}");
                    }
                    else
                    {
                        string _cell_error = "";
                        foreach (UltraGridCell c in _row.Cells)
                        {
                            cell_fieldname = c.Column.Key;
                            // Visible columns are checked, plus five named columns even when
                            // hidden. BelobDebit and BelobKredit are always skipped because they
                            // are judged through Belob below.
                            if ((!c.Column.Hidden || c.Column.Key == "Belob" || c.Column.Key == "Eksternt_BilagsNr" || c.Column.Key == "post_type" || c.Column.Key == "due_date" || c.Column.Key == "identifikation") && (c.Column.Key != "BelobDebit" && c.Column.Key != "BelobKredit"))
                            {
                                // Each checked cell's style is cleared first, so a cell corrected
                                // since the last pass loses its red marking.
                                c.Appearance.StyleResourceName = "";
                                if (validate_cell_data(c, ref errorrMes) != "")
                                {
                                    // errorrMes is reused for every cell and appended only when a
                                    // cell fails, so the label lists one message per failing cell.
                                    _cell_error = _cell_error + errorrMes + Environment.NewLine;
                                    _return = false;
                                    SystemSounds.Beep.Play();
                                    c.Appearance.StyleResourceName = "Rainbow 02 Deep Red";

                                    // In debit/credit mode Belob carries the check for both split
                                    // amount columns, so its result is copied onto their styles in
                                    // both branches.
                                    if (Landaro.Utilities.GlobalVar.UseDebitCredit && c.Column.Key == "Belob")
                                    {
                                        c.Row.Cells["BelobDebit"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                                        c.Row.Cells["BelobKredit"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                                    }
                                }
                                else
                                {
                                    if (Landaro.Utilities.GlobalVar.UseDebitCredit && c.Column.Key == "Belob")
                                    {
                                        c.Row.Cells["BelobDebit"].Appearance.StyleResourceName = "";
                                        c.Row.Cells["BelobKredit"].Appearance.StyleResourceName = "";
                                    }
                                }
                            }
                        }
                        lbl_error.Text = _cell_error;
                        // The row gets the light red style when any cell failed, while each
                        // failing cell gets the deep red one.
                        if (_return) _row.Appearance.StyleResourceName = ""; else _row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    }
                }
                catch (Exception _error)
                {
					// The error is logged together with the key of the cell being checked. The
					// timestamp text has slashes and spaces turned into underscores and its colons
					// removed. _return keeps whatever value it held when the exception occurred.
					Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry.cs validate_row_data (#validate_row_data)", _error, "_cell_name: " + cell_fieldname);
                }
            }
            return _return;
        }

        /// <summary>
        /// Checks one cell by its column key and returns that key when the check fails, or an empty
        /// string when it passes. Most failures also set errormessage. Several cases rewrite cell
        /// values: dates are completed, account entries are replaced by resolved numbers and long
        /// text is cut. A Debitor entry starting with "/" also fills amount and text and may insert
        /// a row through DBUdlignFunc. When Validate_active is off every cell passes, and a row
        /// index outside the grid fails without a message.
        /// </summary>
        private string validate_cell_data(UltraGridCell _cell, ref string errormessage)
        {
            bool _return = true;
            int r = _cell.Row.Index;
            int c = _cell.Column.Index;
            string txt = "";
            string kontotype = "";
            if (Validate_active)
            {
                if (r >= 0 && r < grid.Rows.Count)
                {
                    switch (_cell.Column.Key)
                    {
                        case "Dato":
                            try
                            {
                                // Text that still holds mask underscores is completed from
                                // last_row_date: "-____" takes its year, "-__-" its month and a
                                // remaining "__-" its day. For example "__-__-____" becomes the
                                // full date of last_row_date after the three replacements, while a
                                // typed day with a blank month and year keeps the typed day.
                                string st = _cell.Text;
                                DateTime da;
                                if (!DateTime.TryParse(st, out da))
                                {
                                    st = st.Replace("-____", "-" + last_row_date.Year);
                                    st = st.Replace("-__-", "-" + last_row_date.Month + "-");
                                    st = st.Replace("__-", last_row_date.Day + "-");
                                }
                                // Text that still does not parse falls back to last_row_date, so
                                // this step never reports a bad date by itself.
                                if (!DateTime.TryParse(st, out da)) da = last_row_date;
                                // Only a changed cell is written back, so an untouched row keeps
                                // its stored date.
                                if (grid.Rows[r].Cells["Dato"].DataChanged) set_cell_value(grid.Rows[r].Cells["Dato"], da.ToString(), typeof(DateTime));
                            }
                            catch
                            {
                                // Reached only when an exception is thrown, for example inside
                                // set_cell_value.
                                _return = false;
                                errormessage = "Den tastede dato er ikke lovlig!";
                            }
                            if (_return)
                            {
                                DateTime? bilagsdato = new DateTime?();
                                bilagsdato = null;
                                DateTime valdate = new DateTime();
                                // The date is read again from the cell text. bilagsdato is always
                                // assigned, so the null check always passes, and text that fails
                                // to parse is checked as the default DateTime.
                                DateTime.TryParse(grid.Rows[r].Cells["Dato"].Text, out valdate);
                                bilagsdato = valdate;
                                if (bilagsdato != null)
                                {
                                    // An opening journal accepts only _onlyBilagsdato. Otherwise
                                    // CheckFinancePeriode decides the result and supplies its own
                                    // message.
                                    if (_opening_finance_journal)
                                    {
                                        if (valdate != _onlyBilagsdato)
                                        {
                                            _return = false;
                                            errormessage = "Bogf\xF8ring er kun tilladt p\xE5 \xE5bningsdato [" + _onlyBilagsdato.ToShortDateString() + "]";
                                        }
                                    }
                                    else
                                    {
                                        _return = Landaro.DAL.db_finance_period_func.CheckFinancePeriode((DateTime)bilagsdato, ref errormessage);
                                    }
                                }
                            }
                            break;
                        case "BilagsNr":
                            // In an opening journal the number must be exactly 0; otherwise it
                            // must be a positive integer. For example "0" passes only in an
                            // opening journal and "12" passes only outside one, while non-numeric
                            // text fails in both.
                            int iBilagsNr = 0;
                            bool bbilagsnr = int.TryParse(_cell.Text, out iBilagsNr);
                            if (_opening_finance_journal)
                            {
                                if (!bbilagsnr || iBilagsNr != 0)
                                {
                                    _return = false;
                                    errormessage = "Bilags nr. m\xE5 kun v\xE6re bilags nr. 0";
                                }
                            }
                            else
                            {
                                if (!bbilagsnr || iBilagsNr <= 0)
                                {
                                    _return = false;
                                    errormessage = "Bilags nr. skal v\xE6re et tal st\xF8rre end 0";
                                }
                            }
                            break;
                        case "DKontoNr":
                            if (_return)
                            {
                                // A filled type with no account number gives an empty name, which
                                // then fails with the missing-account message below.
                                if (!string.IsNullOrEmpty(_cell.Row.Cells["DType"].Text) && string.IsNullOrEmpty(_cell.Row.Cells["DKontoNr"].Text))
                                {
                                    txt = "";
                                }
                                else if (_cell.Row.Cells["DType"].Value.ToString() == "Finans")
                                {
                                    // Finans: the entry is looked up by account number first, and
                                    // the lookup may rewrite kkk, which is stored back. If no name
                                    // is found, the text is searched as an account name and
                                    // replaced by the matching number. Only accounts of type
                                    // "Konto" that are not blocked pass. An empty name at the end
                                    // replaces any earlier message with the missing-account one.
                                    string kkk = _cell.Text.ToString();
                                    txt = GetFinanskontoNavn(ref kkk);
                                    _cell.Value = kkk;
                                    if (txt == "")
                                    {
                                        string s10 = GetFinansKontoFromNavn(_cell.Text.ToString());
                                        if (s10 != "")
                                        {
                                            _cell.Value = s10;
                                            txt = GetFinanskontoNavn(ref s10);
                                        }
                                    }

                                    kontotype = GetFinanskontoKontoType(_cell.Text.ToString());
                                    if (kontotype != "Konto")
                                    {
                                        _return = false;
                                        errormessage = "Bogf\xF8ring ikke tilladt p\xE5 konti af typen " + kontotype;
                                    }
                                    if (_return)
                                    {
                                        if (GetFinanskontoBlocked(_cell.Text.ToString()))
                                        {
                                            _return = false;
                                            errormessage = "Direkte bogf\xF8ring ikke tilladt p\xE5 konto ";
                                        }
                                    }
                                }
                                else if (_cell.Row.Cells["DType"].Value.ToString() == "Debitor")
                                {
                                    // Debitor: a plain entry is resolved by number, then through
                                    // GetDebitorKontoNr. An entry starting with "/" is instead
                                    // treated as a number to look up with get_all_fakhvd_by_no.
                                    string newKontoNr = _cell.Text.ToString();
                                    string newKontoKat = "";
                                    if (newKontoNr.StartsWith("/"))
                                    {
                                        // All slashes are removed, so "/123" gives 123. Zero or
                                        // non-numeric text skips the lookup, and the entry is then
                                        // resolved as typed.
                                        string fnr = newKontoNr.Replace("/", "");
                                        int _fnr = 0;
                                        int.TryParse(fnr, out _fnr);
                                        if (_fnr > 0)
                                        {
                                            using (Landaro.DAL.db_conn cn = new Landaro.DAL.db_conn(this.Name))
                                            {
                                                DataTable dta = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_no(4, _fnr, cn.da);
                                                if (dta.Rows.Count > 0)
                                                {
                                                    // The first matching row supplies FakKundeNr, which
                                                    // replaces the typed entry as the account number.
                                                    newKontoNr = dta.Rows[0]["FakKundeNr"].ToString();
                                                    decimal fakture_VAL = 0.00M;
                                                    decimal fakture_RV = 0.00M;
                                                    decimal.TryParse(dta.Rows[0]["Ialt"].ToString(), out fakture_VAL);
                                                    decimal.TryParse(dta.Rows[0]["IaltRV"].ToString(), out fakture_RV);

                                                    // The amount is the row's Ialt negated, so Ialt 500
                                                    // gives Belob -500, and Tekst is set to "Faktura: "
                                                    // plus its BilagsNr. In debit/credit mode a positive
                                                    // total such as 500 goes to BelobKredit as 500, and
                                                    // a total of -200 goes to BelobDebit as 200. These
                                                    // values are written to gridFinansLinje's active
                                                    // row.
                                                    gridFinansLinje.ActiveRow.Cells["Belob"].Value = fakture_VAL*Decimal.MinusOne;
                                                    gridFinansLinje.ActiveRow.Cells["Tekst"].Value = "Faktura: " + dta.Rows[0]["BilagsNr"].ToString();

                                                    if (Landaro.Utilities.GlobalVar.UseDebitCredit)
                                                    {
                                                        if (fakture_VAL > Decimal.Zero)
                                                            gridFinansLinje.ActiveRow.Cells["BelobKredit"].Value = fakture_VAL;
                                                        else
                                                            gridFinansLinje.ActiveRow.Cells["BelobDebit"].Value = fakture_VAL*Decimal.MinusOne;
                                                    }
                                                    // A row without an id is committed first, so that
                                                    // its id is available below. row_validate is off
                                                    // during the commit so that validate_row_data does
                                                    // not check the row again, and it is restored right
                                                    // after.
                                                    if (grid.ActiveRow.Cells["id"].Value == null || string.IsNullOrEmpty(grid.ActiveRow.Cells["id"].Value.ToString()))
                                                    {
                                                        row_validate = false;
                                                        cancel_update_addrow("Update");
                                                        row_validate = true;
                                                    }

                                                    DataTable bilagsTable = Landaro.DAL.db_debitorpost_func.get_debitor_posts_by_bilags_nr(_fnr, "F", newKontoNr, cn.da);
                                                    // The insert needs exactly one matching post; zero
                                                    // or several skip it. Any exception in this block is
                                                    // swallowed.
                                                    if (bilagsTable.Rows.Count == 1)
                                                    {
                                                        try
                                                        {
                                                            decimal faktura_VAL = 0.00M;
                                                            decimal faktura_RV = 0.00M;
                                                            decimal.TryParse(bilagsTable.Rows[0]["BelobVAL"].ToString(), out faktura_VAL);
                                                            decimal.TryParse(bilagsTable.Rows[0]["BelobRV"].ToString(), out faktura_RV);
                                                            // The post's BelobVAL must equal Ialt exactly, and
                                                            // the post must not be Closed.
                                                            if (fakture_VAL == faktura_VAL)
                                                            {
                                                                string kassekladdelineid = grid.ActiveRow.Cells["id"].Value.ToString();
                                                                string kassekladdeid = grid.ActiveRow.Cells["KladdeId"].Value.ToString();
                                                                var _type = Landaro.Utilities.UdligningsPostType.Debitor;
                                                                DataTable udlignPosterDt = Landaro.DAL.DBUdlignFunc.GetUdlignKladdeByKontoType("", (int)_type);
                                                                if (!(bool)bilagsTable.Rows[0]["Closed"])
                                                                    {
                                                                        // The new row links the active grid row's KladdeId
                                                                        // and id to the post's id, with both amounts and
                                                                        // ClosePost set. AcceptChanges runs before
                                                                        // DoInsert_WOC, which is given the index of the
                                                                        // added row.
                                                                        DataRow udlignPosteRow = udlignPosterDt.NewRow();
                                                                        udlignPosteRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                                        udlignPosteRow["KasseKladdeId"] = kassekladdeid;
                                                                        udlignPosteRow["KasseKladdeLineId"] = kassekladdelineid;
                                                                        udlignPosteRow["PostRefId"] = bilagsTable.Rows[0]["id"];
                                                                        udlignPosteRow["PostType"] = (int)_type;
                                                                        udlignPosteRow["KontoNr"] = newKontoNr;
                                                                        udlignPosteRow["BelobRV"] = fakture_RV;
                                                                        udlignPosteRow["BelobVAL"] = fakture_VAL;
                                                                        udlignPosteRow["ClosePost"] = true;
                                                                        udlignPosterDt.Rows.Add(udlignPosteRow);
                                                                        udlignPosterDt.AcceptChanges();
                                                                        ToolLib.DbFunctionsAll.DoInsert_WOC(udlignPosterDt, udlignPosterDt.Rows.Count - 1, 0, true, cn.cn);
                                                                    }
                                                            }
                                                        }
                                                        catch { }
                                                    }

                                                }
                                                
                                            }
                                        }
                                        // Whether or not the lookup ran, the name comes from
                                        // GetDebitorNavn, which may rewrite newKontoNr.
                                        txt = GetDebitorNavn(ref newKontoNr, ref newKontoKat);
                                    }
                                    else 
                                        txt = GetDebitorNavn(ref newKontoNr, ref newKontoKat);
                                    // The resolved number is stored back even when no name was
                                    // found. The fallback below then works from the stored text.
                                    _cell.Value = newKontoNr;
                                    if (txt == "")
                                    {
                                        // With no name, the text is passed to GetDebitorKontoNr.
                                        // If that yields a number, the cell value and the name are
                                        // taken from it.
                                        string newKontoNrK = GetDebitorKontoNr(_cell.Text.ToString());
                                        if (newKontoNrK != "")
                                        {
                                            _cell.Value = newKontoNrK;
                                            txt = GetDebitorNavn(ref newKontoNrK, ref newKontoKat);
                                        }
                                    }
                                }
                                else if (_cell.Row.Cells["DType"].Value.ToString() == "Kreditor")
                                {
                                    // Kreditor uses the same lookup, first by number and then the
                                    // fallback, through the Kreditor functions, but has no "/"
                                    // form.
                                    string newKontoNr = _cell.Text.ToString();
                                    string newKontoKat = "";
                                    txt = GetKreditorNavn(ref newKontoNr, ref newKontoKat);
                                    _cell.Value = newKontoNr;
                                    if (txt == "")
                                    {
                                        string newKontoNrK = GetKreditorNr(_cell.Text.ToString());
                                        if (newKontoNrK != "")
                                        {
                                            _cell.Value = newKontoNrK;
                                            txt = GetKreditorNavn(ref newKontoNrK, ref newKontoKat);
                                        }
                                    }
                                }
                                else if (_cell.Row.Cells["DType"].Value.ToString() == "Medlem")
                                {
                                    // Medlem only looks up a name; the cell value stays as typed.
                                    string nn = "";
                                    txt = GetMedlemNavn(_cell.Text.ToString(), ref nn);
                                }

                                // Any DType, including a value that matched none of the branches
                                // above, ends here: an empty name fails the cell. The name, empty
                                // or not, is shown in tbDkontoNavn.
                                if (txt == "")
                                {
                                    _return = false;
                                    errormessage = "Kontonummer mangler eller er ikke gyldigt.";
                                }
                                tbDkontoNavn.Text = txt;
                            }
                            break;
                        case "Tekst":
                            string Tekst = _cell.Row.Cells["Tekst"].Text;
                            // Text longer than 150 characters is cut to its first 150 and the user
                            // is told; the cell still passes. For example, 160 characters keep the
                            // first 150.
                            if (Tekst.Length > 150)
                            {
        _cell.Row.Cells["Tekst"].Value = _cell.Row.Cells["Tekst"].Text.Substring(0, 150);
                                MessageBox.Show("Tekst beskeder m\xE5 ikke v\xE6re l\xE6ngere end 150 tegn." + Environment.NewLine + Environment.NewLine + "Teksten bliver automatisk kortet ned til 150 tegn !!", "Tekst",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        case "Belob":
                            decimal nBelob = new decimal();
                            // Text that does not parse leaves nBelob at 0, so it fails the same
                            // way as a typed zero.
                            decimal.TryParse(_cell.Row.Cells["belob"].Text, out nBelob);
                            if (nBelob == 0.00M)
                            {
                                _return = false;
                                errormessage = "Bel\xF8b skal v\xE6re forskelligt fra 0";
                            }
                            break;
                        case "Mkonto":
                            // A filled Mkonto goes through the same steps as a Finans DKontoNr:
                            // number lookup, name fallback, type "Konto" and not blocked. Here the
                            // missing-account message is set only when no earlier check has
                            // failed.
                            if (!string.IsNullOrEmpty(_cell.Row.Cells["Mkonto"].Text))
                            {
                                string kk = _cell.Text.ToString();
                                txt = GetFinanskontoNavn(ref kk);

                                if (txt == "")
                                {
                                    string s11 = GetFinansKontoFromNavn(_cell.Text.ToString());
                                    if (s11 != "")
                                    {
                                        _cell.Value = s11;
                                        txt = GetFinanskontoNavn(ref s11);
                                    }
                                }

                                kontotype = GetFinanskontoKontoType(_cell.Text.ToString());
                                if (kontotype != "Konto")
                                {
                                    _return = false;
                                    errormessage = "Bogf\xF8ring ikke tilladt p\xE5 konti af typen " + kontotype;
                                }
                                if (_return)
                                {
                                    if (GetFinanskontoBlocked(_cell.Text.ToString()))
                                    {
                                        _return = false;
                                        errormessage = "Direkte bogf\xF8ring ikke tilladt p\xE5 konto ";
                                    }
                                }
                                if (_return && txt == "")
                                {
                                    _return = false;
                                    errormessage = "Modkontonummer mangler eller er ikke gyldigt.";
                                }
                                // The name, possibly empty, is shown in tbMkontoNavn.
                                tbMkontoNavn.Text = txt;
                            }
                            else
                            {
                                if (_return)
                                {
                                    // An empty Mkonto fails only when the project module is
                                    // licensed, kk_settings.project is on, the row has a
                                    // proj_hvd_id and DType is Kreditor in any casing.
                                    if (Landaro.Utilities.LicenseUtils.ModProjekt && kk_settings.project)
                                    {
                                        bool aab = _cell.Row.Cells["proj_hvd_id"].Value != null;
                                        bool aab2 = !String.IsNullOrEmpty(_cell.Row.Cells["proj_hvd_id"].Value.ToString());
                                        bool aab3 = _cell.Row.Cells["DType"].Value != null;
                                        bool aab4 = _cell.Row.Cells["DType"].Value.ToString().ToLower() == "kreditor";
                                        if ((_cell.Row.Cells["proj_hvd_id"].Value != null &&
                                            !String.IsNullOrEmpty(_cell.Row.Cells["proj_hvd_id"].Value.ToString())) &&
                                            (_cell.Row.Cells["DType"].Value != null &&
                                            _cell.Row.Cells["DType"].Value.ToString().ToLower() == "kreditor"))
                                        {
                                            _return = false;
                                            errormessage = "Ved kreditor projekt linjer skal modkonto udfyldes!!";
                                        }
                                    }
                                }
                            }
                            break;
                        case "DType":
                            // DType must start with one of the four listed types, so an empty cell
                            // fails.
                            if (!_cell.Row.Cells["DType"].Text.StartsWith("Finans") && !_cell.Row.Cells["DType"].Text.StartsWith("Debitor") && !_cell.Row.Cells["DType"].Text.StartsWith("Kreditor") && !_cell.Row.Cells["DType"].Text.StartsWith("Medlem"))
                            {
                                _return = false;
                                errormessage = "Dette felt SKAL udfyldes!";
                            }
                            break;
                        // MType and Eksternt_BilagsNr have no rule and always pass.
                        case "MType":
                            break;
                        case "Eksternt_BilagsNr":
                            break;
                        case "post_type":
                            // post_type and due_date only need to be non-empty.
                            if(string.IsNullOrEmpty(_cell.Row.Cells["post_type"].Text)) 
                            {
                                _return = false;
                                errormessage = "Linje mangler post type";
                            }
                            break;
                        case "due_date":
                            if (string.IsNullOrEmpty(_cell.Row.Cells["due_date"].Text))
                            {
                                _return = false;
                                errormessage = "Linje mangler forfaldsdato";
                            }
                            break;
                        case "proj_hvd_id":
                            int proj_hvd_id = 0;
                            bool bproj_hvd_id = int.TryParse(_cell.Text, out proj_hvd_id);
                            // A proj_hvd_id that is not an integer leaves the parsed value at 0,
                            // so the cell is cleared to DBNull. An integer is kept as it is.
                            if (!bproj_hvd_id) 
                            {
                                if(proj_hvd_id == 0) _cell.Value = DBNull.Value;
                            }
                            break;

                        // Columns without a case always pass.
                        default:
                            _return = true;
                            break;
                    }
                }
                else
                    _return = false;
            }
            // The returned key is non-empty only on failure, and validate_row_data tests exactly
            // this.
            if (!_return)
                return _cell.Column.Key;
            else
                return string.Empty;
        }
        /// <summary>
        /// Validates one edited cell and shows the result in lbl_error; a null cell returns false.
        /// Success is judged by the message being empty. On failure the user hears a beep, the cell
        /// and its row turn red, and edit mode is left and entered again so the caret stays in the
        /// cell.
        /// </summary>
        private bool validate_cell_data(UltraGridCell _cell)
        {
            if (_cell != null)
            {
                string errormessage = string.Empty;
                lbl_error.Text = errormessage;
                validate_cell_data(_cell, ref errormessage);
                lbl_error.Text = errormessage;
                if (errormessage == string.Empty)
                {
                    _cell.Appearance.StyleResourceName = "";
                    _cell.Row.Appearance.StyleResourceName = "";
                    return true;
                }
                else
                {
                    SystemSounds.Beep.Play();
                    grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    // Edit mode is entered again only when the cell's drop-down is closed, so an
                    // open list is left undisturbed.
                    if (!_cell.DroppedDown) grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    _cell.Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                    lbl_error.Text = errormessage;
                    _cell.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    return false;
                }
            }
            else return false;
        }

    }

}
