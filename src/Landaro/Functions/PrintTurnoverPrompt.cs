/*
 * Shows a dialog for picking a from/to date range, with an optional group combo, and closes it
 * with an OK or Cancel result. The ribbon presets work out the two dates and put them in the
 * public fields _startDate/_slutDate and in the public editors cal_from_period/cal_to_period. The
 * year presets ask db_finance_period_func for the finance period around a reference date, and the
 * month and quarter presets use DatesClass. The buttons and the F6, Enter and F7 keys set
 * DialogResult and close the form.
 */
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using ToolLib;


namespace Landaro.Functions
{
    public partial class PrintTurnoverPrompt : Form
    {
        /// <summary>
        /// Written here only by the ribbon presets. The year presets pass them by ref to the
        /// finance lookup, so a failed lookup may change them while the editors keep their old
        /// dates.
        /// </summary>
        public DateTime _startDate;
        public DateTime _slutDate;

        public PrintTurnoverPrompt()
        {
            InitializeComponent();
        }

        private void DocPrompt_Load(object sender, EventArgs e)
        {

            // Makes the form's KeyDown handler receive F6/F7/Enter even while a date editor or the
            // combo has focus.
            this.KeyPreview = true;
        }

        private void tb_description_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.buOk.PerformClick();
            }

        }

        private void btn_folder_browse_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Hosts toolclick aktion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Keys are matched against the ButtonTool keys from the designer. Registered tools
            // with no branch here, such as ThisWeek, LastWeek, tomorrow, TastDates and Dagsdato,
            // do nothing when clicked.
            if (e.Tool.Key == "YearToDate")
            {
                string mgs = "";
                //Datoer
                if (!db_finance_period_func.check_finance_periode_primo_ultimo(DateTime.Today, ref _startDate, ref _slutDate, ref mgs))
                {
                    // Shows the lookup's own message if it gave one, otherwise a generic
                    // missing-period text. Returning early leaves both editors unchanged.
                    if (mgs != "")
                        MessageBoxLandaroUtil.Show("Primo/ultimo", mgs, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                       MessageBoxLandaroUtil.Show("Primo/ultimo", "Mangler finans primo- ultimo- periode", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                else
                {
                    this.cal_from_period.Value = _startDate;
                    this.cal_to_period.Value = _slutDate;
                }
                
            }
            else if (e.Tool.Key == "LastYear")
            {
                string mgs = "";
                //Datoer
                if (!db_finance_period_func.check_finance_periode_primo_ultimo(DateTime.Today.AddYears(-1), ref _startDate, ref _slutDate, ref mgs))
                {
                    if (mgs != "")
                        MessageBoxLandaroUtil.Show("Primo/ultimo", mgs, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBoxLandaroUtil.Show("Primo/ultimo", "Mangler finans primo- ultimo- periode", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                else
                {
                    this.cal_from_period.Value = _startDate;
                    this.cal_to_period.Value = _slutDate;
                }
            }
            else if (e.Tool.Key == "ThisMonth")
            {


                // Fills both fields through out parameters with the start and end of the current
                // month.
                DatesClass.GetStartAndEndOfMonth(DateTime.Today.Year, DateTime.Today, out _startDate, out _slutDate);
                this.cal_from_period.Value = _startDate;
                this.cal_to_period.Value = _slutDate;

            }
            else if (e.Tool.Key == "LastMonth")
            {
                _startDate = DatesClass.GetStartOfLastMonth();
                _slutDate = DatesClass.GetEndOfLastMonth();
                this.cal_from_period.Value = _startDate;
                this.cal_to_period.Value = _slutDate;

            }
            else if (e.Tool.Key == "ThisQuater")
            {
                DateTime startDateTemp;
                DateTime slutDateTemp;
                // Temporaries are needed because fields can't be passed through one shared out
                // call and assigned together afterwards.
                DatesClass.GetStartAndEndOfQuarter(DateTime.Now, out startDateTemp, out slutDateTemp);
                _startDate = startDateTemp;
                _slutDate = slutDateTemp;
                this.cal_from_period.Value = _startDate;
                this.cal_to_period.Value = _slutDate;
            }
            else if (e.Tool.Key == "LastQuater")
            {

                DateTime beginDate;
                DateTime endDate;
                // Starts from the current quarter. If its end date is not after today, for example
                // today is that end date, the range is used unchanged.
                DatesClass.GetStartAndEndOfQuarter(DateTime.Now, out beginDate, out endDate);


                if (endDate.Date > DateTime.Now.Date) //Aktuelt kvartal
                {
                    //Find lastquarter
                    int quarter = DatesClass.GetCurrentQuarter(DateTime.Now);
                    // Quarter 1 wraps to quarter 4 of the previous year. For example, 15 Feb 2024
                    // gives quarter 1, so the range becomes Q4 2023. 15 May 2024 gives quarter 2,
                    // so the range becomes Q1 2024.
                    if (quarter == 1)
                    {
                        quarter = 4;
                        DatesClass.GetStartAndEndOfThisQuarterYear(quarter, (DateTime.Now.Year - 1), out beginDate, out endDate);
                    }
                    else
                    {
                        DatesClass.GetStartAndEndOfThisQuarterYear((quarter - 1), (DateTime.Now.Year), out beginDate, out endDate);
                    }

                }
                _startDate = beginDate;
                _slutDate = endDate;
                this.cal_from_period.Value = _startDate;
                this.cal_to_period.Value = _slutDate;
            }
            else if (e.Tool.Key == "today")
            {
                // Both ends are today, giving a one-day range.
                _startDate = DateTime.Today;
                _slutDate = DateTime.Today;
                this.cal_from_period.Value = _startDate;
                this.cal_to_period.Value = _slutDate;

            }
            else if (e.Tool.Key == "exitform")
            {
                // Closes without setting DialogResult explicitly.
                this.Close();

            }

        }

        /// <summary>
        /// Håndterer OK knappen på skærmbilledet.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            // The designer also gives buOk DialogResult.OK. Setting it here keeps the result the
            // same when PerformClick or a key handler triggers the close.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Håndterer Annuller knappen på skærmbilledet.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Håndterer tastetryk: F6/Enter er OK, F7 er Annuller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintTurnoverPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            // Matches the button captions "Ok (F6)" and "Fortryd (F7)". Enter confirms from
            // anywhere because KeyPreview is on.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }




    }
}
