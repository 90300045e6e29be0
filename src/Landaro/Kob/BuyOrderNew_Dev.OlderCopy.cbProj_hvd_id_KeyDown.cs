/*
 * Handles the keyboard in the line editor of a buy order form, and sets up the layout of its
 * drop-downs. In the number combo, Enter or Tab checks the typed number against the database, F5
 * opens a search, F3 saves and Escape cancels. Which lookup runs depends on the line-type combo:
 * when it is hidden only work orders are used, value 1 means work order and value 2 means project.
 * A check compares the entry with the number stored on the current line, reached through the
 * binding source, and keeps that number in a shared field so a rejected entry can be put back. The
 * article and employee combos show one or two columns, and their key handlers move focus on with a
 * simulated Tab or press save when the next field is hidden.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        private int BilagsNr = 0;
        /// <summary>
        /// Wait window shown while F5 loads headers from the database. A new one is created for
        /// each load and disposed right after, so the field only refers to a live window during
        /// that load.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Row edit template for the lines grid; the number check in the combo only runs while it
        /// is shown.
        /// </summary>
        private UltraGridRowEditTemplate rowEditTemplateLine;
        private Infragistics.Win.Misc.UltraButton buSave;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private UltraCombo cbart_id;
        private UltraGrid gridLines;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tblistprice_line;
        private UltraCombo cbMedarIni_line;
        /// <summary>
        /// Number combo for the line's work order or project. The F5 search rebinds its data source
        /// and value member depending on the line type.
        /// </summary>
        public UltraCombo cbProj_hvd_id;
        /// <summary>
        /// Line-type combo. When it is hidden the form handles work orders only; otherwise its
        /// value selects 1 for work order or 2 for project.
        /// </summary>
        private UltraCombo cb_arbj_proj_type_line;
        /// <summary>
        /// Project headers loaded by the project F5 search. They are reloaded only when the number
        /// combo must be rebound; otherwise the earlier table is reused.
        /// </summary>
        private DataTable _dtProjects = new DataTable();
        /// <summary>
        /// Work order headers, reloaded from the database on every work-order F5 search and handed
        /// to the search.
        /// </summary>
        private DataTable _dtOpgaver = new DataTable();
        /// <summary>
        /// Its Current item is the line being edited; that item's row is looked up in the lines
        /// table to find the stored number.
        /// </summary>
        private BindingSource _bsLines = new BindingSource();
        private DataSet _dsLines = new DataSet();
        /// <summary>
        /// Number stored on the current line before this edit. It is read fresh on each Enter or
        /// Tab with a non-empty entry, used to tell whether the entry changed, and used to put the
        /// text back after a rejected entry. It is cleared when an entry is accepted or picked in
        /// the search, and the empty-entry path restores whatever it still holds.
        /// </summary>
        private string _VareNrBefore = "";

        /// <summary>
        /// Name of the lines table inside the lines data set; every lookup of the current line goes
        /// through it.
        /// </summary>
        private string Tbl_lines = "tblbuy_order_lines";
        #region sectionKeyDown

        /// <summary>
        /// Key handler for the number combo: Enter or Tab checks the entry, F3 saves, F5 opens a
        /// search and Escape cancels. Both the check and the search come in a work-order-only form,
        /// used when the line-type combo is hidden, and in a form chosen by the line-type value.
        /// The work-order steps are the same in both forms.
        /// </summary>
        private void cbProj_hvd_id_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Tab starts the check. Tab keeps its normal focus move, so the branches
            // below send a simulated Tab only for Enter.
            if ((e.KeyCode == Keys.Return && e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
            {
                // Type combo hidden: the entry is always treated as a work order number.
                if (!cb_arbj_proj_type_line.Visible)//kunArbejdsordre
                {
                    // The check runs only while the row edit template is open and the combo itself
                    // has focus; otherwise Enter and Tab pass through untouched.
                    if (rowEditTemplateLine.IsShown)
                    {
                        UltraGridCell activeCell = this.gridLines.ActiveCell;
                        if (cbProj_hvd_id.Focused)
                        {
                            if (cbProj_hvd_id.Text != "")
                            {
                                _VareNrBefore = "";

                                // Clear any earlier error before checking the new entry.
                                ShowError(false, "");
                                
                                // The binding source's current item is the line under edit.
                                // IndexOf returns -1 when its row is not in the lines table, as
                                // for a line not yet added.
                                DataRow dRow = ((DataRowView)this._bsLines.Current).Row;
                                int index = _dsLines.Tables[Tbl_lines].Rows.IndexOf(dRow);

                                if (index >= 0)
                                {
                                    // For a line already in the table, remember the number it
                                    // holds now.
                                    _VareNrBefore = _dsLines.Tables[Tbl_lines].Rows[index]["Proj_hvd_id"].ToString();
                                }

                                // Look up only when the line is new or the entry differs from the
                                // stored number; confirming an unchanged number just moves on.
                                // Example: stored 1050, typed 1050, Enter sends a Tab with no
                                // database call.
                                if (index < 0 || _VareNrBefore != cbProj_hvd_id.Text)
                                {
                                    int _temp = -1;
                                    // TryParse writes 0 on failure, so the initial -1 never
                                    // reaches the lookup; an entry such as 12a is looked up as 0.
                                    Int32.TryParse(cbProj_hvd_id.Text, out _temp);
                                    // Searches active work order headers of type 0 for this
                                    // number; any returned row means the number is accepted.
                                    DataTable get_all_bilag_proj = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, _temp);
                                    if (get_all_bilag_proj.Rows.Count > 0)
                                    {
                                        // Accepted: clear the remembered number and, for Enter,
                                        // move on to the next field.
                                        _VareNrBefore = "";
                                        if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                    }
                                    else
                                    {
                                        // No active work order. If the creditor setting allows
                                        // booking on closed work orders, the archive is checked
                                        // next; otherwise the entry is rejected straight away.
                                        if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                                        {
                                            // Archived work order headers with the same type and
                                            // number.
                                            DataTable get_all_bilag_proj_arkiv = DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, _temp);
                                            if (get_all_bilag_proj_arkiv.Rows.Count == 0)
                                            {
                                                // Not in the archive either: mark the key handled,
                                                // show the not-found error and offer a search.
                                                e.Handled = true;
                                                ShowError(true, "Arbejdsordre " + cbProj_hvd_id.Text + " findes ikke!");

                                                // Answering yes simulates F5. That key comes back
                                                // into this handler while the combo still has focus
                                                // and opens the work order search.
                                                if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.landaro.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    ShowError(false, "");
                                                    SendKeys.Send("{F5}");
                                                }
                                                else
                                                {
                                                    ShowError(false, "");
                                                    // Answering no puts back the stored number, or empty
                                                    // text for a new line, and selects it for retyping.
                                                    // Example: stored 1050, typed 1051 and not found,
                                                    // answer no gives 1050 again.
                                                    cbProj_hvd_id.Text = _VareNrBefore;
                                                    cbProj_hvd_id.SelectAll();
                                                }
                                            }
                                            else
                                            {
                                                // Found only in the archive. With the warning
                                                // setting on, Tab shows a notice that the work order
                                                // is closed and archived, and that booking this line
                                                // reopens it with status finished. Enter shows no
                                                // notice and moves on.
                                                if (Landaro.Parameters.creditor_settings.buy_book_warning_on_closed_workorder_projekts)
                                                {
                                                    if (e.KeyCode == Keys.Tab) MessageBoxLandaro.Show("Information", "Arbejdsordre " + _temp.ToString() + " er afsluttet og arkiveret!" + "\n\n" + "Ved bogføring af denne linje, bliver arbejdsordre genåbnet!\n"
                                                        + "Arbejdsordre sættes til status [færdig]!");
                                                    // This runs after the notice check. For Enter, focus
                                                    // moves on; for Tab, the notice is the only action.
                                                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                                }
                                                else
                                                {
                                                    // Archived work order accepted with no notice; Enter
                                                    // still moves on.
                                                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Archive bookings are not allowed, so a number
                                            // missing from the active work orders is rejected with
                                            // the same prompt as above.
                                            e.Handled = true;
                                            ShowError(true, "Arbejdsordre " + cbProj_hvd_id.Text + " findes ikke!");

                                            if (MessageBoxLandaro.Show("Advarsel", "Vil du søge i kartotek?", "www.landaro.example", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                ShowError(false, "");
                                                // Same F5 round trip into the work order search as
                                                // above.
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
                                    // Unchanged number: accept it and, for Enter, move on.
                                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                }
                            }
                            else if (cbProj_hvd_id.Text == "")
                            {
                                // An empty entry is rejected for work orders. The error stays
                                // shown, focus returns to the combo and the text is set to the
                                // remembered number. This path does not read that number again, so
                                // it is whatever the last check or search left there.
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
                    // Line-type value read from the type combo. Null or non-numeric values leave
                    // 0, which falls to the final else and clears the entry.
                    int temp = 0;
                    if (cb_arbj_proj_type_line.Value != null) Int32.TryParse(cb_arbj_proj_type_line.Value.ToString(), out temp);
                    // Work order type: the same checks as the work-order-only path above.
                    if (temp == 1)//Arbj.O
                    {
                        if (rowEditTemplateLine.IsShown)
                        {
                            UltraGridCell activeCell = this.gridLines.ActiveCell;
                            if (cbProj_hvd_id.Focused)
                            {
                                if (cbProj_hvd_id.Text != "")
                                {
                                    _VareNrBefore = "";

                                    ShowError(false, "");
                                    DataRow dRow = ((DataRowView)this._bsLines.Current).Row;
                                    int index = -1;
                                    index = _dsLines.Tables[Tbl_lines].Rows.IndexOf(dRow);
                                    
                                    if (index >= 0)
                                    {
                                        _VareNrBefore = _dsLines.Tables[Tbl_lines].Rows[index]["Proj_hvd_id"].ToString();
                                    }

                                    // Same rule as above: look up only for a new line or a changed
                                    // number.
                                    if (index < 0 || _VareNrBefore != cbProj_hvd_id.Text)
                                    {
                                        int _temp = -1;
                                        Int32.TryParse(cbProj_hvd_id.Text, out _temp);
                                        DataTable get_all_bilag_proj = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, _temp);
                                        if (get_all_bilag_proj.Rows.Count > 0)
                                        {
                                            _VareNrBefore = "";
                                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                        }
                                        else
                                        {
                                            if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                                            {
                                                DataTable get_all_bilag_proj_arkiv = DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, _temp);
                                                // Missing from the archive as well: reject and offer
                                                // the search.
                                                if (get_all_bilag_proj_arkiv.Rows.Count == 0)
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
                                                    if (Landaro.Parameters.creditor_settings.buy_book_warning_on_closed_workorder_projekts)
                                                    {
                                                        // Tab shows the archived notice, while Enter skips
                                                        // it and moves on, giving the same outcome as the
                                                        // work-order-only path.
                                                        if (e.KeyCode == Keys.Tab) MessageBoxLandaro.Show("Information", "Arbejdsordre " + _temp.ToString() + " er afsluttet og arkiveret!" + "\n\n" + "Ved bogføring af denne linje, bliver arbejdsordre genåbnet!\n"
                                                            + "Arbejdsordre sættes til status [færdig]!");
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
                                        if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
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
                    else if (temp == 2)//Projekt
                    {
                        if (rowEditTemplateLine.IsShown)
                        {
                            UltraGridCell activeCell = this.gridLines.ActiveCell;
                            if (cbProj_hvd_id.Focused)
                            {
                                if (cbProj_hvd_id.Text != "")
                                {
                                    _VareNrBefore = "";

                                    ShowError(false, "");
                                    DataRow dRow = ((DataRowView)this._bsLines.Current).Row;
                                    int index = -1;
                                    index = _dsLines.Tables[Tbl_lines].Rows.IndexOf(dRow);

                                    if (index >= 0)
                                    {
                                        _VareNrBefore = _dsLines.Tables[Tbl_lines].Rows[index]["Proj_hvd_id"].ToString();
                                    }

                                    // Same change check against the stored number as for work
                                    // orders.
                                    if (index < 0 || _VareNrBefore != cbProj_hvd_id.Text)
                                    {
                                        int _temp = -1;
                                        Int32.TryParse(cbProj_hvd_id.Text, out _temp);
                                        // Looks up project headers by number; any returned row
                                        // accepts the entry.
                                        DataTable get_all_bilag_proj = DBProjbilagFunc.Get_ProjHvd_Tmp_ByBilagsNr(_temp);
                                        if (get_all_bilag_proj.Rows.Count > 0)
                                        {
                                            _VareNrBefore = "";
                                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                        }
                                        else
                                        {
                                            // Unknown project: mark the key handled, show the
                                            // error and offer the search.
                                            e.Handled = true;
                                            ShowError(true, "Projekt " + cbProj_hvd_id.Text + " findes ikke!");

                                            // The project branch asks with the standard Windows
                                            // Forms message box, not MessageBoxLandaro.
                                            if (MessageBox.Show("Vil du søge i kartotek?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                ShowError(false, "");
                                                // Yes simulates F5, which opens the project search
                                                // through the F5 branch below.
                                                SendKeys.Send("{F5}");
                                            }
                                            else
                                            {
                                                ShowError(false, "");
                                                // No: restore the remembered number and select it
                                                // for retyping.
                                                cbProj_hvd_id.Text = _VareNrBefore;
                                                cbProj_hvd_id.SelectAll();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                                    }
                                }
                                else if (cbProj_hvd_id.Text == "")
                                {
                                    // An empty entry is rejected with the project message,
                                    // restoring the remembered number as in the work-order path.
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
                        // Any other line type takes no number, so Enter or Tab clears the combo.
                        cbProj_hvd_id.Text = "";
                    }
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 saves through the save button's click handler, so the same save logic runs as
                // for a mouse click.
                this.buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.F5)
            {
                // Number picked in the search. It stays empty when the search is cancelled, and
                // then the combo text is left as typed.
                string valgt_serienr = "";
                UltraGridCell activeCell = this.gridLines.ActiveCell;
                // The search opens only from the focused combo.
                if (cbProj_hvd_id.Focused)
                {
                    // Generic grid selection dialog. The work order and project branches chosen by
                    // line type fill it with data and columns before showing it.
                    SelectSearchFromGridForm_3 select_s_from_grid = new SelectSearchFromGridForm_3();

                    if (!cb_arbj_proj_type_line.Visible)//kunArbejdsordre
                    {
                        // The wait window covers the database loads and is closed and disposed
                        // before any search opens, so the two never overlap.
                        this._runWaitForm = new SplashScreen.CWaitFormSmall();
                        this._runWaitForm.Show();
                        this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        this._runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 200);

                        // Work order headers of type 0 are reloaded on every F5, so the search
                        // sees current data.
                        _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);

                        // set combo-drop-down.
                        if (cbProj_hvd_id.DataSource == null)
                        {
                            // The combo gets its own copy, bound only while it has no data source.
                            // Later reloads of the work order table therefore do not change what
                            // the drop-down holds.
                            DataTable dt_copy = _dtOpgaver.Copy();
                            cbProj_hvd_id.DataSource = dt_copy;
                            cbProj_hvd_id.DisplayMember = "BilagsNr";
                            cbProj_hvd_id.ValueMember = "BilagsNr";
                        }
                        DataTable _dt_opg_alt = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);

                        this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        this._runWaitForm.CloseWaitForm(200);
                        this._runWaitForm.Dispose();

                        // The search helper reports the dialog result through ref. Only OK takes
                        // its returned number; the search uses the BilagsNr field and starts from
                        // the current text.
                        DialogResult _ret = DialogResult.None;
                        string temp_sel = "";
                        temp_sel = F5_search.search_of_work_orders(this._dtOpgaver, cbProj_hvd_id.Text, ref _ret, "BilagsNr");
                        if (_ret == DialogResult.OK) valgt_serienr = temp_sel;

                        // A picked number is written into the combo text and the remembered number
                        // is cleared. No lookup runs in this handler, so the entry is checked the
                        // next time Enter or Tab is pressed.
                        if (!string.IsNullOrEmpty(valgt_serienr))
                        {
                            _VareNrBefore = "";

                            ShowError(false, "");
                            cbProj_hvd_id.Text = valgt_serienr;

                            DataRow dRow = ((DataRowView)this._bsLines.Current).Row;
                            int index = _dsLines.Tables[Tbl_lines].Rows.IndexOf(dRow);
                        }
                        select_s_from_grid.Dispose();
                    }
                    else if (cb_arbj_proj_type_line.Visible)
                    {
                        int temp = 0;
                        if (cb_arbj_proj_type_line.Value != null) Int32.TryParse(cb_arbj_proj_type_line.Value.ToString(), out temp);
                        if (temp == 1)//Arbj.O
                        {
                            this._runWaitForm = new SplashScreen.CWaitFormSmall();
                            this._runWaitForm.Show();
                            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            this._runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 200);

                            // Active work orders form the main list; finished work orders are
                            // loaded separately as the dialog's alternative list.
                            _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);

                            // set combo-drop-down.
                            if (cbProj_hvd_id.DataSource == null)
                            {
                                DataTable dt_copy = _dtOpgaver.Copy();
                                cbProj_hvd_id.DataSource = dt_copy;
                                cbProj_hvd_id.DisplayMember = "BilagsNr";
                                cbProj_hvd_id.ValueMember = "BilagsNr";
                            }
                            DataTable _dt_opg_alt = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);

                            this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            this._runWaitForm.CloseWaitForm(200);
                            this._runWaitForm.Dispose();

                            // The dialog shows the active list and can switch to the finished
                            // list.
                            select_s_from_grid._dtValgFra = _dtOpgaver;
                            select_s_from_grid.dt_select_list_alt = _dt_opg_alt;

                            // The switch to the archived list is offered only when booking on
                            // closed work orders is allowed, which matches the archive fallback in
                            // the check above.
                            if (Landaro.Parameters.creditor_settings.buy_book_on_closed_workorder_projekts)
                            {
                                select_s_from_grid.btn_alternativ_list.Visible = true;
                            }
                            else
                            {
                                select_s_from_grid.btn_alternativ_list.Visible = false;
                            }

                            // Labels for the two list states, plus the confirmation shown before
                            // picking from the archive, which warns that booking reopens the work
                            // order.
                            select_s_from_grid.btn_alt_list_text_0 = "Vis igangværende";
                            select_s_from_grid.btn_alt_list_text_1 = "Vis arkiveret";
                            select_s_from_grid.alert_alt_list_header = "Vælg fra Arkiv";
                            select_s_from_grid.alert_alt_list_text = "Hvis man vælger at bogføre en linje fra køb over på en arkiveret arbejdsordre, vil den valgte arbejdsordre blive åbnet igen og laget over som en aktiv arbejdsordre."
                                + System.Environment.NewLine + System.Environment.NewLine + "Ønsker du at vælge en arkiveret arbejdsordre??";

                            // Each column is set by field name, title, whether it is searched and
                            // width; the fifth column is shown but not searched.
                            select_s_from_grid._field1_name = "BilagsNr";
                            select_s_from_grid._field1_title = "Nummer";
                            select_s_from_grid._field1_search = true;
                            select_s_from_grid._field1_width = 150;

                            select_s_from_grid._field2_name = "FakKundeNavn";
                            select_s_from_grid._field2_title = "Kundenr.";
                            select_s_from_grid._field2_search = true;
                            select_s_from_grid._field2_width = 75;

                            select_s_from_grid._field3_name = "FakKundeNavn";
                            select_s_from_grid._field3_title = "Kundenavn";
                            select_s_from_grid._field3_search = true;
                            select_s_from_grid._field3_width = 250;

                            select_s_from_grid._field4_name = "OpgBeskrivelse";
                            select_s_from_grid._field4_title = "Beskrivelse";
                            select_s_from_grid._field4_search = true;
                            select_s_from_grid._field4_width = 200;

                            select_s_from_grid._field5_name = "OpgInternTxt";
                            select_s_from_grid._field5_title = "Beskrivelse intern";
                            select_s_from_grid._field5_search = false;
                            select_s_from_grid._field5_width = 200;

                            // The dialog opens with the typed text in its first search box, uses
                            // the configured search method and starts with a filled grid.
                            select_s_from_grid.tbx_search_col1.Text = cbProj_hvd_id.Text;
                            select_s_from_grid.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                            select_s_from_grid.empty_grid = false;
                            select_s_from_grid.form_width = 849;

                            // On OK the number comes from the BilagsNr cell of the active row in
                            // the dialog's grid.
                            DialogResult dr = select_s_from_grid.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                valgt_serienr = select_s_from_grid.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value.ToString();
                            }

                            // Same as the work-order-only path: write the pick into the combo and
                            // clear the remembered number.
                            if (valgt_serienr != "")
                            {
                                _VareNrBefore = "";
                                ShowError(false, "");
                                cbProj_hvd_id.Text = valgt_serienr;

                                DataRow dRow = ((DataRowView)this._bsLines.Current).Row;
                                int index = _dsLines.Tables[Tbl_lines].Rows.IndexOf(dRow);
                            }

                            select_s_from_grid.Dispose();
                        }
                        else if (temp == 2)//Projekt
                        {
                            this._runWaitForm = new SplashScreen.CWaitFormSmall();
                            this._runWaitForm.Show();
                            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            // Wait window for the project load, closed before the dialog opens.
                            this._runWaitForm.settext1("Indlæser.. [ Projekter ]..", 200);

                            // set combo-drop-down.
                            if (cbProj_hvd_id.DataSource == null || cbProj_hvd_id.ValueMember != "id")
                            {
                                _dtProjects = DBProjbilagFunc.GetAll_ProjHVD_TMP();
                                DataTable dt_copy = _dtProjects.Copy();
                                cbProj_hvd_id.DataSource = dt_copy;
                                cbProj_hvd_id.DisplayMember = "BilagsNr";
                                cbProj_hvd_id.ValueMember = "id";
                            }

                            this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            this._runWaitForm.CloseWaitForm(200);
                            this._runWaitForm.Dispose();

                            // The project table, cached or just loaded, feeds the dialog; no
                            // alternative list is set for projects.
                            select_s_from_grid._dtValgFra = this._dtProjects;

                            select_s_from_grid._field1_name = "BilagsNr";
                            select_s_from_grid._field1_title = "Nummer";
                            select_s_from_grid._field1_search = true;
                            select_s_from_grid._field1_width = 150;

                            select_s_from_grid._field2_name = "FakKundeNavn";
                            select_s_from_grid._field2_title = "Kundenr.";
                            select_s_from_grid._field2_search = true;
                            select_s_from_grid._field2_width = 75;

                            select_s_from_grid._field3_name = "FakKundeNavn";
                            select_s_from_grid._field3_title = "Kundenavn";
                            select_s_from_grid._field3_search = true;
                            select_s_from_grid._field3_width = 250;

                            // Project columns follow the work order layout but use the project
                            // description fields.
                            select_s_from_grid._field4_name = "ProjBeskrivelse";
                            select_s_from_grid._field4_title = "Beskrivelse";
                            select_s_from_grid._field4_search = true;
                            select_s_from_grid._field4_width = 200;

                            select_s_from_grid._field5_name = "ProjInternTxt";
                            select_s_from_grid._field5_title = "Beskrivelse intern";
                            select_s_from_grid._field5_search = false;
                            select_s_from_grid._field5_width = 200;

                            select_s_from_grid.tbx_search_col1.Text = cbProj_hvd_id.Text;
                            select_s_from_grid.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                            select_s_from_grid.empty_grid = false;
                            // The project dialog opens narrower than the work order one.
                            select_s_from_grid.form_width = 800;

                            DialogResult dr = select_s_from_grid.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                // The pick is read by column position 3 rather than by name, so it
                                // depends on the column order of the project table.
                                valgt_serienr = select_s_from_grid.gridValgFrom.ActiveRow.Cells[3].Value.ToString();
                            }

                            if (valgt_serienr != "")
                            {
                                _VareNrBefore = "";
                                ShowError(false, "");
                                cbProj_hvd_id.Text = valgt_serienr;

                                DataRow dRow = ((DataRowView)this._bsLines.Current).Row;
                                int index = _dsLines.Tables[Tbl_lines].Rows.IndexOf(dRow);
                            }
                            select_s_from_grid.Dispose();
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape cancels through the cancel button's click handler.
                this.buCancel.PerformClick();
            }
        }

        #endregion
        #region sectionRowEditTemplate

        /// <summary>
        /// Layout for the article combo drop-down. Every column is first disabled, hidden, assigned
        /// to GridFilter.@default and stripped of its sort indicator. Then only the text column is
        /// shown, under the caption Art, sorted ascending, with empty values drawn as a blank.
        /// </summary>
        private void cbart_id_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col_pos = 0;
            this.cbart_id.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbart_id.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand dBand = e.Layout.Bands[0];
            // Hide everything first, so columns in the data source stay hidden unless they are
            // named below.
            for (int i = 0; i <= dBand.Columns.Count - 1; i++)
            {
                dBand.Columns[i].CellActivation = Activation.Disabled;
                dBand.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = dBand.Columns[i];
                dBand.Columns[i].SortIndicator = SortIndicator.Disabled;
            }
            #region col0

            // The position counter ends at 1 for the one visible column.
            col_pos = 0;
            col_pos += 1;

            dBand.Columns["text"].Header.Caption = "Art";
            dBand.Columns["text"].Width = 150;
            dBand.Columns["text"].Header.VisiblePosition = col_pos;
            dBand.Columns["text"].Hidden = false;
            dBand.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            // Null values are treated as an empty string and drawn as a single space.
            dBand.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            dBand.Columns["text"].NullText = " ";
            dBand.Columns["text"].SortIndicator = SortIndicator.Ascending;

            // Clicking any cell selects the whole row, one row at a time.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            #endregion
        }

        private void cbart_id_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Article combo keys. Enter or Tab moves to the employee initials combo when it is
        /// visible, and otherwise saves the line; F3 saves. For Tab the normal focus move is kept
        /// and no extra Tab is sent.
        /// </summary>
        private void cbart_id_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return && e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
            {
                if (this.cbMedarIni_line.Visible)
                {
                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                }
                else
                {
                    // With no initials field to go to, the article is the last field, so Enter or
                    // Tab saves.
                    this.buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.PerformClick();
            }
        }

        /// <summary>
        /// Layout for the employee combo: all columns are hidden and assigned to
        /// GridFilter.@default, then initials (width 60) and name (width 150) are shown at
        /// positions 1 and 2. Unlike the article combo, its columns stay enabled and keep their
        /// sort indicators.
        /// </summary>
        private void cbMedarIni_line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col_pos = 0;
            this.cbMedarIni_line.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbMedarIni_line.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand dBand = e.Layout.Bands[0];
            for (int i = 0; i <= dBand.Columns.Count - 1; i++)
            {
                dBand.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = dBand.Columns[i];
            }
            #region col0

            col_pos = 0;
            col_pos += 1;

            dBand.Columns["Initials"].Header.Caption = "M.Ini";
            dBand.Columns["Initials"].Width = 60;
            dBand.Columns["Initials"].Header.VisiblePosition = col_pos;
            dBand.Columns["Initials"].Hidden = false;
            dBand.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;

            #endregion
            #region col1

            // The counter moves to 2, placing the name after the initials.
            col_pos += 1;

            dBand.Columns["Name"].Header.Caption = "Navn";
            dBand.Columns["Name"].Width = 150;
            dBand.Columns["Name"].Header.VisiblePosition = col_pos;
            dBand.Columns["Name"].Hidden = false;
            dBand.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            #endregion
        }

        #endregion
        /// <summary>
        /// Employee combo keys. Only Enter is handled, so Tab keeps its default focus move. Enter
        /// moves to the list price field when it is visible and otherwise saves; F3 saves.
        /// </summary>
        private void cbMedarIni_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (this.tblistprice_line.Visible)
                {
                    if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                }
                else
                {
                    // List price hidden: initials is the last field, so Enter saves the line.
                    this.buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.PerformClick();
            }
        }


    }
}
