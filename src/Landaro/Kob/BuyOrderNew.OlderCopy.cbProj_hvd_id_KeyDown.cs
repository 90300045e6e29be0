/*
 * Handles the keys for the line-editing controls of a purchase order form, and sets up the column
 * layouts of two dropdown grids. When Return or Tab is pressed in the project/work-order number
 * combo, the handler checks the typed number against the active work orders or projects. Depending
 * on the creditor settings it may also accept archived work orders, and it either moves focus on
 * or offers the F5 search. F5 loads the candidate rows behind a small wait form, fills the combo's
 * data source and opens a selection dialog. The chosen number is written back into the combo. The
 * handlers share _VareNrBefore, which holds the value to restore, the current line of _bsLines
 * inside _dsLines' "PurchLine_TMP" table, and the cached tables _dtOpgaver and _dtProjects. Return
 * in the later controls sends a Tab keystroke to reach the next control, and when no further line
 * control is visible it saves through buSave.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using MenuToolLib;
using ToolLib;
using Landaro.DAL;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;


using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Kob
{
    public partial class BuyOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key handler for cbProj_hvd_id. Return and Tab validate the number. F3 clicks buSave, F5
        /// opens a search dialog and Escape clicks buCancel. What the number means comes from
        /// cb_arbj_proj_type_line: while that combo is hidden, the number is always a work order.
        /// While it is visible, a value of 1 means work order, 2 means project, and anything else
        /// clears the field.
        /// </summary>
        private void cbProj_hvd_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Tab is accepted alongside Return so that leaving the field with Tab is validated as
            // well. Any other key falls through to the F3/F5/Escape checks below.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
            {
                // With the type combo hidden, no type choice exists and the number is always
                // looked up as a work order.
                if (!cb_arbj_proj_type_line.Visible)
                {
                    // Validation runs only while the row edit template is open and the number
                    // combo itself has focus. Otherwise the key is left to the control's own
                    // handling.
                    if (rowEditTemplateLine.IsShown)
                    {
                        UltraGridCell aCell = gridLines.ActiveCell;

                        if (cbProj_hvd_id.Focused)
                        {
                            if (cbProj_hvd_id.Text != "")
                            {
                                // The baseline is cleared first, so it stays empty when the
                                // current binding row cannot be found in the table. A later "No"
                                // in the search prompt then restores an empty text.
                                _VareNrBefore = "";
                                ShowError(false, "");

                                // The current item of _bsLines is taken to be a DataRowView. Its
                                // underlying DataRow is looked up in "PurchLine_TMP", and IndexOf
                                // returns -1 when the row is not part of that table.
                                DataRow selectedrow3 = ((DataRowView)_bsLines.Current).Row;

                                Int32 current_row = -1;
                                current_row = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(selectedrow3);
                                if (current_row >= 0)
                                {
                                    // The number already stored on the line becomes the baseline.
                                    // The handler compares against it below and restores it when
                                    // the user rejects a search.
                                    _VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[current_row]["Proj_hvd_id"].ToString();
                                }

                                // The lookup runs only when the line is not in the table or the
                                // typed text differs from the stored number. For example, a stored
                                // "1234" with "1234" typed just moves on, while "1235" is checked
                                // in the database.
                                if ((current_row < 0) || (_VareNrBefore != cbProj_hvd_id.Text))
                                {
                                    System.Int32 ActualValue = -1;
                                    // Int32.TryParse sets its out value to 0 when parsing fails,
                                    // so non-numeric text such as "12a" is looked up as number 0,
                                    // not as -1.
                                    System.Int32.TryParse(cbProj_hvd_id.Text, out ActualValue);

                                    // The number is looked up among the active work order headers,
                                    // with type 0 passed as the first argument. Any returned row
                                    // counts as found.
                                    DataTable dtProj_hvd = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0,ActualValue);
                                    if (dtProj_hvd.Rows.Count > 0)
                                    {
                                        // On a successful lookup the baseline is emptied, because
                                        // the typed number is now accepted.
                                        _VareNrBefore = "";
                                        // A Tab keystroke is sent only when Return was pressed. A
                                        // real Tab already moves focus, and sending another would
                                        // skip a control.
                                        if (e.KeyCode != Keys.Tab)
                                            SendKeys.Send("{TAB}");
                                    }
                                    else
                                    {
                                        // When this creditor setting is on, a number missing from
                                        // the active list gets a second chance in the archive.
                                        // When it is off, it is rejected straight away in the else
                                        // branch.
                                        if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                                        {
                                            // The same lookup is repeated against the archived
                                            // work order headers. An empty result means the number
                                            // exists in neither place.
                                            DataTable dtProj_hvd_archive = DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, ActualValue);
                                            if (dtProj_hvd_archive.Rows.Count == 0)
                                            {
                                                // Marking the key as handled stops the control from
                                                // processing the Return or Tab any further, so focus
                                                // stays on the invalid number.
                                                e.Handled = true;
                                                ShowError(true, "Arbejdsordre " + cbProj_hvd_id.Text + " findes ikke!");

                                                // Answering Yes sends an F5 keystroke, which comes
                                                // back into this same handler and opens the search
                                                // dialog for the focused combo.
                                                if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.landaro.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    ShowError(false, "");
                                                    SendKeys.Send("{F5}");
                                                }
                                                else
                                                {
                                                    ShowError(false, "");
                                                    // Answering No puts back the baseline number and
                                                    // selects it, so typing overwrites it.
                                                    cbProj_hvd_id.Text = _VareNrBefore;
                                                    cbProj_hvd_id.SelectAll();
                                                }
                                            }
                                            else
                                            {
                                                // The number was found only in the archive, so it is
                                                // accepted. With the warning setting on, an
                                                // information box first warns that posting the line
                                                // reopens the work order, and that box is shown only
                                                // when the key was Tab.
                                                if (Landaro.Parameters.creditor_settings.buy_book_warning_on_closed_workorder_projekts)
                                                {
                                                    if (e.KeyCode == Keys.Tab)
                                                    {
                                                        MessageBoxLandaro.Show("Information", "Arbejdsordre " + ActualValue.ToString() + " er afsluttet og arkiveret!\n\n" +
                                                                                   "Ved bogføring af denne linje, bliver arbejdsordre genåbnet!\n" +
                                                                                   "Arbejdsordre sættes til status [færdig]!");
                                                    }
                                                    // This check runs after the information box, so in
                                                    // this branch Return moves on without the warning
                                                    // and Tab shows it before the default focus move.
                                                    if (e.KeyCode != Keys.Tab)
                                                        SendKeys.Send("{TAB}");
                                                }
                                                else
                                                {
                                                    if (e.KeyCode != Keys.Tab)
                                                        SendKeys.Send("{TAB}");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With archive booking disabled, any number missing
                                            // from the active list is rejected. The steps are the
                                            // same as for a number found nowhere above.
                                            e.Handled = true;
                                            ShowError(true, "Arbejdsordre " + cbProj_hvd_id.Text + " findes ikke!");

                                            if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.landaro.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                ShowError(false, "");
                                                SendKeys.Send("{F5}");
                                            }
                                            else
                                            {
                                                ShowError(false, "");
                                                cbProj_hvd_id.Text = _VareNrBefore;
                                                cbProj_hvd_id.SelectAll();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An unchanged number needs no database check. Return just
                                    // moves to the next control.
                                    if (e.KeyCode != Keys.Tab)
                                        SendKeys.Send("{TAB}");
                                }
                            }
                            else if (cbProj_hvd_id.Text == "")
                            {
                                // Blank input is not allowed. The handler shows an error and
                                // refocuses the combo. It also restores _VareNrBefore, which still
                                // holds its last value because this branch does not reset it.
                                ShowError(true, "Nummer skal tastes på A/P.type Arbj.O!");
                                cbProj_hvd_id.Focus();
                                cbProj_hvd_id.Text = _VareNrBefore;
                                cbProj_hvd_id.SelectAll();
                            }
                        }
                    }
                }
                else if (cb_arbj_proj_type_line.Visible)
                {
                    // The type is read from the combo's value. A null value or one that does not
                    // parse leaves iValue at 0, which falls to the final else and clears the
                    // number.
                    Int32 iValue = 0;
                    if (cb_arbj_proj_type_line.Value != null)
                        Int32.TryParse(cb_arbj_proj_type_line.Value.ToString(), out iValue);

                    // Type 1 repeats the work order validation of the hidden-combo branch above,
                    // against the same active and archive lookups.
                    if (iValue == 1)
                    {
                        if (rowEditTemplateLine.IsShown)
                        {
                            UltraGridCell aCell = gridLines.ActiveCell;

                            if (cbProj_hvd_id.Focused)
                            {
                                if (cbProj_hvd_id.Text != "")
                                {
                                    _VareNrBefore = "";
                                    ShowError(false, "");

                                    DataRow selectedrow3 = ((DataRowView)_bsLines.Current).Row;

                                    Int32 current_row = -1;
                                    current_row = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(selectedrow3);
                                    if (current_row >= 0)
                                    {
                                        _VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[current_row]["Proj_hvd_id"].ToString();
                                    }

                                    if ((current_row < 0) || (_VareNrBefore != cbProj_hvd_id.Text))
                                    {
                                        System.Int32 ActualValue = -1;
                                        System.Int32.TryParse(cbProj_hvd_id.Text, out ActualValue);

                                        DataTable dtProj_hvd = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0,ActualValue);
                                        if (dtProj_hvd.Rows.Count > 0)
                                        {
                                            _VareNrBefore = "";
                                            if (e.KeyCode != Keys.Tab)
                                                SendKeys.Send("{TAB}");
                                        }
                                        else
                                        {
                                            if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                                            {
                                                DataTable dtProj_hvd_archive = DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, ActualValue);
                                                if (dtProj_hvd_archive.Rows.Count == 0)
                                                {
                                                    e.Handled = true;
                                                    ShowError(true, "Arbejdsordre " + cbProj_hvd_id.Text + " findes ikke!");

                                                    if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.landaro.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        ShowError(false, "");
                                                        SendKeys.Send("{F5}");
                                                    }
                                                    else
                                                    {
                                                        ShowError(false, "");
                                                        cbProj_hvd_id.Text = _VareNrBefore;
                                                        cbProj_hvd_id.SelectAll();
                                                    }
                                                }
                                                else
                                                {
                                                    // Unlike the hidden-combo branch, the else-if here
                                                    // means a Tab press gets only the information box.
                                                    // Return skips the box and sends Tab.
                                                    if (Landaro.Parameters.creditor_settings.buy_book_warning_on_closed_workorder_projekts)
                                                    {
                                                        if (e.KeyCode == Keys.Tab)
                                                        {
                                                            MessageBoxLandaro.Show("Information", "Arbejdsordre " + ActualValue.ToString() + " er afsluttet og arkiveret!\n\n" +
                                                                                       "Ved bogføring af denne linje, bliver arbejdsordre genåbnet!\n" +
                                                                                       "Arbejdsordre sættes til status [færdig]!");
                                                        }
                                                        else if (e.KeyCode != Keys.Tab)
                                                            SendKeys.Send("{TAB}");
                                                    }
                                                    else
                                                    {
                                                        if (e.KeyCode != Keys.Tab)
                                                            SendKeys.Send("{TAB}");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                e.Handled = true;
                                                ShowError(true, "Arbejdsordre " + cbProj_hvd_id.Text + " findes ikke!");

                                                if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.landaro.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    ShowError(false, "");
                                                    SendKeys.Send("{F5}");
                                                }
                                                else
                                                {
                                                    ShowError(false, "");
                                                    cbProj_hvd_id.Text = _VareNrBefore;
                                                    cbProj_hvd_id.SelectAll();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (e.KeyCode != Keys.Tab)
                                            SendKeys.Send("{TAB}");
                                    }
                                }
                                else if (cbProj_hvd_id.Text == "")
                                {
                                    ShowError(true, "Nummer skal tastes på A/P.type Arbj.O!");
                                    cbProj_hvd_id.Focus();
                                    cbProj_hvd_id.Text = _VareNrBefore;
                                    cbProj_hvd_id.SelectAll();
                                }
                            }
                        }

                    }
                    else if (iValue == 2)
                    {
                        // Type 2 validates against project headers. There is no archive fallback,
                        // so a number that is not found always leads to the search prompt.
                        if (rowEditTemplateLine.IsShown)
                        {
                            UltraGridCell aCell = gridLines.ActiveCell;

                            if (cbProj_hvd_id.Focused)
                            {
                                if (cbProj_hvd_id.Text != "")
                                {
                                    _VareNrBefore = "";
                                    ShowError(false, "");

                                    DataRow selectedrow3 = ((DataRowView)_bsLines.Current).Row;

                                    Int32 current_row = -1;
                                    current_row = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(selectedrow3);
                                    if (current_row >= 0)
                                    {
                                        _VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[current_row]["Proj_hvd_id"].ToString();
                                    }

                                    if ((current_row < 0) || (_VareNrBefore != cbProj_hvd_id.Text))
                                    {
                                        System.Int32 ActualValue = -1;
                                        System.Int32.TryParse(cbProj_hvd_id.Text, out ActualValue);

                                        // Projects are looked up by their document number. Text
                                        // that does not parse is again looked up as 0.
                                        DataTable dtProj_hvd = DBProjbilagFunc.Get_ProjHvd_Tmp_ByBilagsNr(ActualValue);
                                        if (dtProj_hvd.Rows.Count > 0)
                                        {
                                            _VareNrBefore = "";
                                            if (e.KeyCode != Keys.Tab)
                                                SendKeys.Send("{TAB}");
                                        }
                                        else
                                        {
                                            e.Handled = true;
                                            ShowError(true, "Projekt " + cbProj_hvd_id.Text + " findes ikke!");

                                            // This prompt uses the standard WinForms MessageBox
                                            // instead of the custom one used for work orders. A
                                            // Yes again sends F5 back into this handler.
                                            if (MessageBox.Show("Vil du søge i kartotek?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                ShowError(false, "");
                                                SendKeys.Send("{F5}");
                                            }
                                            else
                                            {
                                                ShowError(false, "");
                                                cbProj_hvd_id.Text = _VareNrBefore;
                                                cbProj_hvd_id.SelectAll();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (e.KeyCode != Keys.Tab)
                                            SendKeys.Send("{TAB}");
                                    }
                                }
                                else if (cbProj_hvd_id.Text == "")
                                {
                                    // The empty-input message here names the project type instead
                                    // of the work order type. Otherwise the steps match the
                                    // branches above.
                                    ShowError(true, "Nummer skal tastes på A/P.type Projekt!");
                                    cbProj_hvd_id.Focus();
                                    cbProj_hvd_id.Text = _VareNrBefore;
                                    cbProj_hvd_id.SelectAll();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any type other than 1 or 2, including no selection, clears the number
                        // without validating it.
                        cbProj_hvd_id.Text = "";
                    }
                }
            }
            else if (e.KeyCode == Keys.F3) //Gem&Luk
            {
                // F3 saves through buSave's click handler, as if the button had been pressed.
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.F5) //Søg i kartotek
            {
                // value collects the number chosen in the search and stays empty when the user
                // cancels.
                string value = "";
                UltraGridCell aCell = gridLines.ActiveCell;

                // The search opens only when the number combo has focus. An F5 sent by the search
                // prompts above arrives while it is still focused.
                if (cbProj_hvd_id.Focused)
                {
                    SelectSearchFromGridForm_3 frm = new SelectSearchFromGridForm_3();

                    if (!cb_arbj_proj_type_line.Visible)
                    {
                        #region Indlæser .. Arbejdsordreheder ..
                        // A small wait form is shown while the tables load. It is closed and
                        // disposed before any dialog opens, so it never covers the search.
                        _runWaitForm = new SplashScreen.CWaitFormSmall();

                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 200);

                        // The active work order list is reloaded on every F5 and cached in
                        // _dtOpgaver, so the search always sees current rows.
                        _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                        
                        // The combo gets its own copy of the table, and only once. An existing
                        // data source is kept as it is in this branch.
                        if (cbProj_hvd_id.DataSource == null)
                        {
                            var dt = _dtOpgaver.Copy();
                            cbProj_hvd_id.DataSource = dt;
                            cbProj_hvd_id.DisplayMember = "BilagsNr";
                            cbProj_hvd_id.ValueMember = "BilagsNr";
                        }

                        DataTable dtOpgaverFinish = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult res1 = DialogResult.None;
                        string naesteBilag = "";

                        // The search helper gets the active list, the current text and the key
                        // column. It reports the dialog result through res1, and its return value
                        // is used only when res1 is OK.
                        naesteBilag = F5_search.search_of_work_orders(_dtOpgaver, cbProj_hvd_id.Text, ref res1, "BilagsNr");
                        if (res1 == DialogResult.OK)
                            value = naesteBilag;

                        // The chosen number is written into the combo without a database check. A
                        // later Return or Tab checks it again, because it differs from the stored
                        // line value.
                        if (!String.IsNullOrEmpty(value))
                        {
                            _VareNrBefore = "";
                            ShowError(false, "");

                            cbProj_hvd_id.Text = value;

                            DataRow selectedrow3 = ((DataRowView)_bsLines.Current).Row;

                            Int32 current_row = -1;
                            current_row = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(selectedrow3);
                        }

                        // The dialog form created above is disposed here, because this branch
                        // searched through the helper instead of showing it.
                        frm.Dispose();
                        #endregion
                    }
                    else if (cb_arbj_proj_type_line.Visible)
                    {

                        Int32 iValue = 0;
                        if (cb_arbj_proj_type_line.Value != null)
                            Int32.TryParse(cb_arbj_proj_type_line.Value.ToString(), out iValue);
                        
                        if (iValue == 1)
                        {
                            #region Indlæser .. Arbejdsordreheder ..
                            _runWaitForm = new SplashScreen.CWaitFormSmall();

                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 200);

                            _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                            // The combo is rebound when it has no data source or when a project
                            // search last bound it with ValueMember "id". Switching the type
                            // between 1 and 2 therefore swaps the combo's list.
                            if (cbProj_hvd_id.DataSource == null || cbProj_hvd_id.ValueMember != "BilagsNr")
                            {
                                var dt = _dtOpgaver.Copy();
                                cbProj_hvd_id.DataSource = dt;
                                cbProj_hvd_id.DisplayMember = "BilagsNr";
                                cbProj_hvd_id.ValueMember = "BilagsNr";
                            }

                            // Finished work orders are loaded as the dialog's alternative list.
                            // Its toggle button is shown only when archive booking is enabled.
                            DataTable dtOpgaverFinish = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);
                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            frm._dtValgFra = _dtOpgaver;
                            frm.dt_select_list_alt = dtOpgaverFinish;
                            if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                            {
                                frm.btn_alternativ_list.Visible = true;
                            }
                            else
                            {
                                frm.btn_alternativ_list.Visible = false;
                            }
                            // These are the captions for the two states of the list toggle button,
                            // followed by the header and text of the confirmation shown when
                            // switching to the archive list.
                            frm.btn_alt_list_text_0 = "Vis igangværende";
                            frm.btn_alt_list_text_1 = "Vis arkiveret";
                            frm.alert_alt_list_header = "Vælg fra Arkiv";
                            frm.alert_alt_list_text = "Hvis man vælger at bogføre en linje fra køb over på en arkiveret arbejdsordre, vil den valgte arbejdsordre blive åbnet igen og laget over som en aktiv arbejdsordre." + Environment.NewLine + Environment.NewLine + "Ønsker du at vælge en arkiveret arbejdsordre??";

                            // Each of the five grid columns is described by a source column name,
                            // a header title, whether it is searchable and a width. The source
                            // names must exist in _dtOpgaver.
                            frm._field1_name = "BilagsNr";
                            frm._field1_title = "Nummer";
                            frm._field1_search = true;
                            frm._field1_width = 150;

                            frm._field2_name = "FakKundeNavn";
                            frm._field2_title = "Kundenr.";
                            frm._field2_search = true;
                            frm._field2_width = 75;

                            frm._field3_name = "FakKundeNavn";
                            frm._field3_title = "Kundenavn";
                            frm._field3_search = true;
                            frm._field3_width = 250;

                            frm._field4_name = "OpgBeskrivelse";
                            frm._field4_title = "Beskrivelse";
                            frm._field4_search = true;
                            frm._field4_width = 200;

                            frm._field5_name = "OpgInternTxt";
                            frm._field5_title = "Beskrivelse intern";
                            frm._field5_search = false;
                            frm._field5_width = 200;

                            // The search box is pre-filled with the typed text, using the search
                            // mode from the general settings, and the grid starts filled instead
                            // of empty.
                            frm.tbx_search_col1.Text = cbProj_hvd_id.Text;
                            frm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                            frm.empty_grid = false;

                            frm.form_width = 849;

                            // The dialog runs modally. Only OK reads a value, from the BilagsNr
                            // cell of the grid's active row.
                            DialogResult res3 = frm.ShowDialog();
                            if (res3 == DialogResult.OK)
                            {
                                value = frm.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value.ToString();
                            }

                            if (value != "")
                            {
                                _VareNrBefore = "";
                                ShowError(false, "");

                                cbProj_hvd_id.Text = value;

                                DataRow selectedrow3 = ((DataRowView)_bsLines.Current).Row;

                                Int32 current_row = -1;
                                current_row = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(selectedrow3);
                            }
                            frm.Dispose();
                            #endregion

                        }
                        else if (iValue == 2)
                        {
                            #region Indlæser .. Projekt ..
                            _runWaitForm = new SplashScreen.CWaitFormSmall();

                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 200);

                            // Projects are fetched only when the combo has to be rebound.
                            // Otherwise _dtProjects from an earlier load is reused as the dialog's
                            // list.
                            if (cbProj_hvd_id.DataSource == null || cbProj_hvd_id.ValueMember != "id")
                            {
                                _dtProjects = DBProjbilagFunc.GetAll_ProjHVD_TMP();

                                var dt = _dtProjects.Copy();

                                cbProj_hvd_id.DataSource = dt;
                                cbProj_hvd_id.DisplayMember = "BilagsNr";
                                // The project binding shows BilagsNr but uses "id" as its value.
                                // The type 1 branch tests for this with its ValueMember check.
                                cbProj_hvd_id.ValueMember = "id";
                            }
                            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            // No alternative list or toggle captions are set for projects, so the
                            // dialog shows only the active project list.
                            frm._dtValgFra = _dtProjects;

                            frm._field1_name = "BilagsNr";
                            frm._field1_title = "Nummer";
                            frm._field1_search = true;
                            frm._field1_width = 150;

                            frm._field2_name = "FakKundeNavn";
                            frm._field2_title = "Kundenr.";
                            frm._field2_search = true;
                            frm._field2_width = 75;

                            frm._field3_name = "FakKundeNavn";
                            frm._field3_title = "Kundenavn";
                            frm._field3_search = true;
                            frm._field3_width = 250;

                            frm._field4_name = "ProjBeskrivelse";
                            frm._field4_title = "Beskrivelse";
                            frm._field4_search = true;
                            frm._field4_width = 200;

                            frm._field5_name = "ProjInternTxt";
                            frm._field5_title = "Beskrivelse intern";
                            frm._field5_search = false;
                            frm._field5_width = 200;

                            frm.tbx_search_col1.Text = cbProj_hvd_id.Text;
                            frm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                            frm.empty_grid = false;

                            frm.form_width = 800;

                            DialogResult res3 = frm.ShowDialog();
                            if (res3 == DialogResult.OK)
                            {
                                // The project number is read by column position, as the fourth
                                // cell of the active row, not by column name as in the work order
                                // branch.
                                value = frm.gridValgFrom.ActiveRow.Cells[3].Value.ToString();
                            }

                            if (value != "")
                            {
                                _VareNrBefore = "";
                                ShowError(false, "");

                                cbProj_hvd_id.Text = value;

                                DataRow selectedrow3 = ((DataRowView)_bsLines.Current).Row;

                                Int32 current_row = -1;
                                current_row = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(selectedrow3);
                            }
                            frm.Dispose();
                            #endregion
                        }
                    }
                }

            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape cancels the form through buCancel's click handler.
                buCancel.PerformClick();
            }
        }


        /// <summary>
        /// Layout for the cbart_id dropdown grid. Every column of the first band is hidden,
        /// disabled for editing, passed to GridFilter.@default and made unsortable. Only the "text"
        /// column is then shown under the caption "Art". A band without a "text" column would throw
        /// here.
        /// </summary>
        private void cbart_id_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Setup layout
            Int32 tel = 0;

            this.cbart_id.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbart_id.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            // The loop covers columns 0 through Count-1. With no columns it does nothing before
            // the "text" column is configured.
            for (Int32 t = 0; t <= band.Columns.Count - 1; t++)
            {
                band.Columns[t].CellActivation = Activation.Disabled;
                band.Columns[t].Hidden = true; //skjul alle columns i starten
                
                GridFilter.@default = band.Columns[t];

                band.Columns[t].SortIndicator = SortIndicator.Disabled;
            }

            // tel counts the visible columns to give each one the next header position. With a
            // single column it ends at 1.
            tel += 1;
            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = tel;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Empty cells are stored as empty strings and shown as a single space, while the sort
            // indicator marks the column as sorted ascending.
            band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = SortIndicator.Ascending;

            // Single row selection and row-select on click make a click pick a whole entry instead
            // of editing a cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

        }

        private void cbart_id_Enter(object sender, System.EventArgs e)
        {
        }
      
        /// <summary>
        /// Return or Tab in the article combo moves on to the employee initials combo when it is
        /// visible. When it is not, the line is saved at once. F3 always saves.
        /// </summary>
        private void cbart_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
            {
                if (cbMedarIni_line.Visible)
                {
                    // A Tab is sent only for Return, because a real Tab already moves focus on by
                    // itself.
                    if (e.KeyCode != Keys.Tab)
                        SendKeys.Send("{TAB}");
                }
                else
                {
                    buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3) //Gem&Luk
            {
                buSave.PerformClick();
            }
        }
        
        /// <summary>
        /// Layout for the employee dropdown grid. All columns are hidden and passed to
        /// GridFilter.@default, then only "Initials" and "Name" are shown, in that order, through
        /// the tel counter. Unlike the article grid, the columns keep their default activation and
        /// sorting.
        /// </summary>
        private void cbMedarIni_line_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Setup layout
            Int32 tel = 0;

            this.cbMedarIni_line.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbMedarIni_line.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (Int32 t = 0; t <= band.Columns.Count - 1; t++)
            {
                band.Columns[t].Hidden = true; //skjul alle columns i starten
                
                GridFilter.@default = band.Columns[t];
            }
            // Initials come first at position 1 and Name second at position 2. Both columns must
            // exist in the bound data.
            tel += 1;
            band.Columns["Initials"].Header.Caption = "M.Ini";
            band.Columns["Initials"].Width = 60;
            band.Columns["Initials"].Header.VisiblePosition = tel;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            tel += 1;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = tel;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
  
        /// <summary>
        /// Return in the employee combo moves on to the list price box when it is visible, and
        /// saves the line otherwise. F3 always saves.
        /// </summary>
        private void cbMedarIni_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Return is checked here, so Tab keeps its default focus movement and this
            // handler does nothing for it.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return))
            {
                #region Enter
                if (tblistprice_line.Visible)
                {
                    if (e.KeyCode != Keys.Tab)
                        SendKeys.Send("{TAB}");
                }
                else
                {
                    buSave.PerformClick();
                }
                #endregion
            }
            else if (e.KeyCode == Keys.F3) //Gem&Luk
            {
                #region F3
                buSave.PerformClick();
                #endregion
            }
        }
    }
}
