/*
 * The form's controls are built in code and are read by the caller after OK. The status combo is
 * filled through the write-only SetInvoiceStatus property. The base constructor fills it with
 * sales statuses. CopyVoucher's constructor runs after it and refills the combo with purchase
 * statuses, and adds property aliases under the older names.
 */
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Functions
{
    /// <summary>
    /// The copy dialog of a booked document: how to copy it (CbCopyType "0" as it is, "1" as a
    /// credit note), the status the copy starts in, whether text lines, serial and batch numbers
    /// and the supplier number go along, and a note.
    /// </summary>
    public class CopyInvoice : Form
    {
        public UltraComboEditor CbCopyType;
        public UltraComboEditor CbInvoiceStatus;
        public UltraCheckEditor CbTextLineInfo;
        public UltraCheckEditor CbSerieNo;
        public UltraCheckEditor CbBatchNo;
        public UltraCheckEditor CbSupplierNo;
        public UltraTextEditor tbNotat;
        private UltraButton BtnOk;
        private UltraButton BtnCancel;

        public CopyInvoice()
        {
            CbCopyType = new UltraComboEditor { Left = 12, Top = 12, Width = 260 };
            CbCopyType.Items.Add(0, "Kopier bilag");
            CbCopyType.Items.Add(1, "Kopier som kreditnota");
            // Value 0 matches the first item's data value, so the dialog opens on a plain copy
            // rather than a credit note.
            CbCopyType.Value = 0;
            CbInvoiceStatus = new UltraComboEditor { Left = 12, Top = 40, Width = 260 };
            CbTextLineInfo = new UltraCheckEditor { Left = 12, Top = 68, Width = 260, Text = "Tekstlinje med bilagsinfo", Checked = true };
            CbSerieNo = new UltraCheckEditor { Left = 12, Top = 92, Width = 260, Text = "Kopier serienumre" };
            CbBatchNo = new UltraCheckEditor { Left = 12, Top = 116, Width = 260, Text = "Kopier batchnumre" };
            CbSupplierNo = new UltraCheckEditor { Left = 12, Top = 140, Width = 260, Text = "Kopier leverandørnr." };
            tbNotat = new UltraTextEditor { Left = 12, Top = 166, Width = 260 };
            BtnOk = new UltraButton { Left = 116, Top = 198, Width = 75, Text = "OK", DialogResult = DialogResult.OK };
            BtnCancel = new UltraButton { Left = 197, Top = 198, Width = 75, Text = "Annuller", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { CbCopyType, CbInvoiceStatus, CbTextLineInfo, CbSerieNo, CbBatchNo, CbSupplierNo, tbNotat, BtnOk, BtnCancel });
            AcceptButton = BtnOk;
            CancelButton = BtnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(284, 232);
            // This comes last because the setter needs CbInvoiceStatus to exist. It gives sales
            // statuses by default.
            SetInvoiceStatus = FromModul.SalesOrder;
        }

        /// <summary>The module the document comes from; CbInvoiceStatus offers that module's open statuses.</summary>
        public FromModul SetInvoiceStatus
        {
            set
            {
                // Cleared first so a second assignment, as in CopyVoucher, replaces the list
                // instead of appending to it.
                CbInvoiceStatus.Items.Clear();
                // Every module other than SalesOrder gets the purchase statuses.
                if (value == FromModul.SalesOrder)
                {
                    // Each item's data value is the enum's int value and its text is the enum's
                    // description, so the caller casts the chosen value back to the enum.
                    foreach (OrdreStatus s in new[] { OrdreStatus.Oprettet, OrdreStatus.Tilbud, OrdreStatus.Ordre, OrdreStatus.Følgeseddel })
                        CbInvoiceStatus.Items.Add((int)s, SystemEnums.GetDescription(s));
                }
                else
                {
                    foreach (PurchStatus s in new[] { PurchStatus.PurchCreatedNote, PurchStatus.PurchRequestNote, PurchStatus.PurchOrderNote, PurchStatus.PurchDeliveryNote })
                        CbInvoiceStatus.Items.Add((int)s, SystemEnums.GetDescription(s));
                }
                // Both lists have four items, so Items[0] exists. The copy starts as Oprettet for
                // sales or PurchCreatedNote for purchases.
                CbInvoiceStatus.Value = CbInvoiceStatus.Items[0].DataValue;
            }
        }
    }

    /// <summary>
    /// The same copy dialog under its older name and control names, as the purchase screens use it.
    /// </summary>
    public class CopyVoucher : CopyInvoice
    {
        /// <summary>
        /// These aliases return the same control instances, so either name reads and changes the
        /// same state.
        /// </summary>
        public UltraComboEditor cb_copy_type => CbCopyType;
        public UltraCheckEditor cb_TextLineInfo => CbTextLineInfo;
        public UltraCheckEditor cbSerieNr => CbSerieNo;
        public UltraCheckEditor cbBatchNr => CbBatchNo;
        public UltraCheckEditor cbKreditorNr => CbSupplierNo;

        public CopyVoucher()
        {
            // The base constructor has already filled the sales statuses. This replaces them with
            // the purchase ones and resets the choice to the first.
            SetInvoiceStatus = FromModul.from_purch_invoice;
        }
    }
}
