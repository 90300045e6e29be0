/*
 * Fills the drop-down combo of a line grid with matches for the text typed in the active cell. The
 * matches come from four in-memory lists: financial accounts, products, debitors and creditors.
 * BindingComboDataColumns fills an empty list once from its source and binds its first MaxResult
 * rows. MethodInvoker_code later narrows the binding to the cell's text and opens the drop-down.
 * The list searched depends on the calling column and, for some columns, on the row's LinieType or
 * DType cell. Every search splits the text into lowercased tokens, keeps quoted phrases whole, and
 * keeps entries whose lowercased Search_content passes ContainsAll for those tokens.
 */
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.FakturaLine.FakturaLineDataset;
using static Landaro.Utilities.ProductEnities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;
using product_F5_search = Landaro.Utilities.ProductEnities.product_F5_search;

namespace Landaro.Functions.Search
{
    /// <summary>
    /// A value type, so each copy passed to the static methods carries the same List and control
    /// references. Lists filled in place and combo bindings made through a copy are seen by the
    /// caller, but reassigning a field on a copy would not be.
    /// </summary>
    public struct LineSearch
    {
        /// <summary>
        /// Caches searched in memory; no method here creates them, so a null list makes loading or
        /// searching throw, which is then caught and logged or swallowed.
        /// </summary>
        public List<finance_account_F5_search> FinancialAccountSearchList;
        public List<product_F5_search> ProductSearchList;
        public List<debitor_F5_search> DebitorSearchList;
        public List<creditor_F5_search> CreditorSearchList;

        /// <summary>
        /// Grid supplies the active cell and row whose text drives the search; Combo is the
        /// drop-down whose DataSource, DisplayMember and ValueMember are rebound by every search.
        /// </summary>
        public UltraGrid Grid;
        public UltraCombo Combo;

        public LineSearch(List<finance_account_F5_search> _FinancialAccountSearchList, List<product_F5_search> _ProductSearchList, List<debitor_F5_search> _DebitorSearchList, List<creditor_F5_search> _CreditorSearchList, UltraGrid _Grid, UltraCombo _Combo)
        {
            FinancialAccountSearchList  = _FinancialAccountSearchList;
            ProductSearchList           = _ProductSearchList;
            DebitorSearchList           = _DebitorSearchList;
            CreditorSearchList          = _CreditorSearchList;

            Grid                        = _Grid;
            Combo                       = _Combo;
        }

        /// <summary>
        /// Caps the rows bound to the combo from any list, both on first binding and after
        /// filtering; it is static and not readonly, so changing it affects every later search.
        /// </summary>
        private static int MaxResult = 200;

        /// <summary>
        /// Rebinds the combo for the active cell, then opens the drop-down only if a cell is
        /// active, the drop-down is closed and the new binding has at least one row. So an empty
        /// result, or a search that unbound the combo, never opens an empty list.
        /// </summary>
        public static void MethodInvoker_code(LineSearch _LineSearch, AutoCompleteColumn CameFrom)
        {
            single_search_field(_LineSearch, CameFrom);

            if (_LineSearch.Grid.ActiveCell != null && !_LineSearch.Grid.ActiveCell.DroppedDown && _LineSearch.Combo.Rows.Count > 0)
            {
                // ToggleDropdown opens the list here because DroppedDown was just checked to be
                // false.
                _LineSearch.Grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);
                // Puts the caret after the last character of the cell text, so further typing
                // appends to the search text.
                _LineSearch.Grid.ActiveCell.SelStart = _LineSearch.Grid.ActiveCell.Text.Length;
            }

        }

        /// <summary>
        /// Chooses what to search from CameFrom. Item-number columns search products or accounts by
        /// the row's line type. fb_financial and fb_def search accounts, debitors or creditors, and
        /// KreditorNr searches creditors. Any other CameFrom leaves the combo as it was. Each
        /// branch sets DataSource to null before assigning the new list, then points DisplayMember
        /// and ValueMember at that list's key property.
        /// </summary>
        private static void single_search_field(LineSearch _LineSearch, AutoCompleteColumn CameFrom)
        {
            // LevVareNr gets into this branch, but the column check below only lets VareNr and
            // LandaroItemNumber cells with text through.
            if (CameFrom == AutoCompleteColumn.LandaroItemNumber || CameFrom == AutoCompleteColumn.VareNr || CameFrom == AutoCompleteColumn.LevVareNr)
            {
                UltraGridCell current_cell = _LineSearch.Grid.ActiveCell;

                // The LinieType text is mapped to FakturaLineTypes before the column check below,
                // so this runs even for cells that are then skipped.
                FakturaLineTypes LineTypes = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(_LineSearch.Grid.ActiveRow.Cells["LinieType"].Text);

                // An empty cell is skipped and keeps the combo's current rows, so clearing the
                // cell does not reset the list.
                if ((current_cell.Column.Key == "VareNr" || current_cell.Column.Key == "LandaroItemNumber") && !(current_cell.Text.Length < 1))
                {
                    try
                    {
                        // Product lines search products and account lines search financial
                        // accounts; any other line type unbinds the combo, so MethodInvoker_code
                        // then finds no rows and does not open it.
                        if (LineTypes == FakturaLineTypes.Text_Produktlinie)
                        {
                            List<product_F5_search> results = BuildSearchResult(current_cell.Text, _LineSearch);

                            _LineSearch.Combo.DataSource = null;
                            // BuildSearchResult already stops at MaxResult, so this Take is a
                            // second bound on the same cap.
                            _LineSearch.Combo.DataSource = results.Take(MaxResult).ToList();

                            _LineSearch.Combo.DisplayMember = "VareNr";
                            _LineSearch.Combo.ValueMember = "VareNr";
                        }
                        else if (LineTypes == FakturaLineTypes.Text_KontoLinie)
                        {
                            try
                            {
                                _LineSearch.Combo.DataSource = null;
                                _LineSearch.Combo.DataSource = List_FinanceResult(_LineSearch, current_cell);

                                _LineSearch.Combo.DisplayMember = "account_no";
                                _LineSearch.Combo.ValueMember = "account_no";
                            }
                            catch (Exception ex)
                            {
                                // The second argument is DateTime.Now as text, with slashes and
                                // spaces turned into underscores and colons removed, so its shape
                                // follows the current culture's date format; the last argument
                                // adds the combo's text.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LineSearch.cs single_search_field (#List_result)", ex, "tbSearchText.Text: " + _LineSearch.Combo.Text + Environment.NewLine ?? "");
                            }
                        }
                        else
                            _LineSearch.Combo.DataSource = null;

                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs single_search_field (#full)", ex, "");
                    }
                }
            }
            else if (CameFrom == AutoCompleteColumn.fb_financial || CameFrom == AutoCompleteColumn.fb_def)
            {


                UltraGridCell current_cell = _LineSearch.Grid.ActiveCell;
                if (current_cell != null)
                {
                    //Type_ = [Finans, Debitor, Kreditor]

                    string Type_ = "";
                    // fb_def takes the kind of list from the row's DType cell, while fb_financial
                    // always searches accounts.
                    if (CameFrom == AutoCompleteColumn.fb_def)
                        Type_ = Convert.ToString(_LineSearch.Grid.ActiveRow.Cells["DType"].Text);
                    else if (CameFrom == AutoCompleteColumn.fb_financial)
                        Type_ = "finans";

                    // Only finans, debitor and kreditor match after lowercasing; any other DType
                    // text, including one with extra spaces, falls to the default and leaves the
                    // previous rows bound.
                    switch (Type_.ToLower())
                    {
                        case "finans":
                            try
                            {

                                _LineSearch.Combo.DataSource = null;
                                _LineSearch.Combo.DataSource = List_FinanceResult(_LineSearch, current_cell);

                                _LineSearch.Combo.DisplayMember = "account_no";
                                _LineSearch.Combo.ValueMember = "account_no";
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LineSearch.cs single_search_field (#account_no)", ex, "tbSearchText.Text: " + _LineSearch.Combo.Text + Environment.NewLine ?? "");
                            }

                            break;

                        case "debitor":
                            try
                            {
                                _LineSearch.Combo.DataSource = null;
                                _LineSearch.Combo.DataSource = List_DebitorResult(_LineSearch, current_cell);

                                _LineSearch.Combo.DisplayMember = "DebitorNr";
                                _LineSearch.Combo.ValueMember   = "DebitorNr";
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LineSearch.cs single_search_field (#DebitorNr)", ex, "tbSearchText.Text: " + _LineSearch.Combo.Text + Environment.NewLine ?? "");
                            }
                            break;

                        case "kreditor":
                            try
                            {
                                _LineSearch.Combo.DataSource = null;
                                _LineSearch.Combo.DataSource = List_CreditorResult(_LineSearch, current_cell);
                                _LineSearch.Combo.DisplayMember = "KreditorNr";
                                _LineSearch.Combo.ValueMember = "KreditorNr";
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LineSearch.cs single_search_field (#KreditorNr)", ex, "tbSearchText.Text: " + _LineSearch.Combo.Text + Environment.NewLine ?? "");
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            else if (CameFrom == AutoCompleteColumn.KreditorNr)
            {
                // KreditorNr cells always search creditors, with the same binding as the kreditor
                // case above.
                UltraGridCell current_cell = _LineSearch.Grid.ActiveCell;
                if (current_cell != null)
                {
                    try
                    {
                        _LineSearch.Combo.DataSource = null;
                        _LineSearch.Combo.DataSource = List_CreditorResult(_LineSearch, current_cell);
                        _LineSearch.Combo.DisplayMember = "KreditorNr";
                        _LineSearch.Combo.ValueMember = "KreditorNr";
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LineSearch.cs single_search_field (#KreditorNr)", ex, "tbSearchText.Text: " + _LineSearch.Combo.Text + Environment.NewLine ?? "");
                    }
                }
            }
        }

        /// <summary>
        /// Splits the cell text on single spaces. When the text holds both a space before a quote
        /// and a quote before a space, rebuild_search_array instead makes pipe-separated tokens, so
        /// a quoted phrase stays one token. Empty tokens from doubled spaces are dropped and the
        /// rest lowercased. Unlike BuildSearchResult, the text is not padded, so a quote at the
        /// very start or end of the cell does not satisfy that check, and the quote marks stay in
        /// the space-split tokens.
        /// </summary>
        private static List<finance_account_F5_search> List_FinanceResult(LineSearch _LineSearch, UltraGridCell _current_cell)
        {
            string[] arr = _current_cell.Text.Trim().Split(' ');
            List<string> allowed = new List<string>();

            if ((_current_cell.Text.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1) && (_current_cell.Text.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1))
            {
                string search_text = rebuild_search_array(_current_cell.Text);

                arr = search_text.Trim().Split('|');
            }


            foreach (string ok in arr)
            {
                if (!String.IsNullOrEmpty(ok))
                    allowed.Add(ok.ToLower());
            }

            // Search_content and the tokens are both lowercased, so case does not matter, and a
            // null Search_content counts as empty; Take stops scanning once MaxResult matches are
            // found.
            var result = _LineSearch.FinancialAccountSearchList
               .Where(x => ((x.Search_content == null ? "" : x.Search_content.ToLower()).ContainsAll(allowed)))
               .Take(MaxResult)
               .ToList();


            return result;

        }

        /// <summary>
        /// Same tokenizing and filtering as List_FinanceResult, applied to the debitor cache; the
        /// caller binds the result on DebitorNr.
        /// </summary>
        private static List<debitor_F5_search> List_DebitorResult(LineSearch _LineSearch, UltraGridCell _current_cell)
        {
            string[] arr     = _current_cell.Text.Trim().Split(' ');
            List<string> allowed = new List<string>();

            if ((_current_cell.Text.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1) 
                && (_current_cell.Text.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1))
            {
                string search_text = rebuild_search_array(_current_cell.Text);
                arr =  search_text.Trim().Split('|');
            }

            foreach (string ok in arr)
            {
                if (!String.IsNullOrEmpty(ok))
                    allowed.Add(ok.ToLower());
            }

            var result = _LineSearch.DebitorSearchList
                 .Where(x => (x.Search_content == null ? "" : x.Search_content.ToLower()).ContainsAll(allowed))
               .Take(MaxResult)
               .ToList();

            return result;
        }

        /// <summary>
        /// Same tokenizing and filtering as List_FinanceResult, applied to the creditor cache;
        /// callers bind the result on KreditorNr.
        /// </summary>
        private static List<creditor_F5_search> List_CreditorResult(LineSearch _LineSearch, UltraGridCell _current_cell)
        {
            string[] arr = _current_cell.Text.Trim().Split(' ');
            List<string> allowed = new List<string>();

            if ((_current_cell.Text.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1)
                && (_current_cell.Text.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1))
            {
                string search_text = rebuild_search_array(_current_cell.Text);
                arr = search_text.Trim().Split('|');
            }

            foreach (string ok in arr)
            {
                if (!String.IsNullOrEmpty(ok))
                    allowed.Add(ok.ToLower());
            }

            var result = _LineSearch.CreditorSearchList
               .Where(x => (x.Search_content == null ? "" : x.Search_content.ToLower()).ContainsAll(allowed))
               .Take(MaxResult)
               .ToList();

            return result;
        }


        /// <summary>
        /// Product search with the same tokens and filter as List_FinanceResult. Text that is empty
        /// or only whitespace returns the first MaxResult products unfiltered; a null search_col
        /// becomes blank through the concatenation below and takes that path too. If filtering
        /// throws, the error is logged and an empty list is returned.
        /// </summary>
        private static List<product_F5_search> BuildSearchResult(string search_col, LineSearch _LineSearch)
        {
            List<product_F5_search> result = new List<product_F5_search>();
            // Padding lets a quote at the very start or end meet the space-quote and quote-space
            // check: for example "big box" red becomes the same text with a space on each side,
            // which now holds both.
            search_col = " " + search_col + " ";

            if (String.IsNullOrEmpty(search_col.Trim()))
            {
                result = _LineSearch.ProductSearchList.Take(MaxResult).ToList();
            }
            else
            {
                string[] arr = search_col.Trim().Split(' ');
                List<string> allowed = new List<string>();

                if ((search_col.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1) && (search_col.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1))
                {
                    string search_text = rebuild_search_array(search_col);

                    arr = search_text.Trim().Split('|');
                }


                foreach (string ok in arr)
                {
                    if (!String.IsNullOrEmpty(ok))
                        allowed.Add(ok.ToLower());
                }

                try
                {
                    result = _LineSearch.ProductSearchList
                        .Where(x => (x.Search_content == null ? "" : x.Search_content.ToLower()).ContainsAll(allowed))
                        .Take(MaxResult)
                        .ToList();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "search_form_products.cs single_search_field (#List_result)", ex, "tbSearchText.Text: " + _LineSearch.Combo.Text + Environment.NewLine ?? "");
                }
            }

            return result;
        }

        /// <summary>
        /// Turns search text into pipe-separated tokens, keeping each double-quoted phrase whole.
        /// The regex lazily captures the text inside each pair of quotes, and the phrases are
        /// joined with pipes. Each quoted phrase is then cut from the input, and the remaining
        /// words follow with spaces turned into pipes. Example: space red "big box" 12 space gives
        /// the phrase big box and the remainder red, two spaces, 12, so the result is big
        /// box|red||12. Callers split it on pipes and drop the empty token.
        /// </summary>
        private static string rebuild_search_array(string str_array)
        {
            string s = string.Join("|", System.Text.RegularExpressions.Regex.Matches(str_array, "\"(.+?)\"").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value));

            string[] result_dobbit = s.ToString().Trim().Split('|');

            foreach (string or in result_dobbit)
            {
                // Removing each phrase together with its quotes keeps its words from appearing
                // again as separate tokens in the remainder.
                str_array = str_array.Replace("\"" + or + "\"", "");
            }

            // With no words outside quotes the remainder is empty and the result ends in a pipe;
            // callers drop the empty token this yields.
            return s + "|" + str_array.Trim().Replace(" ", "|");
        }

        /// <summary>
        /// Makes the first binding for the line kind named by ComboContentType (financial,
        /// products, debitor or creditor, in any case). An empty cache is filled in place with
        /// AddRange so every LineSearch copy sharing that list sees the data. A source that returns
        /// no rows leaves the cache empty, so the next call asks it again. Any other name does
        /// nothing, and any exception is swallowed without logging, leaving the combo in whatever
        /// state it had reached.
        /// </summary>
        public static void BindingComboDataColumns(string ComboContentType, LineSearch _LineSearch)
        {
            try
            {
                switch (ComboContentType.ToLower())
                {
                    case "financial":
                        if (_LineSearch.FinancialAccountSearchList.Count == 0)
                            _LineSearch.FinancialAccountSearchList.AddRange(FinancialAccountsLineSearch());

                        _LineSearch.Combo.DataSource = null;
                        _LineSearch.Combo.DataSource = _LineSearch.FinancialAccountSearchList.Take(MaxResult).ToList();
                        _LineSearch.Combo.DisplayMember = "account_no";
                        _LineSearch.Combo.ValueMember = "account_no";
                        break;

                    case "products":
                        if (_LineSearch.ProductSearchList.Count == 0)
                            _LineSearch.ProductSearchList.AddRange(ProductLineSearch());
                        _LineSearch.Combo.DataSource = null;
                        _LineSearch.Combo.DataSource = _LineSearch.ProductSearchList.Take(MaxResult).ToList();
                        _LineSearch.Combo.DisplayMember = "VareNr";
                        _LineSearch.Combo.ValueMember = "VareNr";
                        break;
                    
                    case "debitor":
                        if (_LineSearch.DebitorSearchList.Count == 0)
                            _LineSearch.DebitorSearchList.AddRange(DebitorLineSearch());
                        _LineSearch.Combo.DataSource = null;
                        _LineSearch.Combo.DataSource = _LineSearch.DebitorSearchList.Take(MaxResult).ToList();
                        _LineSearch.Combo.DisplayMember = "DebitorNr";
                        _LineSearch.Combo.ValueMember = "DebitorNr";
                        break;

                    case "creditor":
                        if (_LineSearch.CreditorSearchList.Count == 0)
                            _LineSearch.CreditorSearchList.AddRange(CreditorLineSearch());
                        _LineSearch.Combo.DataSource = null;
                        _LineSearch.Combo.DataSource = _LineSearch.CreditorSearchList.Take(MaxResult).ToList();
                        _LineSearch.Combo.DisplayMember = "KreditorNr";
                        _LineSearch.Combo.ValueMember = "KreditorNr";
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads rows from FinansKonti whose Company equals GlobalVar.ActiveId and whose KontoType
        /// is Konto, through a context built with a connection string from EF_Tools.ChangeConnStr.
        /// A null account_no becomes 0 in account_no, while Search_content joins the number and the
        /// description with a space for the token search. ToList runs the query before the using
        /// block disposes the context. On any failure the error is logged and the still-empty list
        /// is returned.
        /// </summary>
        public static List<finance_account_F5_search> FinancialAccountsLineSearch()
        {
            List<finance_account_F5_search> FinanceOutPutList = new List<finance_account_F5_search>();

            try
            {
                using (LandaroStdDirectoriesEntities landaro = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    FinanceOutPutList = landaro.FinansKonti
                            .Where(w => (w.Company == GlobalVar.ActiveId) && (w.KontoType == "Konto") )
                            .Select(row => new finance_account_F5_search
                            {
                                account_no = row.account_no != null ? (int)row.account_no : 0,
                                Beskrivelse = row.Beskrivelse,
                                KontoType = row.KontoType,
                                Search_content = row.account_no + " " + row.Beskrivelse
                            })
                            .ToList();
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LineSearch.cs FinancialAccountsLineSearch (#FULL)", ex, "");
            }

            return FinanceOutPutList;
        }

        /// <summary>
        /// Delegates to search_form_products.BuildProductSearchList with fixed flags; the empty
        /// list created first is replaced by its result. Nothing here catches exceptions, so when
        /// called from BindingComboDataColumns they are swallowed there.
        /// </summary>
        public static List<product_F5_search> ProductLineSearch()
        {
            List<product_F5_search> product_list = new List<product_F5_search>();


            product_list = search_form_products.BuildProductSearchList(false, true, true);



            return product_list;
        }

        /// <summary>
        /// Delegates to search_form_debitor.BuildDebitorSearchList with an empty string list; like
        /// ProductLineSearch it catches nothing itself.
        /// </summary>
        public static List<debitor_F5_search> DebitorLineSearch()
        {
            List<debitor_F5_search> debitor_list = new List<debitor_F5_search>();

            debitor_list = search_form_debitor.BuildDebitorSearchList(new List<string>());

            return debitor_list;
        }

        /// <summary>
        /// Delegates to search_form_creditor.BuildcreditorSearchList with an empty string list;
        /// exceptions pass to the caller.
        /// </summary>
        public static List<creditor_F5_search> CreditorLineSearch()
        {
            List<creditor_F5_search> creditor_list = new List<creditor_F5_search>();

            creditor_list = search_form_creditor.BuildcreditorSearchList(new List<string>());

            return creditor_list;
        }

    }
}
