/*
 * Handles cell and row events of the journal line grid so that each line stays consistent while
 * the user edits it. The before-activate handlers fill in defaults: a missing date on a new line,
 * an empty account type, and a settlement popup or value list when an empty account cell is
 * entered. The before-deactivate handlers recalculate the line through line_update,
 * update_post_type and the tax and due-date helpers when a cell or row is left. AfterCellUpdate
 * reacts to committed values and often writes other cells; around those writes it removes itself
 * from gridFinansLinje.AfterCellUpdate and adds itself back. The handlers share form state:
 * popup_udligning is set here and used on a later activation, row_update and row_validate are
 * switched off around update_post_type, and last_row_date and last_row_account_type supply the
 * defaults for a new line.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Functions;
using Z.BulkOperations;
using Landaro.Parameters;
using Landaro.ImportDef;
using system_data;


namespace NorraRix
{
    public partial class JournalEntry : System.Windows.Forms.Form
    {
        #region kassekladde

        /// <summary>
        /// Runs just before focus leaves a cell. It switches on the column of grid.ActiveCell and
        /// works on grid.ActiveRow, not on the sender, so it only acts on the columns listed below.
        /// </summary>
        private void gridFinansLinje_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UltraGridRow r = grid.ActiveRow;
            switch (grid.ActiveCell.Column.Key)
            {
                case "Dato":
                    // DataChanged limits this to a date the user actually edited, so tabbing
                    // through an unchanged date does not recompute due_date.
                    if (r.Cells["Dato"].DataChanged)
                        update_due_date(r);
                    break;
                case "BilagsNr":
                    break;
                case "DType":
                    // An empty default means a null DType is treated as "not Finans" in the test
                    // below.
                    string s = "";
                    if (r.Cells["DType"].Value != null)
                        s = r.Cells["DType"].Value.ToString();
                        
                    try
                    {
                        string u = "";
                        if (r.Cells["post_type"] != null)
                            u = r.Cells["post_type"].Value.ToString();
                        // Repairs a post type that is empty or does not match the account type.
                        // Example: u = "invoice" with s = "Finans" matches the third clause, so
                        // update_post_type runs; u = "finance" with s = "Finans" matches none, so
                        // nothing runs.
                        if (
                            string.IsNullOrEmpty(r.Cells["post_type"].Text) || (u == "finance" && s != "Finans") || (u != "finance" && s == "Finans")
                            )
                        {
                            // row_update and row_validate are off only while update_post_type runs
                            // and are set back on right after it.
                            row_update = false;
                            row_validate = false;
                            update_post_type(r);
                            row_validate = true;
                            row_update = true;
                        }
                    }
                    catch { }
                    break;
                //Dette sker før den fokuseret fra cellen fjernesl
                case "DKontoNr":
                    // The tax code is derived from the chosen account first, then the due date is
                    // updated for the same row.
                    update_TAX_code(r.Cells["DKontoNr"], r);
                    update_due_date(r);
                    break;
                case "BelobDebit":
                case "BelobKredit":
                case "Belob":
                    // In debit/credit mode an edit in any of the three amount columns triggers the
                    // amount recalculation; in single-amount mode only Belob is checked.
                    if (GlobalVar.UseDebitCredit)
                    {
                        if (r.Cells["Belob"].DataChanged || r.Cells["BelobDebit"].DataChanged || r.Cells["BelobKredit"].DataChanged)
                            line_update(r, JournalEntry.upd_line_approach.amount);
                    }
                    else if (!GlobalVar.UseDebitCredit)
                    {
                        if (r.Cells["Belob"].DataChanged)
                            line_update(r, JournalEntry.upd_line_approach.amount);
                    }
                    break;

                // Leaving the post type cell derives the tax code from the post_type cell and then
                // spreads the amount over the amount columns, passing "grid" as the source.
                case "post_type":
                    if (r != null)
                    {
                        string p = "";
                        if (this.cb_post_type.Value != null)
                            p = this.cb_post_type.Value.ToString();
                        //update tax code
                            update_TAX_code(r.Cells["post_type"], r);

                        //update belob til relevant columns hvis post_type er bkontering påvirker belørrene i gridden
                        update_amount_on_post_type(r, "grid");
                    }
                    break;
                case "Valuta":
                    if (r != null)
                        if (r.Cells["Valuta"].DataChanged)
                        {
                            // The currency code is updated before the amount recalculation, so
                            // line_update works with the newly chosen currency.
                            update_VALUTA_code(r);
                            line_update(r, JournalEntry.upd_line_approach.amount);
                        }
                    break;
            }
        }

        /// <summary>
        /// When the user enters any cell other than Dato or BilagsNr on the add row and its Dato
        /// text does not parse as a date, both Dato and due_date are filled from last_row_date.
        /// Example: a new line with an empty date, tabbed straight into DKontoNr, gets the previous
        /// line's date in both cells.
        /// </summary>
        private void gridFinansLinje_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Key != "Dato" && e.Cell.Column.Key != "BilagsNr")
            {
                string s = grid.ActiveRow.Cells["Dato"].Text;
                DateTime d;
                if (grid.ActiveRow.IsAddRow && !DateTime.TryParse(s, out d))
                {
                    // The date is handed over in its ToString form, with DateTime given as the
                    // target type of the cell.
                    set_cell_value(grid.ActiveRow.Cells["Dato"], last_row_date.ToString(), typeof (DateTime)); 
                    set_cell_value(grid.ActiveRow.Cells["due_date"], last_row_date.ToString(), typeof(DateTime));
                }
            }
        }

        /// <summary>
        /// Runs before the row loses focus. It shows the row's delete and drag buttons again, then
        /// cancels a pending add row or validates an existing row.
        /// </summary>
        private void gridFinansLinje_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            grid.ActiveRow.Cells["DeleteButton"].Hidden = false;
            grid.ActiveRow.Cells["DragButton"].Hidden = false;
         
            if (grid.ActiveRow.IsAddRow)
                cancel_update_addrow("CancelUpdate");
            else
            {
                validate_row_data(grid.ActiveRow);
              }
        }
        
        private void gridFinansLinje_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
        }

        /// <summary>
        /// Clears the settlement lines collected for the previous row, so they never carry over to
        /// the row being activated.
        /// </summary>
        private void gridFinansLinje_BeforeRowActivate(object sender, RowEventArgs e)
        {

            _dtUdligningerThisLine.Clear();

            // True for an existing data row or for an untouched template add row, and false for an
            // add row the user has begun filling in. Only in the true case are the last-row values
            // stored and an empty row added.
            if ((!e.Row.IsAddRow && !e.Row.IsTemplateAddRow) || e.Row.IsUnmodifiedTemplateAddRow)
            {
                set_last_row_values(false,true, false);
                add_empty_row();
            }
        }

        /// <summary>
        /// Runs after a cell gets focus. It opens one db_conn for the open-post counts and uses it
        /// only for the debitor query, which takes c.da.
        /// </summary>
        private void gridFinansLinje_AfterCellActivate(object sender, EventArgs e)
        {
            using (db_conn c = new db_conn(this.Name))
            {
                // Controle for om udligning skal kunne vælges via toolbar.
                this.ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;
                string s_kontonr = "";
                if (this.grid.ActiveRow.Cells["DKontoNr"].Value != null)
                    s_kontonr = this.grid.ActiveRow.Cells["DKontoNr"].Value.ToString();
                string s_account_type = "";
                if (this.grid.ActiveRow.Cells["DType"].Value != null)
                    s_account_type = this.grid.ActiveRow.Cells["DType"].Value.ToString();
                int deb_posts_count = 0;
                int kre_posts_count = 0;
                // Both counts are taken for either account type. A Kreditor account with 0 open
                // kreditor posts but 2 open debitor posts still enables the "udligninger" tool,
                // which is disabled just above on every activation.
                if (!string.IsNullOrEmpty(s_kontonr) && (s_account_type == "Debitor" || s_account_type == "Kreditor"))
                {
                    deb_posts_count = db_debitorpost_func.get_debitor_posts_open_count(s_kontonr, c.da);
                    kre_posts_count = DBKreditorpostFunc.get_open_kreposter_count(s_kontonr);
                    if (deb_posts_count > 0 || kre_posts_count > 0 )
                        this.ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = true;
                }


                switch (this.grid.ActiveCell.Column.Key)
                {

                    case "Dato":
                        break;

                    case "BelobDebit":
                    case "BelobKredit":
                    case "Belob":

                        if (this.grid.ActiveRow != null)
                        {
                            if (this.grid.ActiveRow.Index != -1)
                            {
                                // The settlement list opens on entering an amount cell only when
                                // the account has open posts, and either the row is the add row
                                // with UdligningerPopup on, or popup_udligning was set by a DType
                                // update.
                                if (this.grid.ActiveRow != null && !string.IsNullOrEmpty(s_kontonr) && (s_account_type == "Debitor" || s_account_type == "Kreditor"))
                                {
                                    if (deb_posts_count > 0 || kre_posts_count > 0)
                                    {
                                        this.ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = true;
                                        if ((this.grid.ActiveRow.IsAddRow && kk_settings.UdligningerPopup) || popup_udligning )
                                        {
                                            // The flag is reset before the list is shown, so one
                                            // DType change produces at most one popup.
                                            popup_udligning = false;
                                            ShowActiveUdligningList();
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case "DType":
                        // Fills an empty-string DType with the previous line's account type, or
                        // with "Finans" if there is none. A null DType is left as it is.
                        if (string.IsNullOrEmpty(last_row_account_type) && grid.ActiveCell.Value != null && string.IsNullOrEmpty(this.grid.ActiveCell.Value.ToString()))
                            set_cell_value(this.grid.ActiveCell, "Finans", typeof (string));

                        else if (!string.IsNullOrEmpty(last_row_account_type) && grid.ActiveCell.Value != null && string.IsNullOrEmpty(this.grid.ActiveCell.Value.ToString()))
                            set_cell_value(this.grid.ActiveCell, last_row_account_type, typeof(string));
                        else if (grid.ActiveCell.Value != null && string.IsNullOrEmpty(this.grid.ActiveCell.Value.ToString()))
                            set_cell_value(this.grid.ActiveCell, "Finans", typeof(string));
                        break;
                    case "DKontoNr":

                        // With Auto_F5 on, entering an empty account number cell opens the value
                        // list for the cell at once; the Mkonto case below does the same under
                        // Auto_F5_MKonto.
                        if (grid.ActiveCell.Value == null || string.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
                        {
                            if(kk_settings.Auto_F5 && grid.ActiveCell.Column.Key == "DKontoNr" &&
                                string.IsNullOrEmpty(Convert.ToString(grid.ActiveRow.Cells["DKontoNr"].Value))
                                )
                            this.ShowActiveCellValueList();
                        }
                        break;

                    case "Mkonto":

                        if (grid.ActiveCell.Value == null || string.IsNullOrEmpty(grid.ActiveCell.Value.ToString()))
                        {
                            if (kk_settings.Auto_F5_MKonto && grid.ActiveCell.Column.Key == "Mkonto" &&
                                string.IsNullOrEmpty(Convert.ToString(grid.ActiveRow.Cells["Mkonto"].Value))
                                )
                                this.ShowActiveCellValueList();

                        }
                        break;

                    case "Tekst":
                        
                        break;
                }

            }
        }

        /// <summary>
        /// Runs after a cell value is committed. The branches that write other cells detach this
        /// handler from gridFinansLinje first and reattach it afterwards, so their own writes do
        /// not start this handler again.
        /// </summary>
        private void gridFinansLinje_AfterCellUpdate(object sender, CellEventArgs e)
        {
            UltraGridRow r = e.Cell.Row;
            UltraGridColumn c = e.Cell.Column;

            switch (e.Cell.Column.Key)
            {
                case "Dato":
                    break;
                case "BilagsNr":
                    break;
                case "DType":
                    string s = "";
                    if (r.Cells["DType"].Value != null)
                        s = r.Cells["DType"].Value.ToString();

                    //bloker projekt, hovedforlob, medarbejder og art hvis debitor er valgt
                    if (s.ToLower() == "debitor")
                    {
                        // A Debitor line may not carry a project, art or employee, so those cells
                        // are made read-only; for any other type they are editable again. The test
                        // ignores case because of ToLower.
                        r.Cells["proj_hvd_id"].Activation = Activation.NoEdit;
                        r.Cells["art_id"].Activation = Activation.NoEdit;
                        r.Cells["employee_id"].Activation = Activation.NoEdit;
                    }
                    else
                    {
                        r.Cells["proj_hvd_id"].Activation = Activation.AllowEdit;
                        r.Cells["art_id"].Activation = Activation.AllowEdit;
                        r.Cells["employee_id"].Activation = Activation.AllowEdit;
                    }


                    // When UdligningerPopup is on, popup_udligning becomes true for every type
                    // except finans, and AfterCellActivate uses it the next time an amount cell is
                    // entered. When the setting is off, the flag is left unchanged.
                    if (kk_settings.UdligningerPopup)
                        popup_udligning = (s.ToLower() != "finans") ? true : false;
                    line_update(r, JournalEntry.upd_line_approach.account_type);
                    break;

                case "MType":
                    break;

                case "DKontoNr":
                    string line_text = "";
                    // The standard currency is the default, and it is kept when no master record
                    // matches the account number.
                    string valuta = GlobalVar.ActiveStdValuta;
                    decimal kurs = 100.00m;
                    if (r.Cells["DType"].Value.ToString() == "Finans")
                    {
                        DataView dv_finans = new DataView(_dtFinans);
                        // Single quotes are doubled so the account number cannot break the
                        // RowFilter expression. Example: O'Hara becomes (KontoNr = 'O''Hara').
                        dv_finans.RowFilter = "(KontoNr = '" + e.Cell.Value.ToString().Replace("'", "''") + "') ";
                        // Only the first matching row is used; with no match, line_text stays
                        // empty and valuta stays at its default.
                        if (dv_finans.Count != 0)
                        {
                            line_text = dv_finans[0]["LineText"].ToString();
                            valuta = dv_finans[0]["Valuta"].ToString();
                            // Only the Finans lookup falls back to the standard currency on an
                            // empty Valuta; the Debitor and Kreditor branches keep the value
                            // exactly as read.
                            if (valuta == "")
                                valuta = GlobalVar.ActiveStdValuta;
                        }
                    }
                    else if (r.Cells["DType"].Value.ToString() == "Debitor")
                    {
                        DataView dv_debitor = new DataView(_dtDebitor);
                        dv_debitor.RowFilter = "(DebitorNr = '" + e.Cell.Value.ToString().Replace("'", "''") + "') ";
                        if (dv_debitor.Count != 0)
                        {
                            valuta = dv_debitor[0]["Valuta"].ToString();
                            line_text = dv_debitor[0]["LineText"].ToString();
                        }
                    }
                    else if (r.Cells["DType"].Value.ToString() == "Kreditor")
                    {
                        DataView dv_kreditor = new DataView(_dtKreditor);
                        dv_kreditor.RowFilter = "(KreditorNr = '" + e.Cell.Value.ToString().Replace("'", "''") + "') ";
                        if (dv_kreditor.Count != 0)
                        {
                            valuta = dv_kreditor[0]["Valuta"].ToString();
                            line_text = dv_kreditor[0]["LineText"].ToString();
                        }
                    }
                    // The line text is overwritten only when the master record supplies one, so
                    // text the user typed stays otherwise.
                    if (!string.IsNullOrEmpty(line_text))
                        set_cell_value(r.Cells["Tekst"], line_text, typeof(string));
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // The rate is always fetched for the final valuta, whether or not a match
                        // was found, and it replaces the initial 100.00.
                        kurs = db_currency_func.get_currency_rate(valuta, conn.da);
                    }
                    // The rate and currency are written to the row and mirrored into the cbValuta
                    // and tbKurs editors, so the editors show the values of the current line.
                    set_cell_value(r.Cells["kurs"], kurs.ToString(), typeof(decimal));
                    set_cell_value(r.Cells["Valuta"], valuta, typeof(string));
                    this.cbValuta.Text = valuta;
                    this.tbKurs.Text = kurs.ToString();
                    break;

                case "Mkonto":
                    // The tax code is taken from the contra account unless the user changed it by
                    // hand, except that a Finans add row or a template add row always takes it.
                    if (!mk_manuel_changed || (Convert.ToString(r.Cells["MType"].Value) == "Finans" && r.IsAddRow) || r.IsTemplateAddRow || r.IsUnmodifiedTemplateAddRow) 
                        update_TAX_code(r.Cells["Mkonto"], r);
                    decimal _tax_pct = 0;
                    decimal _tax_amount_d = 0;
                    decimal _abs_tax_amount_d =0;
                    decimal _belob_d = 0;

                    // tjekBelob receives the Belob text only when the cell is non-empty. CalcTax
                    // receives its outputs by reference together with the row.
                    if (r.Cells["Belob"].Text != "")
                        tjekBelob(r.Cells["Belob"].Value.ToString(), ref _belob_d);
                    if(r.Cells["tax_code"].Value != null)
                        CalcTax( ref _tax_amount_d, ref _tax_pct, ref _abs_tax_amount_d, r);
                    // MType becomes "" only when Mkonto holds an empty string; a null or a filled
                    // Mkonto sets it to "Finans".
                    if (r.Cells["Mkonto"].Value != null && string.IsNullOrEmpty(r.Cells["Mkonto"].Value.ToString()))
                        set_cell_value(r.Cells["MType"], "", typeof (string));
                    else
                        set_cell_value(r.Cells["MType"], "Finans", typeof(string));
                    break;

                case "Tekst":
                    // bb records whether the typed text equals the shortcut of any row in the text
                    // archive. The whole archive is scanned on every commit to Tekst.
                    bool bb = false;
                    foreach (UltraGridRow r1 in this.cbTextArchiv.Rows)
                        foreach (UltraGridCell c1 in r1.Cells)
                            if (c1.Column.Key == "shortcut" && c1.Text == r.Cells["Tekst"].Text)
                                bb = true;
                                                               
                        // On a match, the active Tekst cell is replaced with the text of the
                        // archive's active row, which is not necessarily the row that matched.
                        if ((r.Cells["Tekst"].IsActiveCell && this.cbTextArchiv.ActiveRow != null) && bb)
                            this.grid.ActiveCell.Value = this.cbTextArchiv.ActiveRow.Cells["text"].Value.ToString();
                        break;

                case "tax_code":
                    string pt = "";
                    if (r.Cells["post_type"].Value != null)
                        pt = r.Cells["post_type"].Value.ToString();

                    //Tjek af moms er angivet på en post som ikke må have moms
                    if (pt != "" && pt != "finance" && pt != "invoice" && pt != "credit note")
                    {
                        if (r.Cells["tax_code"].Value != null ? !String.IsNullOrEmpty(r.Cells["tax_code"].Value.ToString()) : false)
                        {
                            MessageBox.Show("Momskode kan kun vælges hvis linjen har posttype Faktura eller Kreditnota!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The handler is detached while the code is reset to default_tax_code,
                            // so the reset does not run this branch again and show the message
                            // twice.
                            this.gridFinansLinje.AfterCellUpdate -= this.gridFinansLinje_AfterCellUpdate;
                            this.set_cell_value(r.Cells["tax_code"], Convert.ToString(finance_settings.default_tax_code), typeof(int));
                            this.gridFinansLinje.AfterCellUpdate += this.gridFinansLinje_AfterCellUpdate;
                        }
                    }

                    decimal tax_pct = 0;
                    decimal tax_amount_d=0;
                    decimal abs_tax_amount_d = 0;
                    decimal belob_d = 0;

                    if (r.Cells["Belob"].Text != "")
                    {
                        if (r.Cells["tax_code"].Value != null)
                            CalcTax(ref tax_amount_d, ref tax_pct, ref abs_tax_amount_d, r);
                    }
                    else
                    {
                        if (r.Cells["tax_code"].Value != null)
                            CalcTax(ref tax_amount_d, ref tax_pct, ref abs_tax_amount_d, r);
                    }
                    // The line is recalculated for the VAT code on grid.ActiveRow rather than on
                    // the updated row r.
                    line_update(grid.ActiveRow, JournalEntry.upd_line_approach.VAT_code);
                    break;
                case "BelobDebit":
                case "BelobKredit":
                case "Belob":
                    {
                        // The handler stays detached for this whole block, because the block
                        // writes Belob, BelobDebit and BelobKredit, and each of those writes would
                        // start it again. It is reattached at the end of the block.
                        gridFinansLinje.AfterCellUpdate -= gridFinansLinje_AfterCellUpdate;

                        decimal amount_tax_pct = 0;
                        decimal tax_am_d = 0;
                        decimal amount_abs_tax_d = 0;
                        decimal amount_d = 0;
                        decimal abs_amount_d = 0;

                        if (r != null)
                        {
                            if (e.Cell.Value != null)
                                decimal.TryParse(e.Cell.Value.ToString(), out amount_d);
                            if (GlobalVar.UseDebitCredit)
                            {
                                // In debit/credit mode only the absolute value is kept. Example:
                                // -250 typed into BelobKredit gives BelobKredit = 250, BelobDebit
                                // = null and Belob = -250; the same entry in BelobDebit gives
                                // BelobDebit = 250 and Belob = 250.
                                abs_amount_d = Math.Abs(amount_d);

                                // opdater selv belob kolonnen og sæt debitet eller kreditet værdi til null.
                                if (r != null && r.Cells["BelobDebit"].IsActiveCell)
                                {
                                    // The opposite column is cleared, so a line never shows a
                                    // debit and a credit amount together.
                                    r.Cells["BelobKredit"].SetValue(DBNull.Value, false, false);
                                    this.set_cell_value(r.Cells["BelobDebit"], abs_amount_d.ToString(), typeof(decimal));
                                    this.set_cell_value(r.Cells["Belob"], abs_amount_d.ToString(), typeof(decimal));
                                    amount_d = abs_amount_d;
                                }
                                else if (r != null && r.Cells["BelobKredit"].IsActiveCell)
                                {
                                    this.set_cell_value(r.Cells["BelobKredit"], abs_amount_d.ToString(), typeof(decimal));
                                    r.Cells["BelobDebit"].SetValue(DBNull.Value, false, false);
                                    this.set_cell_value(r.Cells["Belob"], (abs_amount_d * -1).ToString(), typeof(decimal));
                                    amount_d = (abs_amount_d * -1);
                                }

                                // The sign is set again from the key of the updated cell,
                                // whichever cell is active. This also covers updates where the
                                // IsActiveCell checks above did not match.
                                if ((e.Cell.Column.Key.ToString() == "BelobDebit"))
                                    amount_d = abs_amount_d;
                                else if ((e.Cell.Column.Key.ToString() == "BelobKredit"))
                                    amount_d = abs_amount_d * -1;
                            }


                            // Tax is recalculated only when a tax code is present, while the due
                            // date is updated on every amount change.
                            if(r.Cells["tax_code"].Value != null)
                                CalcTax(ref tax_am_d, ref amount_tax_pct, ref amount_abs_tax_d, r);
                            //update due date
                            update_due_date(r);

                        }
                        gridFinansLinje.AfterCellUpdate +=gridFinansLinje_AfterCellUpdate ;
                    }
                    break;
                // A new project changes which art entries may be chosen, so the art list is
                // reloaded and the art and employee cells are cleared.
                case "proj_hvd_id":
                    //populate art dependent on chosen proj id
                    load_cb_art(r);
                    r.Cells["art_id"].Value = DBNull.Value;
                    r.Cells["employee_id"].Value = DBNull.Value;
                    break;
                case "post_type":
                    if (r != null)
                    {
                        //fjern afgivet moms ved post_type som ikke behøver estatning
                        string pt2 = "";
                        if (r.Cells["post_type"].Value != null)
                            pt2 = r.Cells["post_type"].Value.ToString();
                        // Uses the same set of allowed post types as the tax_code branch. A tax
                        // code left on any other type is reset to the default with the handler
                        // detached, so the tax_code branch does not show its message.
                        if (pt2 != "" && pt2 != "finance" && pt2 != "invoice" && pt2 != "credit note")
                        {
                            if (r.Cells["tax_code"].Value != null ? !String.IsNullOrEmpty(r.Cells["tax_code"].Value.ToString()) : false)
                            {
                                gridFinansLinje.AfterCellUpdate -= this.gridFinansLinje_AfterCellUpdate;
                                this.set_cell_value(r.Cells["tax_code"], Convert.ToString(finance_settings.default_tax_code), typeof(int));
                                this.gridFinansLinje.AfterCellUpdate += this.gridFinansLinje_AfterCellUpdate;
                            }
                        }

                        // OriginalValue holds the post type as it was before the current row edit.
                        // The consistency check below runs only when the new value differs from
                        // it.
                        string ptval_old = "";
                        if (r.Cells["post_type"].OriginalValue != null)
                            ptval_old = r.Cells["post_type"].OriginalValue.ToString();

                        //update belob til relevant columns hvis post_type er bkontering påvirker belørrene i gridden
                        line_update(r, JournalEntry.upd_line_approach.post_type, "grid");

                        if (r.Cells["post_type"].Value != null && pt2 != ptval_old)
                        {
                            // Any exception in this step is swallowed, so a failed post type
                            // update does not stop the edit.
                            try
                            {
                                //hvis finans vælg speciel metode
                                string type = "";
                                string post_type_s = "";

                                if (r.Cells["DType"] != null)
                                    type = r.Cells["DType"].Text;
                                if (r.Cells["post_type"] != null)
                                    post_type_s = r.Cells["post_type"].Value.ToString();

                                // If the post type and account type disagree in either direction,
                                // update_post_type fixes the line. Otherwise an existing row is
                                // committed with cancel_update_addrow("Update"), and add and
                                // template rows are left uncommitted.
                                if ((post_type_s == "finance" && (type != "Finans")) ||
                                ((post_type_s != "finance" && type == "Finans")))
                                {
                                    update_post_type(r);
                                }
                                else
                                {
                                    if (!r.IsAddRow && !r.IsTemplateAddRow && !r.IsUnmodifiedTemplateAddRow)
                                        this.cancel_update_addrow("Update");
                                }
                            }
                            catch { }

                        }
                    }
                    break;
            }
        }
        #endregion
    }
}
