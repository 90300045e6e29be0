/*
 * Opens modal search dialogs over accounts, creditors, companies, debtors, service agreements,
 * work orders, order lines, subscriptions, products and fixed texts, and returns a value taken
 * from the row the user picks. Most methods fill a SelectSearchFromGridForm_3 with a copied or
 * converted DataTable and up to six column slots. Each slot gets a name, a title, a width and a
 * search flag. They then seed the search text, apply the search mode and single-field option from
 * generally_settings or company_settings, call ShowDialog, read one cell of the active grid row on
 * OK and dispose the form. The product and debtor searches use dedicated forms instead and read
 * the chosen number from a property. Each method follows the same order: settings load where
 * present, form setup, ShowDialog, read on OK, then Dispose. Failures inside each try are passed
 * to Log_files.Error_log_email and leave the result as an empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Parameters;


using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Functions
{
    /// <summary>
    /// Static entry points for the search dialogs. Each call builds, shows and disposes its own
    /// form and returns "" when nothing is chosen.
    /// </summary>
    public class F5_search
    {
        /// <summary>
        /// The class has no fields and every method below is static, so an instance built here has
        /// nothing of its own to use.
        /// </summary>
        public F5_search()
        { }

        /// <summary>
        /// The account dialog over a list of accounts; the list is shown as a table.
        /// </summary>
        public static string search_of_accounts(System.Collections.Generic.List<Landaro.Utilities.EF.FinansKonti> accounts, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            // The ListConverter_ToDataTable extension first turns the list into a DataTable, and
            // the table overload then copies that table again before showing it. The conversion
            // runs here, outside any try, so a failure while converting the list reaches the
            // caller instead of being logged.
            return search_of_accounts(accounts.ListConverter_ToDataTable(), selected_value, ref dialog_return, return_column);
        }

        /// <summary>
        /// Shows the account dialog and returns the return_column value of the chosen row. It
        /// returns "" on cancel or on any logged exception. dialog_return is set only once the
        /// dialog has been shown, so after an earlier failure it keeps the value the caller passed
        /// in.
        /// </summary>
        public static string search_of_accounts(DataTable _dtSearch,string selected_value,ref DialogResult dialog_return,string return_column)
        {
            // This load sits outside the try, so a failure here reaches the caller instead of
            // being logged. The other searches load settings inside the try.
            generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            // The value starts empty, so a cancel, any result other than OK, or an exception
            // caught below all return the same empty string.
            string return_value = "";
            try
            {
                // A new form instance is created on every call and disposed before the method
                // returns on the normal path, so no form object is shared between two searches.
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                // The dialog filters a copy made with DataTable.Copy(), so the caller's table
                // keeps its rows and structure whatever the grid does with them.
                _F._dtValgFra = _dtSearch.Copy();
                // Each numbered slot pairs a column name from the table with a header title, a
                // width and a search flag. This dialog fills slots 1 to 3.
                _F._field1_name = "KontoNr";
                _F._field1_title = "Konto";
                _F._field1_search = true;
                _F._field1_width = 150;
                _F._field2_name = "Beskrivelse";
                _F._field2_title = "Kontonavn";
                _F._field2_search = true;
                _F._field2_width = 450;
                _F._field3_name = "KontoType";
                _F._field3_title = "Konto type";
                // The account type is shown but not searchable, which leaves number and name as
                // the only search fields.
                _F._field3_search = false;
                _F._field3_width = 100;
                // The caller's current value seeds the first-column search box. Unlike the order,
                // line, product and fixed-text searches, this method leaves tbSearchText as the
                // form sets it.
                _F.tbx_search_col1.Text = selected_value;

                // The search mode and the single-field flag come from the settings loaded just
                // above, so they follow the active id and current user.
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                // The grid starts filled from the copied table instead of empty.
                _F.empty_grid = false;
                // The form is 68 wider than its columns: 150 + 450 + 100 = 700, and 700 + 68 =
                // 768.
                _F.form_width = 768;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                // ShowDialog is modal and returns only after the user closes the form, so the
                // active row read below is the row that was active when the dialog closed.
                dialog_return = _F.ShowDialog();
                // Only OK leads to a read. Cancel, closing the window or any other DialogResult
                // leaves return_value empty.
                if (dialog_return == DialogResult.OK)
                {
                    // This is read only on OK, and return_column must name a column of the table.
                    // A null cell value would throw here and be logged, so the method then returns
                    // "".
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                // Dispose is reached only when every step above completes. If one of them throws,
                // control jumps straight to the catch and this line is skipped.
                _F.Dispose();
            }
            catch (Exception ex)
            {
                // DateTime.Now.ToString() follows the current culture, so "/", spaces and ":" are
                // stripped to give a compact stamp for the log entry. A time part such as 09:05:07
                // becomes 090507.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_accounts (#F5_search)", ex, "");
            }
            // All outcomes handled by the try end here, including a logged exception, so callers
            // must test dialog_return and not just the string to tell a cancel from a logged
            // failure.
            return return_value;
        }

        /// <summary>
        /// Same contract as search_of_accounts, with two columns only. On cancel or error it
        /// returns "".
        /// </summary>
        public static string search_of_creditors(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            // Delegates to search_two_columns with KreditorNr and Navn as the two columns and with
            // the method's own name, which becomes part of the label in any error log entry.
            return search_two_columns(_dtSearch, selected_value, ref dialog_return, return_column, "KreditorNr", "Kreditor", "Navn", "Navn", "search_of_creditors");
        }

        /// <summary>
        /// Same contract as search_of_creditors, over the companies (regnskaber): number and name.
        /// </summary>
        public static string search_of_financial_accounting(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            // The column names passed are id and NAME, shown under the headers Nr and Regnskab.
            // return_column is passed through unchanged and alone decides which cell of the chosen
            // row is returned.
            return search_two_columns(_dtSearch, selected_value, ref dialog_return, return_column, "id", "Nr", "NAME", "Regnskab", "search_of_financial_accounting");
        }

        /// <summary>
        /// Shared body for the two-column searches. It fills slots 1 and 2 from the given names and
        /// titles, both searchable at widths 150 and 450, and builds the log label from caller, so
        /// a failure in search_of_creditors is logged as "F5_search.cs search_of_creditors
        /// (#F5_search)".
        /// </summary>
        private static string search_two_columns(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column,
            string field1_name, string field1_title, string field2_name, string field2_title, string caller)
        {
            string return_value = "";
            try
            {
                // get_settings is called with the active id, 0 and the current user id before
                // F5_searchtext_method and F5_single_search_field are read below. Because this
                // call is inside the try, a failure here is logged and "" is returned.
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                // An empty _dtSearch is copied as it is. The dialog then opens over no rows.
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = field1_name;
                _F._field1_title = field1_title;
                _F._field1_search = true;
                _F._field1_width = 150;
                _F._field2_name = field2_name;
                _F._field2_title = field2_title;
                _F._field2_search = true;
                _F._field2_width = 450;
                // Only the first-column box is seeded. The two-column dialogs do not touch
                // tbSearchText.
                _F.tbx_search_col1.Text = selected_value;

                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // Columns 150 + 450 = 600, plus 70 for the frame, gives 670.
                _F.form_width = 670;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                // dialog_return is written only here. A failure in the settings load or in the
                // form setup above leaves it as the caller passed it.
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    // The active grid row is the one read. If OK comes back while no row is
                    // active, ActiveRow is null and the member access throws, which the catch logs
                    // while return_value stays "".
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                // caller is joined into the label, so each of the two public wrappers gets its own
                // entry name in the log while sharing this body.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs " + caller + " (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Debtor dialog with five searchable columns. It returns the return_column value of the
        /// chosen row, or "".
        /// </summary>
        public static string search_of_debitors(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                // This is the same settings load as in the two-column helper, done inside the try
                // before any form exists.
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                // All five slots here are marked searchable, whereas search_of_accounts marks its
                // third slot as display-only.
                _F._field1_name = "DebitorNr";
                _F._field1_title = "Debitor";
                _F._field1_search = true;
                _F._field1_width = 100;
                _F._field2_name = "Navn";
                _F._field2_title = "Navn";
                _F._field2_search = true;
                _F._field2_width = 150;
                _F._field3_name = "Adresse1";
                _F._field3_title = "Adresse";
                _F._field3_search = true;
                _F._field3_width = 200;
                _F._field4_name = "PostNr";
                _F._field4_title = "PostNr";
                _F._field4_search = true;
                _F._field4_width = 100;
                _F._field5_name = "Bynavn";
                _F._field5_title = "Bynavn";
                _F._field5_search = true;
                _F._field5_width = 150;
                // Only tbx_search_col1 is seeded here. The second search box keeps whatever the
                // form gives it.
                _F.tbx_search_col1.Text = selected_value;

                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // Columns 100 + 150 + 200 + 100 + 150 = 700, plus 68, gives 768.
                _F.form_width = 768;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                _F.BringToFront();
                if (dialog_return == DialogResult.OK)
                {
                    // The cell is read before Dispose below, because the grid belongs to the form
                    // and is released with it.
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                // The stamp is built the same way as in the other catches. Where the culture uses
                // "." or "-" as the date separator, that character passes through unchanged, since
                // only "/", spaces and ":" are replaced.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_debitors (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Service agreement dialog with five searchable columns. It returns the return_column
        /// value of the chosen row, or "".
        /// </summary>
        public static string search_of_service(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                // The service grid puts its own number first, the debtor number in slot 3 and the
                // delivery name in slot 5. The widths are 100 + 200 + 100 + 150 + 150 = 700.
                _F._field1_name = "ServiceNo";
                _F._field1_title = "Service nr";
                _F._field1_search = true;
                _F._field1_width = 100;
                _F._field2_name = "Text";
                _F._field2_title = "Tekst";
                _F._field2_search = true;
                _F._field2_width = 200;
                _F._field3_name = "DebitorNo";
                _F._field3_title = "Debitor";
                _F._field3_search = true;
                _F._field3_width = 100;
                _F._field4_name = "ProduktNavn";
                _F._field4_title = "Produkt";
                _F._field4_search = true;
                _F._field4_width = 150;
                _F._field5_name = "LevKundeNavn";
                _F._field5_title = "Leveres til";
                _F._field5_search = true;
                _F._field5_width = 150;
                _F.tbx_search_col1.Text = selected_value;

                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // With 700 of columns, the width of 768 leaves the same 68 as the debtor dialog.
                _F.form_width = 768;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                // This catch passes no extra text, so the entry carries only the stamp, the label
                // and the exception.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_service (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Work-order dialog. The log label below matches the debtor search, so log entries from
        /// here carry that name.
        /// </summary>
        public static string search_of_work_orders(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                // The slots follow the work-order table: BilagsNr, OpgTitle, FakKundeNr,
                // FakKundeNavn and OpgBeskrivelse, with the 270-wide description last.
                _F._field1_name = "BilagsNr";
                _F._field1_title = "BilagsNr";
                _F._field1_search = true;
                _F._field1_width = 100;
                _F._field2_name = "OpgTitle";
                _F._field2_title = "Title";
                _F._field2_search = true;
                _F._field2_width = 150;
                _F._field3_name = "FakKundeNr";
                _F._field3_title = "DebitorNr";
                _F._field3_search = true;
                _F._field3_width = 80;
                _F._field4_name = "FakKundeNavn";
                _F._field4_title = "DebitorNavn";
                _F._field4_search = true;
                _F._field4_width = 100;
                _F._field5_name = "OpgBeskrivelse";
                _F._field5_title = "Beskrivelse";
                _F._field5_search = true;
                _F._field5_width = 270;
                _F.tbx_search_col1.Text = selected_value;
                // Both search boxes are seeded with the same starting text.
                _F.tbSearchText.Text = selected_value;
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                // In this overload the grid always starts filled. The overload below lets the
                // caller choose.
                _F.empty_grid = false;
                // Columns 100 + 150 + 80 + 100 + 270 = 700, plus 68, gives 768.
                _F.form_width = 768;
                // Only the settings value decides single-field mode here. The overload below can
                // also force it on.
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                _F.BringToFront();
                if (dialog_return == DialogResult.OK)
                {
                    // return_column is whatever the caller gives. The dictionary overload further
                    // down passes BilagsNr.
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_debitors (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Work-order dialog as above, with the grid start, the alternative list's alert texts and
        /// the single search box given by the caller.
        /// </summary>
        public static string search_of_work_orders(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column, bool _empty_grid, string _alert_alt_list_header, string _alert_alt_list_text, bool _single_search_field = false)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // Setup matches the simpler overload step for step up to the grid start. The
                // differences are the caller-given grid start, the single-field OR and the two
                // alert texts.
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = "BilagsNr";
                _F._field1_title = "BilagsNr";
                _F._field1_search = true;
                _F._field1_width = 100;
                _F._field2_name = "OpgTitle";
                _F._field2_title = "Title";
                _F._field2_search = true;
                _F._field2_width = 150;
                _F._field3_name = "FakKundeNr";
                _F._field3_title = "DebitorNr";
                _F._field3_search = true;
                _F._field3_width = 80;
                _F._field4_name = "FakKundeNavn";
                _F._field4_title = "DebitorNavn";
                _F._field4_search = true;
                _F._field4_width = 100;
                _F._field5_name = "OpgBeskrivelse";
                _F._field5_title = "Beskrivelse";
                _F._field5_search = true;
                _F._field5_width = 270;
                _F.tbx_search_col1.Text = selected_value;
                // Both search boxes are seeded with the same starting text.
                _F.tbSearchText.Text = selected_value;
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                // _empty_grid comes straight from the caller. true reverses the filled start that
                // every other grid search here uses.
                _F.empty_grid = _empty_grid;
                // Columns 100 + 150 + 80 + 100 + 270 = 700, plus 68, gives 768.
                _F.form_width = 768;
                // The OR lets either source switch single-field mode on, but a caller's false
                // never switches off a true setting. false || true gives true, true || false gives
                // true, and only false || false gives false.
                _F.use_single_search_field = generally_settings.F5_single_search_field || _single_search_field;
                // Both alert texts are passed through unchanged. This overload is the only method
                // here that sets them, so every other dialog leaves them at whatever the form
                // starts with.
                _F.alert_alt_list_header = _alert_alt_list_header;
                _F.alert_alt_list_text = _alert_alt_list_text;
                dialog_return = _F.ShowDialog();
                _F.BringToFront();
                if (dialog_return == DialogResult.OK)
                {
                    // As in the simpler overload, this read happens only on OK and before the form
                    // is disposed.
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_debitors (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Dialog over the lines of the open work order; returns the chosen line's Id.
        /// </summary>
        public static string search_of_work_order_tmp_lines(System.Collections.Generic.List<Landaro.Utilities.EF.OPGLIN_TMP> lines, string selected_value, ref DialogResult dialog_return)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                // Here the converted table goes to the form without Copy(), using the static
                // ListConverter call. The conversion runs inside the try, so a failure in it is
                // logged instead of thrown.
                _F._dtValgFra = ListConverter.ListConverter_ToDataTable(lines);
                _F._field1_name = "LinieNr";
                _F._field1_title = "Linje";
                _F._field1_search = true;
                _F._field1_width = 60;
                _F._field2_name = "VareNr";
                _F._field2_title = "Varenr";
                _F._field2_search = true;
                _F._field2_width = 120;
                _F._field3_name = "Betegnelse";
                _F._field3_title = "Betegnelse";
                _F._field3_search = true;
                _F._field3_width = 300;
                _F._field4_name = "Antal";
                _F._field4_title = "Antal";
                // Antal and Ialt are shown but not searchable. Line number, item number and
                // description are the only search fields.
                _F._field4_search = false;
                _F._field4_width = 80;
                _F._field5_name = "Ialt";
                _F._field5_title = "I alt";
                _F._field5_search = false;
                _F._field5_width = 100;
                _F.tbx_search_col1.Text = selected_value;
                // Both search boxes start with selected_value, as in the work-order dialogs.
                _F.tbSearchText.Text = selected_value;
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // The columns are 60 + 120 + 300 + 80 + 100 = 660, and 660 + 68 = 728.
                _F.form_width = 728;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    // The cell is fixed to Id rather than to a caller-given column, so this method
                    // takes no return_column. The line's Id comes back as its ToString() text.
                    return_value = _F.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_work_order_tmp_lines (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Dialog over the lines of an archived work order; returns the chosen line's Id.
        /// </summary>
        public static string search_of_work_order_lines(System.Collections.Generic.List<Landaro.Utilities.EF.OPGLIN> lines, string selected_value, ref DialogResult dialog_return)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                // This is the same layout as the temporary-line dialog. The only difference is
                // that the list holds OPGLIN items instead of OPGLIN_TMP.
                _F._dtValgFra = ListConverter.ListConverter_ToDataTable(lines);
                _F._field1_name = "LinieNr";
                _F._field1_title = "Linje";
                _F._field1_search = true;
                _F._field1_width = 60;
                _F._field2_name = "VareNr";
                _F._field2_title = "Varenr";
                _F._field2_search = true;
                _F._field2_width = 120;
                _F._field3_name = "Betegnelse";
                _F._field3_title = "Betegnelse";
                _F._field3_search = true;
                _F._field3_width = 300;
                _F._field4_name = "Antal";
                _F._field4_title = "Antal";
                _F._field4_search = false;
                _F._field4_width = 80;
                _F._field5_name = "Ialt";
                _F._field5_title = "I alt";
                _F._field5_search = false;
                _F._field5_width = 100;
                _F.tbx_search_col1.Text = selected_value;
                _F.tbSearchText.Text = selected_value;
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // The width is the same 728 as for the temporary lines: 660 of columns plus 68.
                _F.form_width = 728;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    return_value = _F.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_work_order_lines (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Work-order dialog; gives the chosen row's values by column name (empty when nothing is chosen).
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, object> search_of_work_orders(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return)
        {
            // The dictionary is filled only when a matching row is found. On cancel, on a logged
            // failure or when no row matches, callers get it back empty.
            var values = new System.Collections.Generic.Dictionary<string, object>();
            // Delegates to the string overload with BilagsNr as the return column. That overload
            // works on a copy, so the row is looked up again in the caller's own table below.
            string id = search_of_work_orders(_dtSearch, selected_value, ref dialog_return, "BilagsNr");
            // dialog_return was set by the call above, so this tests the user's choice. The
            // exception is a failure before ShowDialog, which leaves the caller's original value
            // in place.
            if (dialog_return == DialogResult.OK)
            {
                // Select() with no filter returns all rows, and each BilagsNr is compared as text
                // through Convert.ToString. With duplicates, for example two rows whose BilagsNr
                // is 1001, the first of them in the table wins. This lookup sits outside any try,
                // so an exception here reaches the caller.
                DataRow row = System.Linq.Enumerable.FirstOrDefault(_dtSearch.Select(), r => Convert.ToString(r["BilagsNr"]) == id);
                if (row != null)
                    foreach (DataColumn c in _dtSearch.Columns) values[c.ColumnName] = row[c];
            }
            return values;
        }

        /// <summary>
        /// Purchase-order dialog. The customer columns use the same FakKunde fields as the sales
        /// and work orders.
        /// </summary>
        public static string search_of_purch_order(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = "BilagsNr";
                _F._field1_title = "BilagsNr";
                _F._field1_search = true;
                _F._field1_width = 100;
                // Slot 2 holds KreBilagsNr, titled Ekst. faktura, where the work-order dialog
                // shows OpgTitle.
                _F._field2_name = "KreBilagsNr";
                _F._field2_title = "Ekst. faktura";
                _F._field2_search = true;
                _F._field2_width = 150;
                _F._field3_name = "FakKundeNr";
                _F._field3_title = "DebitorNr";
                _F._field3_search = true;
                _F._field3_width = 80;
                _F._field4_name = "FakKundeNavn";
                _F._field4_title = "DebitorNavn";
                _F._field4_search = true;
                _F._field4_width = 100;
                // Alfa1 is titled Ordretekst and is searchable like the other four, taking the
                // widest 270 column.
                _F._field5_name = "Alfa1";
                _F._field5_title = "Ordretekst";
                _F._field5_search = true;
                _F._field5_width = 270;
                _F.tbx_search_col1.Text = selected_value;
                _F.tbSearchText.Text = selected_value;
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // Columns 100 + 150 + 80 + 100 + 270 = 700, plus 68, gives 768.
                _F.form_width = 768;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                _F.BringToFront();
                if (dialog_return == DialogResult.OK)
                {
                    // The cell named by return_column is returned as text. A BilagsNr, for
                    // example, comes back as its ToString() form.
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_debitors (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Line dialog of one sales order: item, text, quantity, price and total are searchable;
        /// the chosen line's id is returned.
        /// </summary>
        public static string search_of_sales_order_lines(System.Collections.Generic.List<Landaro.Utilities.EF.FAKLIN_TMP> _lines, string selected_value, ref DialogResult dialog_return)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                // This extension overload is given a table name, FAKLIN_TMP, while the work-order
                // line searches use the static call without one.
                _F._dtValgFra = _lines.ListConverter_ToDataTable("FAKLIN_TMP");
                _F._field1_name = "VareNr";
                _F._field1_title = "VareNr";
                _F._field1_search = true;
                _F._field1_width = 100;
                _F._field2_name = "Betegnelse";
                _F._field2_title = "Tekst";
                _F._field2_search = true;
                _F._field2_width = 270;
                _F._field3_name = "Antal";
                _F._field3_title = "Antal";
                // All five columns are searchable here, numbers included. In the work-order line
                // dialogs, Antal and Ialt are display-only.
                _F._field3_search = true;
                _F._field3_width = 100;
                _F._field4_name = "Pris";
                _F._field4_title = "Pris";
                _F._field4_search = true;
                _F._field4_width = 100;
                _F._field5_name = "Ialt";
                _F._field5_title = "I alt";
                _F._field5_search = true;
                _F._field5_width = 100;
                _F.tbx_search_col1.Text = selected_value;
                _F.tbSearchText.Text = selected_value;
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // The columns are 100 + 270 + 100 + 100 + 100 = 670, and 670 + 68 = 738.
                _F.form_width = 738;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    // The key is lowercase id here. The method takes no return_column, so the
                    // line's id is always what comes back.
                    return_value = _F.gridValgFrom.ActiveRow.Cells["id"].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_sales_order_lines (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Sales-order dialog. "Ialt" is also searchable, so the grid filters by the total as well.
        /// </summary>
        public static string search_of_sales_order(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = "BilagsNr";
                _F._field1_title = "BilagsNr";
                _F._field1_search = true;
                _F._field1_width = 100;
                // DebitorNr gets 130 here, where the work-order and purchase dialogs give it 80.
                // The order text follows in slot 4, before the total.
                _F._field2_name = "FakKundeNr";
                _F._field2_title = "DebitorNr";
                _F._field2_search = true;
                _F._field2_width = 130;
                _F._field3_name = "FakKundeNavn";
                _F._field3_title = "DebitorNavn";
                _F._field3_search = true;
                _F._field3_width = 100;
                _F._field4_name = "Alfa1";
                _F._field4_title = "Ordretekst";
                _F._field4_search = true;
                _F._field4_width = 270;
                _F._field5_name = "Ialt";
                _F._field5_title = "I alt";
                _F._field5_search = true;
                _F._field5_width = 100;
                _F.tbx_search_col1.Text = selected_value;
                _F.tbSearchText.Text = selected_value;
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // Columns 100 + 130 + 100 + 270 + 100 = 700, plus 68, gives 768.
                _F.form_width = 768;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                _F.BringToFront();
                if (dialog_return == DialogResult.OK)
                {
                    // The read happens before Dispose, and only on OK, as in the other grid
                    // searches.
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_debitors (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Subscription dialog, the only one here with a sixth column.
        /// </summary>
        public static string search_of_subscription(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = "AbbNr";
                _F._field1_title = "Nr";
                _F._field1_search = true;
                // Slot 1 is only 60 wide, which leaves room for the 250-wide name and the 200-wide
                // contact column.
                _F._field1_width = 60;
                _F._field2_name = "DebitorNr";
                _F._field2_title = "DebitorNr";
                _F._field2_search = true;
                _F._field2_width = 130;
                _F._field3_name = "NavnStr";
                _F._field3_title = "DebitorNavn";
                _F._field3_search = true;
                _F._field3_width = 250;
                _F._field4_name = "StatusStr";
                _F._field4_title = "Status";
                _F._field4_search = true;
                _F._field4_width = 100;
                _F._field5_name = "Kontakt";
                _F._field5_title = "Kontakt";
                _F._field5_search = true;
                _F._field5_width = 200;
                // PopupNotat is searchable like the other five, at width 100, and adds to the 840
                // total used for the form width.
                _F._field6_name = "PopupNotat";
                _F._field6_title = "Bemærkning";
                _F._field6_search = true;
                _F._field6_width = 100;
                // Only the first-column box is seeded for subscriptions. tbSearchText is left to
                // the form.
                _F.tbx_search_col1.Text = selected_value;
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // Columns 60 + 130 + 250 + 100 + 200 + 100 = 840, plus 116, gives 956.
                _F.form_width = 956;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                _F.BringToFront();
                if (dialog_return == DialogResult.OK)
                {
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_debitors (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Product dialog built on the generic grid form. On OK it also disposes the copied table
        /// and the grid before the form itself.
        /// </summary>
        public static string search_of_products_old(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                // The product table is copied like the other grid searches. On OK, that copy is
                // the one disposed below, not the caller's table.
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = "VareNr";
                _F._field1_title = "Vare Nr";
                _F._field1_search = true;
                // Field 1 also carries an alternate column, Barcode, besides VareNr.
                _F._field1_alt_name = "Barcode";
                _F._field1_width = 150;
                _F._field2_name = "Navn";
                _F._field2_title = "Betegnelse";
                _F._field2_search = true;
                _F._field2_width = 400;
                _F._field3_name = "QuickNr";
                _F._field3_title = "Quick Nr.";
                _F._field3_search = true;
                _F._field3_width = 100;
                _F._field4_name = "inventory";
                _F._field4_title = "Beholdning";
                _F._field4_search = true;
                // The inventory column is searchable as well as converted, so all four product
                // columns take part in the search.
                _F._field4_width = 100;
                // Only the inventory column is flagged for conversion. The other columns are
                // passed as they are.
                _F._field4_convert = true;
                _F.tbx_search_col1.Text = selected_value;
                // Both boxes receive selected_value before Focus is requested on tbSearchText.
                _F.tbSearchText.Text = selected_value;
                _F.tbSearchText.Focus();
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // Columns 150 + 400 + 100 + 100 = 750, plus 68, gives 818.
                _F.form_width = 818;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                    // The grid value has already been copied to return_value, so the table and
                    // grid can be released here. This happens only on the OK path.
                    _F._dtValgFra.Dispose();
                    _F.gridValgFrom.Dispose();
                }
                // Dispose runs on both the OK path and the cancel path. On OK, the table and the
                // grid were already disposed just above.
                _F.Dispose();
                _F = null;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_product (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Same dialog as search_of_products_old, with a forced full collection first.
        /// </summary>
        public static string search_of_products_memory_GC(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            // The first collect queues unreachable finalizable objects. Waiting lets their
            // finalizers run, and the second collect reclaims what those finalizers released.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                // Apart from the collections before the try, the setup matches
                // search_of_products_old step for step, including the Barcode alternate and the
                // inventory conversion.
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = "VareNr";
                _F._field1_title = "Vare Nr";
                _F._field1_search = true;
                _F._field1_alt_name = "Barcode";
                _F._field1_width = 150;
                _F._field2_name = "Navn";
                _F._field2_title = "Betegnelse";
                _F._field2_search = true;
                _F._field2_width = 400;
                _F._field3_name = "QuickNr";
                _F._field3_title = "Quick Nr.";
                _F._field3_search = true;
                _F._field3_width = 100;
                _F._field4_name = "inventory";
                _F._field4_title = "Beholdning";
                _F._field4_search = true;
                _F._field4_width = 100;
                _F._field4_convert = true;
                _F.tbx_search_col1.Text = selected_value;
                _F.tbSearchText.Text = selected_value;
                _F.tbSearchText.Focus();
                _F.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // The width is again 818, the same column total and margin as the older product
                // dialog.
                _F.form_width = 818;
                _F.use_single_search_field = generally_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                    // return_value is already a string copy, so disposing the table and grid
                    // cannot change it.
                    _F._dtValgFra.Dispose();
                    _F.gridValgFrom.Dispose();
                }
                // As in the older version, the form is disposed on every path that reaches this
                // line, after the OK branch has released the table and grid.
                _F.Dispose();
                _F = null;
            }
            catch (Exception ex)
            {
                // The log label does not include _memory_GC, so entries from both product grid
                // methods share one name.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_product (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Product search on the dedicated product form. came_from is passed to the form and
        /// written into any error log, so failures can be traced to the calling screen.
        /// </summary>
        public static string search_of_products(string search_txt, ref DialogResult dialog_return, string came_from)
        {
            string return_value = "";
            try
            {
                // The settings load comes before the form is constructed, so it has returned
                // before search_form_products is built.
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // The using block disposes the form even when ShowDialog throws. Calling
                // Form.Dispose again inside the block has no further effect.
                using (search_form_products _F = new search_form_products(came_from))
                {
                    // No column setup is done here. The form is configured only through came_from
                    // and the search text.
                    _F.tbSearchText.Text = search_txt;
                    _F.tbSearchText.Focus();
                    dialog_return = _F.ShowDialog();
                    if (dialog_return == DialogResult.OK)
                    {
                        // sel_product_no is read inside the using block, before the form is
                        // disposed.
                        return_value = _F.sel_product_no;
                    }
                    // This call comes before the using block's own Dispose. A Form that is already
                    // disposed ignores the second call.
                    _F.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                // The extra text names came_from and ends with a newline, so the calling screen
                // appears in the logged entry.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_products_memory (#F5_search)", ex, "came_from: " + came_from + System.Environment.NewLine);
            }
            return return_value;
        }

        /// <summary>
        /// Same as search_of_products, but the form is built with the extra "mps" argument.
        /// </summary>
        public static string search_of_products_mps(string search_txt, ref DialogResult dialog_return, string came_from)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // The second constructor argument "mps" is the only difference from
                // search_of_products. The search text, the focus request and the reading of
                // sel_product_no are the same.
                using (search_form_products _F = new search_form_products(came_from, "mps"))
                {
                    _F.tbSearchText.Text = search_txt;
                    _F.tbSearchText.Focus();
                    dialog_return = _F.ShowDialog();
                    if (dialog_return == DialogResult.OK)
                    {
                        // Read before the using block ends, as in search_of_products.
                        return_value = _F.sel_product_no;
                    }
                    _F.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_products_memory (#F5_search)", ex, "came_from: " + came_from + System.Environment.NewLine);
            }
            return return_value;
        }

        /// <summary>
        /// The debtor search called with a flag; the debtor form lists the same debtors either way.
        /// </summary>
        public static string search_of_debitor(string search_txt, ref DialogResult dialog_return, string came_from, bool all_debitors)
        {
            // all_debitors is not forwarded. The call goes to the three-argument overload with the
            // other values unchanged, including the ref to dialog_return.
            return search_of_debitor(search_txt, ref dialog_return, came_from);
        }

        /// <summary>
        /// Debtor search on the dedicated debtor form. It returns sel_debitor_no on OK and ""
        /// otherwise.
        /// </summary>
        public static string search_of_debitor(string search_txt, ref DialogResult dialog_return, string came_from)
        {
            string return_value = "";
            try
            {
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // came_from is given to the form's constructor. The using block disposes the form
                // when the block exits, whether normally or through an exception.
                using (search_form_debitor _F = new search_form_debitor(came_from))
                {
                    // search_txt seeds the debtor form's search box, and the selection is read
                    // back from sel_debitor_no below instead of from a grid cell.
                    _F.tbSearchText.Text = search_txt;
                    _F.tbSearchText.Focus();
                    dialog_return = _F.ShowDialog();
                    if (dialog_return == DialogResult.OK)
                    {
                        // This is read before the using block disposes the form.
                        return_value = _F.sel_debitor_no; 
                    }
                    _F.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                // The label ends in (#FULL) rather than (#F5_search), so a log search by the
                // F5_search tag does not find entries from this method.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_debitor (#FULL)", ex, "came_from: " + came_from + System.Environment.NewLine);
            }
            return return_value;
        }

        /// <summary>
        /// The settings here come from company_settings, and this method never calls get_settings.
        /// The values are whatever company_settings already holds at call time.
        /// </summary>
        public static string search_of_abonnement(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                // No settings load comes before the form, so the try holds only the form work and
                // the read.
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = "AbbNr";
                _F._field1_title = "Abb Nr";
                _F._field1_search = true;
                // There are two searchable columns, AbbNr at 150 and DebitorNr at 400.
                _F._field1_width = 150;
                _F._field2_name = "DebitorNr";
                _F._field2_title = "Debitor";
                _F._field2_search = true;
                _F._field2_width = 400;
                _F.tbx_search_col1.Text = selected_value;
                _F.tbSearchText.Text = selected_value;
                _F.tbSearchText.Focus();
                // Both values come from company_settings, so a caller that needs current values
                // must have loaded them before calling this method.
                _F.searchtext_method.Value = company_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // Columns 150 + 400 = 550, so the form keeps the 818 product width with extra
                // space.
                _F.form_width = 818;
                _F.use_single_search_field = company_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    // return_column, not one of the two slots, decides which cell of the chosen
                    // row is returned.
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                // Logged under the search_of_product label shared with the product grid dialogs.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_product (#F5_search)", ex, "");
            }
            return return_value;
        }

        /// <summary>
        /// Single-column dialog for fixed texts. Like search_of_abonnement, it reads
        /// company_settings without loading settings first.
        /// </summary>
        public static string search_of_fixed_text(DataTable _dtSearch, string selected_value, ref DialogResult dialog_return, string return_column)
        {
            string return_value = "";
            try
            {
                SelectSearchFromGridForm_3 _F = new SelectSearchFromGridForm_3();
                _F._dtValgFra = _dtSearch.Copy();
                _F._field1_name = "Text";
                _F._field1_title = "Fast tekst";
                _F._field1_search = true;
                // Only slot 1 is set. The other slots are left as the form starts.
                _F._field1_width = 300;
                _F.tbx_search_col1.Text = selected_value;
                _F.tbSearchText.Text = selected_value;
                _F.tbSearchText.Focus();
                // As in search_of_abonnement, the search mode and single-field flag are read from
                // company_settings as they stand at call time.
                _F.searchtext_method.Value = company_settings.F5_searchtext_method;
                _F.empty_grid = false;
                // A single 300 column sits inside the 818 width shared with the product dialogs.
                _F.form_width = 818;
                _F.use_single_search_field = company_settings.F5_single_search_field;
                dialog_return = _F.ShowDialog();
                if (dialog_return == DialogResult.OK)
                {
                    // return_column, not the Text slot, decides which cell is returned. The value
                    // comes back as its ToString() text.
                    return_value = _F.gridValgFrom.ActiveRow.Cells[return_column].Value.ToString();
                }
                _F.Dispose();
            }
            catch (Exception ex)
            {
                // This label names search_of_fixed_text, so failures here can be told apart from
                // the other dialogs in the log.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "F5_search.cs search_of_fixed_text (#F5_search)", ex, "");
            }
            return return_value;
        }


    } // CLOSE class
} // CLOSE namespace
