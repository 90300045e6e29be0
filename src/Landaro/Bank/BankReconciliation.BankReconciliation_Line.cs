/*
 * Holds one line's values as settable properties with defaults, plus reconciliation status and a
 * selection flag; the partial form declaration adds no members.
 */
using System;
using System.Windows.Forms;

namespace Landaro.Bank
{

    public partial class BankReconciliation : Form
    {
    }


    public class BankReconciliation_Line
    {
        public bool Reconciled { get; set; } = false;
        public string ReconciledId { get; set; } = "";
        public string ReconciledFileLines { get; set; } = "";
        public int id { get; set; } = 0;
        /// <summary>
        /// Defaults to the local date at creation, with the time set to midnight.
        /// </summary>
        public DateTime Dato { get; set; } = DateTime.Now.Date;
        public string Tekst { get; set; } = "";
        public decimal Belob { get; set; } = 0.00m;
        public bool Selected { get; set; } = false;


    }

}
