/*
 * Keyboard, enter and leave handlers for the line-editing template of a sales order form, covering
 * the item or account number box, description, quantity, deliver-now quantity, price, discount
 * percent, margin and list price. The number box's KeyDown handler compares the typed number with
 * the VareNr stored in the current FAKLIN_TMP row of _dsLines, reached through the binding source
 * _bsLines, and calls InsertThisItem when the row is new or the number changed. On failure it
 * offers a search, which it starts by sending an F5 keystroke to the focused box so that its own
 * F5 branch runs. The other fields turn Return into Tab, jump to the save button on F3 and press
 * cancel on Escape. Their Leave handlers validate the value and call CalculateLine. The fields
 * _VareNrBefore and variantHovedvare carry the previous number and the main-variant flag between
 * these handlers, and tbVareNrEdit_Leave clears both.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using Landaro.DAL;
using Landaro.BusinessLogic;

using Landaro;
using Landaro.Salg;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.EDI.Edifact;
using Landaro.EDI.Components;
using Landaro.Functions;

using SplashScreen;
using ToolLib;
using MenuToolLib;
using System.Drawing.Printing;
using System.Linq;
using Posttype = Landaro.Utilities.LandaroLinjeTypeText;

namespace Landaro.Salg
{
    /// <summary> 
    /// Summary for Ordre
    /// </summary> 
    public partial class SalesOrderNew : Form
    {
        #region Events

        /// <summary>
        /// Return, Tab and F3 confirm the number, F5 opens a search and Escape cancels; any other
        /// key does nothing. On confirm, cbLinjeType decides whether the text is an item or a
        /// finance account number, while on F5 the active grid row's LinieType cell decides; line
        /// types other than item and finance are ignored in both cases.
        /// </summary>
        private void tbVareNrEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The handler is detached for its own run and attached again at the end, so KeyDown
            // raised on this box while it works, for example while a message box pumps messages,
            // does not re-enter it, but keystrokes sent with SendKeys after it finishes are
            // handled again.
            tbVareNrEdit.KeyDown -= tbVareNrEdit_KeyDown;

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.F3)
            {
                // The line type is matched by comparing the combo text with the enum member's
                // name.
                if (cbLinjeType.Text == Posttype.Vare.ToString())
                {
                    // Confirmation is only acted on while the row edit template is shown and the
                    // number box itself has focus.
                    if (this.rowEditTemplateLine.IsShown == true)
                    {
                        UltraGridCell activeCell = gridLines.ActiveCell;

                        if (tbVareNrEdit.Focused == true)
                        {
                            if (tbVareNrEdit.Text != "")
                            {
                                // _VareNrBefore is reloaded from the current row; IndexOf gives -1
                                // when the bound row is not yet in FAKLIN_TMP, and then it stays
                                // empty and the number always counts as changed.
                                _VareNrBefore = "";
                                ShowError(false, "", "");
                                DataRow dr = ((System.Data.DataRowView)_bsLines.Current).Row;
                                int index = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(dr);
                                if (index >= 0)
                                {
                                    _VareNrBefore = _dsLines.Tables["FAKLIN_TMP"].Rows[index]["VareNr"].ToString();
                                }

                                // Example: the row holds 1001; typing 1001 again skips
                                // InsertThisItem and only moves focus, while typing 1002 inserts
                                // the new item into the line.
                                if (index < 0 || _VareNrBefore != tbVareNrEdit.Text)
                                {
                                    // A false result means the number could not be used for this
                                    // line, and the error and search prompt below follow.
                                    if (InsertThisItem(_product_active_if_not_active))
                                    {
                                        _VareNrBefore = "";
                                        // With F3 the remaining fields are skipped and focus goes
                                        // to save; with Return a Tab keystroke moves focus to the
                                        // next field.
                                        if (e.KeyCode != Keys.Tab)
                                        {
                                            if (e.KeyCode == Keys.F3)
                                                ((Infragistics.Win.Misc.UltraButton)this.buSave).Focus();
                                            else
                                                System.Windows.Forms.SendKeys.Send("{TAB}");
                                        }
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                        // When variantHovedvare is set, the number is a main
                                        // variant that cannot be sold, so both the message and the
                                        // offered search differ from the unknown-number case.
                                        if (variantHovedvare)
                                            ShowError(true, "Varetype Hovedvariant kan ikke sælges!", "");
                                        else
                                            ShowError(true, "Varenummer " + this.tbVareNrEdit.Text + " findes ikke!", "");

                                        if (variantHovedvare)
                                        {
                                            if (System.Windows.Forms.MessageBox.Show("Vil du søge i varekartotek efter vaianter af denne vare?", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                // The variant separator is appended before F5 is
                                                // sent, so the item search starts from the main
                                                // number followed by the separator, to list its
                                                // variants.
                                                this.tbVareNrEdit.Text = this.tbVareNrEdit.Text + GlobalVar.VariantSkilleTegn;
                                                ShowError(false, "", "");
                                                System.Windows.Forms.SendKeys.Send("{F5}");
                                            }
                                            else
                                            {
                                                ShowError(false, "", "");
                                                // Answering No puts back the number the row held
                                                // before; example: row 1001, typed 9999 unknown, No
                                                // restores 1001 and selects it for retyping.
                                                this.tbVareNrEdit.Text = _VareNrBefore;
                                                this.tbVareNrEdit.SelectAll();
                                            }
                                        }
                                        else
                                        {
                                            if (System.Windows.Forms.MessageBox.Show("Vil du søge i varekartotek?", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                ShowError(false, "", "");
                                                System.Windows.Forms.SendKeys.Send("{F5}");
                                            }
                                            else
                                            {
                                                ShowError(false, "", "");
                                                this.tbVareNrEdit.Text = _VareNrBefore;
                                                this.tbVareNrEdit.SelectAll();
                                            }
                                        }

                                        // The flag is cleared after use so a later attempt with
                                        // another number does not show the variant message again.
                                        variantHovedvare = false;
                                    }
                                }
                                else
                                {
                                    // The number is unchanged from the stored row, so nothing is
                                    // inserted and only focus moves on.
                                    if (e.KeyCode != Keys.Tab)
                                    {
                                        if (e.KeyCode == Keys.F3)
                                            ((Infragistics.Win.Misc.UltraButton)this.buSave).Focus();
                                        else
                                            System.Windows.Forms.SendKeys.Send("{TAB}");
                                    }
                                }
                            }
                            else if (this.tbVareNrEdit.Text == "") // Varenummer skal tastes
                            {
                                // For an empty box, _VareNrBefore is not reread from the row, so
                                // what is restored is whatever the last attempt left there: the
                                // row's number after a failed lookup, or empty after a successful
                                // insert or after leaving the box.
                                ShowError(true, "Varenummer skal tastes på linjetype vare!", "");
                                this.tbVareNrEdit.Focus();
                                this.tbVareNrEdit.Text = _VareNrBefore;
                                tbVareNrEdit.SelectAll();
                            }
                        }
                    }
                }
                else if (cbLinjeType.Text == Posttype.Finans.ToString())
                {
                    if (this.rowEditTemplateLine.IsShown == true)
                    {
                        UltraGridCell activeCell = gridLines.ActiveCell;

                        if (tbVareNrEdit.Focused == true)
                        {
                            if (tbVareNrEdit.Text != "")
                            {
                                _VareNrBefore = "";
                                ShowError(false, "", "");
                                DataRow dr = ((System.Data.DataRowView)_bsLines.Current).Row;
                                int index = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(dr);
                                if (index >= 0)
                                {
                                    _VareNrBefore = _dsLines.Tables["FAKLIN_TMP"].Rows[index]["VareNr"].ToString();
                                }

                                if (index < 0 || _VareNrBefore != tbVareNrEdit.Text)
                                {
                                    if (InsertThisItem(_product_active_if_not_active))
                                    {
                                        _VareNrBefore = "";
                                        // As in the product branch, a Tab is sent only for Return,
                                        // since with Tab the focus moves on by itself.
                                        if (e.KeyCode != Keys.Tab)
                                        {
                                            if (e.KeyCode == Keys.F3)
                                                ((Infragistics.Win.Misc.UltraButton)this.buSave).Focus();
                                            else
                                                System.Windows.Forms.SendKeys.Send("{TAB}");
                                        }
                                    }
                                    else
                                    {
                                        e.Handled = true;
                                        // An unknown account number always leads to the offer to
                                        // search the chart of accounts.
                                        ShowError(true, "Kontonummer " + this.tbVareNrEdit.Text + " findes ikke!", "");

                                        if (System.Windows.Forms.MessageBox.Show("Vil du søge i kontoplan?", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            ShowError(false, "", "");
                                            System.Windows.Forms.SendKeys.Send("{F5}");
                                        }
                                        else
                                        {
                                            ShowError(false, "", "");
                                            this.tbVareNrEdit.Text = _VareNrBefore;
                                            this.tbVareNrEdit.SelectAll();
                                        }
                                    }
                                }
                                else
                                {
                                    // Unlike the item branch, _VareNrBefore is cleared here when
                                    // the number is unchanged.
                                    _VareNrBefore = "";
                                    if (e.KeyCode != Keys.Tab)
                                    {
                                        if (e.KeyCode == Keys.F3)
                                            ((Infragistics.Win.Misc.UltraButton)this.buSave).Focus();
                                        else
                                            System.Windows.Forms.SendKeys.Send("{TAB}");
                                    }
                                }
                            }
                            else if (this.tbVareNrEdit.Text == "") // Varenummer skal tastes
                            {
                                // Unlike the item branch, focus is not set explicitly here; the
                                // box already has focus for this code to run.
                                ShowError(true, "Kontonummer skal tastes på linjetype finans!", "");
                                this.tbVareNrEdit.Text = _VareNrBefore;
                                tbVareNrEdit.SelectAll();
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // varenr stays empty unless the dialog ends with OK and a non-empty choice, so
                // cancelling the search leaves the box and the line untouched.
                string varenr = "";
                UltraGridCell activeCell = gridLines.ActiveCell;

                if (tbVareNrEdit.Focused == true)
                {
                    if (gridLines.ActiveRow.Cells["LinieType"].Text == Posttype.Vare.ToString())
                    {
                        #region - Debug -

                        // Debug is a local constant false, so the timing blocks are skipped; set
                        // to true, each block shows elapsed time as
                        // hours:minutes:seconds.hundredths, e.g. 1234 ms elapsed gives 00:00:01.23
                        // because Milliseconds / 10 yields hundredths.
                        Boolean Debug = false;
                        Stopwatch stopWatch = new Stopwatch();
                        if (Debug) stopWatch.Start();

                        TimeSpan ts;
                        string elapsedTime;
                        if (Debug)
                        {
                            stopWatch.Stop();
                            ts = stopWatch.Elapsed;
                            elapsedTime = string.Format("#1 {0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            MessageBox.Show("RunTime (Start) " + elapsedTime);
                            stopWatch.Start();
                        }

                        #endregion

                        #region - [Sætter Waitform/Splash op.] -

                        // A small wait form is shown while the item list may have to be fetched,
                        // and it is closed and disposed before the search dialog opens.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ " + Posttype.Vare.ToString() + " ]..", 500);

                        // The item list is cached in GlobalVar and fetched with all statuses only
                        // when the cached DataSet has no VARE table; the check therefore relies on
                        // the fetched table being named VARE, otherwise it is fetched again on
                        // every F5.
                        if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                        {
                            _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.all);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            // AcceptChanges marks the cached rows as unchanged once loaded.
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }

                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        #endregion

                        #region - Debug -

                        if (Debug)
                        {
                            stopWatch.Stop();
                            ts = stopWatch.Elapsed;
                            elapsedTime = string.Format("#2 {0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            MessageBox.Show("RunTime (Start) " + elapsedTime);
                            stopWatch.Start();
                        }

                        #endregion

                        DialogResult dialogResult = DialogResult.None;
                        // The search starts from the current box text and receives the form name;
                        // the chosen number comes back as the return value and the dialog outcome
                        // through the ref argument.
                        string searchVare = Landaro.Functions.F5_search.search_of_products(this.tbVareNrEdit.Text, ref dialogResult, this.Name);

                        #region - Debug -

                        if (Debug)
                        {
                            stopWatch.Stop();
                            ts = stopWatch.Elapsed;
                            elapsedTime = string.Format("#3 {0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            MessageBox.Show("RunTime (Start) " + elapsedTime);
                            stopWatch.Start();
                        }

                        #endregion

                        if (dialogResult == DialogResult.OK)
                        {
                            if (searchVare != "")
                                varenr = searchVare;
                        }

                        // The chosen number is written into the box and then goes through the same
                        // compare-and-insert logic as a confirmed entry.
                        if (varenr != "")
                        {
                            _VareNrBefore = "";
                            ShowError(false, "", "");
                            this.tbVareNrEdit.Text = varenr;
                            DataRow dr = ((System.Data.DataRowView)_bsLines.Current).Row;
                            int index = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(dr);
                            if (index >= 0)
                            {
                                _VareNrBefore = _dsLines.Tables["FAKLIN_TMP"].Rows[index]["VareNr"].ToString();
                            }

                            if (index < 0 || _VareNrBefore != tbVareNrEdit.Text)
                            {
                                if (InsertThisItem(_product_active_if_not_active))
                                {
                                    _VareNrBefore = "";
                                    // After a successful insert from the search, focus goes
                                    // straight to the description box instead of sending a Tab.
                                    tbBetegnelse_line.Focus();
                                }
                                else
                                {
                                    e.Handled = true;
                                    if (variantHovedvare)
                                        ShowError(true, "Varetype Hovedvariant kan ikke sælges!", "");
                                    else
                                        ShowError(true, "Varenummer " + this.tbVareNrEdit.Text + " findes ikke!", "");

                                    // Here only the main-variant case offers a further search; an
                                    // unknown number only gets the error message.
                                    if (variantHovedvare)
                                    {
                                        if (System.Windows.Forms.MessageBox.Show("Vil du søge i varekartotek efter vaianter af denne vare?", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            this.tbVareNrEdit.Text = this.tbVareNrEdit.Text + GlobalVar.VariantSkilleTegn;
                                            ShowError(false, "", "");
                                            System.Windows.Forms.SendKeys.Send("{F5}");
                                        }
                                        else
                                        {
                                            ShowError(false, "", "");
                                            this.tbVareNrEdit.Text = _VareNrBefore;
                                            this.tbVareNrEdit.SelectAll();
                                        }
                                    }
                                    variantHovedvare = false;
                                }
                            }
                        }

                        #region - Debug -

                        if (Debug)
                        {
                            stopWatch.Stop();
                            ts = stopWatch.Elapsed;
                            elapsedTime = string.Format("#4{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            MessageBox.Show("RunTime (Start) " + elapsedTime);
                            stopWatch.Start();
                        }

                        #endregion
                    }
                    else if (gridLines.ActiveRow.Cells["LinieType"].Text == Posttype.Finans.ToString())
                    {
                        #region - [Sætter Waitform/Splash op.] -

                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Konti ]..", 500);

                        // Accounts are fetched once per form and kept in _dtFinans; they are
                        // fetched again on each F5 only while the table is empty.
                        if (_dtFinans.Rows.Count == 0)
                        {
                            // The connection object is used only for this fetch and disposed by
                            // the using block.
                            using (db_conn conn = new db_conn())
                            {
                                _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);
                            }
                        }

                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        #endregion

                        DialogResult dialogResult = DialogResult.None;
                        // Accounts are searched and returned by their KontoNr column, starting
                        // from the current box text.
                        string searchFinans = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, this.tbVareNrEdit.Text, ref dialogResult, "KontoNr");

                        if (dialogResult == DialogResult.OK)
                        {
                            if (searchFinans != "")
                                varenr = searchFinans;
                        }

                        if (varenr != "")
                        {
                            _VareNrBefore = "";
                            ShowError(false, "", "");
                            this.tbVareNrEdit.Text = varenr;
                            DataRow dr = ((System.Data.DataRowView)_bsLines.Current).Row;
                            int index = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(dr);
                            if (index >= 0)
                            {
                                _VareNrBefore = _dsLines.Tables["FAKLIN_TMP"].Rows[index]["VareNr"].ToString();
                            }

                            if (index < 0 || _VareNrBefore != tbVareNrEdit.Text)
                            {
                                if (InsertThisItem(_product_active_if_not_active))
                                {
                                    _VareNrBefore = "";
                                    // After a successful account insert a Tab keystroke moves
                                    // focus on.
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                                }
                                else
                                {
                                    // A failed account from the search only shows the error, with
                                    // no further search offer.
                                    e.Handled = true;
                                    ShowError(true, "Kontonummer " + this.tbVareNrEdit.Text + " findes ikke!", "");
                                }
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape cancels the line edit through the cancel button's click, as in every
                // field here.
                buCancel.PerformClick();
            }

            tbVareNrEdit.KeyDown += tbVareNrEdit_KeyDown;
        }

        /// <summary>
        /// Leaving the number box clears the variant flag and any error and recalculates the line
        /// total; clearing _VareNrBefore makes the next visit start with no earlier number.
        /// </summary>
        private void tbVareNrEdit_Leave(object sender, System.EventArgs e)
        {
            variantHovedvare = false;
            ShowError(false, "", "");

            CalculateLine(cal_line_approach.total);

            _VareNrBefore = "";
        }

        /// <summary>
        /// Entering the description of a text line opens the note dialog at once; the grid's
        /// Betegnelse cell is activated so that grid and template point at the same field, and the
        /// text is selected for overtyping.
        /// </summary>
        private void tbBetegnelse_line_Enter(object sender, System.EventArgs e)
        {
            if (cbLinjeType.Text == Posttype.Tekst.ToString())
                note_dialog_popup();

            // Both the active row and the active cell must exist, since a missing row would make
            // the Cells lookup fail.
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Betegnelse"].Activate();

            controls.select_all(sender);
        }

        /// <summary>
        /// On item and finance lines, Return moves on to the next field like Tab; for other line
        /// types, Return and Tab go straight to the save button.
        /// </summary>
        private void tbBetegnelse_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (gridLines.ActiveRow.Cells["LinieType"].Text == Posttype.Vare.ToString() || gridLines.ActiveRow.Cells["LinieType"].Text == Posttype.Finans.ToString())
                {
                    if (e.KeyCode != Keys.Tab)
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else
                {
                    this.buSave.Focus();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                if (gridLines.ActiveRow.Cells["LinieType"].Text == Posttype.Vare.ToString() || gridLines.ActiveRow.Cells["LinieType"].Text == Posttype.Finans.ToString())
                {
                    this.buSave.Focus();
                }
                else
                {
                    this.buSave.Focus();
                }
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                e.SuppressKeyPress = true;
                if (gridLines.ActiveCell != null)
                {
                    if (gridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        string text = note_dialog_popup();
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        private void tbBetegnelse_line_Leave(object sender, System.EventArgs e)
        {
            ShowError(false, "", "");
        }

        /// <summary>
        /// The line is recalculated on entry so the fields show current totals before the quantity
        /// is edited, and the grid's Antal cell is activated to match.
        /// </summary>
        private void tbAntal_line_Enter(object sender, System.EventArgs e)
        {
            CalculateLine(cal_line_approach.total);

            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Antal"].Activate();

            controls.select_all(sender);
        }

        /// <summary>
        /// Return is turned into Tab so focus moves on; F3 goes to save and Escape cancels.
        /// </summary>
        private void tbAntal_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// An entry that does not parse leaves _cmpAntal at zero, so empty or non-numeric input is
        /// rejected like 0 and focus returns; any other value, including a negative one such as -3,
        /// is accepted and the line recalculated.
        /// </summary>
        private void tbAntal_line_Leave(object sender, System.EventArgs e)
        {
            decimal _cmpAntal = 0.00M;
            decimal.TryParse(tbAntal_line.Value.ToString(), out _cmpAntal);
            if (_cmpAntal != 0.00M)
            {
                ShowError(false, "", "");
                CalculateLine(cal_line_approach.total);
            }
            else
            {
                ShowError(true, "Pris skal være <> 0", "");
                tbAntal_line.Focus();
            }
        }

        /// <summary>
        /// Entering deliver-now recalculates the line and activates the grid's LevAntal cell.
        /// </summary>
        private void tbLeverNu_line_Enter(object sender, System.EventArgs e)
        {
            CalculateLine(cal_line_approach.total);

            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["LevAntal"].Activate();

            controls.select_all(sender);
        }

        private void tbLeverNu_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Leaving deliver-now does no validation; it only clears the error and recalculates.
        /// </summary>
        private void tbLeverNu_line_Leave(object sender, System.EventArgs e)
        {
            ShowError(false, "", "");
            CalculateLine(cal_line_approach.total);
        }


        /// <summary>
        /// Besides the usual Return, F3 and Escape keys, pressing Shift while Ctrl is held opens a
        /// calculator for the price.
        /// </summary>
        private void tbPris_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
            else if (e.Control && e.KeyCode == Keys.ShiftKey)
            {
                // The price Leave handler is detached while the modal calculator has focus, so
                // leaving the box for the dialog does not run price validation; it is attached
                // again after the dialog is disposed.
                tbPris_line.Leave -= tbPris_line_Leave;
                decimal _Price = 0.00M;
                decimal.TryParse(tbPris_line.Value.ToString(), out _Price);

                string sValue = "";
                decimal _cmpValue = 0.00M;

                Landaro_calculator _calc = new Landaro_calculator();
                // The calculator starts from the current price only when that price is non-zero.
                if (_Price != 0.00M) _calc.ultraCalculator1.ParseString(_Price.ToString());

                _calc.ShowDialog();
                if (_calc.DialogResult == DialogResult.OK)
                {
                    sValue = _calc.ultraCalculator1.DisplayValue.ToString();
                    // A calculator result that does not parse writes 0 into the price box.
                    decimal.TryParse(sValue, out _cmpValue);
                    tbPris_line.Value = _cmpValue;

                    // Pris med moms!
                    if (line_price_with_VAT)
                    {
                        decimal _cmpVAT = 0.00M;
                        decimal.TryParse(tbMomsPct.Text, out _cmpVAT);
                        // When prices are kept including VAT, the VAT-inclusive field is filled
                        // from the new price and the rate in tbMomsPct, which counts as 0 if it
                        // does not parse.
                        tbPris_line_VAT.Value = cal_VAT(_cmpValue, _cmpVAT, false);
                    }
                }

                _calc.Dispose();

                tbPris_line.Leave += tbPris_line_Leave;
            }
        }

        private void tbPris_line_Leave(object sender, System.EventArgs e)
        {
            // TryParse overwrites the -1 with 0 on failure, so unparseable input ends in the
            // zero-price warning, not the negative-price error.
            decimal _cmpPris = -1.00M;
            decimal.TryParse(tbPris_line.Value.ToString(), out _cmpPris);

            // Example: 12.50 recalculates silently, 0 or "abc" warns but still recalculates, and
            // -5 shows an error and returns focus to the price.
            if (_cmpPris > 0.00M)
            {
                ShowError(false, "", "");
                CalculateLine(cal_line_approach.total);
            }
            else if (_cmpPris == 0.00M)
            {
                ShowError(true, "Prisen på denne linje er 0.00", "Advarsel");
                CalculateLine(cal_line_approach.total);
            }
            else
            {
                ShowError(true, "Pris skal være >= 0", "");
                tbPris_line.Focus();
            }
        }

        /// <summary>
        /// Return here goes straight to the save button instead of moving on to another field.
        /// </summary>
        private void tbRabatPct_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.buSave.Focus();
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        private void tbRabatPct_line_Leave(object sender, System.EventArgs e)
        {
            decimal _cmpRabat = 0.00M;
            decimal.TryParse(tbRabatPct_line.Value.ToString(), out _cmpRabat);
            // Both limits are inclusive: 0 and 100 are accepted, 100.01 or -1 are rejected with
            // focus returned; unparseable input counts as 0 and is accepted.
            if (_cmpRabat >= (decimal)0.00M && _cmpRabat <= (decimal)100.00M)
            {
                ShowError(false, "", "");
                CalculateLine(cal_line_approach.total);
            }
            else
            {
                ShowError(true, "Rabatprocent skal være >= 0,00% og <= 100,00%", "");
                tbRabatPct_line.Focus();
            }
        }

        private void tbAvance_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Leaving the margin field recalculates the line in margin mode, with the margin before
        /// the change kept in _avanceBefore for CalculateLine.
        /// </summary>
        private void tbAvance_line_Leave(object sender, System.EventArgs e)
        {
            decimal _cmpAvance = 0.00M;
            ShowError(false, "", "");

            decimal.TryParse(tbAvance_line.Value.ToString(), out _cmpAvance);
            // -1 marks that no row index was found; it stays so if reading the current row throws,
            // since the catch ignores any error, and the entry is then treated as a new row.
            Int32 iCurrentIndex = -1;

            try
            {
                DataRow dr = ((System.Data.DataRowView)_bsLines.Current).Row;
                iCurrentIndex = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(dr);
            }
            catch
            {

            }

            // Opdaterede række
            if (iCurrentIndex >= 0)
            {
                // Find gammel 'Avance' = Avance før testen..
                decimal.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[iCurrentIndex]["Avance"].ToString(), out _avanceBefore);

                // Test igennem funktion (_bsLines og evt. 'Avance' vil blive opdateret)
                CalculateLine(cal_line_approach.avance);
            }
            else
            {
                // Hent 'Pris' fra Pris/Vækst dokument
                _priceThisLine = 0.00M;
                // For a new row, the price is taken from the price box, and an entry that does not
                // parse leaves _priceThisLine at 0; the typed margin also serves as the earlier
                // margin.
                decimal.TryParse(tbPris_line.Value.ToString(), out _priceThisLine);

                // Ny række
                _avanceBefore = _cmpAvance;
                // Test igennem funktion (_bsLines og evt. 'Avance' vil blive opdateret)
                CalculateLine(cal_line_approach.avance);
            }

            // Input fra bruger ændre værdien alligevel i user interface tillader realisering af 'Avance' ved at skrive det ind i 'Avance' feltet!
            tbAvance_line.Value = _cmpAvance;
        }

        /// <summary>
        /// List price follows the shared key pattern: Return sends Tab, F3 goes to save and Escape
        /// cancels.
        /// </summary>
        private void tblistprice_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        #endregion
    }
}
