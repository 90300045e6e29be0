using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Asks where an item (and its bill of materials) is copied: the direction (from this company
    /// to another, or from another into this one), the other company, the item numbers on both
    /// sides and whether the item is created new in the company copied to.
    /// </summary>
    public class CopyDataTo : Form
    {
        public UltraComboEditor cbCopyToOrFrom;
        public UltraComboEditor cbToThisAcount;
        public UltraComboEditor cbFromThisAcount;
        public UltraTextEditor tbToVareNrEditFrom;
        public UltraTextEditor tbToVareNrEditTo;
        public UltraTextEditor tbFromVareNrEditFrom;
        public UltraTextEditor tbFromVareNrEditTo;
        public UltraCheckEditor cbNewVareTo;
        private UltraButton buOk;
        private UltraButton buCancel;

        /// <summary>The items of this company that can be copied.</summary>
        public DataTable _dtVareCopyTo = new DataTable();

        public CopyDataTo(int _copyDataToType, copyDataToOrFromType _doType)
        {
            cbCopyToOrFrom = new UltraComboEditor { Left = 140, Top = 12, Width = 220 };
            cbToThisAcount = new UltraComboEditor { Left = 140, Top = 44, Width = 220 };
            tbToVareNrEditFrom = new UltraTextEditor { Left = 140, Top = 76, Width = 105, ReadOnly = true };
            tbToVareNrEditTo = new UltraTextEditor { Left = 255, Top = 76, Width = 105 };
            cbNewVareTo = new UltraCheckEditor { Left = 140, Top = 104, Width = 220, Text = "Opret som ny vare" };
            cbFromThisAcount = new UltraComboEditor { Left = 140, Top = 140, Width = 220 };
            tbFromVareNrEditFrom = new UltraTextEditor { Left = 140, Top = 172, Width = 105, ReadOnly = true };
            tbFromVareNrEditTo = new UltraTextEditor { Left = 255, Top = 172, Width = 105 };
            buOk = new UltraButton { Text = "OK", Left = 204, Top = 210, Width = 75, DialogResult = DialogResult.OK };
            buCancel = new UltraButton { Text = "Fortryd", Left = 285, Top = 210, Width = 75, DialogResult = DialogResult.Cancel };

            foreach (copyDataToOrFromType _type in new[] { copyDataToOrFromType.CopyToFrom, copyDataToOrFromType.CopyFromTo })
                cbCopyToOrFrom.Items.Add((int)_type, SystemEnums.GetDescription(_type));
            cbCopyToOrFrom.Value = (int)_doType;

            Controls.AddRange(new Control[] {
                new UltraLabel { Text = "Kopier", Left = 12, Top = 15, Width = 120 }, cbCopyToOrFrom,
                new UltraLabel { Text = "Til regnskab", Left = 12, Top = 47, Width = 120 }, cbToThisAcount,
                new UltraLabel { Text = "Vare Nr. (fra/til)", Left = 12, Top = 79, Width = 120 }, tbToVareNrEditFrom, tbToVareNrEditTo, cbNewVareTo,
                new UltraLabel { Text = "Fra regnskab", Left = 12, Top = 143, Width = 120 }, cbFromThisAcount,
                new UltraLabel { Text = "Vare Nr. (til/fra)", Left = 12, Top = 175, Width = 120 }, tbFromVareNrEditFrom, tbFromVareNrEditTo,
                buOk, buCancel });
            AcceptButton = buOk;
            CancelButton = buCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(372, 246);
            Load += CopyDataTo_Load;
        }

        /// <summary>
        /// The other companies, without the active one, for both directions.
        /// </summary>
        private void CopyDataTo_Load(object sender, EventArgs e)
        {
            DataTable companies = new CompanyDAL().GetCompanyList();
            foreach (DataRow active in companies.Select("id = " + GlobalVar.ActiveId)) companies.Rows.Remove(active);
            foreach (UltraComboEditor _combo in new[] { cbToThisAcount, cbFromThisAcount })
            {
                _combo.DataSource = companies.Copy();
                _combo.DisplayMember = "NAME";
                _combo.ValueMember = "id";
                if (companies.Rows.Count > 0) _combo.SelectedIndex = 0;
            }
        }
    }
}
