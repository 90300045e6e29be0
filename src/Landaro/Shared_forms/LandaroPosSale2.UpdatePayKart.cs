/*
 * Keeps a point-of-sale form's receipt header row in step with its sale lines and payment lines,
 * and handles choosing products, invoices and receipts through search dialogs. The two update
 * methods sum columns of the PosLine and PosPayLine tables in _dsPos, derive totals, VAT, change
 * and rounding, write them into row 0 of PosKart and save it through ToolLib.DbFunctionsAll.
 * UpdatePayKartAll also applies the end discount, sets the sale type and writes the receipt number
 * onto every payment line. Row 0 of PosKart must exist before either update runs, and exceptions
 * there are caught and passed to Log_files.Error_log_email rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using GlobalFormLib;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosSale2
    {
        /// <summary>
        /// Refreshes the on-screen total and the line and unit counts from the PosLine table only;
        /// it writes nothing to PosKart.
        /// </summary>
        private void UpdateFormTotal()
        {
            decimal _sumLines = datatable_tools.SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"]);
            decimal _payedForm = datatable_tools.SumCollunmInDataTable("Amount", _dsPos.Tables["PosPayLine"]);
            var _quantyForm = datatable_tools.SumCollunmInDataTable("ItemQuantity", _dsPos.Tables["PosLine"]);

            // The decimal sum goes through its string form to become the double the total box
            // takes.
            this.tbTotalBelobSalg.Value = Convert.ToDouble(_sumLines.ToString());

            // Both counts use the "#,##0.00" format, so three lines show as 3.00 with the current
            // culture's separators.
            this.lVareTilSalg.Text = "Vareinfo: Antal ( Linjer: " + _dsPos.Tables["PosLine"].Rows.Count.ToString("#,##0.00") +
                                                            " ) ( Enheder: " + _quantyForm.ToString("#,##0.00") + " )";
        }

        /// <summary>
        /// Fills PosKart row 0 from the current lines and payments and saves it with "Id" as key.
        /// Unlike UpdatePayKartAll, it stores AmountTotal before the end discount and leaves the
        /// discount out of the VAT split.
        /// </summary>
        private void UpdatePayKart(int _bonNumber)
        {
            try
            {
                this._dsPos.Tables["PosKart"].Rows[0]["BonNo"] = _bonNumber;
                // A positive receipt number stamps BonDate with the current time; zero or a
                // negative number sets BonDate to DBNull.
                if (_bonNumber > 0)
                    this._dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DateTime.Now;
                else
                    this._dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;

                decimal _totalModtaget = 0;
                decimal _totalRounded = 0;
                decimal _sumLines = 0;
                decimal _payedForm = 0;
                decimal _byttePenge = 0;
                decimal _klipVarerTotals = 0;

                _sumLines = datatable_tools.SumCollunmInDataTable("ItemAmount", this._dsPos.Tables["PosLine"]);
                _payedForm = datatable_tools.SumCollunmInDataTable("Amount", this._dsPos.Tables["PosPayLine"]);
                _totalRounded = datatable_tools.SumCollunmInDataTable("AmountRounded", this._dsPos.Tables["PosPayLine"]);
                // Only lines whose CalcMoms equals 1 count toward the VAT split below.
                _klipVarerTotals = datatable_tools.SumCollunmInDataTableWhere("ItemAmount", this._dsPos.Tables["PosLine"], "CalcMoms=1");

                _totalModtaget = _payedForm;
                if(_TestRun)
                    LandaroMessageBox.Show("_sumLinesPayed:" + _payedForm.ToString() + " - ((_sumLines + _totalPayedRounded) - _bundrabatBelob):" + (_sumLines + _totalRounded - _bundrabatBelob).ToString());
                _byttePenge = _payedForm - ((_sumLines + _totalRounded) - _bundrabatBelob);

                this._dsPos.Tables["PosKart"].Rows[0]["AmountTotal"] = _sumLines;
                // The CalcMoms=1 total is treated as a gross amount with 25% VAT: 125 gross gives
                // Amount 100 and AmountVat 25.
                this._dsPos.Tables["PosKart"].Rows[0]["AmountVat"] = _klipVarerTotals - (_klipVarerTotals / 1.25m);
                this._dsPos.Tables["PosKart"].Rows[0]["Amount"] = _klipVarerTotals / 1.25m;

                this._dsPos.Tables["PosKart"].Rows[0]["UserName"] = this.EmployeeNamePOS;

                this._dsPos.Tables["PosKart"].Rows[0]["PengeModtaget"] = _totalModtaget;
                this._dsPos.Tables["PosKart"].Rows[0]["ByttePenge"] = _byttePenge;
                this._dsPos.Tables["PosKart"].Rows[0]["PengeAfrundet"] = _totalRounded;

                this._dsPos.Tables["PosKart"].Rows[0]["KasseNo"] = this.CashRegister;
                this._dsPos.Tables["PosKart"].Rows[0]["UserPosId"] = this.EmployeeIdPOS;

                this._dsPos.Tables["PosKart"].Rows[0]["SlutRabatProcent"] = this._bundrabatProcent;
                this._dsPos.Tables["PosKart"].Rows[0]["SlutRabatBelob"] = this._bundrabatBelob;

                // Saves through the PosKart binding source; the last argument names the key
                // column.
                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsPosKart, this._dsPos, "PosKart", 0, false, "Id");
            }
            catch (Exception exc)
            {
                // Slashes, spaces and colons are stripped from the timestamp before it is passed
                // to the error log.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs UpdatePayKart (#PosKart)", exc, "");
            }
        }

        /// <summary>
        /// Does the same header fill as UpdatePayKart, but with the end discount applied. It also
        /// sets the sale type, saves with "Id|Company" as key, and then stamps each payment line
        /// with the receipt number.
        /// </summary>
        private void UpdatePayKartAll(int _bonNumber)
        {
            try
            {
                this._dsPos.Tables["PosKart"].Rows[0]["BonNo"] = _bonNumber;
                if (_bonNumber > 0)
                    this._dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DateTime.Now;
                else
                    this._dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;

                decimal _totalModtaget = 0;
                decimal _totalRounded = 0;
                decimal _sumLines = 0;
                decimal _payedForm = 0;
                decimal _byttePenge = 0;
                decimal _klipVarerTotals = 0;

                _sumLines = datatable_tools.SumCollunmInDataTable("ItemAmount", this._dsPos.Tables["PosLine"]);
                _payedForm = datatable_tools.SumCollunmInDataTable("Amount", this._dsPos.Tables["PosPayLine"]);
                _totalRounded = datatable_tools.SumCollunmInDataTable("AmountRounded", this._dsPos.Tables["PosPayLine"]);
                _klipVarerTotals = datatable_tools.SumCollunmInDataTableWhere("ItemAmount", this._dsPos.Tables["PosLine"], "CalcMoms=1");

                _totalModtaget = _payedForm;
                if(_TestRun)
                    LandaroMessageBox.Show("_sumLinesPayed:" + _payedForm.ToString() + " - ((_sumLines + _totalPayedRounded) - _bundrabatBelob):" + (_sumLines + _totalRounded - _bundrabatBelob).ToString());
                _byttePenge = _payedForm - ((_sumLines + _totalRounded) - _bundrabatBelob);

                this._dsPos.Tables["PosKart"].Rows[0]["AmountTotalBeforeDiscount"] = _sumLines;
                // AmountTotal is the line sum minus the end discount; the undiscounted sum goes to
                // AmountTotalBeforeDiscount.
                this._dsPos.Tables["PosKart"].Rows[0]["AmountTotal"] = _sumLines - _bundrabatBelob;
                // The whole discount comes off the CalcMoms=1 total before the 25% split. For
                // example, 125 taxable with 25 discount gives a base of 100, Amount 80 and
                // AmountVat 20.
                this._dsPos.Tables["PosKart"].Rows[0]["AmountVat"] = (_klipVarerTotals - _bundrabatBelob) - ((_klipVarerTotals - _bundrabatBelob) / 1.25m);
                this._dsPos.Tables["PosKart"].Rows[0]["Amount"] = (_klipVarerTotals - _bundrabatBelob) / 1.25m;

                this._dsPos.Tables["PosKart"].Rows[0]["UserName"] = this.EmployeeNamePOS;

                this._dsPos.Tables["PosKart"].Rows[0]["PengeModtaget"] = _totalModtaget;
                this._dsPos.Tables["PosKart"].Rows[0]["ByttePenge"] = _byttePenge;
                this._dsPos.Tables["PosKart"].Rows[0]["PengeAfrundet"] = _totalRounded;

                this._dsPos.Tables["PosKart"].Rows[0]["KasseNo"] = this.CashRegister;
                this._dsPos.Tables["PosKart"].Rows[0]["UserPosId"] = this.EmployeeIdPOS;

                this._dsPos.Tables["PosKart"].Rows[0]["SlutRabatProcent"] = this._bundrabatProcent;
                this._dsPos.Tables["PosKart"].Rows[0]["SlutRabatBelob"] = this._bundrabatBelob;

                // Pay-in/out takes precedence over gift card: type 1, then 2, otherwise 0.
                // PayInOutCausesId is written from _pay_in_or_out_id in every branch.
                if (this._pay_in_or_out)
                {
                    this._dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 1;
                    this._dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = this._pay_in_or_out_id;
                }
                else if (this._giftCard)
                {
                    this._dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 2;
                    this._dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = this._pay_in_or_out_id;
                }
                else
                {
                    this._dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 0;
                    this._dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = this._pay_in_or_out_id;
                }

                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsPosKart, this._dsPos, "PosKart", 0, false, "Id|Company");

                if (this._dsPos.Tables["PosPayLine"].Rows.Count > 0)
                {                    
                    for (int i = 0; i <= (_dsPos.Tables["PosPayLine"].Rows.Count - 1); i++)
                    {
                        // Each payment line gets the receipt number as BonId and ImmediateSale
                        // false before it is written.
                        this._dsPos.Tables["PosPayLine"].Rows[i]["BonId"] = _bonNumber;
                        this._dsPos.Tables["PosPayLine"].Rows[i]["ImmediateSale"] = false;
                        // AcceptChanges commits the edits in the whole DataTable before DoUpdate
                        // is handed the row index i.
                        this._dsPos.Tables["PosPayLine"].AcceptChanges();

                        // Writes row i using Id, LineNumber and Company as the key columns.
                        ToolLib.DbFunctionsAll.DoUpdate(this._dsPos.Tables["PosPayLine"], i, 0, false, "Id|LineNumber|Company");
                    }
                }
            }
            catch (Exception exc)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs UpdatePayKartAll (#_dsPos)", exc, "");
            }
        }

        /// <summary>
        /// Opens the product search seeded with the display text. On OK with a non-empty result,
        /// the search result replaces varenummer.
        /// </summary>
        private void SelectVare(ref string varenummer)
        {
            string _retur_value = "";
            System.Windows.Forms.DialogResult _dRes = new System.Windows.Forms.DialogResult();
            string _searchValue = F5_search.search_of_products(tbDisplay.Text, ref _dRes, "POS");
            if (_dRes == System.Windows.Forms.DialogResult.OK)
            {
                _retur_value = _searchValue;
            }

            if (_retur_value != "")
                varenummer = _retur_value;

            // This check runs even when the search was cancelled, so a number passed in that
            // GetStaticProduct cannot find is cleared to an empty string.
            if (ProductTools.GetStaticProduct(varenummer) == null)
            { varenummer = ""; }
        }

        /// <summary>
        /// Lets the user pick an invoice from the list built with _onlyInvoices true and settles it
        /// from the POS. The employee must be marked as a POS user, and FinishImmediatePayment must
        /// return true.
        /// </summary>
        private void SelectInvoice()
        {
            this.tbDisplay.Text = "";

            bool _onlyInvoices = true;

            List<SalesOrder_HeaderList> _list = new List<SalesOrder_HeaderList>();
            _list = BuildSalesOrder_HeaderList_InvoicePayment(_onlyInvoices);

            // An empty list shows the "no unpaid invoice" message instead of opening the search.
            if (_list.Count > 0)
            {
                DataTable _dtSearchId = new DataTable();
                _dtSearchId = ListConverter.ListConverter_ToDataTable<SalesOrder_HeaderList>(_list, "FAKHVD");

                System.Windows.Forms.DialogResult _dr = new System.Windows.Forms.DialogResult();
                string _returnId = F5_search.search_of_sales_order(_dtSearchId, "", ref _dr, "id");

                if (_dr == System.Windows.Forms.DialogResult.OK)
                {
                    int InvoiceID;
                    // An id that fails to parse leaves InvoiceID at 0, and the check below then
                    // drops it.
                    int.TryParse(_returnId, out InvoiceID);

                    if (InvoiceID > 0)
                    {
                        using (LandaroSalesOrdersEntities _salesOrdersCtx = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                        {
                            FAKHVD _fakHead = _salesOrdersCtx.FAKHVD.FirstOrDefault(w => w.id == InvoiceID);

                            if (_fakHead != null)
                            {
                                Medarbejder _employee = new Medarbejder();

                                using (LandaroStdDirectoriesEntities _standartsCtx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                {
                                    // The employee is matched on the active company and this
                                    // form's POS user id; FirstOrDefault gives null when none
                                    // matches.
                                    _employee = _standartsCtx.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.PosUserId == this.EmployeeIdPOS).FirstOrDefault();
                                }
                                
                                bool _emCanPay = false;
                                // IsPosUser is parsed from its string form. A null employee gives
                                // an empty string, which parses to false.
                                bool.TryParse(Convert.ToString(_employee?.IsPosUser), out _emCanPay);
                                // Because of short-circuiting, FinishImmediatePayment is only
                                // called for an employee who can pay.
                                if (_emCanPay && BookSalesOrder.FinishImmediatePayment(_fakHead, _employee))
                                {
                                    // The paid flag is saved through the same context that loaded
                                    // the invoice header.
                                    _fakHead.paid_from_pos = true;
                                    _salesOrdersCtx.SaveChanges();

                                    Log_files.AddToLandaroLog(MainModuls.LandaroSalesOrders, "LandaroPosSale2", "Faktura " + _fakHead.BilagsNr.ToString() + " er betalt fra POS som faktura.");

                                    // Once the invoice is paid and logged, the form is cleared.
                                    TbDisplayKeyDown_clearall();
                                }
                            }
                        }
                    }
                }
            }
            else
            { LandaroMessageBox.Show("Der findes ingen ubetalt faktura at vælge", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Shows a grid dialog over the given receipts, with date, amount and register as
        /// searchable columns. On OK, the active row's Id goes into bonId; otherwise bonId is left
        /// unchanged.
        /// </summary>
        private void SelectBon(ref string bonId, DataTable _dtSearchId)        
        {
            string _retur_value = "";

            SelectSearchFromGridForm_2 frm = new SelectSearchFromGridForm_2();
            // The dialog works on a copy, so the caller's table is not changed by it.
            frm._dtValgFra = _dtSearchId.Copy();

            frm._field1_name = "BonDate";
            frm._field1_title = "Dato";
            frm._field1_search = true;
            frm._field1_convert = false;

            frm._field2_name = "AmountTotal";
            frm._field2_title = "Beløb";
            frm._field2_search = true;
            frm._field2_convert = false;

            frm._field3_name = "KasseNo";
            frm._field3_title = "Kasse";
            frm._field3_search = true;
            frm._field3_convert = false;

            frm.tbSearchText.Focus();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _retur_value = frm.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();
            }

            if (_retur_value != "")
                bonId = _retur_value;

            // The form is disposed after its selection has been read.
            frm.Dispose();
        }

        /// <summary>
        /// Moves the display text into the item-number box when that box is empty. Otherwise it
        /// types the text as keystrokes into the focused control.
        /// </summary>
        private void SendDisplayText(bool DelDisplay, bool PressEnter)
        { 
            if (string.IsNullOrEmpty(tbVareNo.Text))
            {
                tbVareNo.Text = tbDisplay.Text;
            }
            else
            {
                SendKeys.Send(tbDisplay.Text);
            }
        
            if (DelDisplay)
                tbDisplay.Text = "";

            // The Enter key is sent to whichever control has focus at that moment.
            if (PressEnter)
                SendKeys.Send("{Enter}");
        }
    }
}
