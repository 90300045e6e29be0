/*
 * Event handlers for the creditor card form cover renaming the creditor number, printing an
 * address label, opening the contact list, keeping two e-mail boxes in step, reacting to the
 * invoice line type, and laying out the lookup combos. The rename and label handlers read the
 * creditor number from eKreditorNr. CheckContainDocument reads the active gridPoster row and sets
 * the records_documents toolbar image. The three combo layouts go through ShowOnlyColumns, which
 * takes its columns as key, caption and width triples.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {
        // The external statement is printed as the internal one, on the layout KreKontoudtogEkstern.
        private void bu_external_account_statement_Click(object sender, EventArgs e)
        {
            bu_internal_account_statement_Click(sender, e);
        }

        private void btn_change_debitor_no_Click(object sender, EventArgs e)
        {
            // The old number and name are kept before the dialog opens, because a successful
            // rename overwrites eKreditorNr and the log line needs both old values.
            string text = this.eKreditorNr.Text;
            string text2 = this.eNavn.Text;
            using (Landaro.Functions.Change_deb_kre_pro_no change_deb_kre_pro_no = new Landaro.Functions.Change_deb_kre_pro_no(this.eKreditorNr.Text, this.eNavn.Text, "kreditor"))
            {
                change_deb_kre_pro_no.Text = "Skift kreditor nummer";
                if (change_deb_kre_pro_no.ShowDialog() == DialogResult.OK)
                {
                    string new_item_no = change_deb_kre_pro_no.new_item_no;
                    // The text box is updated, the alert shown and the change logged only when
                    // Change_Creditor returns true.
                    if (Landaro.Functions.merge_rename.Change_Creditor(new_item_no, text, "rename"))
                    {
                        this.eKreditorNr.Text = new_item_no;
                        Landaro.Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Nyt KreditorNr.", "Kreditor nummer er blevet ændret til:", "KreditorNr", "KreditorKartotek", new System.Drawing.Size(300, 200));
                        Landaro.Utilities.Log_files.AddToLandaroLog(Landaro.Utilities.MainModuls.Kreditor, "KreditorKartotek", "Kreditor " + text2 + " - " + text + " er blevet ændret til " + new_item_no);
                    }
                    // The cancel tool is disabled after any OK from the dialog, even when the
                    // rename returned false.
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                }
            }
        }

        // Address label of the creditor shown, on the layout Kre_Labels.
        private void btn_adr_lbl_Click(object sender, EventArgs e)
        {
            try
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    System.Data.DataTable dt = db_creditor_func.get_creditor_by_no(eKreditorNr.Text, conn.da);
                    // The one language value is used both to look up the Kre_Labels report detail
                    // and to print the labels.
                    string lang = "dk";
                    Utilities.ReportDetailData rdd = Landaro.Reports.ReportDetail.GetReportDetail(V_Reportname: "Kre_Labels", Language: lang);
                    Landaro.Reports.ReportsPurchase rp = new Landaro.Reports.ReportsPurchase(rdd);
                    rp.Print_Creditor_labels(rdd, dt, false, lang);
                }
            }
            catch (Exception f)
            {
                // The error is logged and not rethrown, so a failed print leaves the form open.
                // The log name is the current time with slashes and spaces turned into underscores
                // and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KreditorKartotek.cs btn_adr_lbl_Click (#FULL)", f);
            }
        }

        private void BtnContacts_Click(object sender, EventArgs e)
        {
            // The contact form is shown modeless as a child of the main form, at the top left, for
            // the creditor number currently in the text box.
            var frm = new CRMContactsMini() { Text = "Kontakter", AccountNo = eKreditorNr.Text, CrmContactTypes = CrmTypes.Kreditor, MdiParent = GlobalVar.MainForm, StartPosition = FormStartPosition.Manual, Top = 0, Left = 0 };
            frm.Show();
        }

        // Account, IBAN, reg. and SWIFT numbers and the OCR creditor number take no spaces.
        private void NoWhiteSpace_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the whitespace key, and every other key is let
            // through.
            e.Handled = char.IsWhiteSpace(e.KeyChar);
        }

        private void eKreditorNr_Leave(object sender, EventArgs e)
        {
            eKreditorNr.Text = eKreditorNr.Text.Trim();
        }

        // ePDFMail and tbx_email_p_default show the same field; an edit in one shows in the other.
        private void ePDFMail_ValueChanged(object sender, EventArgs e)
        {
            // The inequality check stops the two ValueChanged handlers from setting each other
            // without end.
            if (tbx_email_p_default.Text != ePDFMail.Text)
                tbx_email_p_default.Text = ePDFMail.Text;
        }

        private void tbx_email_p_default_ValueChanged(object sender, EventArgs e)
        {
            if (ePDFMail.Text != tbx_email_p_default.Text)
                ePDFMail.Text = tbx_email_p_default.Text;
        }

        private void cb_invoice_line_types_ValueChanged(object sender, EventArgs e)
        {
            // Any change of the line type sets this flag. Nothing here clears it.
            line_types_changed = true;
        }

        // After a line type is chosen, the number is picked from the list of that type.
        private void cb_invoice_line_types_AfterCloseUp(object sender, EventArgs e)
        {
            invoice_line_settings();
        }

        private void tbx_invoice_line_number_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 starts the same number lookup as closing the line type dropdown.
            if (e.KeyCode == Keys.F5)
                invoice_line_settings();
        }

        private void cb_vat_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The three VAT code columns are given as triples, and they appear left to right in
            // that order.
            ShowOnlyColumns(cb_vat_code, e, "vat_short_code", "Momskode", 150, "vat_code_txt", "Beskrivelse", 250, "vat_rate", "%", 100);
        }

        private void cbBankPaymentProposals_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ShowOnlyColumns(cbBankPaymentProposals, e, "Description", "Forslag", 250);
        }

        private void cb_invoice_line_types_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ShowOnlyColumns(cb_invoice_line_types, e, "Description", "Linjetype", 150);
        }

        // The records_documents tool shows whether the active post has documents, looked up as
        // ToolClick_records_documents opens them: "K" posts by the line's guid, "L" posts as
        // purchase invoices of the account.
        private void CheckContainDocument()
        {
            try
            {
                // With no active row, or an index below zero, the tool is only reset to the plain
                // image.
                if (gridPoster.ActiveRow != null && gridPoster.ActiveRow.Index >= 0)
                {
                    string postType = Convert.ToString(gridPoster.ActiveRow.Cells["BilagsType"].Value);
                    bool contains = false;
                    int numberDocs = 0;
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // Posting types other than K and L leave contains false and the count at
                        // 0.
                        if (postType == "K")
                            contains = db_documents_func.document_exist("", (int)DocumentFromModule.Unknown, (int)DocumentFromSubModule.Bilagsfil, Convert.ToString(gridPoster.ActiveRow.Cells["unique_guid_line"].Value), conn.da, ref numberDocs);
                        else if (postType == "L")
                            contains = db_documents_func.document_exist(Convert.ToString(gridPoster.ActiveRow.Cells["KontoNr"].Value), (int)DocumentFromModule.Indkøb, (int)DocumentFromSubModule.Faktura, Convert.ToString(gridPoster.ActiveRow.Cells["BilagsNr"].Value), conn.da, ref numberDocs);
                    }
                    Landaro.Functions.RibbonMenu.Documents(ultraToolbarsManager1, "records_documents", contains, numberDocs, _image_documents_exits, _image_documents);
                }
                else
                {
                    ultraToolbarsManager1.Tools["records_documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Kreditorkartotek.cs CheckContainDocument (#FULL)", ex, "");
            }
        }

        // Every column is hidden first; then the given columns (key, caption, width) are shown in order.
        private void ShowOnlyColumns(UltraCombo combo, InitializeLayoutEventArgs e, params object[] columns)
        {
            combo.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            combo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            // Each column is hidden and handed to GridFilter.@default before any is shown again.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }
            // The loop runs only over complete triples. With 9 arguments i is 0, 3 and 6. With 7
            // arguments the seventh is ignored.
            for (int i = 0; i + 2 < columns.Length; i += 3)
            {
                // The arguments must be string, string and int in that order, or the casts throw.
                string key = (string)columns[i];
                if (!band.Columns.Exists(key))
                    continue;
                band.Columns[key].Header.Caption = (string)columns[i + 1];
                band.Columns[key].Width = (int)columns[i + 2];
                // The position comes from the argument slot, so a key skipped because it is
                // missing leaves a gap. For example, triples 0 and 2 get positions 1 and 3.
                band.Columns[key].Header.VisiblePosition = i / 3 + 1;
                band.Columns[key].Hidden = false;
                band.Columns[key].CellAppearance.TextHAlign = HAlign.Left;
            }
            // Only one row can be selected, and a click on a cell selects its whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
    }
}
