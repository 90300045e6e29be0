/*
 * Handles the year-closing form's period pickers, run guard and balance grid edits. Choosing a
 * start period sets its start date and the start dates of its neighbouring periods in shared
 * fields, and moves the end-period picker to the same index, whose handler sets the matching end
 * dates. Committing the choice reads those fields to load data, compute two year results and name
 * the next period, which in turn decides whether the run controls are enabled. The run button only
 * works once the exact word START is typed, and it builds the figures with the selected method,
 * which it also stores for later loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using ToolLib;

namespace NorraRix
{
    public partial class finance_close_year_new01 : Form
    {
        /// <summary>
        /// When the end date is today or later, or no next period exists, the run text and the
        /// last-periods checkbox are disabled and unchecked; otherwise both are enabled and the
        /// checkbox is checked. In every branch the warning label is hidden and the run text is
        /// left editable.
        /// </summary>
        private void cbPrimoPeriode_AfterCloseUp(object sender,EventArgs e)
        {
            if (this.dtmUltimoDate.DateTime >=DateTime.Today)
            {
                lAdvarselAarFor.Visible = false;
                 tbRunText.ReadOnly = false;
                tbRunText.Enabled = false;
                cbSidsteYearPerioder.Enabled = false;
                 cbSidsteYearPerioder.CheckState = CheckState.Unchecked;
            }
            else
            {
                if (this.tbNextYearPeriode.Text == "Mangler")
                {
                    lAdvarselAarFor.Visible = false;
                    tbRunText.ReadOnly = false;
                    tbRunText.Enabled = false;
                    cbSidsteYearPerioder.Enabled = false;
                    cbSidsteYearPerioder.CheckState = CheckState.Unchecked;
                }
                else
                {
                    lAdvarselAarFor.Visible = false;
                     tbRunText.ReadOnly = false;
                    tbRunText.Enabled = true;
                    cbSidsteYearPerioder.Enabled = true;
                    cbSidsteYearPerioder.CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Assumes SelectedIndex is a valid index into finance_period_list_primo, so it must not
        /// run with no selection (-1).
        /// </summary>
        private void cbPrimoPeriode_SelectionChanged(object sender, EventArgs e)
        {
            this.dtmPrimoDate.DateTime = this.finance_period_list_primo[cbPrimoPeriode.SelectedIndex].start_date;
            try
            {
                // Taking the next period's start date only when one exists avoids reading past the
                // end; for the last item the after-date keeps its previous value.
                if (this.finance_period_list_primo.Count() > cbPrimoPeriode.SelectedIndex + 1)
                    this.dtmPrimoDateAfter_DateTime = Convert.ToDateTime(this.finance_period_list_primo[cbPrimoPeriode.SelectedIndex + 1].start_date);
            }
            catch (Exception ex)
            {
                // The timestamp argument is DateTime.Now as text with slashes and spaces turned
                // into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/","_").Replace(" ", "_").Replace(":", ""), "FinansCloseYear.cs cbPrimoPeriode_SelectionChanged (#dtmPrimoDateAfter)", ex, "");
            }
            
            // The first period has no predecessor, so the before-date falls back to
            // DateTime.MinValue, which the result query then uses as its start.
            if (cbPrimoPeriode.SelectedIndex > 0)
                this.dtmPrimoDateBefore_DateTime = Convert.ToDateTime(finance_period_list_primo[cbPrimoPeriode.SelectedIndex - 1].start_date);
            else
                this.dtmPrimoDateBefore_DateTime = default(DateTime);

                // The start and end lists are indexed in parallel, so both pickers are kept on the
                // same position.
                cbUltimoPeriode.SelectedIndex = cbPrimoPeriode.SelectedIndex;
        }

        /// <summary>
        /// The wait form is shown for the whole load, and the finally block closes it only on
        /// success, because the outer catch closes it itself before returning.
        /// </summary>
        private void cbPrimoPeriode_SelectionChangeCommitted(object sender,EventArgs e)
        {
            using (db_conn dbc = new db_conn())
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Dan Primoposter ] " + cbPrimoMetode.Text, 500);
                bool loadFailed = false;

                try
                {
                    if (this.dtmUltimoDate.DateTime >= DateTime.Today)
                    {
                        // GetData uses the method stored by the last run, so it must have been set
                        // before this point.
                        GetData(_periodeMetode, dbc.da, dbc.cn);

                        // new decimal(0, 0, 0, false, 2) is zero with scale 2, that is 0.00, and
                        // is formatted as "0.00".
                        decimal this_year_result = new decimal(0, 0, 0, false, 2);
                        // This result covers the previous period, from its start date to the end
                        // picker's previous start date, not the selected period.
                        this_year_result = db_finance_poster_func.get_year_result_operations(Convert.ToDateTime(this.dtmPrimoDateBefore_DateTime),
                            Convert.ToDateTime(this.dtmUltimoDateBefore_DateTime),
                            true, GlobalVar.ActiveStdValuta, dbc.da);

                        tbThisYearResult.Text = this_year_result.ToString("#,##0.00");

                        decimal last_year_result = new decimal(0, 0, 0, false, 2);
                        // The selected period cannot be closed yet, so its result is shown as 0.00
                        // and a warning is raised instead of computing it.
                        tbLastYearResult.Text = last_year_result.ToString("#,##0.00");

                        _error_load = "";
                        _error_load = _error_load + "Det valgte regnskabsår (" + cbPrimoPeriode.Text + ") kan ikke afsluttes endnu!" + "\n\n" +
                            "Ultimo >= dags dato";
                        if (_error_load != "") MessageBoxLandaroUtil.Show("Advarsel", _error_load, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        GetData(_periodeMetode, dbc.da, dbc.cn);

                        decimal this_year_result = new decimal(0, 0, 0, false, 2);
                        this_year_result = db_finance_poster_func.get_year_result_operations(Convert.ToDateTime(this.dtmPrimoDateBefore_DateTime),
                            Convert.ToDateTime(this.dtmUltimoDateBefore_DateTime),
                            true, GlobalVar.ActiveStdValuta, dbc.da);

                        tbThisYearResult.Text = this_year_result.ToString("#,##0.00");

                        decimal last_year_result = new decimal(0, 0, 0, false, 2);
                        // Only a period that ends before today gets its own result, from its start
                        // date to its end date.
                        last_year_result = db_finance_poster_func.get_year_result_operations(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, true, GlobalVar.ActiveStdValuta, dbc.da);
                        tbLastYearResult.Text = last_year_result.ToString("#,##0.00");
                    }

                    try
                    {
                        // The next period's name marks the year being opened; when the selected
                        // period is the last one, the index lookup throws and the catch records
                        // "Mangler", which cbPrimoPeriode_AfterCloseUp also checks.
                        tbNextYearPeriode.Text = finance_period_list_primo[cbPrimoPeriode.SelectedIndex + 1].year_text;
                    }
                    catch
                    {
                        tbNextYearPeriode.Text = "Mangler";

                         tbRunText.ReadOnly = false;
                        tbRunText.Enabled = false;
                        cbSidsteYearPerioder.Enabled = false;
                        cbSidsteYearPerioder.CheckState = CheckState.Unchecked;


                    }
                }
                catch (Exception ex)
                {
                    // Setting this flag keeps the finally block from closing and disposing the
                    // wait form a second time after the return below.
                    loadFailed = true;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/","_").Replace(" ", "_").Replace(":", ""), "FinansCloseYear.cs cbPrimoPeriode_SelectionChangeCommitted", ex, "");
                    _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    return;
                }
                finally
                {
                    if (!loadFailed)
                    {
                        _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the start picker: the end date is the selected end period's start date, and the
        /// before-date is the previous item's start date, or DateTime.MinValue for index 0.
        /// </summary>
        private void cbUltimoPeriode_SelectionChanged(object sender,EventArgs e)
        {
            dtmUltimoDate.DateTime = finance_period_list_ultimo[cbUltimoPeriode.SelectedIndex].start_date;
            
            if (cbUltimoPeriode.SelectedIndex > 0)
                this.dtmUltimoDateBefore_DateTime = Convert.ToDateTime(finance_period_list_ultimo[cbUltimoPeriode.SelectedIndex - 1].start_date);
             else
                this.dtmUltimoDateBefore_DateTime = default(DateTime);
        }

        private void tbRunText_TextChanged(object sender, EventArgs e)
        {
           // The comparison is exact and case-sensitive, so "start" or "START " leaves the run
           // button disabled.
           if (tbRunText.Text == "START")
                BtnRun.Enabled = true;
            else
                BtnRun.Enabled = false;
        }

        private void BtnRun_Click(object sender,EventArgs e)
        {
            using (db_conn dbc = new db_conn())
            {
                // Without a selected method the click does nothing; the cast value is kept in
                // _periodeMetode for the next load in cbPrimoPeriode_SelectionChangeCommitted.
                if (cbPrimoMetode.SelectedIndex >= 0)
                {
                    _periodeMetode = (FinansDanPrimoPoster)cbPrimoMetode.Value;
                    MakePrimoUltimoTal(_periodeMetode, dbc.da);
                }
            }
        }


        private void buSaveLine_Click(object sender, EventArgs e)
        {
            // Accepting the edit copies the computed BelobResultat into BelobUltimo of the active
            // row, then closes the edit template with true.
            gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobUltimo"].Value = this.gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobResultat"].Value;
            this.rowEditTemplateLine.Close(true);

        }

           
        private void buCancelLine_Click(object sender, EventArgs e)
        {
            // Closing with false leaves the row's values as they were.
            this.rowEditTemplateLine.Close(false);
        }

        /// <summary>
        /// Changes the first end-balance entry, converts the list into a table shaped like
        /// _dtFinansUltimoKonti, and replaces that table's rows with the result. Message boxes show
        /// the row counts before and after the conversion, and another appears when any row has
        /// changed columns. The list is then rebuilt from the table and bound to the grid.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Throws when finance_primo_list_ultimo is empty, since index 0 is read directly.
            finance_primo_list_ultimo[0].account_text = "denne er rettet";
            var vcTable = new DataTable();

            MessageBox.Show("FØR: "+vcTable.Rows.Count.ToString());
            vcTable = list_converter.convert_list_to_datatable_insert(finance_primo_list_ultimo, _dtFinansUltimoKonti);
            MessageBox.Show("EFTER: " + vcTable.Rows.Count.ToString());

            _dtFinansUltimoKonti.Clear();
            _dtFinansUltimoKonti.Merge(vcTable);

            
            int funcRowNo = -1;
            bool ib = false;

            foreach (DataRow dr in _dtFinansUltimoKonti.Rows)
            {
                funcRowNo++;

                List<DataColumn> changedColumns = null;
                   // funcRowNo grows by one per loop, so it always names the row the foreach is
                   // currently on.
                   changedColumns = list_converter.GetChangedColumns(_dtFinansUltimoKonti.Rows[funcRowNo]);
                   if (changedColumns.Count > 0)
                   {
                        ib = true;
                    }
            }

            if (ib) MessageBox.Show("Data er ændret");

            finance_primo_list_ultimo = new List<finance_primo_class.finance_primo_data>();
            finance_primo_list_ultimo = null;

            finance_primo_list_ultimo = list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);
            // Sorting by length before text orders digit account numbers numerically within each
            // type, e.g. "9" before "10" before "100".
            finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();

            // The grid's old source, member and bindings are cleared before binding the new list.
            gridFinansUltimoBalance.DataSource = null;
            gridFinansUltimoBalance.DataMember = null;
            gridFinansUltimoBalance.DataBindings.Clear();
            gridFinansUltimoBalance.SetDataBinding(finance_primo_list_ultimo, "");

            gridFinansUltimoBalance.Selected.Rows.Clear();
            this.gridFinansUltimoBalance.ActiveRow = null;
            // After rebinding, the first row, if any, becomes both active and selected.
            if (this.gridFinansUltimoBalance.Rows.Count > 0)
            {
                gridFinansUltimoBalance.Rows[0].Activate();
                gridFinansUltimoBalance.Rows[0].Selected = true;
            }



        }
    }
}
