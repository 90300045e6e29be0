using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks how a journal line is accrued: the first month, the number of months, debit or credit
    /// and the offset account. OK closes with DialogResult.OK.
    /// </summary>
    public class Prompt_Journal_accrual : Form
    {
        public UltraDateTimeEditor CbStartMonth;
        public UltraNumericEditor TbxDuration;
        public UltraOptionSet RbDebitCredit;
        public UltraCombo CbOffsetAccount;
        private UltraButton buOk;
        private UltraButton buCancel;

        public Prompt_Journal_accrual()
        {
            InitializeComponent();
            CbOffsetAccount.DataSource = DBFinansKontiFunc.GetAllFianskonti();
            CbOffsetAccount.DisplayMember = "KontoNr";
            CbOffsetAccount.ValueMember = "KontoNr";
        }

        private void InitializeComponent()
        {
            this.CbStartMonth = new UltraDateTimeEditor();
            this.TbxDuration = new UltraNumericEditor();
            this.RbDebitCredit = new UltraOptionSet();
            this.CbOffsetAccount = new UltraCombo();
            this.buOk = new UltraButton();
            this.buCancel = new UltraButton();
            UltraLabel lStart = new UltraLabel { Text = "Første måned", Left = 12, Top = 15, Width = 110 };
            UltraLabel lDuration = new UltraLabel { Text = "Antal måneder", Left = 12, Top = 45, Width = 110 };
            UltraLabel lDebitCredit = new UltraLabel { Text = "Debet/Kredit", Left = 12, Top = 75, Width = 110 };
            UltraLabel lOffset = new UltraLabel { Text = "Modkonto", Left = 12, Top = 105, Width = 110 };
            this.CbStartMonth.SetBounds(130, 12, 150, 22);
            this.TbxDuration.SetBounds(130, 42, 80, 22);
            this.TbxDuration.Value = 12;
            this.RbDebitCredit.SetBounds(130, 72, 150, 24);
            this.RbDebitCredit.Items.Add("D", "Debet");
            this.RbDebitCredit.Items.Add("C", "Kredit");
            this.CbOffsetAccount.SetBounds(130, 102, 150, 22);
            this.buOk.Text = "OK";
            this.buOk.SetBounds(130, 140, 70, 26);
            this.buOk.DialogResult = DialogResult.OK;
            this.buCancel.Text = "Annuller";
            this.buCancel.SetBounds(210, 140, 70, 26);
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lStart, lDuration, lDebitCredit, lOffset, this.CbStartMonth, this.TbxDuration, this.RbDebitCredit, this.CbOffsetAccount, this.buOk, this.buCancel });
            this.AcceptButton = this.buOk;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(300, 180);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Periodisering";
        }
    }
}
