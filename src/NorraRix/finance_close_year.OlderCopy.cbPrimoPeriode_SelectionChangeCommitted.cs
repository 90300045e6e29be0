/*
 * Handles several events of the year-end closing form, all sharing the form's fields. Committing a
 * primo period shows a small wait form and reloads data with GetData for the method held in
 * _periodeMetode. It then fills the two result boxes from get_year_result_operations over the
 * ranges in the date pickers, and shows the following period's year text or, if there is none,
 * disables the run controls. Choosing an ultimo period sets the ultimo date pickers that those
 * result calls read. The toolbar stores the chosen method in _periodeMetode and runs
 * MakePrimoUltimoTal, finds or creates an opening journal, or closes the form, while the grid
 * layout handler fixes which balance columns show and how they look.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ToolLib;
using MenuToolLib;
using GlobalFormLib;
using GlobalCacheAll;
using SplashScreen;

using Landaro.Functions;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Reports;
using Landaro.GemDocuments;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;

namespace NorraRix
{
    public partial class finance_close_year : Form
    {
        /// <summary>
        /// Runs when the user commits a new primo period. One db_conn is opened for the whole
        /// handler and its members are passed to every data call; the using block releases it only
        /// after the try, catch and finally blocks have closed the wait form.
        /// </summary>
        private void cbPrimoPeriode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            using (db_conn cn = new db_conn())
            {
                // A new wait form is created on each selection and stored in the shared field
                // _runWaitForm, which the catch and finally blocks below close and dispose.
                _runWaitForm = new CWaitFormSmall();
                
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                                                              MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Dan Primoposter ] " + cbPrimoMetode.Text, 500);

                try
                {

                    // The chosen year counts as not yet ended when its ultimo date is today or
                    // later. Both branches reload the data and compute the first result, but only
                    // the else branch computes the second result.
                    if (dtmUltimoDate.DateTime >= DateTime.Today)
                    {
                        GetData(_periodeMetode, cn.da, cn.cn);

                        decimal result_amount = 0;

                        // The result over dtmPrimoDateBefore to dtmUltimoDateBefore goes into the
                        // this-year box; the flag and the active standard currency are passed
                        // through unchanged.
                        result_amount =
                      db_finance_poster_func.get_year_result_operations(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime, true, GlobalVar.ActiveStdValuta, cn.da);

                        
                        // The pattern groups thousands and always keeps two decimals with the
                        // current culture's separators, so 1234.5 shows as 1,234.50 under en-US or
                        // 1.234,50 under da-DK.
                        tbThisYearResult.Text = result_amount.ToString("#,##0.00");

                        decimal result_amount_last_year = 0;


                        // In this branch the second box shows zero in the same format, 0.00 under
                        // en-US, because no second result is fetched.
                        tbLastYearResult.Text = result_amount_last_year.ToString("#,##0.00");

                        // The warning text is built fresh on every call from the selected period
                        // text and the ultimo rule. It is shown after both boxes are filled, so
                        // the figures and the warning appear together.
                        _error_load = "";
                        _error_load += "Det valgte regnskabsår (" + cbPrimoPeriode.Text + ") kan ikke afsluttes endnu!\n\n";
                        _error_load += "Ultimo >= dags dato";

                        if (_error_load != "")

                            MessageBoxLandaroUtil.Show("Advarsel", _error_load,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {

                        GetData(_periodeMetode, cn.da, cn.cn);

                        decimal result_amount = 0;

                        result_amount =
                      db_finance_poster_func.get_year_result_operations(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime, true, GlobalVar.ActiveStdValuta, cn.da);

                        tbThisYearResult.Text = result_amount.ToString("#,##0.00");

                        decimal result_amount_last_year = 0;

                        // Here the second box takes the result over dtmPrimoDate to dtmUltimoDate;
                        // dtmUltimoDate comes from the ultimo entry chosen in
                        // cbUltimoPeriode_SelectionChanged.
                        result_amount_last_year =
                      db_finance_poster_func.get_year_result_operations(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, true, GlobalVar.ActiveStdValuta, cn.da);


                        tbLastYearResult.Text = result_amount_last_year.ToString("#,##0.00");
                    }

                    try
                    {
                        // The next year's text is read from the entry after the selected index.
                        // For a list or array this throws when the selected period is the last
                        // one, for example index 2 of three entries looks up index 3, and the
                        // inner catch then handles the case of no following year.
                        tbNextYearPeriode.Text = finance_period_list_primo[(cbPrimoPeriode.SelectedIndex + 1)].year_text;
                        tbRunText.Enabled = true;
                        cbSidsteYearPerioder.Enabled = true;
                    }
                    catch
                    {
                        // With no following year the run text box and the last-periods check box
                        // are disabled and the box is unchecked, so neither can be used until a
                        // period with a successor is chosen.
                        tbNextYearPeriode.Text = "Mangler";
                        tbRunText.ReadOnly = false;
                        tbRunText.Enabled = false;
                        cbSidsteYearPerioder.Enabled = false;
                        cbSidsteYearPerioder.CheckState = CheckState.Unchecked;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while loading closes the wait form and leaves the screen with
                    // whatever values were already set, then shows the error to the user.
                    _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);

                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                    MessageBoxLandaroUtil.Show("Fejl", ex.Message,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The return ends the handler here, but the finally block below still runs
                    // after it.
                    return;

                }
                finally
                {


                    // Runs on the normal path and after the catch's return alike, setting the
                    // success text and then closing and disposing the wait form.
                    _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Keeps the two ultimo date pickers in step with the ultimo combo. dtmUltimoDate takes the
        /// start date of the selected entry and dtmUltimoDateBefore takes that of the entry just
        /// before it, so index 3 reads entries 3 and 2.
        /// </summary>
        private void cbUltimoPeriode_SelectionChanged(object sender, EventArgs e)
        {
            dtmUltimoDate.DateTime = finance_period_list_ultimo[cbUltimoPeriode.SelectedIndex].start_date;

            if (cbUltimoPeriode.SelectedIndex > 0)
            {
                dtmUltimoDateBefore.DateTime = finance_period_list_ultimo[(cbUltimoPeriode.SelectedIndex - 1)].start_date;
            }
            else
            {
                // The first entry has no predecessor, so the earlier date is cleared to null
                // instead of being read at index -1.
                dtmUltimoDateBefore.Value = null;
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys are lowercased before matching, so a tool key matches whatever its case; keys
            // not listed here do nothing.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    using (db_conn cn = new db_conn())
                    {
                        // Only with a method selected is it stored in _periodeMetode, the same
                        // field the primo-period handler passes to GetData, and then used by
                        // MakePrimoUltimoTal. With no selection nothing happens and the connection
                        // is simply released.
                        if (cbPrimoMetode.SelectedIndex >= 0)
                        {
                            _periodeMetode = (FinansDanPrimoPoster)cbPrimoMetode.Value;
                            MakePrimoUltimoTal(_periodeMetode, cn.da);
                        }
                    }
                    break;

                case "print":
                    break;

                case "refresh":
                    break;

                case "opendraft":

                    // Looks through the journal list for the first name that starts with
                    // Åbningskladde and keeps its Id. StartsWith with a plain string compares
                    // case-sensitively under the current culture.
                    DataTable kassekladder  = DBKassekladderFunc.GetKladder();
                    kassekladde_id = 0;
                    
                    foreach (DataRow row in kassekladder.Rows)
                    {
                        if (row["Kladdenavn"].ToString().StartsWith("Åbningskladde"))
                        {
                            // The cast needs the Id column to hold a boxed int; any other stored
                            // type throws InvalidCastException.
                            kassekladde_id = (int)row["Id"];
                            break;
                        }
                    }

                    // kassekladde_id is reset before the search, so only a journal found above
                    // skips the insert.
                    if (kassekladde_id == 0)
                    {
                        // Clearing the fetched rows first leaves the new row as the only row in
                        // the table passed to DoInsert.
                        kassekladder.Clear();

                        DataRow dr = kassekladder.NewRow();

                        dr["Company"] = GlobalVar.ActiveId;
                        // The name starts with Åbningskladde, so a later search finds this journal
                        // instead of adding another. It also carries the current user and the
                        // selected primo period text in brackets.
                        dr["Kladdenavn"] = "Åbningskladde (" + GlobalVar._CurrentUser + ") [" + cbPrimoPeriode.Text + "]";
                        dr["UserName"] = "";
                        dr["InUse"] = false;
                        dr["Standing"] = false;
                        dr["Keep"] = false;
                        dr["LastBookedDate"] = DBNull.Value;
                        dr["NummerSerieName"] = "";

                        kassekladder.Rows.Add(dr);
                        
                        DbFunctionsAll.DoInsert(kassekladder, 0, 1, true);
                    }
                    break;
                case "exitform":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Sets up the ultimo balance grid. Every column is hidden first, and then a fixed list is
        /// shown one by one with its caption, width, read-only cells, alignment and no sort
        /// indicator. x counts up before each column, so the shown columns get VisiblePosition 1,
        /// 2, 3 and so on in the order listed.
        /// </summary>
        private void gridFinansUltimoBalance_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int x = 0;

            gridFinansUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridFinansUltimoBalance.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];

            // Hiding all columns first keeps any column the data source adds beyond the listed
            // ones out of view.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];

                
            }
            x++;
            band.Columns["account_no"].Header.Caption = "Konto";
            band.Columns["account_no"].Width = 100;

            band.Columns["account_no"].Header.VisiblePosition = x;

            band.Columns["account_no"].Hidden = false;
            band.Columns["account_no"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["account_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["account_no"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            x++;
            band.Columns["account_text"].Header.Caption = "Konto tekst";
            band.Columns["account_text"].Width = 300;

            band.Columns["account_text"].Header.VisiblePosition = x;

            band.Columns["account_text"].Hidden = false;
            band.Columns["account_text"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["account_text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["account_text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            x++;
            band.Columns["type"].Header.Caption = "Type";
            band.Columns["type"].Width = 100;

            band.Columns["type"].Header.VisiblePosition = x;

            band.Columns["type"].Hidden = false;
            band.Columns["type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // The type and account_type columns display through the value lists cb_type_list and
            // cb_accont_type_list, which turn the stored values into display text.
            band.Columns["type"].ValueList = cb_type_list;
            x++;
            band.Columns["account_type"].Header.Caption = "K.Type";
            band.Columns["account_type"].Width = 80;

            band.Columns["account_type"].Header.VisiblePosition = x;

            band.Columns["account_type"].Hidden = false;
            band.Columns["account_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["account_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["account_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["account_type"].ValueList = cb_accont_type_list;
            x++;
            band.Columns["TransAkt"].Header.Caption = "T.Id";
            band.Columns["TransAkt"].Width = 70;

            band.Columns["TransAkt"].Header.VisiblePosition = x;

            band.Columns["TransAkt"].Hidden = false;
            band.Columns["TransAkt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["TransAkt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["TransAkt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            x++;
            band.Columns["finans_post_id"].Header.Caption = "F.id";
            band.Columns["finans_post_id"].Width = 70;

            band.Columns["finans_post_id"].Header.VisiblePosition = x;

            band.Columns["finans_post_id"].Hidden = false;
            band.Columns["finans_post_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["finans_post_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["finans_post_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            x++;
            band.Columns["start_date"].Header.Caption = "Startdato";
            band.Columns["start_date"].Width = 100;

            band.Columns["start_date"].Header.VisiblePosition = x;

            band.Columns["start_date"].Hidden = false;
            band.Columns["start_date"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["start_date"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["start_date"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            x++;
            band.Columns["end_date"].Header.Caption = "Slutdato";
            band.Columns["end_date"].Width = 100;

            band.Columns["end_date"].Header.VisiblePosition = x;

            band.Columns["end_date"].Hidden = false;
            band.Columns["end_date"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["end_date"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["end_date"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            x++;
            band.Columns["text"].Header.Caption = "Periode tekst";
            band.Columns["text"].Width = 200;

            band.Columns["text"].Header.VisiblePosition = x;

            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            x++;
            band.Columns["amount"].Header.Caption = "Beløb";
            band.Columns["amount"].Width = 100;

            band.Columns["amount"].Header.VisiblePosition = x;

            band.Columns["amount"].Hidden = false;
            band.Columns["amount"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["amount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["amount"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // With this pattern a value below 1 shows with a leading zero, for example 0.5 as
            // "0,50" under Danish formatting; FormatInfo sets the separators.
            band.Columns["amount"].Format = "###,###,###,##0.00";
            band.Columns["amount"].FormatInfo = tools.NumberFormat(true);
            x++;
            band.Columns["amount_primo"].Header.Caption = "Primo Beløb";
            band.Columns["amount_primo"].Width = 100;

            band.Columns["amount_primo"].Header.VisiblePosition = x;

            band.Columns["amount_primo"].Hidden = false;
            band.Columns["amount_primo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["amount_primo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["amount_primo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // Unlike amount, this pattern requires no digit before the decimal separator, so 0.5
            // shows as ,50 and zero as ,00 under Danish formatting. The other amount columns below
            // use the same pattern.
            band.Columns["amount_primo"].Format = "###,###,###,###.00";
            band.Columns["amount_primo"].FormatInfo = tools.NumberFormat(true);
            x++;
            band.Columns["amount_ultimo"].Header.Caption = "Ultimo Beløb";
            band.Columns["amount_ultimo"].Width = 100;

            band.Columns["amount_ultimo"].Header.VisiblePosition = x;

            band.Columns["amount_ultimo"].Hidden = false;
            band.Columns["amount_ultimo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["amount_ultimo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["amount_ultimo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["amount_ultimo"].Format = "###,###,###,###.00";
            band.Columns["amount_ultimo"].FormatInfo = tools.NumberFormat(true);
            x++;
            band.Columns["valuta"].Header.Caption = "Valuta";
            band.Columns["valuta"].Width = 60;

            band.Columns["valuta"].Header.VisiblePosition = x;

            band.Columns["valuta"].Hidden = false;
            band.Columns["valuta"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["valuta"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            x++;
            band.Columns["amount_VAL"].Header.Caption = "Beløb VAL";
            band.Columns["amount_VAL"].Width = 100;

            band.Columns["amount_VAL"].Header.VisiblePosition = x;

            band.Columns["amount_VAL"].Hidden = false;
            band.Columns["amount_VAL"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["amount_VAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["amount_VAL"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["amount_VAL"].Format = "###,###,###,###.00";
            band.Columns["amount_VAL"].FormatInfo = tools.NumberFormat(true);
            x++;
            band.Columns["amount_primo_VAL"].Header.Caption = "Primo Beløb VAL";
            band.Columns["amount_primo_VAL"].Width = 100;

            band.Columns["amount_primo_VAL"].Header.VisiblePosition = x;

            band.Columns["amount_primo_VAL"].Hidden = false;
            band.Columns["amount_primo_VAL"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["amount_primo_VAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["amount_primo_VAL"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["amount_primo_VAL"].Format = "###,###,###,###.00";
            band.Columns["amount_primo_VAL"].FormatInfo = tools.NumberFormat(true);
            x++;
            band.Columns["amount_ultimo_VAL"].Header.Caption = "Ultimo Beløb VAL";
            band.Columns["amount_ultimo_VAL"].Width = 100;

            band.Columns["amount_ultimo_VAL"].Header.VisiblePosition = x;

            band.Columns["amount_ultimo_VAL"].Hidden = false;
            band.Columns["amount_ultimo_VAL"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["amount_ultimo_VAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["amount_ultimo_VAL"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["amount_ultimo_VAL"].Format = "###,###,###,###.00";
            band.Columns["amount_ultimo_VAL"].FormatInfo = tools.NumberFormat(true);

            // Other Properties
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Single row selection together with the RowSelect click action means a click on any
            // cell selects only that whole row, in line with the read-only cells set above.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;


            ultragrid.set_grid_override_settings(gridFinansUltimoBalance, true, true, true, false);
        }
    }
}
