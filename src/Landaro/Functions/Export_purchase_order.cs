/*
 * Shows a small dialog that writes the lines of one purchase order to a CSV file. The Eksporter
 * click loads the lines through a short-lived entity context, asks for a file name, builds a
 * header plus one semicolon-joined row per line and saves it as UTF-8. DialogResult.OK is set only
 * after the file is written; Annuller, the CancelButton, closes with Cancel.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    /// <summary>
    /// Exports the lines of one purchase order (PurchLine_TMP of the order id given) to a
    /// semicolon separated file: line no., item no., text, quantity, unit, price, discount %,
    /// total. Eksporter asks for the file, writes it and closes with DialogResult.OK; Annuller
    /// closes with Cancel.
    /// </summary>
    public class Export_purchase_order : Form
    {
        private readonly int _purch_id;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton bu_ok;
        private Infragistics.Win.Misc.UltraButton bu_cancel;

        public Export_purchase_order(int purch_id)
        {
            _purch_id = purch_id;
            InitializeComponent();
        }

        private void bu_ok_Click(object sender, EventArgs e)
        {
            using (LandaroPurchaseOrdersEntities Context = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
            {
                // Lines are scoped to the active company as well as the order id, and sorted by
                // LinieNr so the file keeps the order's line sequence.
                var Lines = Context.PurchLine_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Hvd_id == _purch_id).OrderBy(o => o.LinieNr).ToList();
                // With no lines the form stays open after the message and no file is written.
                if (Lines.Count == 0)
                {
                    MessageBox.Show("Købsordren har ingen linjer", "Eksport linjer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The suggested name uses the first line's BilagsNr, e.g. Købsordre_1234.csv.
                using (SaveFileDialog Dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = "Købsordre_" + Lines[0].BilagsNr.ToString() + ".csv" })
                {
                    // Cancelling here also leaves the form open with no result set.
                    if (Dialog.ShowDialog() != DialogResult.OK)
                        return;
                    // Danish formatting writes 12.5 as 12,5, which does not clash with the
                    // semicolon separator; null numbers are written as 0.
                    CultureInfo da = CultureInfo.GetCultureInfo("da-DK");
                    StringBuilder Csv = new StringBuilder();
                    Csv.AppendLine("LinieNr;VareNr;Betegnelse;Antal;Enhed;Pris;RabatPct;Ialt");
                    foreach (var Line in Lines)
                        Csv.AppendLine(string.Join(";", Line.LinieNr.ToString(), Line.VareNr, Line.Betegnelse, (Line.Antal ?? 0).ToString(da), Line.Enhed, (Line.Pris ?? 0).ToString(da), (Line.RabatPct ?? 0).ToString(da), (Line.Ialt ?? 0).ToString(da)));
                    File.WriteAllText(Dialog.FileName, Csv.ToString(), Encoding.UTF8);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.bu_ok = new Infragistics.Win.Misc.UltraButton();
            this.bu_cancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(280, 21);
            this.label1.Text = "Eksporter købsordrens linjer til fil";
            // 
            // bu_ok
            // 
            this.bu_ok.Location = new System.Drawing.Point(136, 48);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "Eksporter";
            this.bu_ok.Click += new System.EventHandler(this.bu_ok_Click);
            // 
            // bu_cancel
            // 
            this.bu_cancel.Location = new System.Drawing.Point(217, 48);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // Export_purchase_order
            // 
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(304, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Export_purchase_order";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eksport linjer";
            this.ResumeLayout(false);
        }
    }
}
