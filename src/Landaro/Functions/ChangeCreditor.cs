/*
 * The constructor stores the document's keys and fills the combo with the active company's other
 * creditors. The OK handler then validates the choice, loads the creditor and checks its currency.
 * It then loads the PurchTable_TMP head by id, copies the fields and saves. The result fields are
 * set only after that save. Cancel closes through its button's DialogResult. OK has none, so every
 * early return in the handler leaves the dialog open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    /// <summary>
    /// Moves an open purchase document (PurchTable_TMP) to another creditor: the chosen creditor's
    /// number, name, contact, address, group and currency are written on the document's head, and
    /// its VAT code when the creditor has one (else the head keeps tax_code). The new creditor must
    /// use the document's currency. On OK new_Kreditor holds the new creditor's number; the caller
    /// recalculates the head.
    /// </summary>
    public class ChangeCreditor : Form
    {
        /// <summary>
        /// Stays empty unless bu_ok_Click reached the end after SaveChanges, so the caller should
        /// read it only after DialogResult.OK.
        /// </summary>
        public string new_Kreditor = "";
        public UltraComboEditor cb_kreditor;
        private UltraTextEditor tb_old_kreditor;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private Label label1;
        private Label label2;
        private readonly string _old_kreditor_no;
        private readonly int _doc_id;
        private readonly string _currency;
        /// <summary>
        /// This VAT code is written to the head when the chosen creditor's Momskode is null.
        /// </summary>
        private readonly int _tax_code;

        public ChangeCreditor(string old_kreditor_no, string old_kreditor_name, int doc_no, int doc_id, string doc_text, string doc_type, string currency, int tax_code, bool from_list = false)
        {
            _old_kreditor_no = old_kreditor_no;
            _doc_id = doc_id;
            // A null currency becomes an empty string, which later switches the currency check
            // off.
            _currency = currency ?? "";
            _tax_code = tax_code;
            InitializeComponent();
            tb_old_kreditor.Text = old_kreditor_no + " - " + old_kreditor_name;
            this.Text = "Skift Kreditor - " + doc_type + " " + doc_no + " " + doc_text;
            using (LandaroPurchaseOrdersEntities db = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
            {
                // The present creditor is left out of the list. Each item's data value is the
                // creditor number, which bu_ok_Click reads back through cb_kreditor.Value.
                foreach (var k in db.Kreditor.Where(w => w.Company == GlobalVar.ActiveId && w.KreditorNr != old_kreditor_no).OrderBy(o => o.KreditorNr).ToList())
                    cb_kreditor.Items.Add(k.KreditorNr, k.KreditorNr + " - " + k.Navn);
            }
            bu_ok.Click += bu_ok_Click;
        }

        private void bu_ok_Click(object sender, EventArgs e)
        {
            string kreditor_no = Convert.ToString(cb_kreditor.Value);
            // An empty choice or the same creditor does nothing and the dialog stays open.
            if (string.IsNullOrEmpty(kreditor_no) || kreditor_no == _old_kreditor_no) return;
            using (LandaroPurchaseOrdersEntities db = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
            {
                var k = db.Kreditor.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.KreditorNr == kreditor_no);
                if (k == null) return;
                // A creditor without Valuta counts as using the company's standard currency. For
                // example, such a creditor on a document in the standard currency passes the check
                // below.
                string valuta = string.IsNullOrEmpty(k.Valuta) ? GlobalVar.ActiveStdValuta : k.Valuta;
                if (_currency != "" && valuta != _currency)
                {
                    LandaroMessageBox.Show("Kreditor " + kreditor_no + " har valuta " + valuta + ", bilaget er i " + _currency + "!", "Skift Kreditor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                PurchTable_TMP h = db.PurchTable_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == _doc_id);
                // If the head row is not found, nothing is saved and new_Kreditor stays empty.
                if (h == null) return;
                h.FakKundeNr = k.KreditorNr; h.FakKundeNavn = k.Navn; h.FakKundeAtt = k.Kontakt; h.FakKundeAdr1 = k.Adresse1; h.FakKundeAdr2 = k.Adresse2;
                // A null creditor group is written as 0.
                h.FakKundePostNr = k.PostNr; h.FakKundeBy = k.Bynavn; h.FakKundeGruppe = (short)k.Gruppe.GetValueOrDefault(); h.Valuta = valuta;
                h.tax_code = k.Momskode ?? _tax_code; h.m_date = DateTime.Now; h.m_by = GlobalVar._CurrentUserId;
                db.SaveChanges();
            }
            // Set only after SaveChanges returned, so OK means the head was written.
            new_Kreditor = kreditor_no;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.cb_kreditor = new UltraComboEditor();
            this.tb_old_kreditor = new UltraTextEditor();
            this.bu_ok = new UltraButton();
            this.bu_cancel = new UltraButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(100, 21);
            this.label1.Text = "Nuværende kreditor";
            this.tb_old_kreditor.Location = new System.Drawing.Point(118, 12);
            this.tb_old_kreditor.Name = "tb_old_kreditor";
            this.tb_old_kreditor.Size = new System.Drawing.Size(260, 21);
            this.tb_old_kreditor.ReadOnly = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(100, 21);
            this.label2.Text = "Ny kreditor";
            this.cb_kreditor.Location = new System.Drawing.Point(118, 39);
            this.cb_kreditor.Name = "cb_kreditor";
            this.cb_kreditor.Size = new System.Drawing.Size(260, 21);
            this.bu_ok.Location = new System.Drawing.Point(222, 73);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_cancel.Location = new System.Drawing.Point(303, 73);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(390, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_old_kreditor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_kreditor);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeCreditor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
