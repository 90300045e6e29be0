/*
 * Handles keys on the work-order/project number combo in a purchase-line edit template, and sets
 * up the layouts of two lookup dropdowns. On Return or Tab, the typed number is checked against
 * the stored Proj_hvd_id of the current PurchLine_TMP row. If it changed, it is looked up among
 * active work orders, optionally archived work orders, or projects, depending on
 * cb_arbj_proj_type_line. F5 loads the same sources into a search dialog and writes the chosen
 * number back into the combo, while F3 and Escape click save and cancel. _VareNrBefore is shared
 * across these paths to hold the value restored when an entry is rejected.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Kob.classes;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        #region cbProj_hvd_id_KeyDown
        /// <summary>
        /// Dispatches on the key: Return/Tab validate, F3 saves, F5 opens the search dialog, Escape
        /// cancels, and any other key passes through untouched. The source used for validation and
        /// search comes from cb_arbj_proj_type_line. When it is hidden, only work orders apply.
        /// When it is shown, value 1 means work orders, 2 means projects, and anything else clears
        /// the text.
        /// </summary>
        private void cbProj_hvd_id_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is not suppressed on success, so focus moves on by itself. Return is turned into
            // a Tab with SendKeys after a successful check, so both keys end on the next field.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // Exceptions from the lookups or the DataRowView cast are caught and shown with
                // the handler name, so a failed query does not end the key handling with an
                // unhandled error.
                try
                {
                    // A hidden type combo means the line can only point at a work order, so this
                    // branch validates against work orders without reading any type value.
                    if (this.cb_arbj_proj_type_line.Visible == false)
                    {
                        // Validation runs only while the row edit template is open and the combo
                        // itself has focus; otherwise Return/Tab fall through with no effect here.
                        if (rowEditTemplateLine.IsShown)
                        {
                            UltraGridCell activeCellLn = this.gridLines.ActiveCell;
                            if (this.cbProj_hvd_id.Focused)
                            {
                                    // Non-empty text is looked up; empty text goes to the else-if
                                    // below, which reports that a number is required.
                                    if (this.cbProj_hvd_id.Text != "")
                                    {
                                        // Reset first so that, when the current row is not in
                                        // PurchLine_TMP, a rejected entry is restored to an empty
                                        // field rather than to text left from an earlier
                                        // validation.
                                        this._VareNrBefore = "";
                                        ShowError(false, "");
                                        // The binding source's current item must be a DataRowView;
                                        // any other item makes the cast throw, and the catch block
                                        // reports it.
                                        DataRow myRow = ((DataRowView)this._bsLines.Current).Row;
                                        // IndexOf gives -1 when the row is not part of
                                        // PurchLine_TMP, which the test below treats as "unknown"
                                        // and always looks up.
                                        int myRowIndex = this._dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(myRow);
                                        if (myRowIndex >= 0)
                                        {
                                            this._VareNrBefore = this._dsLines.Tables["PurchLine_TMP"].Rows[myRowIndex]["Proj_hvd_id"].ToString();
                                        }

                                        // The database is queried only when the row is unknown or
                                        // the number differs from the stored one. For example,
                                        // stored "1200" and typed "1200" just moves on, while
                                        // typed "1201" triggers the lookup.
                                        if (myRowIndex < 0 || this._VareNrBefore != this.cbProj_hvd_id.Text)
                                        {
                                            int buyorder_id = -1;
                                            // When the text is not a valid int, TryParse sets
                                            // buyorder_id to 0, replacing the -1, so the lookup
                                            // runs with 0.
                                            int.TryParse(this.cbProj_hvd_id.Text, out buyorder_id);
                                            DataTable dt_test1 = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, buyorder_id);
                                            // Any returned row means the number is an active work
                                            // order and the entry is accepted: _VareNrBefore is
                                            // cleared and, for Return, a Tab is sent.
                                            if (dt_test1.Rows.Count > 0)
                                            {
                                                this._VareNrBefore = "";
                                                if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                            }
                                            else
                                            {
                                                // With booking on closed work orders enabled, a
                                                // number missing from the active list gets a second
                                                // chance in the archive before being rejected.
                                                if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                                                {
                                                    DataTable dt_arkiv = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, buyorder_id);
                                                    if (dt_arkiv.Rows.Count == 0)
                                                    {
                                                        // Marking the key handled keeps focus on the combo
                                                        // so the user stays on the rejected number.
                                                        e.Handled = true;
                                                        ShowError(true, "Arbejdsordre " + this.cbProj_hvd_id.Text + " findes ikke!");
                                                        // Yes sends F5, which comes back into this handler's
                                                        // F5 branch and opens the search dialog prefilled
                                                        // with the typed text. No restores the previous
                                                        // value and selects it for retyping.
                                                        if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.supplier.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                        {
                                                            ShowError(false, "");
                                                            SendKeys.Send("{F5}");
                                                        }
                                                        else
                                                        {
                                                            ShowError(false, "");
                                                            // _VareNrBefore here is the row's stored
                                                            // Proj_hvd_id, or "" when the row was not found, so
                                                            // a brand-new line is cleared.
                                                            this.cbProj_hvd_id.Text = this._VareNrBefore;
                                                            this.cbProj_hvd_id.SelectAll();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The archived number is accepted in both branches.
                                                        // The warning setting only decides whether the
                                                        // information message appears, and it appears only
                                                        // when the key was Tab.
                                                        if (Landaro.Parameters.creditor_settings.buy_book_warning_on_closed_workorder_projekts)
                                                        {
                                                            if (e.KeyCode == Keys.Tab)
                                                            {
                                                                MessageBoxLandaro.Show("Information", "Arbejdsordre " + buyorder_id.ToString() + " er afsluttet og arkiveret!\n\nVed bogføring af denne linje, bliver arbejdsordre genåbnet!\nArbejdsordre sættes til status [færdig]!");
                                                            }
                                                            // With Return no message is shown here; the key is
                                                            // just converted to a Tab.
                                                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                                        }
                                                        else
                                                        {
                                                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Without the archive setting, a number missing from
                                                    // the active list is rejected at once, with the same
                                                    // prompt and restore logic as the archive-miss case.
                                                    e.Handled = true;
                                                    ShowError(true, "Arbejdsordre " + this.cbProj_hvd_id.Text + " findes ikke!");
                                                    if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.supplier.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        ShowError(false, "");
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                    {
                                                        ShowError(false, "");
                                                        this.cbProj_hvd_id.Text = this._VareNrBefore;
                                                        this.cbProj_hvd_id.SelectAll();
                                                    }
                                                }
                                            }


                                        }
                                        else
                                        {
                                            // Number unchanged from the stored value: no query,
                                            // Return just moves on.
                                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                        }
                                    }
                                    else if (this.cbProj_hvd_id.Text == "")
                                    {
                                        // Unlike the non-empty path, _VareNrBefore is not reset
                                        // here, so the text restored is whatever the last
                                        // validation left in it.
                                        ShowError(true, "Nummer skal tastes på A/P.type Arbj.O!");
                                        this.cbProj_hvd_id.Focus();
                                        this.cbProj_hvd_id.Text = this._VareNrBefore;
                                        this.cbProj_hvd_id.SelectAll();
                                    }
                            }
                        }
                    }
                    else if (this.cb_arbj_proj_type_line.Visible == true)
                    {
                        // The type value is parsed as an int. A null or non-numeric value leaves
                        // 0, which falls to the final else and clears the text.
                        int mytypeSearch = 0;
                        if (this.cb_arbj_proj_type_line.Value != null) int.TryParse(this.cb_arbj_proj_type_line.Value.ToString(), out mytypeSearch);
                        if (mytypeSearch == 1)
                        {

                            // Type 1 repeats the hidden-type work-order validation step for step.
                            if (rowEditTemplateLine.IsShown)
                            {
                                UltraGridCell activeCellLn = this.gridLines.ActiveCell;
                                if (this.cbProj_hvd_id.Focused)
                                {
                                        if (this.cbProj_hvd_id.Text != "")
                                        {
                                            this._VareNrBefore = "";
                                            ShowError(false, "");
                                            DataRow myRow = ((DataRowView)this._bsLines.Current).Row;
                                            // The -1 is overwritten by IndexOf on the next line;
                                            // the result has the same meaning as in the first
                                            // branch.
                                            int myRowIndex = -1;
                                            myRowIndex = this._dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(myRow);
                                            if (myRowIndex >= 0)
                                            {
                                                this._VareNrBefore = this._dsLines.Tables["PurchLine_TMP"].Rows[myRowIndex]["Proj_hvd_id"].ToString();
                                            }

                                            if (myRowIndex < 0 || this._VareNrBefore != this.cbProj_hvd_id.Text)
                                            {
                                                int buyorder_id = -1;
                                                int.TryParse(this.cbProj_hvd_id.Text, out buyorder_id);
                                                DataTable dt_test1 = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, buyorder_id);
                                                if (dt_test1.Rows.Count > 0)
                                                {
                                                    this._VareNrBefore = "";
                                                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                                }
                                                else
                                                {
                                                    // Same archive fallback as the first branch,
                                                    // governed by the same creditor setting.
                                                    if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                                                    {
                                                        DataTable dt_arkiv = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, buyorder_id);
                                                        if (dt_arkiv.Rows.Count == 0)
                                                        {
                                                            e.Handled = true;
                                                            ShowError(true, "Arbejdsordre " + this.cbProj_hvd_id.Text + " findes ikke!");
                                                            if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.supplier.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                            {
                                                                ShowError(false, "");
                                                                SendKeys.Send("{F5}");
                                                            }
                                                            else
                                                            {
                                                                ShowError(false, "");
                                                                this.cbProj_hvd_id.Text = this._VareNrBefore;
                                                                this.cbProj_hvd_id.SelectAll();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Landaro.Parameters.creditor_settings.buy_book_warning_on_closed_workorder_projekts)
                                                            {
                                                                // For Tab the information message is shown; for
                                                                // Return the else-if sends a Tab instead, so exactly
                                                                // one of the two happens.
                                                                if (e.KeyCode == Keys.Tab)
                                                                {
                                                                    MessageBoxLandaro.Show("Information", "Arbejdsordre " + buyorder_id.ToString() + " er afsluttet og arkiveret!\n\nVed bogføring af denne linje, bliver arbejdsordre genåbnet!\nArbejdsordre sættes til status [færdig]!");
                                                                }
                                                                else if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}"); 
                                                            }
                                                            else
                                                            {
                                                                if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Archive setting off: unknown work-order number
                                                        // rejected directly.
                                                        e.Handled = true;
                                                        ShowError(true, "Arbejdsordre " + this.cbProj_hvd_id.Text + " findes ikke!");
                                                        if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.supplier.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                        {
                                                            ShowError(false, "");
                                                            SendKeys.Send("{F5}");
                                                        }
                                                        else
                                                        {
                                                            ShowError(false, "");
                                                            this.cbProj_hvd_id.Text = this._VareNrBefore;
                                                            this.cbProj_hvd_id.SelectAll();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                            }
                                        }
                                        else if (this.cbProj_hvd_id.Text == "")
                                        {
                                            // Same required-number error as the hidden-type
                                            // branch, with no reset of _VareNrBefore.
                                            ShowError(true, "Nummer skal tastes på A/P.type Arbj.O!");
                                            this.cbProj_hvd_id.Focus();
                                            this.cbProj_hvd_id.Text = this._VareNrBefore;
                                            this.cbProj_hvd_id.SelectAll();
                                        }
                                }
                            }
                        }
                        else if (mytypeSearch == 2)
                        {
                            // Type 2 validates against projects. There is no archive fallback, so
                            // any number not returned by the project lookup is rejected.
                            if (rowEditTemplateLine.IsShown)
                            {
                                UltraGridCell activeCellLn = this.gridLines.ActiveCell;
                                if (this.cbProj_hvd_id.Focused)
                                {
                                        if (this.cbProj_hvd_id.Text != "")
                                        {
                                            this._VareNrBefore = "";
                                            ShowError(false, "");
                                            DataRow myRow = ((DataRowView)this._bsLines.Current).Row;
                                            int myRowIndex = this._dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(myRow);
                                            if (myRowIndex >= 0)
                                            {
                                                this._VareNrBefore = this._dsLines.Tables["PurchLine_TMP"].Rows[myRowIndex]["Proj_hvd_id"].ToString();
                                            }

                                            if (myRowIndex < 0 || this._VareNrBefore != (this.cbProj_hvd_id.Text))
                                            {
                                                int buyorder_id = -1;
                                                int.TryParse(this.cbProj_hvd_id.Text, out buyorder_id);
                                                // Looks up the project by its number; the same
                                                // TryParse rule applies, so non-numeric text is
                                                // searched as 0.
                                                DataTable dt_test1 = Landaro.DAL.DBProjbilagFunc.Get_ProjHvd_Tmp_ByBilagsNr(buyorder_id);
                                                if (dt_test1.Rows.Count > 0)
                                                {
                                                    this._VareNrBefore = "";
                                                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                                }
                                                else
                                                {
                                                    // Rejection follows the work-order pattern: key
                                                    // handled, error shown, then search or restore
                                                    // depending on the answer.
                                                    e.Handled = true;
                                                    ShowError(true, "Projekt " + this.cbProj_hvd_id.Text + " findes ikke!");
                                                    // This prompt uses the standard MessageBox, whereas
                                                    // the work-order prompts use MessageBoxLandaro.
                                                    if (MessageBox.Show("Vil du søge i kartotek?", "www.supplier.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        ShowError(false, "");
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                    {
                                                        ShowError(false, "");
                                                        this.cbProj_hvd_id.Text = this._VareNrBefore;
                                                        this.cbProj_hvd_id.SelectAll();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Unchanged project number: Return moves on without
                                                // a query.
                                                if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                            }
                                        }
                                        else if (this.cbProj_hvd_id.Text == "")
                                        {
                                            // The error names the project type instead of the
                                            // work-order type.
                                            ShowError(true, "Nummer skal tastes på A/P.type Projekt!");
                                            this.cbProj_hvd_id.Focus();
                                            this.cbProj_hvd_id.Text = this._VareNrBefore;
                                            this.cbProj_hvd_id.SelectAll();
                                        }
                                }
                            }


                        }
                        else 
                        {
                            // Unknown type value: the text is cleared and the key is left
                            // unhandled, so Tab still moves focus.
                            this.cbProj_hvd_id.Text = "";
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The message carries only the handler name and the exception message.
                    MessageBoxLandaro.Show("Advarsel", "cbProj_hvd_id_KeyDown\n\n" + exception.Message );
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 saves without running the Return/Tab validation first.
                this.buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.F5)
            { // Show select from
                // Stays empty unless a dialog closes with OK, which keeps the combo untouched on
                // cancel.
                string searchtext = "";
                UltraGridCell activeCellLn = this.gridLines.ActiveCell;
                // The search dialog opens only while this combo has focus. Each source is read
                // fresh from the database on every F5.
                if (this.cbProj_hvd_id.Focused)
                {
                    // Created before the type check so the final else can dispose it even when no
                    // dialog is shown.
                    GlobalFormLib.SelectSearchFromGridForm_3 selfrm = new GlobalFormLib.SelectSearchFromGridForm_3();
                    if (this.cb_arbj_proj_type_line.Visible == false)
                    {
                        // The small wait form is shown while the lists load and is disposed once
                        // they are in.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        this._runWaitForm.Show();
                        this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 200);
                        // _dtOpgaver is replaced on every F5 and handed to the dialog as its main
                        // list.
                        _dtOpgaver = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                        // The combo gets its own copy only when it has no DataSource yet, so later
                        // F5 presses do not rebind it.
                        if (cbProj_hvd_id.DataSource == null)
                        {
                            // DataTable.Copy gives the combo separate rows from those shown in the
                            // dialog.
                            DataTable copy = _dtOpgaver.Copy();
                            this.cbProj_hvd_id.DataSource = copy;
                            this.cbProj_hvd_id.DisplayMember = "BilagsNr";
                            this.cbProj_hvd_id.ValueMember = "BilagsNr";
                        }
                        // The "Finish" query feeds the dialog's alternative list, which the
                        // captions below label as the archived work orders.
                        DataTable dt_select_list_alt = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        this._runWaitForm.Dispose();

                        selfrm._dtValgFra = this._dtOpgaver;
                        selfrm.dt_select_list_alt = dt_select_list_alt;
                        // The alternative-list button is offered only when booking on closed work
                        // orders is enabled, matching the archive fallback in Return/Tab
                        // validation.
                        if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                        {
                            selfrm.btn_alternativ_list.Visible = true;
                        }
                        else
                        {
                            selfrm.btn_alternativ_list.Visible = false;
                        }
                        // Two toggle captions for the alternative-list button, plus a confirmation
                        // header and text shown when switching to the archive.
                        selfrm.btn_alt_list_text_0 = "Vis igangværende";
                        selfrm.btn_alt_list_text_1 = "Vis arkiveret";
                        selfrm.alert_alt_list_header = "Vælg fra Arkiv";
                        selfrm.alert_alt_list_text = "Hvis man vælger at bogføre en linje fra køb over på en arkiveret arbejdsordre, vil den valgte arbejdsordre blive åbnet igen og laget over som en aktiv arbejdsordre."
                                                    + Environment.NewLine + Environment.NewLine +
                                                    "Ønsker du at vælge en arkiveret arbejdsordre??";
                        // Each of the five field slots takes a column name from the data table, a
                        // header title, a searchable flag and a width; field 5 is shown but
                        // excluded from search.
                        selfrm._field1_name = "BilagsNr";
                        selfrm._field1_title = "Nummer";
                        selfrm._field1_search = true;
                        selfrm._field1_width = 150;
                        selfrm._field2_name = "FakKundeNavn";
                        selfrm._field2_title = "Kundenr.";
                        selfrm._field2_search = true;
                        selfrm._field2_width = 75;
                        selfrm._field3_name = "FakKundeNavn";
                        selfrm._field3_title = "Kundenavn";
                        selfrm._field3_search = true;
                        selfrm._field3_width = 250;
                        selfrm._field4_name = "OpgBeskrivelse";
                        selfrm._field4_title = "Beskrivelse";
                        selfrm._field4_search = true;
                        selfrm._field4_width = 200;
                        selfrm._field5_name = "OpgInternTxt";
                        selfrm._field5_title = "Beskrivelse intern";
                        selfrm._field5_search = false;
                        selfrm._field5_width = 200;
                        // Prefills the first search column with the typed text, so F5 sent from
                        // the not-found prompt starts with that filter.
                        selfrm.tbx_search_col1.Text = this.cbProj_hvd_id.Text;
                        // The search-text matching method comes from the general settings, not
                        // from this form.
                        selfrm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;

                        selfrm.empty_grid = false;
                        selfrm.form_width = 849;
                        // ShowDialog blocks until the dialog closes; only an OK result reads a
                        // selection.
                        DialogResult dres = selfrm.ShowDialog();
                        if (dres == DialogResult.OK)
                        {
                            // The BilagsNr of the dialog's active row becomes the new combo text.
                            searchtext = selfrm.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value.ToString();
                        }
                        if (searchtext != "")
                        {
                            this._VareNrBefore = "";
                            ShowError(false, "");
                            // Setting Text does not run the Return/Tab validation; that happens on
                            // the next Return or Tab in the combo.
                            this.cbProj_hvd_id.Text = searchtext;
                            DataRow myRow = ((DataRowView)this._bsLines.Current).Row;
                            int myRowIndex = this._dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(myRow);
                        }
                        // Disposed only after the selected cell has been read, since the grid
                        // belongs to the dialog.
                        selfrm.Dispose();
                    }
                    else if (this.cb_arbj_proj_type_line.Visible == true)
                    {
                        int mytypeSearch = 0;
                        if (this.cb_arbj_proj_type_line.Value != null) int.TryParse(this.cb_arbj_proj_type_line.Value.ToString(), out mytypeSearch);
                        // Type 1 repeats the hidden-type work-order search setup unchanged.
                        if (mytypeSearch == 1)
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            this._runWaitForm.Show();
                            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 200);
                            _dtOpgaver = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                            // Because the combo is rebound only when its DataSource is null, a
                            // combo already bound to projects keeps that binding in this branch.
                            if (cbProj_hvd_id.DataSource == null)
                            {
                                DataTable copy = _dtOpgaver.Copy();
                                this.cbProj_hvd_id.DataSource = copy;
                                this.cbProj_hvd_id.DisplayMember = "BilagsNr";
                                this.cbProj_hvd_id.ValueMember = "BilagsNr";
                            }
                            // Same alternative list of finished work orders as in the hidden-type
                            // branch.
                            DataTable dt_select_list_alt = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);
                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            this._runWaitForm.Dispose();

                            selfrm._dtValgFra = this._dtOpgaver;
                            selfrm.dt_select_list_alt = dt_select_list_alt;
                            if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                            {
                                selfrm.btn_alternativ_list.Visible = true;
                            }
                            else
                            {
                                selfrm.btn_alternativ_list.Visible = false;
                            }
                            selfrm.btn_alt_list_text_0 = "Vis igangværende";
                            selfrm.btn_alt_list_text_1 = "Vis arkiveret";
                            selfrm.alert_alt_list_header = "Vælg fra Arkiv";
                            selfrm.alert_alt_list_text = "Hvis man vælger at bogføre en linje fra køb over på en arkiveret arbejdsordre, vil den valgte arbejdsordre blive åbnet igen og laget over som en aktiv arbejdsordre."
                                                        + Environment.NewLine + Environment.NewLine +
                                                        "Ønsker du at vælge en arkiveret arbejdsordre??";
                            selfrm._field1_name = "BilagsNr";
                            selfrm._field1_title = "Nummer";
                            selfrm._field1_search = true;
                            selfrm._field1_width = 150;
                            selfrm._field2_name = "FakKundeNavn";
                            selfrm._field2_title = "Kundenr.";
                            selfrm._field2_search = true;
                            selfrm._field2_width = 75;
                            selfrm._field3_name = "FakKundeNavn";
                            selfrm._field3_title = "Kundenavn";
                            selfrm._field3_search = true;
                            selfrm._field3_width = 250;
                            selfrm._field4_name = "OpgBeskrivelse";
                            selfrm._field4_title = "Beskrivelse";
                            selfrm._field4_search = true;
                            selfrm._field4_width = 200;
                            selfrm._field5_name = "OpgInternTxt";
                            selfrm._field5_title = "Beskrivelse intern";
                            selfrm._field5_search = false;
                            selfrm._field5_width = 200;
                            selfrm.tbx_search_col1.Text = this.cbProj_hvd_id.Text;
                            selfrm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                            selfrm.empty_grid = false;
                            selfrm.form_width = 849;
                            // Same OK-only selection rule as above.
                            DialogResult dres = selfrm.ShowDialog();
                            if (dres == DialogResult.OK)
                            {
                                searchtext = selfrm.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value.ToString();
                            }
                            if (searchtext != "")
                            {
                                this._VareNrBefore = "";
                                ShowError(false, "");
                                this.cbProj_hvd_id.Text = searchtext;
                                DataRow myRow = ((DataRowView)this._bsLines.Current).Row;
                                int myRowIndex = this._dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(myRow);
                            }
                            selfrm.Dispose();
                        }
                        else if (mytypeSearch == 2)
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            this._runWaitForm.Show();
                            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 200);
                            // Rebinds when the combo has no DataSource or is still bound with
                            // ValueMember "BilagsNr" from the work-order branches. For example, a
                            // type 1 F5 followed by a type 2 F5 finds "BilagsNr" and reloads
                            // projects.
                            if (cbProj_hvd_id.DataSource == null || this.cbProj_hvd_id.ValueMember != "id")
                            {
                                // _dtProjects is reloaded only on rebinding, so later type 2
                                // presses reuse the table loaded earlier.
                                _dtProjects = Landaro.DAL.DBProjbilagFunc.GetAll_ProjHVD_TMP();
                                DataTable copy = _dtProjects.Copy();
                                cbProj_hvd_id.DataSource = copy;
                                this.cbProj_hvd_id.DisplayMember = "BilagsNr";
                                // Projects use "id" as the value while showing BilagsNr; the check
                                // above relies on this difference.
                                this.cbProj_hvd_id.ValueMember = "id";
                            }

                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            this._runWaitForm.Dispose();

                            // No alternative list is set up for projects, and btn_alternativ_list
                            // visibility is left as the dialog sets it.
                            selfrm._dtValgFra = this._dtProjects;
                            selfrm._field1_name = "BilagsNr";
                            selfrm._field1_title = "Nummer";
                            selfrm._field1_search = true;
                            selfrm._field1_width = 150;

                            selfrm._field2_name = "FakKundeNavn";
                            selfrm._field2_title = "Kundenr.";
                            selfrm._field2_search = true;
                            selfrm._field2_width = 75;

                            selfrm._field3_name = "FakKundeNavn";
                            selfrm._field3_title = "Kundenavn";
                            selfrm._field3_search = true;
                            selfrm._field3_width = 250;

                            // Project descriptions come from Proj* columns instead of the Opg*
                            // columns used for work orders.
                            selfrm._field4_name = "ProjBeskrivelse";
                            selfrm._field4_title = "Beskrivelse";
                            selfrm._field4_search = true;
                            selfrm._field4_width = 200;

                            selfrm._field5_name = "ProjInternTxt";
                            selfrm._field5_title = "Beskrivelse intern";
                            selfrm._field5_search = false;
                            selfrm._field5_width = 200;

                            selfrm.tbx_search_col1.Text = this.cbProj_hvd_id.Text;
                            selfrm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;

                            selfrm.empty_grid = false;
                            // A narrower dialog than the 849 used for work orders.
                            selfrm.form_width = 800;
                            DialogResult dres = selfrm.ShowDialog();
                            if (dres == DialogResult.OK)
                            {
                                // The project number is read by cell position 3, not by column
                                // name, so it depends on the column order of _dtProjects.
                                searchtext = selfrm.gridValgFrom.ActiveRow.Cells[3].Value.ToString();
                            }
                            if (searchtext != "")
                            {
                                this._VareNrBefore = "";
                                ShowError(false, "");
                                // As with work orders, the chosen number is only written as text;
                                // validation waits for the next Return or Tab.
                                this.cbProj_hvd_id.Text = searchtext;
                                DataRow myRow = ((DataRowView)this._bsLines.Current).Row;
                                int myRowIndex = this._dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(myRow);
                            }
                            selfrm.Dispose();
                        }
                        else
                        {
                            // Unknown type value: the dialog is disposed without being shown.
                            selfrm.Dispose();
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape triggers the cancel button, which takes whatever closing action that
                // button has.
                this.buCancel.PerformClick();
            }
        }
        #endregion

        #region cbart_id_Init, _KeyDown & _Enter
        /// <summary>
        /// Configures the cbart_id dropdown. Every column is made read-only, hidden, given the
        /// basic filter and stripped of its sort indicator. Then only "text" is shown, captioned
        /// and sorted ascending.
        /// </summary>
        private void cbart_id_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Gives visible columns consecutive positions; here only "text" is shown, at position
            // 1.
            int visibleCounter = 0;

            // Turns on row selectors with a transparent header so the selected row is marked.
            this.cbart_id.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbart_id.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band0 = e.Layout.Bands[0];
            //UltraGrid lookup 
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].CellActivation = Activation.NoEdit;
                band0.Columns[i].Hidden = true;
                // The filter is applied to every column, hidden ones included.
                GridFilter.ApplyBasicFilter(band0.Columns[i]);
                band0.Columns[i].SortIndicator = SortIndicator.Disabled;
            }
            //text
            visibleCounter += 1;
            // Fails with a missing-column error if the data source has no "text" column.
            band0.Columns["text"].Header.Caption = "Art";
            band0.Columns["text"].Width = 150;
            band0.Columns["text"].Header.VisiblePosition = visibleCounter;
            band0.Columns["text"].Hidden = false;
            band0.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            // Empty values are stored as empty strings and shown as a blank space rather than a
            // null marker.
            band0.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["text"].NullText = " ";
            // This column alone gets an ascending sort indicator, after the loop disabled them on
            // all columns.
            band0.Columns["text"].SortIndicator = SortIndicator.Ascending;




            //SelectRow Method
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // A click anywhere selects the whole row, and only one row can be selected.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Enter has no behaviour yet; it is kept as a hook.
        /// </summary>
        private void cbart_id_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Return/Tab move on to cbMedarIni_line when it is visible (Return by sending a Tab);
        /// otherwise they save. F3 always saves.
        /// </summary>
        private void cbart_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (this.cbMedarIni_line.Visible == true)
                {
                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                }
                else
                {
                    // With the employee field hidden, this combo finishes the line, so both Return
                    // and Tab click save.
                    this.buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.PerformClick();
            }
        } 
        #endregion

        #region cbMedarIni_line_Init & _KeyDown
        /// <summary>
        /// Configures the cbMedarIni_line dropdown: all columns hidden and filtered, then Initials
        /// and Name shown in that order with single-row selection. Unlike cbart_id, cell activation
        /// and sort indicators are left at their defaults.
        /// </summary>
        private void cbMedarIni_line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visibleCounter = 0;

            cbMedarIni_line.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbMedarIni_line.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band0 = e.Layout.Bands[0];
            //UltraGrid lookup 
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                // Every column is hidden first so only the two named below appear, whatever else
                // the source contains.
                band0.Columns[i].Hidden = true;
                GridFilter.ApplyBasicFilter(band0.Columns[i]);
            }

            //Initials
            visibleCounter += 1;
            // Initials comes first at position 1 in a narrow column, followed by Name at position
            // 2.
            band0.Columns["Initials"].Header.Caption = "M.Ini";
            band0.Columns["Initials"].Width = 60;
            band0.Columns["Initials"].Header.VisiblePosition = visibleCounter;
            band0.Columns["Initials"].Hidden = false;
            band0.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;

            //Navn
            visibleCounter += 1;
            band0.Columns["Name"].Header.Caption = "Navn";
            band0.Columns["Name"].Width = 150;
            band0.Columns["Name"].Header.VisiblePosition = visibleCounter;
            band0.Columns["Name"].Hidden = false;
            band0.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            //SelectRow Method
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Row-select on click, matching the cbart_id dropdown.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        } 
        #endregion
    }
}
