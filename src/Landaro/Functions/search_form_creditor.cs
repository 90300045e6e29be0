/*
 * Shows a modal dialog where the user picks a creditor by typing a search text over a grid. The
 * grid's visible column keys are read and passed to a database query, and the query fills
 * creditor_list, the in-memory cache that every search filters. Each change to the search box or
 * the search mode goes through a TypeAssistant delay. When it fires, the filter runs on the UI
 * thread, the grid is rebound to the result and its first row is selected. Return or a
 * double-click closes with OK unless the active row is blocked and AllowSelectBlocked is false.
 * The closing handler then rebuilds the search to settle sel_creditor_no and disposes the grid and
 * the cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;
using System.Text.RegularExpressions;
using System.Linq;

namespace Landaro.Functions
{
    /// <summary>
    /// Modal supplier picker. On OK, sel_creditor_no holds the chosen number, or the first hit of
    /// the current search when the active row is not among the results.
    /// </summary>
    public class search_form_creditor : Form
    {
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel SelectFromGridForm_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        public Infragistics.Win.UltraWinGrid.UltraGrid gridValgFrom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lbl_search;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbSearchText;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet searchtext_method;
        private Infragistics.Win.Misc.UltraLabel Lbl_error;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cache of all creditors that each search filters. It is null until Load fills it, and it
        /// is set back to null when the form closes.
        /// </summary>
        List<creditor_F5_search> creditor_list = null;
        /// <summary>
        /// Set by the form-level KeyDown handler, which sees every key first because KeyPreview is
        /// on.
        /// </summary>
        bool enter_pressed = false;
        private TypeAssistant assistant;
        /// <summary>
        /// When false, rows whose Blocked cell parses as true cannot be chosen by Return or by
        /// double-click.
        /// </summary>
        public bool AllowSelectBlocked = false;
        /// <summary>
        /// The dialog's result, read by the caller after an OK close. It is written only on the OK
        /// path of the closing handler.
        /// </summary>
        public string sel_creditor_no = "";
        /// <summary>
        /// Used only as extra detail in the error-log messages.
        /// </summary>
        string came_from = "";
        /// <summary>
        /// Layout snapshot taken in Shown and handed to the column chooser.
        /// </summary>
        byte[] grid_display = new byte[0];
        /// <summary>
        /// Layout snapshot taken in InitializeLayout before the saved layout is applied.
        /// </summary>
        byte[] df_grid_display = new byte[0];

        public search_form_creditor(string _came_from)
        {
            InitializeComponent();
            // Search runs only after typing has paused for 600 ms. Idled is raised off the UI
            // thread, which is why assistant_Idled marshals through Invoke.
            assistant = new TypeAssistant(600);
            assistant.Idled += assistant_Idled;
            came_from = _came_from;
        }
        #region Form stuff
        /// <summary>
        /// KeyPreview lets SelectFromGridForm_KeyDown see Return and Escape before the focused
        /// control does.
        /// </summary>
        private void SelectFromGridForm_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            // The mode option set's ValueChanged is wired to tbSearchText_TextChanged, so
            // restoring the saved mode here can already queue a delayed search.
            searchtext_method.Value = generally_settings.F5_searchtext_method;
            // This object is built and then discarded. Nothing reads it.
            creditor_F5_search test = new creditor_F5_search { Adresse1 = "a", Bynavn = "b", KreditorNr = "c", EANNr = "e", Navn = "h", PostNr = "j", Search_content = "k", secvr = "l" };
            load_data_to_grid();
        }

        private void search_form_creditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool FormClosingOK = true;
            if (this.DialogResult == DialogResult.OK)
            {
                try
                {
                    // The search is rebuilt from the current text so the returned number always
                    // belongs to the result set. An active row missing from it falls back to the
                    // first result.
                    var BuildSearchResult_list = BuildSearchResult();
                    // With no results, sel_creditor_no keeps whatever value it already had, which
                    // may be the empty string it starts with.
                    if (BuildSearchResult_list.Count > 0)
                    {
                        // The active row's number replaces sel_creditor_no first, and the lookup
                        // below then checks it against the rebuilt results. For example, with
                        // results A and B and active row C, the lookup finds nothing and A is
                        // returned.
                        if (gridValgFrom.ActiveRow != null && gridValgFrom.ActiveRow.Cells["creditorNr"].Value != null) sel_creditor_no = gridValgFrom.ActiveRow.Cells["creditorNr"].Value.ToString();
                        var selected_result = BuildSearchResult_list.Where(w => w.KreditorNr == sel_creditor_no).FirstOrDefault();
                        if (selected_result == null) selected_result = BuildSearchResult_list[0];
                        sel_creditor_no = selected_result.KreditorNr;
                    }
                }
                catch { }
            }

            if (FormClosingOK)
            {
                // The grid, the list and the assistant are released here on every close. The form
                // cannot be shown again after this.
                gridValgFrom.Dispose();
                creditor_list.Clear();
                creditor_list = null;
                assistant = null;
                base.Dispose();
            }
            else e.Cancel = true;
        }
        private void SelectFromGridForm_KeyDown(object sender, KeyEventArgs e)
        {
            // enter_pressed stays true only until the next key, so only a Return keystroke
            // suppresses the delayed search in tbSearchText_TextChanged.
            enter_pressed = false;
            if (e.KeyCode == Keys.Return)
            {
                enter_pressed = true;
                // KeyPreview routes Return here even while focus is in the search box. A row must
                // be both selected and active before the dialog closes.
                if (gridValgFrom.Selected.Rows.Count == 1 && gridValgFrom.ActiveRow != null && !AllowSelectBlocked && active_row_blocked())
                {
                    Lbl_error.Text = "Kreditor er spærret!";
                }
                else if (gridValgFrom.Selected.Rows.Count == 1 && gridValgFrom.ActiveRow != null)
                {
                    Lbl_error.Text = "";
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // Reached when no single row is both selected and active. For example, an
                    // empty result list leaves nothing selected, so Return only shows this warning
                    // and the dialog stays open.
                    MessageBox.Show("Ingen linje er markeret som valg!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        private void SelectFromGridForm_Shown(object sender, EventArgs e)
        {
            // The layout is captured only after the form is shown, so it includes the saved layout
            // applied in InitializeLayout. The column chooser uses it as its starting point.
            grid_display = ultragrid.get_displaylayout(gridValgFrom);
            build_search_tbx();
        }
        #endregion
        /// <summary>
        /// Refreshes the cache only and does not rebind the grid. Callers rely on the search box
        /// handlers to show the new data.
        /// </summary>
        private void load_data_to_grid()
        {
            // gen_creditor_list reads the currently visible grid columns, so the list fetched here
            // depends on the layout loaded at that moment.
            creditor_list = gen_creditor_list();
        }
        /// <summary>
        /// Rebinds the grid to either the whole cache or the output of BuildSearchResult. The
        /// delayed search reaches it through MethodInvoker_code.
        /// </summary>
        private void single_search_field()
        {
            // An empty box rebinds the full list instead of filtering. Setting DataSource to null
            // first forces the grid to rebind even when the same list instance is assigned again.
            if (tbSearchText.Text.Length < 1)
            {
                gridValgFrom.DataSource = null;
                gridValgFrom.DataSource = creditor_list;
                return;
            }
            try
            {
                var List_result = BuildSearchResult();

                try
                {
                    gridValgFrom.DataSource = null;
                    gridValgFrom.DataSource = List_result;
                }
                catch (Exception ex)
                {
                    // If assigning the result fails, the grid keeps the null DataSource set just
                    // before it and shows no rows until the next search.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_creditor.cs single_search_field (#gridValgFrom.DataSource)", ex, "List_result.count: " + List_result.Count() + Environment.NewLine + "tbSearchText.Text: " + tbSearchText.Text + Environment.NewLine + "came_from: " + came_from + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_creditor.cs single_search_field (#full)", ex, "came_from: " + came_from + Environment.NewLine);
            }
        }

        /// <summary>
        /// Splits the search text into lower-case words, then filters the cache in one of two
        /// modes. Mode 0 keeps rows where a visible column starts with a word. Any other mode keeps
        /// rows whose Search_content contains every word. If the chosen branch throws, the error is
        /// logged and the empty list created here is returned.
        /// </summary>
        private List<creditor_F5_search> BuildSearchResult()
        {
            var List_result = new List<creditor_F5_search>();
            // The padding lets a quote at the very start or end of the text match the ` "` and `"
            // ` checks below. With input `"a b" c`, both checks match and the words become `a b`
            // and `c`.
            string match_text = " " + tbSearchText.Text + " ";
            // Blank or whitespace-only text returns the cached list itself, not a copy.
            if (String.IsNullOrEmpty(match_text.Trim()))
            {
                List_result = creditor_list;
            }
            else
            {
                // Words are split on single spaces only, so tabs or other whitespace stay inside a
                // word.
                string[] words = match_text.Trim().Split(' ');
                // Phrase handling needs both a space-quote pair and a quote-space pair in the
                // padded text. For example, `"a b` has only the first, so it splits plainly into
                // `"a` and `b`, and the quote stays part of the first word.
                if (match_text.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1 && match_text.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    var new_words = rebuild_search_array(match_text);
                    words = new_words.Trim().Split('|');
                }

                List<string> allowed = new List<string>();
                foreach (string word in words)
                {
                    // Consecutive spaces or separators produce empty entries, and those are
                    // dropped here. Matching is lower-case on both sides.
                    if (!string.IsNullOrEmpty(word)) allowed.Add(word.ToLower());
                }

                int search_method = 0;
                // A value that fails to parse leaves search_method at 0, which means field-start
                // matching.
                int.TryParse(searchtext_method.Value.ToString(), out search_method);
                // The option set offers the values 0 and 1. Every value other than 0 falls through
                // to full-text mode.
                if (search_method == 0)
                {
                    // start with
                    try
                    {
                        // Only columns the user has made visible take part in start-of-field
                        // matching. Hiding a column in the chooser removes it from the search.
                        var band = gridValgFrom.DisplayLayout.Bands[0];
                        // Each list stays empty unless its column is visible. A hidden column
                        // therefore adds nothing to the merge.
                        List<creditor_F5_search> nr_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> name_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> adr_1_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> post_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> city_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> secvr_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> phone_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> email_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> ean_filter_list = new List<creditor_F5_search>();
                        List<creditor_F5_search> ref_filter_list = new List<creditor_F5_search>();

                        // A row matches if any visible field starts with any one of the words, so
                        // the words are OR'ed. A null field is treated as empty and never matches
                        // a non-empty word.
                        if (!band.Columns["creditorNr"].Hidden) nr_filter_list = creditor_list.Where(x => (x.KreditorNr != null ? x.KreditorNr.ToLower() : "").StartsWithAny(allowed)).ToList();
                        if (!band.Columns["Navn"].Hidden) name_filter_list = creditor_list.Where(x => (x.Navn != null ? x.Navn.ToLower() : "").StartsWithAny(allowed)).ToList();
                        if (!band.Columns["Adresse1"].Hidden) adr_1_filter_list = creditor_list.Where(x => (x.Adresse1 != null ? x.Adresse1.ToLower() : "").StartsWithAny(allowed)).ToList();
                        if (!band.Columns["PostNr"].Hidden) post_filter_list = creditor_list.Where(x => (x.PostNr != null ? x.PostNr.ToLower() : "").StartsWithAny(allowed)).ToList();
                        if (!band.Columns["Bynavn"].Hidden) city_filter_list = creditor_list.Where(x => (x.Bynavn != null ? x.Bynavn.ToLower() : "").StartsWithAny(allowed)).ToList();
                        if (!band.Columns["secvr"].Hidden) secvr_filter_list = creditor_list.Where(x => (x.secvr != null ? x.secvr.ToLower() : "").StartsWithAny(allowed)).ToList();
                        if (!band.Columns["EANNr"].Hidden) ean_filter_list = creditor_list.Where(x => (x.EANNr != null ? x.EANNr.ToLower() : "").StartsWithAny(allowed)).ToList();

                        // The phone, email and ref lists are never filled and always stay empty.
                        // Results keep this column order, with number hits first.
                        var merge_filter_list = new List<creditor_F5_search>(nr_filter_list.Count + name_filter_list.Count + adr_1_filter_list.Count + post_filter_list.Count +
                                     city_filter_list.Count + secvr_filter_list.Count + phone_filter_list.Count + email_filter_list.Count + ean_filter_list.Count + ref_filter_list.Count);
                        merge_filter_list.AddRange(nr_filter_list);
                        merge_filter_list.AddRange(name_filter_list);
                        merge_filter_list.AddRange(adr_1_filter_list);
                        merge_filter_list.AddRange(post_filter_list);
                        merge_filter_list.AddRange(city_filter_list);
                        merge_filter_list.AddRange(secvr_filter_list);
                        merge_filter_list.AddRange(phone_filter_list);
                        merge_filter_list.AddRange(email_filter_list);
                        merge_filter_list.AddRange(ean_filter_list);
                        merge_filter_list.AddRange(ref_filter_list);
                        // Distinct removes rows found through more than one field. It relies on
                        // the element type's equality, which for a class defaults to reference
                        // identity.
                        List_result = merge_filter_list.Distinct().ToList();
                    }
                    catch (Exception ex2)
                    {
                        // The exception leaves List_result as the empty list it started as, so the
                        // grid shows no rows for this text.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_creditor.cs single_search_field (#StartsWithAny)", ex2, "came_from: " + came_from + Environment.NewLine);
                    }
                }
                else
                {
                    try
                    {
                        // Full-text mode requires every word to occur somewhere in Search_content,
                        // so here the words are AND'ed. Matching is case-insensitive.
                        List_result = (from x in creditor_list
                                       where (x.Search_content != null ? x.Search_content.ToLower() : "").ContainsAll(allowed)
                                       select x).ToList();
                    }
                    catch (Exception ex2)
                    {
                        // As in the start-match branch, a failure here returns an empty result.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_creditor.cs single_search_field (#List_result)", ex2, "tbSearchText.Text: " + tbSearchText.Text + Environment.NewLine + "came_from: " + came_from + Environment.NewLine);
                    }
                }
            }
            return List_result;
        }
        /// <summary>
        /// Runs when the grid binds a data source. It hides every column, shows and sizes five
        /// fixed columns, sets captions, and then applies the saved layout over these defaults.
        /// </summary>
        private void gridValgFrom_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The position-change handler is detached while columns are repositioned and attached
            // again at the end, so setup moves do not count as user changes.
            gridValgFrom.AfterColPosChanged -= new AfterColPosChangedEventHandler(gridValgFrom_AfterColPosChanged);

            // Incremented before each of the five columns is placed, so the first visible position
            // used is 1.
            int visiblepos_counter = 0;

            UltraGridBand band_0 = e.Layout.Bands[0];
            gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridValgFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            // These keys are the only columns offered in the column chooser. The list name
            // notwithstanding, they are the ones included.
            string[] exclude_columns = { "Adresse1", "PostNr", "Bynavn", "SECVR", "Mobil", "creditorNr_02", "EANNr", "KundeReference" };

            // skjul kolonner
            for (int i = 0; i <= band_0.Columns.Count - 1; i++)
            {
                // Every column starts out hidden and excluded from the chooser. Only the keys in
                // exclude_columns are offered in the chooser, and the five set up below are shown.
                band_0.Columns[i].Hidden = true;
                GridFilter.@default = band_0.Columns[i];
                band_0.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                if (exclude_columns.Any(band_0.Columns[i].Key.Equals)) band_0.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                // The auto-resize runs for every column. The fixed widths set below then override
                // it for the five shown columns, while columns the user adds later keep their auto
                // size.
                band_0.Columns[i].PerformAutoResize(PerformAutoSizeType.VisibleRows, AutoResizeColumnWidthOptions.IncludeHeader | AutoResizeColumnWidthOptions.IncludeCells | AutoResizeColumnWidthOptions.IncludeSummaryRows);
            }
            // Visible positions run 1 to 5: number, name, address, postcode, city.
            visiblepos_counter += 1;
            // Nr
            band_0.Columns["creditorNr"].Width = 150;
            band_0.Columns["creditorNr"].Header.VisiblePosition = visiblepos_counter;
            band_0.Columns["creditorNr"].Hidden = false;
            // The grid's own filter row defaults to Contains on these columns. It works separately
            // from the search box filtering in BuildSearchResult.
            band_0.Columns["creditorNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band_0.Columns["creditorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visiblepos_counter += 1;

            // navn
            band_0.Columns["Navn"].Width = 400;
            band_0.Columns["Navn"].Header.VisiblePosition = visiblepos_counter;
            band_0.Columns["Navn"].Hidden = false;
            band_0.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band_0.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visiblepos_counter += 1;

            // adresse 1
            band_0.Columns["Adresse1"].Width = 100;
            band_0.Columns["Adresse1"].Header.VisiblePosition = visiblepos_counter;
            band_0.Columns["Adresse1"].Hidden = false;
            band_0.Columns["Adresse1"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band_0.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visiblepos_counter += 1;

            // postnr
            band_0.Columns["PostNr"].Width = 100;
            band_0.Columns["PostNr"].Header.VisiblePosition = visiblepos_counter;
            band_0.Columns["PostNr"].Hidden = false;
            band_0.Columns["PostNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band_0.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            visiblepos_counter += 1;


            // by
            band_0.Columns["Bynavn"].Width = 100;
            band_0.Columns["Bynavn"].Header.VisiblePosition = visiblepos_counter;
            band_0.Columns["Bynavn"].Hidden = false;
            band_0.Columns["Bynavn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band_0.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Captions are set for the five shown columns and for the chooser-offered columns, so
            // both read the same way when they are added to the view.
            band_0.Columns["creditorNr"].Header.Caption = "creditorNr.";
            band_0.Columns["Navn"].Header.Caption = "creditorNavn";
            band_0.Columns["Adresse1"].Header.Caption = "creditorAdr1";
            band_0.Columns["PostNr"].Header.Caption = "creditorPostNr";
            band_0.Columns["Bynavn"].Header.Caption = "creditorBy";
            band_0.Columns["SECVR"].Header.Caption = "CVR-Nr";
            band_0.Columns["Mobil"].Header.Caption = "creditorMobil";
            band_0.Columns["creditorNr_02"].Header.Caption = "SekundærNr.";
            band_0.Columns["EANNr"].Header.Caption = "EAN Nr";
            band_0.Columns["KundeReference"].Header.Caption = "Kunderef.";




            // Single row selection and whole-row click replace the designer's EditAndSelectText
            // click action. This keeps exactly one row selected, which the Return check needs.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(gridValgFrom, true, true, true, true, AutoFitStyle.ExtendLastColumn, null);
            // The default layout is taken before the saved layout is applied, so the chooser can
            // restore it.
            df_grid_display = ultragrid.get_displaylayout(gridValgFrom);
            ultragrid.sel_displaylayout(gridValgFrom, this.Name);

            // Reattached only after the saved layout has been applied, so restoring that layout
            // does not reach the handler either.
            gridValgFrom.AfterColPosChanged += new AfterColPosChangedEventHandler(gridValgFrom_AfterColPosChanged);
        }

        /// <summary>
        /// The Blocked cell is turned into a string and parsed as a boolean. A null value gives the
        /// empty string, and 1 gives "1"; neither parses, so both count as not blocked.
        /// </summary>
        private bool active_row_blocked()
        {
            var blocked = false;
            if (gridValgFrom.ActiveRow != null) bool.TryParse(Convert.ToString(gridValgFrom.ActiveRow.Cells["Blocked"].Value), out blocked);
            return blocked;
        }

        /// <summary>
        /// Applies the same blocked rule as Return, but it does not check the selected row count,
        /// because the double-clicked row is the active one.
        /// </summary>
        private void gridValgFrom_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (!AllowSelectBlocked && active_row_blocked())
            {
                Lbl_error.Text = "Kreditor er spærret!";
                return;
            }
            Lbl_error.Text = "";
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Both snapshots go to the chooser helper: the one taken at Shown and the one taken before
        /// the saved layout was applied.
        /// </summary>
        private void gridValgFrom_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Removing the handler before adding it keeps it from being attached twice when the
            // chooser opens more than once.
            e.Dialog.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(Dialog_FormClosing);
            e.Dialog.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Dialog_FormClosing);

            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridValgFrom, this.Name, e, df_grid_display);
        }
        private void gridValgFrom_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs for each row as the grid binds. Blocked rows get a light-red style and all others a
        /// white one, so blocked creditors stand out before the user tries to pick them.
        /// </summary>
        private void gridValgFrom_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var blocked = false;
            // A missing or unparsable Blocked value counts as not blocked.
            bool.TryParse(Convert.ToString(e.Row.Cells["Blocked"].Value), out blocked);
            if (blocked)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
            }
            else
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 01 White";
            }
        }

        private void gridValgFrom_AfterCellActivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the blocked message when another row becomes active, so the message always refers
        /// to the current row.
        /// </summary>
        private void gridValgFrom_AfterRowActivate(object sender, EventArgs e)
        {
            Lbl_error.Text = "";
        }
        private void Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The list is fetched again because visible columns may have changed, and those
            // columns drive both the query and the start-match fields. Clearing the text and
            // restoring it raises ValueChanged, which starts a fresh delayed search.
            load_data_to_grid();
            var SearchText_help = tbSearchText.Text;
            tbSearchText.Text = "";
            tbSearchText.Text = SearchText_help;
            // Focus goes back to the search box so typing can go on right after the chooser
            // closes.
            tbSearchText.Focus();
        }

        /// <summary>
        /// Return has an empty branch here because the form-level handler already acts on it
        /// through KeyPreview.
        /// </summary>
        private void tbSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Arrow keys move the grid selection while focus stays in the search box.
                gridValgFrom.PerformAction(UltraGridAction.NextRow);
            }
            else if (e.KeyCode == Keys.Up)
            {
                // PrevRow moves the active row up, just as NextRow moves it down, so the row
                // chosen with the arrows is the one Return will pick.
                gridValgFrom.PerformAction(UltraGridAction.PrevRow);
            }
            else if (e.KeyCode == Keys.Return)
            {
            }
        }

        private void tbSearchText_TextChanged(object sender, EventArgs e)
        {
            // searchtext_method.ValueChanged is wired here too, so switching the mode re-runs the
            // search.
            if (!enter_pressed)
                assistant.TextChanged();
        }


        private string rebuild_search_array(string str_array)
        {
            // Each quoted phrase becomes one term. With `"a b" c`, the phrases give `a b` and the
            // remainder gives `c`, so the result is `a b|c`.
            string new_string = string.Join("|",
                            Regex.Matches(str_array, "\"(.+?)\"").Cast<Match>()
                                .Select(m => m.Groups[1].Value));

            string[] new_string_split = new_string.ToString().Trim().Split('|');
            foreach (string val in new_string_split)
            {
                // The phrases are removed from the text so that their words are not also added as
                // separate terms.
                str_array = str_array.Replace("\"" + val + "\"", "");
            }

            // Spaces left over in the remainder become extra separators. The empty entries they
            // produce are dropped by the caller.
            return new_string + "|" + str_array.Trim().Replace(" ", "|");
        }
        /// <summary>
        /// The search label, box and grid start hidden in the designer and are shown only here,
        /// after the form is on screen.
        /// </summary>
        private void build_search_tbx()
        {
            lbl_search.Visible = true;
            tbSearchText.Visible = true;
            tbSearchText.Focus();
            gridValgFrom.Visible = true;
        }

        /// <summary>
        /// Walks the visible columns in display order through the active column scroll region and
        /// collects their keys as the column list for the query. It returns an empty list if the
        /// query throws.
        /// </summary>
        private List<creditor_F5_search> gen_creditor_list()
        {
            List<string> columns = new List<string>();
            var band = gridValgFrom.DisplayLayout.Bands[0];

            // get columns
            UltraGridColumn column = band.GetFirstVisibleCol(gridValgFrom.ActiveColScrollRegion, true);
            while (column != null)
            {
                columns.Add(column.Key);
                column = column.GetRelatedVisibleColumn(VisibleRelation.Next);
            }
            List<creditor_F5_search> creditor_results = new List<creditor_F5_search>();
            try
            {
                // The column keys pass straight through to the database query, so the set of
                // visible columns shapes the data that is fetched.
                creditor_results = BuildcreditorSearchList(columns);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_creditor.cs gen_creditor_list (#FULL)", ex, "");
            }

            return creditor_results;
        }

        private void assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                // Invoke runs the search synchronously on the UI thread. If the form has been
                // disposed, the exception is swallowed.
                this.Invoke(new MethodInvoker(() => MethodInvoker_code()));
            }
            catch (Exception ex)
            {
                string ex_msg = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke, filtering first and then resetting the selection.
        /// </summary>
        private void MethodInvoker_code()
        {
            single_search_field();
            // After each search the selection is reset to the first row, so Enter picks the top
            // hit.
            gridValgFrom.Selected.Rows.Clear();
            gridValgFrom.ActiveRow = null;
            // With zero rows nothing is active or selected. Return then shows the warning, and the
            // closing handler keeps the prior sel_creditor_no.
            if (gridValgFrom.Rows.Count > 0)
            {
                //select first row if any
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Static, so it can run without a form. The db_conn is created in a using block, so the
        /// connection is disposed once the query returns or throws.
        /// </summary>
        public static List<creditor_F5_search> BuildcreditorSearchList(List<string> columns)
        {
            List<creditor_F5_search> creditor_search_list = new List<creditor_F5_search>();
            try
            {
                DataTable dt = new DataTable();
                using (db_conn db = new db_conn())
                {
                    // On failure an empty list is returned, and the grid shows no rows.
                    creditor_search_list = db_creditor_func.get_all_creditor_for_F5_search(db, columns);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs gen_product_list (#FULL)", ex, "");
            }
            return creditor_search_list;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid and the search box start hidden. ValueChanged on both the
        /// search box and the mode option set is wired to tbSearchText_TextChanged. The grid's
        /// click action and row selectors set here are later changed again in InitializeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(search_form_creditor));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.SelectFromGridForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.gridValgFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.Lbl_error = new Infragistics.Win.Misc.UltraLabel();
            this.searchtext_method = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSearchText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_search = new Infragistics.Win.Misc.UltraLabel();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.SuspendLayout();
            this.SelectFromGridForm_Fill_Panel.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchtext_method)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // SelectFromGridForm_Fill_Panel
            // 
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.SelectFromGridForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromGridForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromGridForm_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.SelectFromGridForm_Fill_Panel.Name = "SelectFromGridForm_Fill_Panel";
            this.SelectFromGridForm_Fill_Panel.Size = new System.Drawing.Size(902, 477);
            this.SelectFromGridForm_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridValgFrom);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 111);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(902, 366);
            this.ultraPanel3.TabIndex = 2;
            // 
            // gridValgFrom
            // 
            this.gridValgFrom.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridValgFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.GroupByBox.Hidden = true;
            this.gridValgFrom.DisplayLayout.MaxColScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridValgFrom.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridValgFrom.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridValgFrom.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridValgFrom.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            this.gridValgFrom.DisplayLayout.Override.CellPadding = 0;
            this.gridValgFrom.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridValgFrom.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridValgFrom.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridValgFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridValgFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridValgFrom.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridValgFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridValgFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridValgFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridValgFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValgFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridValgFrom.Location = new System.Drawing.Point(0, 0);
            this.gridValgFrom.Name = "gridValgFrom";
            this.gridValgFrom.Size = new System.Drawing.Size(902, 366);
            this.gridValgFrom.TabIndex = 549;
            this.gridValgFrom.Text = "ultraGrid1";
            this.gridValgFrom.Visible = false;
            this.gridValgFrom.AfterCellActivate += new System.EventHandler(this.gridValgFrom_AfterCellActivate);
            this.gridValgFrom.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValgFrom_InitializeLayout);
            this.gridValgFrom.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridValgFrom_InitializeRow);
            this.gridValgFrom.AfterRowActivate += new System.EventHandler(this.gridValgFrom_AfterRowActivate);
            this.gridValgFrom.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridValgFrom_DoubleClickRow);
            this.gridValgFrom.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.gridValgFrom_AfterColPosChanged);
            this.gridValgFrom.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridValgFrom_BeforeColumnChooserDisplayed);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.Lbl_error);
            this.ultraPanel2.ClientArea.Controls.Add(this.searchtext_method);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbSearchText);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(902, 111);
            this.ultraPanel2.TabIndex = 1;
            // 
            // Lbl_error
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.Lbl_error.Appearance = appearance1;
            this.Lbl_error.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.Lbl_error.Location = new System.Drawing.Point(280, 9);
            this.Lbl_error.Name = "Lbl_error";
            this.Lbl_error.Size = new System.Drawing.Size(616, 30);
            this.Lbl_error.TabIndex = 114;
            // 
            // searchtext_method
            // 
            this.searchtext_method.BackColor = System.Drawing.Color.Transparent;
            this.searchtext_method.BackColorInternal = System.Drawing.Color.Transparent;
            this.searchtext_method.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.searchtext_method.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Starter med søgetekst";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Indeholder søgetekst";
            this.searchtext_method.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.searchtext_method.Location = new System.Drawing.Point(6, 9);
            this.searchtext_method.Name = "searchtext_method";
            this.searchtext_method.Size = new System.Drawing.Size(300, 17);
            this.searchtext_method.TabIndex = 110;
            this.searchtext_method.TabStop = false;
            this.searchtext_method.Text = "Starter med søgetekst";
            this.searchtext_method.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            // 
            // ultraLabel2
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(4, 83);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(438, 22);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen.";
            // 
            // tbSearchText
            // 
            this.tbSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearchText.Location = new System.Drawing.Point(6, 55);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(334, 24);
            this.tbSearchText.TabIndex = 112;
            this.tbSearchText.Visible = false;
            this.tbSearchText.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // lbl_search
            // 
            this.lbl_search.Location = new System.Drawing.Point(6, 35);
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.Size = new System.Drawing.Size(43, 17);
            this.lbl_search.TabIndex = 113;
            this.lbl_search.Text = "Søg:";
            this.lbl_search.Visible = false;
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Left
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Left";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Right
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(910, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Right";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Top
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Top";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(918, 32);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 509);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Bottom";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(918, 8);
            // 
            // search_form_creditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(918, 517);
            this.Controls.Add(this.SelectFromGridForm_Fill_Panel);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "search_form_creditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Debitor søgning";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.search_form_creditor_FormClosing);
            this.Load += new System.EventHandler(this.SelectFromGridForm_Load);
            this.Shown += new System.EventHandler(this.SelectFromGridForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectFromGridForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SelectFromGridForm_Fill_Panel.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchtext_method)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
