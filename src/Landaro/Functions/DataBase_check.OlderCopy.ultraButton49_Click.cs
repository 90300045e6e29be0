/*
 * Handles a button click that asks the user for a date range and a confirmation, then loads the
 * debtor whose number is typed in TbxOnlyThis for the active company. It collects that debtor's
 * closed Debpost rows dated inside the range and passes them to
 * FinancialOffsetClasses.RemoveCustomerOffset. A wait form held in the shared _runWaitForm field
 * shows progress and is closed and disposed on both the normal and the exception path. The Dispose
 * override releases components before base disposal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
namespace Landaro.Functions
{
    public partial class DataBase_check : Form
    {
        private void ultraButton49_Click(object sender, EventArgs e)
        {
            try
            {
                string _KontoNummer = Convert.ToString(TbxOnlyThis.Text);
                // The dialog opens with the start of last month through today preselected, and its
                // two checkboxes are hidden and unchecked.
                SelectFromToDates FromToDateForm = new SelectFromToDates
                {
                    dtpListStartDate = { DateTime = ToolLib.DatesClass.GetStartOfLastMonth() },
                    dtpListSlutDate = { DateTime = DateTime.Today }
                };
                FromToDateForm.cb_01.Visible = false; FromToDateForm.cb_01.Checked = false;
                FromToDateForm.cb_02.Visible = false; FromToDateForm.cb_02.Checked = false;
                FromToDateForm._thisMode = "thismonth";
                DateTime _thisYear;
                // If GlobalVar.FromYear does not parse, _thisYear stays DateTime.MinValue and that
                // value is still passed to the dialog.
                DateTime.TryParse(GlobalVar.FromYear, out _thisYear);
                FromToDateForm.ThisFiscalYear_start = _thisYear;
                DialogResult result = FromToDateForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (PromptMsg_doublecheck.yes_no("Ophæv alle udligninger.", "Er du sikker på du vil ophæve ALLE udligning i den angivet periode?" + Environment.NewLine + "(" + FromToDateForm.dtpListStartDate.DateTime.Date.ToString("dd.MM.yyyy") + "-" + FromToDateForm.dtpListSlutDate.DateTime.Date.ToString("dd.MM.yyyy") + ")") == DialogResult.Yes)
                    {
                        _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                        _runWaitForm.Show();
                        DateTime _startDate = FromToDateForm.dtpListStartDate.DateTime.Date;
                        // One day is added so the query can use an exclusive upper bound that
                        // covers the whole last day; for a range of 01.03 to 31.03 the filter is
                        // Dato >= 01.03 00:00 and Dato < 01.04 00:00.
                        DateTime _endDate = FromToDateForm.dtpListSlutDate.DateTime.Date.AddDays(1);
                        using (LandaroFinanceEntities _Conn = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                        {
                            _runWaitForm.SetLoaderText("Henter debitor.");
                            var CustomerItem = _Conn.Debitor.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.DebitorNr == _KontoNummer);
                            if (CustomerItem != null)
                            {
                                if (_runWaitForm.lWaitText1.Text != "Tjekker for poster.") _runWaitForm.SetLoaderText("Tjekker for poster.");
                                // Gruppe is converted to text and parsed, so a null or non-numeric
                                // group becomes 0.
                                int _Gruppe; int.TryParse(Convert.ToString((Object)CustomerItem.Gruppe), out _Gruppe);

                                var posts = _Conn.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == CustomerItem.DebitorNr && w.Closed == true && (w.Dato >= _startDate && w.Dato < _endDate)).ToList();

                                // When no closed posts fall in the range, nothing is passed on and
                                // the wait form is simply closed.
                                if (posts.Count > 0)
                                {
                                    FinancialOffsetClasses.RemoveCustomerOffset(posts, _startDate, _endDate, CustomerItem.DebitorNr, _Gruppe, _runWaitForm, false);
                                }
                            }
                        }
                        _runWaitForm.CloseWaitForm(0);
                        _runWaitForm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _runWaitForm.CloseWaitForm(0);
                _runWaitForm.Dispose();
                // The timestamp has slashes and spaces turned into underscores and colons removed
                // before it is logged.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs BtnRemoveCustomerOffset_Click (#FULL)", ex, "");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
