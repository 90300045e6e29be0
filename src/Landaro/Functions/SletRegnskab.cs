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
    /// Chooses the company (regnskab) to delete; the active company is not offered. On OK,
    /// _thisRegnskab and _thisRegnskabName hold the chosen company.
    /// </summary>
    public class SletRegnskab : Form
    {
        public int _thisRegnskab;
        public string _thisRegnskabName = "";

        private UltraLabel lblHead;
        private UltraComboEditor cbRegnskab;
        private UltraButton buOk;
        private UltraButton buCancel;

        public SletRegnskab()
        {
            lblHead = new UltraLabel() { Left = 12, Top = 12, Width = 360, Height = 20, Text = "Vælg det regnskab der skal slettes" };
            cbRegnskab = new UltraComboEditor() { Left = 12, Top = 40, Width = 360 };
            buOk = new UltraButton() { Left = 216, Top = 75, Width = 75, Text = "Slet" };
            buCancel = new UltraButton() { Left = 297, Top = 75, Width = 75, Text = "Afbryd", DialogResult = DialogResult.Cancel };
            buOk.Click += buOk_Click;
            Controls.AddRange(new Control[] { lblHead, cbRegnskab, buOk, buCancel });
            CancelButton = buCancel;
            ClientSize = new System.Drawing.Size(384, 110);
            Text = "Slet regnskab";
            Load += SletRegnskab_Load;
        }

        private void SletRegnskab_Load(object sender, EventArgs e)
        {
            using (var efdata = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
            {
                cbRegnskab.DataSource = efdata.Companies
                    .Where(w => w.id != GlobalVar.ActiveId)
                    .OrderBy(o => o.id)
                    .Select(s => new { s.id, s.NAME })
                    .ToList();
                cbRegnskab.DisplayMember = "NAME";
                cbRegnskab.ValueMember = "id";
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            int id;
            if (cbRegnskab.Value == null || !int.TryParse(Convert.ToString(cbRegnskab.Value), out id))
                return;
            if (LandaroMessageBox.Show("Ønsker du at slette regnskab " + cbRegnskab.Text + " ?", "Slet regnskab", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            _thisRegnskab = id;
            _thisRegnskabName = cbRegnskab.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
