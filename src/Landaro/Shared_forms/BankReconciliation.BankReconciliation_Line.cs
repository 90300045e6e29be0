/*
 * Holds a property bag for one bank line: its values plus reconciliation and selection flags,
 * alongside an empty partial of the BankReconciliation form. No logic runs in this file.
 */
using System;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class BankReconciliation : Form
    {
    }

    #region Bank observation line class

    public class BankReconciliation_Line
    {
        public bool Reconciled { get; set; }
        public string ReconciledId { get;  set; } = "";

        public string ReconciledFileLines { get; set; } = ""; 
        /// <summary>
        /// Defaults to today's date with the time stripped, so a line that is never assigned still
        /// carries a date.
        /// </summary>
        public DateTime Dato { get; set; } = DateTime.Now.Date;
        public string Tekst { get; set; } = "";
        public decimal Belob { get; set; } = 0.00m;
        public int id { get; set; }
        public bool Selected { get; set; }

    }

    #endregion
}
