/*
 * Menu handlers for the work-order form that reorder, renumber, merge, move and relocate the lines
 * of the current order, plus the layout of the invoices grid. Most handlers follow one pattern:
 * confirm with the user, show the shared _runWaitForm, run a SQL update against OPGLIN_TMP for the
 * current header and company, then call refresh_wo_listview so the grid shows the new state. Each
 * path closes and disposes that wait form, including the error paths, before a message box
 * appears. Renumbering uses a CTE with ROW_NUMBER written back into LinieNr, so the line numbers
 * become 1..n with no gaps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using ToolLib;
using SplashScreen;
using Landaro.DAL;
using Landaro.Utilities.EF;
using System.Linq.Expressions;
using Landaro.BusinessLogic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Data.Linq.SqlClient;
using System.Data.Entity.Core.Objects;
using Landaro.Utilities;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds a named parameter through the provider-neutral IDbCommand interface, so the sort
        /// and renumber commands pass their values as parameters rather than in the SQL text.
        /// </summary>
        private static void add_sql_parameter(System.Data.IDbCommand command, string name, object value)
        {
            System.Data.IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A C# null is converted to DBNull.Value because ADO.NET treats a parameter whose
            // Value is null as not supplied, rather than as SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        #region Sort_lines_date_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Renumbers the current order's lines by delivery date, using the old line number as a
        /// tie-breaker, after a yes/no confirmation. Answering No leaves everything unchanged and
        /// opens no connection.
        /// </summary>
        private void sort_lines_date_Click(object sender, System.EventArgs e)
        {


            if (MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (db_conn a = new db_conn(Name))
                {
                    // _runWaitForm is a form-level field that every handler here recreates, so
                    // each path through the method must close and dispose it before returning.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    string SQL = @"With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LeveringsDato, LinieNr) AS RN FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )" + "UPDATE cte SET LinieNr = RN;";

                    a.da.UpdateCommand = a.cn.CreateCommand();
                    a.da.UpdateCommand.CommandText = SQL;
                    // The update is limited to rows of the current header and the active company,
                    // so lines of other orders keep their numbers.
                    add_sql_parameter(a.da.UpdateCommand, "@wo_head_id", CurrentWo_TmpHeader.Id);
                    add_sql_parameter(a.da.UpdateCommand, "@company", GlobalVar.ActiveId);
                    try
                    {
                        // An SQL error closes the wait form and is shown to the user instead of
                        // the success text.
                        a.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // On failure the wait form is closed before the error box appears, and the
                        // method returns without refreshing the grid.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBoxLandaro.Show("Sorter linjer efter dato", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.settext1("Opdater.. [ Visning ]..");

                    // The grid is reloaded only after the update has run, so it shows the new
                    // LinieNr order.
                    refresh_wo_listview(true, true, "sort_lines_date_Click", true);

                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

            }

        }
        #endregion

        #region Sort_type2_lines_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Renumbers the lines in groups: LinieType 0 lines first, ordered by date. Next come
        /// LinieType 1 lines with VareType 0, 3, 4 or 5, ordered by item number and then date.
        /// After them come LinieType 1 lines with VareType 1, ordered by item number. Rows that fit
        /// no group come last.
        /// </summary>
        private void sort_lines_type_01_Click(object sender, System.EventArgs e)
        {

            if (MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/vare/ydelser?", "Sorter linjer efter tekst/vare/ydelser",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (db_conn a = new db_conn(Name))
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                    // Each CASE yields a value only for its own group and NULL otherwise. Since
                    // SQL Server sorts NULL first ascending and last descending, a "THEN LinieType
                    // END DESC" key moves that group ahead of all remaining rows. VareNr is
                    // left-padded with spaces to 20 characters, so shorter codes sort first: "9"
                    // becomes 19 spaces plus "9" and sorts before "10", which has 18 spaces.
                    string SQL = @"With cte As ( SELECT *, ROW_NUMBER() OVER ( ORDER BY CASE WHEN LinieType = 0 THEN LinieType END DESC, CASE WHEN LinieType = 0 THEN LeveringsDato END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END, CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END  ) AS RN FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )" + "UPDATE cte SET LinieNr = RN;";

                    a.da.UpdateCommand = a.cn.CreateCommand();
                    a.da.UpdateCommand.CommandText = SQL;
                    add_sql_parameter(a.da.UpdateCommand, "@wo_head_id", CurrentWo_TmpHeader.Id);
                    add_sql_parameter(a.da.UpdateCommand, "@company", GlobalVar.ActiveId);
                    try
                    {
                        a.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBoxLandaro.Show("Sorter linjer efter tekst/vare/ydelser", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.settext1("Opdater.. [ Visning ]..");

                    // The new numbering is visible only after this reload, which runs only when
                    // the update succeeded.
                    refresh_wo_listview(true, true, "sort_lines_type_Click", true);

                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

            }
        }
        #endregion

        #region Sort_type3_lines_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Same renumbering as sort_lines_type_01_Click, except the two LinieType 1 groups swap
        /// places: VareType 1 lines come right after the LinieType 0 lines, and the VareType 0, 3,
        /// 4, 5 lines follow them.
        /// </summary>
        private void sort_lines_type_02_Click(object sender, System.EventArgs e)
        {

            if (MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter tekst/ydelser/vare?", "Sorter linjer efter tekst/ydelser/vare",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (db_conn a = new db_conn(Name))
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);
                    // In this ORDER BY the VareType 1 keys come before the VareType 0/3/4/5 keys.
                    // The VareType 0/3/4/5 group is ordered by padded item number and then
                    // delivery date, while the VareType 1 group is ordered by padded item number
                    // only.
                    string SQL = @"With cte As ( SELECT *, ROW_NUMBER() OVER ( ORDER BY CASE WHEN LinieType = 0 THEN LinieType END DESC, CASE WHEN LinieType = 0 THEN LeveringsDato END, CASE WHEN LinieType = 1 AND VareType = 1 THEN LinieType END DESC, CASE WHEN LinieType = 1 AND VareType = 1 THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LinieType END DESC, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN RIGHT(space(20)+ISNULL(VareNr, ''),20) END, CASE WHEN LinieType = 1 AND(VareType = 0 OR VareType = 3 OR VareType = 4 OR VareType = 5) THEN LeveringsDato END  ) AS RN FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )" + "UPDATE cte SET LinieNr = RN;";

                    a.da.UpdateCommand = a.cn.CreateCommand();
                    a.da.UpdateCommand.CommandText = SQL;
                    add_sql_parameter(a.da.UpdateCommand, "@wo_head_id", CurrentWo_TmpHeader.Id);
                    add_sql_parameter(a.da.UpdateCommand, "@company", GlobalVar.ActiveId);
                    try
                    {
                        a.da.UpdateCommand.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        MessageBoxLandaro.Show("Sorter linjer efter tekst/ydelser/vare", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _runWaitForm.settext1("Opdater.. [ Visning ]..");

                    // Refreshes the grid with the same caller tag as the type_01 sort. Like the
                    // other sorts, it runs only when the update succeeded.
                    refresh_wo_listview(true, true, "sort_lines_type_Click", true);

                    _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

            }
        }
        #endregion

        #region Collect_lines_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Merges the order's lines into the rows returned by SamleLinjer. The stored lines are
        /// replaced with the merged rows inside one tracked transaction, and then all lines are
        /// renumbered. The prompt lists the merge keys and warns that the step cannot be undone.
        /// </summary>
        private void collect_lines_Click(object sender, System.EventArgs e)
        {

            // Location and Dimension appear among the listed merge keys only when their licence
            // modules are active. The strings are used only in the confirmation text.
            string tmpTxt = "";
            if (LicenseUtils.ModMultiStore) tmpTxt = ", [Lagersted] ";

            string tmpDim = "";
            if (LicenseUtils.ModDim) tmpDim = ", [Dimension] ";

            if (MessageBoxLandaro.Show("Ønsker du at sammenlægge linjerne?", "Sammenlægges efter\n" +
                "[VareNr], [Betegnelse], [Pris], [Rabat]" + tmpTxt + tmpDim + "\n\n\nADVARSEL: Dette kan ikke fortrydes!",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int vBilag = -1;
                int.TryParse(tbBilagsNr.Text, out vBilag);

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Sammelægger.. [ linjer ]..", 200);

                // Holds the exception text from the merge. A non-null value suppresses the success
                // text and triggers the error box after the wait form has closed.
                string merge_error = null;
                try
                {
                    // The merged rows are built from the lines of wo_hvd_id. When no rows come
                    // back, nothing is deleted or inserted, and the method goes straight to the
                    // refresh below.
                    System.Data.DataTable _dtOpgLinjerNyDef = SamleLinjer(wo_hvd_id);

                    if (_dtOpgLinjerNyDef.Rows.Count > 0)
                    {
                        System.Data.DataTable dt_old = new System.Data.DataTable();
                        using (db_conn conn = new db_conn(Name))
                        {
                            // The existing rows are read on a separate connection that is closed
                            // before tracking starts, so the transaction touches only the delete
                            // and insert calls.
                            dt_old = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_hvd_id, false, conn.da);
                        }

                        // Start tracking..
                        SqlTracking.StartTracking();

                        //  Først slet alle tilhørende linjer i DB
                        for (int w = 0; w <= dt_old.Rows.Count - 1; w++)
                        {
                            // Each old row is deleted by its Id inside GlobalVar.Transaction. The
                            // deletes must run before the inserts, so the old and merged lines
                            // never exist side by side once the commit is done.
                            DbFunctionsAll.DoDeleteTA(dt_old, w, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }

                        //  Skriv til DB
                        for (int w = 0; w <= _dtOpgLinjerNyDef.Rows.Count - 1; w++)
                        {
                            // Each merged row is written on the same tracking connection and
                            // transaction as the deletes. The commit that follows makes the delete
                            // and insert steps durable together.
                            DbFunctionsAll.DoInsertTA(_dtOpgLinjerNyDef, w, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }

                        // Commit Transactionscope
                        SqlTracking.CommitTransAction();

                        //  Sortering af linjerne
                        using (db_conn conn = new db_conn(Name))
                        {
                            _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);
                            // Ranking by the current LinieNr closes the gaps left by the merge.
                            // Example: surviving lines numbered 2, 5 and 9 become 1, 2 and 3 in
                            // the same order.
                            string SQL = @"With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LinieNr) AS RN FROM OPGLIN_TMP WHERE (wo_head_id = @wo_head_id) AND(Company = @company) )" + "UPDATE cte SET LinieNr = RN;";

                            conn.da.UpdateCommand = conn.cn.CreateCommand();
                            conn.da.UpdateCommand.CommandText = SQL;
                            add_sql_parameter(conn.da.UpdateCommand, "@wo_head_id", CurrentWo_TmpHeader.Id);
                            add_sql_parameter(conn.da.UpdateCommand, "@company", GlobalVar.ActiveId);
                            try
                            {
                                conn.da.UpdateCommand.ExecuteNonQuery();
                            }
                            catch
                            {
                            }

                            refresh_wo_listview(true, true, "collect_lines_Click 01", true);

                        }
                    }
                }
                catch (Exception ex)
                {
                    string mess = ex.Message;
                    merge_error = mess;
                    // Any exception from building, deleting, inserting or committing rolls back
                    // the tracked transaction, so the stored lines stay as they were before the
                    // merge.
                    SqlTracking.RollBackTracking();
                }

                _runWaitForm.settext1("Opdater.. [ Visning ]..");

                // This refresh runs on both the success path and the error path, so after a
                // rollback the grid shows the unchanged lines.
                refresh_wo_listview(true, true, "collect_lines_Click 02", true);

                if (merge_error == null) _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // The error box is shown only after the wait form has been closed and disposed, so
                // the wait form cannot cover it.
                if (merge_error != null) MessageBoxLandaro.Show("Sammenlæg linjer", merge_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region Renumberlines(int _bilagsNo)

        /// <summary>
        /// Renumbers LinieNr from 1 for every line of the voucher number _bilagsNo in the active
        /// company, keeping their current order. It is used after lines are deleted, so the numbers
        /// have no gaps.
        /// </summary>
        private void renumber_lines(int _bilagsNo)
        {
            using (db_conn conn = new db_conn(Name))
            {

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Re-nummerer.. [ linjer ]..", 200);

                string SQL = @"With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LinieNr) AS RN FROM OPGLIN_TMP WHERE (BilagsNr = @bilags_nr) AND (Company = @company) )" + "UPDATE cte SET LinieNr = RN;";

                conn.da.UpdateCommand = conn.cn.CreateCommand();
                conn.da.UpdateCommand.CommandText = SQL;
                add_sql_parameter(conn.da.UpdateCommand, "@bilags_nr", _bilagsNo);
                add_sql_parameter(conn.da.UpdateCommand, "@company", GlobalVar.ActiveId);
                try
                {
                    conn.da.UpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    MessageBoxLandaro.Show("Re-nummerer linjer", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                _runWaitForm.settext1("Opdater.. [ Visning ]..");

                refresh_wo_listview(true, true, "renumber_lines", true, false);

                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

            }

        }
        #endregion

        #region show_or_noshow_invoiced_lines_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Flips the flag that decides whether invoiced lines are shown, then redraws the line
        /// grid.
        /// </summary>
        private void show_or_noshow_invoiced_lines_Click(object sender, System.EventArgs e)
        {
            if (_show_noshow_invoiced_lines) _show_noshow_invoiced_lines = false;
            else if (!_show_noshow_invoiced_lines) _show_noshow_invoiced_lines = true;

            // FireInitializeRow makes every row go through InitializeRow again, so each row is set
            // up afresh after the flag changes.
            grid_lines.Rows.Refresh(RefreshRow.FireInitializeRow);

            // When a row was active, the last row is selected after the refresh.
            if (grid_lines.ActiveRow != null) Landaro.Utilities.GridFunction.select_row_from_index(grid_lines, grid_lines.Rows.Count - 1);

        }
        #endregion

        #region move_line_to_another_wo_Click(object sender, System.EventArgs e

        /// <summary>
        /// Opens the copy/move dialog for the lines of the current order, with the active grid line
        /// preselected. After the dialog, the moved lines can optionally be deleted here, followed
        /// by a renumber and a header total recalculation. An invoiced line, or no active line,
        /// ends the method with only a popup message.
        /// </summary>
        private void move_line_to_another_wo_Click(object sender, System.EventArgs e)
        {

            if (grid_lines.ActiveRow != null)
            {
                bool _dtLinIsInvoiced = false;

                // The invoiced flag comes from the grid cell. An empty cell counts as not
                // invoiced, and CurrentWo_TmpLine's flag is set to false to match.
                if (grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value != null) bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out _dtLinIsInvoiced);
                else CurrentWo_TmpLine.is_sendt_to_invoice = false;

                if (!_dtLinIsInvoiced)
                {
                    using (db_conn conn = new db_conn(Name))
                    {
                        int vbilags_nr = 0;
                        // The voucher number is parsed from the text box. Text that is not a
                        // number leaves 0, and that value is used both for the dialog and for the
                        // later renumber.
                        int.TryParse(tbBilagsNr.Text, out vbilags_nr);

                        int _id = CurrentWo_TmpHeader.Id;

                        // kopiér tabelstrukturen og indholdet af tabellen OPGLIN_TMP ind i en dataTable
                        System.Data.DataTable _dtOpgLinjerMarked = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(_id, false, conn.da);
                        System.Data.DataColumnCollection columns = _dtOpgLinjerMarked.Columns;

                        //  Add hvis de mangler i tablen
                        if (!columns.Contains("is_selected"))
                        {
                            // The dialog needs a non-null boolean column that marks which lines to
                            // copy. It is added with default false when the loaded table lacks it.
                            DataColumn newcol = new DataColumn("is_selected");
                            newcol.DataType = typeof(System.Boolean);
                            newcol.AllowDBNull = false;
                            newcol.DefaultValue = false;
                            _dtOpgLinjerMarked.Columns.Add(newcol);
                        }

                        // The row whose id equals the current line's Id is flagged, so the dialog
                        // opens with that line already marked.
                        DataRow CurrWorkOrderLine = _dtOpgLinjerMarked.Rows.Cast<DataRow>().Where(r => r.Field<int>("id") == CurrentWo_TmpLine.Id).First();
                        CurrWorkOrderLine["is_selected"] = true;

                        //------------------------
                        //  Vis formen med OPGLIN_TMP data:   _dtOpgLinjerMarked
                        wo_move_line _wo_move_line = new wo_move_line(vbilags_nr, this.tbx_opg_title.Text);
                        // The dialog gets a copy of the table. Only the dialog's own table is read
                        // afterwards, so the marks the user changed there decide what gets
                        // deleted.
                        _wo_move_line._dtOpgLinjerMarked = _dtOpgLinjerMarked.Copy();
                        _wo_move_line.Text = "Kopier/Flyt linje";
                        DialogResult vtype = _wo_move_line.ShowDialog();
                        //------------------------

                        //  Hvis der er OK
                        if (vtype == DialogResult.OK)
                        {
                            // The delete prompt appears only when grid_list has an active row and
                            // exactly one selected row. Otherwise the list is simply refreshed.
                            if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                            {
                                DialogResult result = MessageBoxLandaroUtil.Show("?", "Ønsker du at slette de flyttet linjer",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (result == DialogResult.Yes)
                                {
                                    //  først slet linjerne hvor is_selected = true
                                    foreach (DataRow r in _wo_move_line._dtOpgLinjerMarked.Rows)
                                    {

                                        // is_selected and id are read through text parsing. A row
                                        // whose values do not parse counts as unselected, with id
                                        // 0.
                                        bool is_selected = false;
                                        bool.TryParse(r["is_selected"].ToString(), out is_selected);

                                        int id = 0;
                                        int.TryParse(r["id"].ToString(), out id);

                                        // Only rows still marked in the dialog's table are
                                        // deleted. Unmarked lines stay on this order.
                                        if (is_selected)
                                            DeleteLineFunc(false, id, false, false);

                                    }  //  end foreach

                                    // Deleting leaves gaps in LinieNr, so the voucher's lines are
                                    // renumbered before the header totals are recalculated from
                                    // the remaining lines.
                                    renumber_lines(vbilags_nr);
                                    Calc_and_upd_header_total("move_line_to_another_wo_Click");

                                }

                                // The confirmation names new_work_order from the dialog. It is
                                // shown whether or not the user chose to delete the moved lines.
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flyt linjer", "Linjen er kopieret/flyttet til arbejdsordre: " + _wo_move_line.new_work_order, "FlytLinjer", "Arbejdsordre", new Size(300, 200));

                            }
                            else refresh_wo_listview(false, false, "move_line_to_another_wo_Click 02", true);

                        }

                    }

                }
                else
                {
                    // Invoiced lines are blocked before any data is loaded or the dialog is
                    // opened.
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flyt linjer", "En faktureret linje, kan ikke kopieres/flyttes til en anden arbejdsordre!", "FlytLinjer", "Arbejdsordre", new Size(300, 200));

                }


            }
            else
            {
                // Reached when no line is active in the line grid.
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flyt linjer", "Ingen linjer er markeret, funktion afbrydes!", "FlytLinjer", "Arbejdsordre", new Size(300, 200));
            }

        }
        #endregion

        #region Change_location_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Moves the current order's lines to a location chosen in a prompt, for all item types or
        /// for one chosen type. Each changed line is saved, and when a line has an inventory
        /// transaction its location and inventory summary are updated too. Nothing runs unless both
        /// the multi-store and the work-order licence modules are active and the order has lines.
        /// </summary>
        private void change_location_Click(object sender, System.EventArgs e)
        {
            bool return_ok = false;
            if (LicenseUtils.ModMultiStore && LicenseUtils.ModArbejdsordre)
            {
                int vTolocation_id = 0;
                change_item_type ChangeType = change_item_type.all;
                if (CurrentWo_TmpHeader.WoLineTmp.Count > 0)
                {
                    // The prompt gets a copy of the location table, so its changes do not affect
                    // _dt_inven_locations.
                    Landaro.Functions.prompt.change_to_location_on_lines promt = new Landaro.Functions.prompt.change_to_location_on_lines() { _dt_all_locations = _dt_inven_locations.Copy() };
                    var resultDiv = promt.ShowDialog();

                    if (resultDiv == DialogResult.OK)
                    {
                        using (db_conn conn = new db_conn(Name))
                        {
                            ChangeType = change_item_type.all;
                            int vItype = 0;
                            // The item-type combo value is parsed to an int and cast directly to
                            // change_item_type. Only the comparison with change_item_type.all
                            // below decides between the all-types branch and the single-type
                            // branch.
                            int.TryParse(promt.cb_item_type.Value.ToString(), out vItype);
                            ChangeType = (change_item_type)vItype;

                            LagerVareTyper lvareType = LagerVareTyper.Lagervare;
                            // Maps the combo value to the item type to filter on. Example: 2
                            // selects Serviceydelser, so the single-type branch moves only lines
                            // whose Varetype cast to LagerVareTyper equals Serviceydelser. Values
                            // 0, 1 and any unknown value all map to Lagervare.
                            switch (vItype)
                            {
                                case 0: // vis alle varetyper
                                    lvareType = LagerVareTyper.Lagervare;
                                    break;
                                case 1: // lagervarer
                                    lvareType = LagerVareTyper.Lagervare;
                                    break;
                                case 2: // serviceydelser
                                    lvareType = LagerVareTyper.Serviceydelser;
                                    break;
                                case 3: // eksterne ydelser
                                    lvareType = LagerVareTyper.EksterneYdelser;
                                    break;
                                case 4: // retursalg
                                    lvareType = LagerVareTyper.Returvarer;
                                    break;
                                default:
                                    lvareType = LagerVareTyper.Lagervare;
                                    break;
                            }    //  end switch

                            vTolocation_id = 0;
                            // A location value that does not parse leaves 0, and 0 is then written
                            // as the new location.
                            int.TryParse(promt.cb_to_location.Value.ToString(), out vTolocation_id);

                            if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?",
                                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {

                                long _CurrentStockProduct_Id = 0;

                                int row_no = -1;
                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                                _runWaitForm.settext1("Retter linjer... [ Arbejdsordremodul ]..", 50);

                                // The loop works on the Entity Framework entities of the current
                                // header. Changes go through WorkOrdersContext, while the
                                // inventory tables are updated through the db_conn opened above.
                                foreach (OPGLIN_TMP item in CurrentWo_TmpHeader.WoLineTmp)
                                {
                                    row_no++;
                                    _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (row_no + 1) + "/" + CurrentWo_TmpHeader.WoLineTmp.Count + "]..");

                                    // Tjek først om is_sendt_to_invoice er sat til true, hvilket kunne være fejl hvis man cancel markering..
                                    bool line_is_invoiced = false;
                                    // Invoiced lines are skipped in both branches. A null flag
                                    // counts as not invoiced.
                                    if (item.is_sendt_to_invoice != null) bool.TryParse(Convert.ToString(item.is_sendt_to_invoice), out line_is_invoiced);

                                    if (ChangeType == change_item_type.all && !line_is_invoiced)
                                    {
                                        int _varetype = 0;
                                        if (item.Varetype != null) int.TryParse(Convert.ToString(item.Varetype), out _varetype);

                                        LagerVareTyper _lvareType = LagerVareTyper.Lagervare;
                                        _lvareType = (LagerVareTyper)_varetype;

                                        // Lokation is a string column, so the location id is
                                        // stored as its text form. Example: id 7 is stored as "7".
                                        item.Lokation = vTolocation_id.ToString();  //  flyt varen til den nye lokation

                                        return_ok = true;
                                        // Changes are saved once per moved line, before the
                                        // inventory update for that line.
                                        WorkOrdersContext.SaveChanges();

                                        string itemno = item.VareNr;
                                        _CurrentStockProduct_Id = 0;
                                        long.TryParse(Convert.ToString(item.identification_id), out _CurrentStockProduct_Id);

                                        // A line gets an inventory update only when it has a
                                        // positive identification_id and a non-empty item number.
                                        // Other lines change only their Lokation.
                                        if (_CurrentStockProduct_Id > 0 && itemno != "")
                                        {

                                            dt_inven_transact.Clear();
                                            dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _CurrentStockProduct_Id);
                                            // Only a single matching inventory transaction is
                                            // updated. When there are zero or several, its
                                            // location is left unchanged.
                                            if (dt_inven_transact.Rows.Count == 1)
                                            {
                                                dt_inven_transact.Rows[0]["location_id"] = vTolocation_id;

                                                // The changed row at index 0 is written back by its
                                                // id, and then the inventory summary for that item
                                                // number is recalculated, so stock per location
                                                // matches the transaction.
                                                DbFunctionsAll.DoUpdate_WOC(dt_inven_transact, 0, 1, true, "id", conn.cn);

                                                module_functions.update_invensum_from_inven_transactions_one_product(itemno, conn.da, false);

                                            }   //  end if  dt_inven_transact.Rows.Count == 1

                                        }   //  END IF


                                    }
                                    else if (ChangeType != change_item_type.all && !line_is_invoiced)
                                    {

                                        int _varetype = 0;
                                        if (item.Varetype != null) int.TryParse(Convert.ToString(item.Varetype), out _varetype);

                                        LagerVareTyper _lvareType = LagerVareTyper.Lagervare;
                                        _lvareType = (LagerVareTyper)_varetype;

                                        // A line is moved only when its stored Varetype, cast to
                                        // LagerVareTyper, equals the type chosen in the switch.
                                        // Otherwise the steps are the same as in the all-types
                                        // branch.
                                        if (_lvareType == lvareType)
                                        {

                                            item.Lokation = vTolocation_id.ToString();  //  flyt varen til den nye lokation

                                            return_ok = true;
                                            WorkOrdersContext.SaveChanges();

                                            string itemno = item.VareNr;

                                            _CurrentStockProduct_Id = 0;
                                            long.TryParse(Convert.ToString(item.identification_id), out _CurrentStockProduct_Id);

                                            if (_CurrentStockProduct_Id > 0 && itemno != "")
                                            {

                                                dt_inven_transact.Clear();
                                                dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _CurrentStockProduct_Id);
                                                if (dt_inven_transact.Rows.Count == 1)
                                                {
                                                    dt_inven_transact.Rows[0]["location_id"] = vTolocation_id;

                                                    DbFunctionsAll.DoUpdate_WOC(dt_inven_transact, 0, 1, true, "id", conn.cn);

                                                    module_functions.update_invensum_from_inven_transactions_one_product(itemno, conn.da, false);

                                                }   //  end if  dt_inven_transact.Rows.Count == 1

                                            }   //  END IF

                                        }   //  END IF (_lvareType == lvareType)

                                    }   //  END IF  (_ChangeType != ChangeType.all)


                                }   // END - FOR EACH loop


                                // Pushes pending grid edits after the loop. No reload of the lines
                                // is done here.
                                grid_lines.Update();

                                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }   //  END IF


                        }   //  END USING

                    }   //  END  promt OK

                    // The prompt is disposed whether the user confirmed or cancelled, but only
                    // when the order had lines and the prompt was shown.
                    promt.Dispose();

                }   //  end if   CurrentWo_TmpHeader.WoLineTmp.Count > 0


            }   //  IF ModMultiStore AND ModArbejdsordre

        }

        #endregion

        #region Gridinvoices
        /// <summary>
        /// Sets up the invoices grid: every column is hidden and given a filter, then six columns
        /// are shown read-only in a fixed order with captions and formats.
        /// </summary>
        private void gridInvoices_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            int pos = 0;
            gridInvoices.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;  //  Row selectors are the buttons on the row at the row header
            gridInvoices.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent; //  Headers of columns are Transparent
            gridInvoices.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band0 = e.Layout.Bands[0];

            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                // Hiding everything first means only the columns configured below appear. Any
                // column added to the data later stays hidden unless it is configured here.
                band0.Columns[i].Hidden = true;  //  Hide all in start, and select the one needed, must be as the last action
                Landaro.Utilities.GridFilter.do_filter(band0.Columns[i]);  //  adds filter for the grid to each column
            }

            // pos increases before each column, so the visible columns take positions 1 through 6
            // in the order they are configured.
            pos = pos + 1;
            band0.Columns["invBilagNr"].Header.Caption = "Bilag";
            band0.Columns["invBilagNr"].Width = 90;
            band0.Columns["invBilagNr"].Header.VisiblePosition = pos;
            band0.Columns["invBilagNr"].Hidden = false;
            band0.Columns["invBilagNr"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["invBilagNr"].SortIndicator = SortIndicator.Ascending;
            band0.Columns["invBilagNr"].CellActivation = Activation.NoEdit;

            pos = pos + 1;
            // TypeTxt is added as an unbound string column when the data source lacks it, so the
            // property settings that follow always find it.
            if (!band0.Columns.Exists("TypeTxt"))  //  create a new column if it does'nt exists
                band0.Columns.Add("TypeTxt");
            band0.Columns["TypeTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band0.Columns["TypeTxt"].DataType = typeof(string);
            band0.Columns["TypeTxt"].Hidden = false;
            band0.Columns["TypeTxt"].Header.VisiblePosition = pos;
            band0.Columns["TypeTxt"].Header.Caption = "Type";
            band0.Columns["TypeTxt"].Width = 100;
            band0.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["TypeTxt"].CellActivation = Activation.NoEdit;

            pos = pos + 1;
            band0.Columns["invDate"].Header.Caption = "Dato";
            band0.Columns["invDate"].Width = 100;
            band0.Columns["invDate"].Header.VisiblePosition = pos;
            band0.Columns["invDate"].Hidden = false;
            band0.Columns["invDate"].CellAppearance.TextHAlign = HAlign.Left;
            // An empty date is shown as a blank space instead of a null marker. Dates are
            // displayed as day-month-year.
            band0.Columns["invDate"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            band0.Columns["invDate"].NullText = " ";
            band0.Columns["invDate"].Format = "dd-MM-yyyy";
            band0.Columns["invDate"].SortIndicator = SortIndicator.Ascending;
            band0.Columns["invDate"].CellActivation = Activation.NoEdit;

            pos = pos + 1;
            band0.Columns["invSubtotal"].Header.Caption = "Netto";
            band0.Columns["invSubtotal"].Width = 100;
            band0.Columns["invSubtotal"].Header.VisiblePosition = pos;
            band0.Columns["invSubtotal"].Hidden = false;
            band0.Columns["invSubtotal"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["invSubtotal"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            band0.Columns["invSubtotal"].NullText = " ";
            // Shows amounts with digit grouping and two decimals. Example: 12345.6 appears as
            // 12,345.60 under an invariant culture, while the current culture supplies the
            // separator characters.
            band0.Columns["invSubtotal"].Format = "#,##0.00";
            band0.Columns["invSubtotal"].SortIndicator = SortIndicator.Ascending;
            band0.Columns["invSubtotal"].CellActivation = Activation.NoEdit;

            pos = pos + 1;
            band0.Columns["intMoms"].Header.Caption = "Moms";
            band0.Columns["intMoms"].Width = 100;
            band0.Columns["intMoms"].Header.VisiblePosition = pos;
            band0.Columns["intMoms"].Hidden = false;
            band0.Columns["intMoms"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["intMoms"].ValueList = null;
            band0.Columns["intMoms"].Format = "#,##0.00";
            band0.Columns["intMoms"].SortIndicator = SortIndicator.Ascending;
            band0.Columns["intMoms"].CellActivation = Activation.NoEdit;

            pos = pos + 1;
            band0.Columns["invIalt"].Header.Caption = "I alt";
            band0.Columns["invIalt"].Width = 100;
            band0.Columns["invIalt"].Header.VisiblePosition = pos;
            band0.Columns["invIalt"].Hidden = false;
            band0.Columns["invIalt"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["invIalt"].Format = "#,##0.00";
            band0.Columns["invIalt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["invIalt"].SortIndicator = SortIndicator.Ascending;
            band0.Columns["invIalt"].CellActivation = Activation.NoEdit;

            // A click selects the whole row, and only single-row selection with drag is allowed.
            e.Layout.Override.SelectTypeRow = SelectType.SingleAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared grid override settings are applied last, with every row selectable.
            ultragrid.set_grid_override_settings(gridInvoices, all_rows_selektable: true);
        }

        #endregion


    }
}
