/*
 * The constructor fills the combo with the active company's other debtors, sorted by number. The
 * OK handler loads the chosen debtor and applies the currency rule. Based on the document type, it
 * then edits either the work-order head (OPGHVD_TMP, keyed by Id) or the invoice head (FAKHVD_TMP,
 * keyed by id), and saves. The result fields are set only after the save. OK has no DialogResult
 * of its own, so any early return keeps the dialog open.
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
    /// Moves an open document (a sales order/invoice, "Faktura", or a work order, "Arbejdsordre")
    /// to another debtor: the chosen debtor's number, name, contact, address and group are written
    /// on the document's head. With lines on the document, the new debtor must use the document's
    /// currency. On OK new_debitor holds the new debtor's number; the caller recalculates the head.
    /// </summary>
    public class ChangeDebitor : Form
    {
        /// <summary>
        /// Stays empty unless the head was saved. The caller should read it only after
        /// DialogResult.OK.
        /// </summary>
        public string new_debitor = "";
        public bool upd_lines = true;
        public UltraComboEditor cb_debitor;
        private UltraTextEditor tb_old_debitor;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private Label label1;
        private Label label2;
        private readonly string _old_debitor_no;
        private readonly int _doc_id;
        private readonly string _doc_type;
        private readonly string _currency;
        /// <summary>
        /// With zero lines the currency check is skipped, and the head simply takes the new
        /// debtor's currency.
        /// </summary>
        private readonly int _line_count;

        public ChangeDebitor(string old_debitor_no, string old_debitor_name, int doc_no, int doc_id, string doc_text, string doc_type, string currency, int line_count, string called_from, bool from_list = false)
        {
            _old_debitor_no = old_debitor_no;
            _doc_id = doc_id;
            _doc_type = doc_type;
            // A null currency becomes an empty string, which also switches the currency check off.
            _currency = currency ?? "";
            _line_count = line_count;
            InitializeComponent();
            tb_old_debitor.Text = old_debitor_no + " - " + old_debitor_name;
            this.Text = "Skift Debitor - " + doc_type + " " + doc_no + " " + doc_text;
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The present debtor is left out of the list. The item data value is the debtor
                // number, which bu_ok_Click reads back.
                foreach (var d in db.Debitor.Where(w => w.Company == GlobalVar.ActiveId && w.DebitorNr != old_debitor_no).OrderBy(o => o.DebitorNr).ToList())
                    cb_debitor.Items.Add(d.DebitorNr, d.DebitorNr + " - " + d.Navn);
            }
            bu_ok.Click += bu_ok_Click;
        }

        private void bu_ok_Click(object sender, EventArgs e)
        {
            string debitor_no = Convert.ToString(cb_debitor.Value);
            // An empty choice or the same debtor returns without saving.
            if (string.IsNullOrEmpty(debitor_no) || debitor_no == _old_debitor_no) return;
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                Debitor d = db.Debitor.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.DebitorNr == debitor_no);
                if (d == null) return;
                // A debtor without Valuta counts as using the company's standard currency.
                string valuta = string.IsNullOrEmpty(d.Valuta) ? GlobalVar.ActiveStdValuta : d.Valuta;
                // All three conditions must hold to block the change. For example, a document with
                // 3 lines in one currency and a debtor in another is refused. The same document
                // with 0 lines is accepted, and its head currency is switched.
                if (_line_count > 0 && _currency != "" && valuta != _currency)
                {
                    LandaroMessageBox.Show("Debitor " + debitor_no + " har valuta " + valuta + ", bilaget har linjer i " + _currency + "!", "Skift Debitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // A null debtor group becomes 0 and is written to both kinds of head.
                short gruppe = (short)d.Gruppe.GetValueOrDefault();
                // This is an exact string comparison. Every other doc_type value goes to the
                // invoice head table.
                if (_doc_type == "Arbejdsordre")
                {
                    OPGHVD_TMP h = db.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == _doc_id);
                    // A missing head returns before SaveChanges, so nothing is written.
                    if (h == null) return;
                    h.FakKundeNr = d.DebitorNr; h.FakKundeNavn = d.Navn; h.FakKundeAtt = d.Kontakt; h.FakKundeAdr1 = d.Adresse1; h.FakKundeAdr2 = d.Adresse2;
                    h.FakKundePostNr = d.PostNr; h.FakKundeBy = d.Bynavn; h.FakKundeGruppe = gruppe; h.Valuta = valuta; h.m_date = DateTime.Now; h.m_by = GlobalVar._CurrentUserId;
                }
                else
                {
                    FAKHVD_TMP h = db.FAKHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == _doc_id);
                    // A missing invoice head likewise returns without saving.
                    if (h == null) return;
                    h.FakKundeNr = d.DebitorNr; h.FakKundeNavn = d.Navn; h.FakKundeAtt = d.Kontakt; h.FakKundeAdr1 = d.Adresse1; h.FakKundeAdr2 = d.Adresse2;
                    h.FakKundePostNr = d.PostNr; h.FakKundeBy = d.Bynavn; h.FakKundeGruppe = gruppe; h.Valuta = valuta; h.m_date = DateTime.Now; h.m_by = GlobalVar._CurrentUserId;
                }
                db.SaveChanges();
            }
            // Reached only after SaveChanges returned, so OK means the head holds the new debtor.
            new_debitor = debitor_no;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.cb_debitor = new UltraComboEditor();
            this.tb_old_debitor = new UltraTextEditor();
            this.bu_ok = new UltraButton();
            this.bu_cancel = new UltraButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(100, 21);
            this.label1.Text = "Nuværende debitor";
            this.tb_old_debitor.Location = new System.Drawing.Point(118, 12);
            this.tb_old_debitor.Name = "tb_old_debitor";
            this.tb_old_debitor.Size = new System.Drawing.Size(260, 21);
            this.tb_old_debitor.ReadOnly = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(100, 21);
            this.label2.Text = "Ny debitor";
            this.cb_debitor.Location = new System.Drawing.Point(118, 39);
            this.cb_debitor.Name = "cb_debitor";
            this.cb_debitor.Size = new System.Drawing.Size(260, 21);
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
            this.Controls.Add(this.tb_old_debitor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_debitor);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeDebitor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
