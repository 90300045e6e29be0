/*
 * Handles the buttons and grid layout of a form that checks a scanned purchase invoice before
 * import. The OK handler copies the form fields into a purchase_invoice_header and looks for a
 * stored temporary header with the same requisition number and supplier number. If one exists and
 * carries the current VoucherId as its scan_id, that header and its lines (taken from dt_merged)
 * are updated through Entity Framework. Otherwise a new header and its lines (from dt_lines) are
 * created through Add2Landaro. After a successful save the voucher is marked as seen, any scanned
 * PDF bytes are stored as a document linked to the voucher number, and the form closes. The layout
 * method hides every grid column, then shows a fixed set in a set order, adds columns that depend
 * on the grid, the license and a setting, and records the resulting layout.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#region using directives

using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using CT_Tools;
using ToolLib;
using LandaroTools;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using LicensLib;
using GlobalCacheAll;

#endregion

namespace Landaro.ThirdParty
{
    public partial class PurchaseImportCheck : Form
    {
        private void buOk_Click(System.Object sender, System.EventArgs e)
        {
            // Cleared only when the user declines the prompt below; when it stays true the import
            // goes ahead.
            bool doContinue = true;

            // The status is lowercased first, so any casing of hdr_processing brings up the Yes/No
            // prompt; any other status skips the prompt.
            if (tbx_bilascan_status.Text.ToLower() == "hdr_processing")
                if (LandaroMessageBox.Show("Denne faktura ligger til 100% tjek og er ikke færdig endnu. Ønsker du stadigvæk at indlæse fakturaen?", "Bilagscan", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) doContinue = false;

            if (!doContinue)
            {
                // PerformClick runs buCancel_Click, which sets DialogResult to Abort and closes
                // the form, so nothing is saved and the voucher is not marked as seen.
                buCancel.PerformClick();
                return;
            }

            // Gem i database:
            try
            {
                // The header is built once from the form controls, and both the update path and
                // the create path below read their values from it.
                purchase_invoice_header header = new purchase_invoice_header();
                // If any assignment throws, the error is logged and execution goes on with a
                // partly filled header; fields not yet reached keep their defaults.
                try
                {
                    header.requisition_number = TbxRequisitionNumber.Text;
                    header.BilagsType = "";
                    header.SECVR = tbFakCVR.Text;
                    header.Valuta = tbFakValuta.Text;
                    header.FakKundeGruppe = tbFakKundeGruppe.Text;
                    header.FakKundeNr = cbFakKundeNr.Text;
                    header.FakKundeNavn = tbFakNavn.Text;
                    header.FakKundeAtt = tbFakAtt.Text;
                    header.FakKundeAdr1 = tbFakAdr1.Text;
                    header.FakKundeAdr2 = tbFakAdr2.Text;
                    header.FakKundePostNr = tbFakPostNr.Text;
                    header.FakKundeBy = tbFakBy.Text;
                    header.FakKundeLand = tbFakLand.Text;
                    header.OrdreReference = tbOrdreReference.Text;
                    header.Alfa1 = tbAlfa1.Text;
                    header.added_from = "4";
                    // The dates are kept as strings taken from the controls' Value; a null Value
                    // gives an empty string, which the update path later parses back with
                    // DateTime.TryParse.
                    header.BilagsDato = Convert.ToString(cbBilagsDato.Value);
                    header.ForfaldsDato = Convert.ToString(cbForfald.Value);
                    header.LevDato = Convert.ToString(cbLevDato.Value);
                    header.KreBilagsNr = tbEksterntBilagsNr.Text;
                    header.KundeReference = tbKundeRef.Text;
                    header.BankNavn = tbBankNavn.Text;
                    header.BankRegNr = tbBankRegNr.Text;
                    header.BankKontoNr = tbBankkonto.Text;
                    header.BankIBAN = tbBankIBAN.Text;
                    header.BankSWITFT = tbBankSWITFT.Text;
                    header.DanOCRLinje = cbDanOCRLinje.Checked;
                    // BankOcrArtId is assigned only when a payment type is selected; otherwise it
                    // keeps the header's default.
                    if (cbIndbetalArt.Value != null) header.BankOcrArtId = Convert.ToString(cbIndbetalArt.Value);
                    header.FIK_ID = tbFIK_ID.Text;
                    header.BankCreditorNoOCR = tbCreditorNoOCR.Text;
                    header.Subtotal = tbSubtotal.Text;
                    // The VAT-liable amount is taken from the same subtotal text box as Subtotal.
                    header.Momspligtigt = tbSubtotal.Text;
                    header.Moms = tbMoms.Text;
                    header.Ialt = tbTotal.Text;
                    header.scan_id = tbx_scan_id.Text;
                }
                catch (Exception ex)
                {
                    // The timestamp argument is DateTime.Now as text with slashes and spaces
                    // turned into underscores and colons removed, so a time such as 14:05:09
                    // becomes 140509.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseImportCheck.cs create_header (#)", ex, "");
                }

                // The connection is disposed when this block ends; its data adapter is passed to
                // the lookup of existing headers.
                using (var _conn = new db_conn())
                {
                    // Check om opretningsarbejdet ikke er startet før:
                    bool doUpdate = false;
                    bool headerExist = false;
                    bool doContinue_ = false;
                    // Looks up stored temporary headers by the requisition number and the supplier
                    // number currently in the combo box.
                    DataTable dtPurchTable_TMP = db_purchase_func.get_PurchTable_TMP_on_requisition_number (header.requisition_number, cbFakKundeNr.Text, _conn.da);
                    if (dtPurchTable_TMP.Rows.Count == 0)
                    {
                        // Fakturaen findes ikke - opret den:
                    }
                    else
                    {
                        // From here on doUpdate is false on both paths, so whether the update
                        // branch runs depends only on headerExist and doContinue_.
                        doUpdate = false;
                        headerExist = true;
                        // doContinue_ becomes true only when some row's scan_id equals VoucherId;
                        // a scan_id that does not parse counts as 0, so it matches only when
                        // VoucherId is 0.
                        foreach (DataRow dro in dtPurchTable_TMP.Rows)
                        {
                            int.TryParse(Convert.ToString(dro["scan_id"]), out int scanId); // Tjekker også op på scan_id - fakturaen kan godt være ens men kom ind som separate fakturaer
                            if (scanId == VoucherId)
                            {
                                doContinue_ = true;
                                break;
                            }
                        }
                    }

                    int voucherNr = 0;
                    string AccountOrCustomerNr = "";
                    // When rows exist but none has a matching scan_id, control goes to the else
                    // branch and a new invoice is created next to the existing ones.
                    if (headerExist && !doUpdate && doContinue_)
                    {
                        // All values are read from the first row, which need not be the row whose
                        // scan_id matched.
                        AccountOrCustomerNr = dtPurchTable_TMP.Rows[0]["FakKundeNr"].ToString();
                        int.TryParse(dtPurchTable_TMP.Rows[0]["BilagsNr"].ToString(), out voucherNr);
                        int.TryParse(dtPurchTable_TMP.Rows[0]["BilagsType"].ToString(), out int add_from);
                        int.TryParse(dtPurchTable_TMP.Rows[0]["FakKundeGruppe"].ToString(), out int customer_group);
                        decimal vatPct = 25;
                        // TryParse always assigns its out argument, so vatPct ends up as the
                        // parsed MomsPct, or 0 when the text does not parse; the same holds for
                        // default_no_vat with tax_code on the next lines.
                        decimal.TryParse(dtPurchTable_TMP.Rows[0]["MomsPct"].ToString(), out vatPct);
                        int default_no_vat = Landaro.Parameters.finance_settings.default_no_vat;
                        int.TryParse(Convert.ToString(dtPurchTable_TMP.Rows[0]["tax_code"]), out default_no_vat);

                        int invoice_header_id = 0;
                        // An id that does not parse stays 0, and the lookup below then searches
                        // for id 0.
                        int.TryParse(dtPurchTable_TMP.Rows[0]["id"].ToString(), out invoice_header_id);
                        using (LandaroPurchaseOrdersEntities ent = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                        {
                            // The header is looked up by both the active company and its id; when
                            // it is not found, nothing is updated and the voucher is not marked as
                            // seen, but the document step below still runs.
                            Landaro.Utilities.EF.PurchTable_TMP df = ent.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.id == invoice_header_id).FirstOrDefault();
                            if (df != null)
                            {
                                // The test is != true, so both false and null count as unlocked; a
                                // locked header is left untouched, together with its lines.
                                if (df.Locked != true)
                                {
                                    df.requisition_number = header.requisition_number;
                                    df.Valuta = header.Valuta;
                                    df.FakKundeNr = header.FakKundeNr;
                                    df.FakKundeNavn = header.FakKundeNavn;
                                    df.FakKundeAtt = header.FakKundeAtt;
                                    df.FakKundeAdr1 = header.FakKundeAdr1;
                                    df.FakKundeAdr2 = header.FakKundeAdr2;
                                    df.FakKundePostNr = header.FakKundePostNr;
                                    df.FakKundeBy = header.FakKundeBy;
                                    df.FakKundeLand = header.FakKundeLand;
                                    df.OrdreReference = header.OrdreReference;
                                    df.Alfa1 = header.Alfa1;
                                    // A date string that is empty or does not parse leaves
                                    // DateTime.MinValue in the entity.
                                    DateTime.TryParse(header.BilagsDato, out DateTime _x);
                                    df.BilagsDato = _x;
                                    DateTime.TryParse(header.ForfaldsDato, out DateTime _x2);
                                    df.ForfaldsDato = _x2;
                                    DateTime.TryParse(header.LevDato, out DateTime _x3);
                                    df.LeveringsDato = _x3;
                                    df.KreBilagsNr = header.KreBilagsNr;
                                    // Keeps at most 100 characters, so a 130-character reference
                                    // is cut to its first 100.
                                    df.KundeReference = header.KundeReference.Length > 100 ? header.KundeReference.Substring(0, 100) : header.KundeReference;
                                    df.BankNavn = header.BankNavn;
                                    df.BankRegNr = header.BankRegNr;
                                    df.BankKontoNr = header.BankKontoNr;
                                    df.BankIBAN = header.BankIBAN;
                                    df.BankSWITFT = header.BankSWITFT;
                                    df.BankOcrLinje = header.DanOCRLinje;
                                    // A null or non-numeric payment type id is stored as 0.
                                    int.TryParse(header.BankOcrArtId, out int __);
                                    df.BankOcrArtId = __;
                                    df.FIK_ID = header.FIK_ID;
                                    df.BankCreditorNoOCR = header.BankCreditorNoOCR;
                                    df.scan_id = header.scan_id;
                                    // The header is saved before the lines are touched, so header
                                    // changes persist even if a later line update throws.
                                    ent.SaveChanges();

                                    // The header's existing lines are loaded once and then matched
                                    // against the edited rows by Id.
                                    List<Landaro.Utilities.EF.PurchLine_TMP> dgPurchLineTMP = ent.PurchLine_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Hvd_id == invoice_header_id).ToList();

                                    // Only rows of dt_merged whose Id matches a stored line are
                                    // written; rows without a match are skipped, so this path adds
                                    // no new lines and deletes none.
                                    foreach (DataRow ds in dt_merged.Rows)
                                    {
                                        int LineId;
                                        int.TryParse(Convert.ToString(ds["Id"]), out LineId);
                                        var thLine = dgPurchLineTMP.Where(w => w.Id == LineId).FirstOrDefault();
                                        if (thLine != null)
                                        {
                                            // Each grid value goes through TryParse, so an empty
                                            // or invalid cell is stored as 0, or as
                                            // DateTime.MinValue for the date.
                                            DateTime.TryParse(Convert.ToString(ds["LeveringsDato"]), out DateTime levDatoTmp);
                                            thLine.LeveringsDato = levDatoTmp;
                                            thLine.VareNr = Convert.ToString(ds["VareNr"]);
                                            decimal.TryParse(Convert.ToString(ds["Antal"]), out decimal Antal_);
                                            thLine.Antal = Antal_;
                                            decimal.TryParse(Convert.ToString(ds["Pris"]), out decimal Pris_);
                                            thLine.Pris = Pris_;
                                            decimal.TryParse(Convert.ToString(ds["RabatPct"]), out decimal RabatPct_);
                                            thLine.RabatPct = RabatPct_;
                                            int.TryParse(Convert.ToString(ds["tax_code"]), out int tax_code_Tmp);
                                            thLine.tax_code = tax_code_Tmp;
                                            short.TryParse(Convert.ToString(ds["arbj_proj_type"]), out short arbj_proj_type_tmp);
                                            int.TryParse(Convert.ToString(ds["Proj_hvd_id"]), out int Proj_hvd_id_tmp);
                                            // The project link decides the line type: a
                                            // Proj_hvd_id of 17 gives arbj_proj_type 1 and
                                            // Proj_hvd_id 17, while an empty or zero value gives
                                            // type 0 and a null link.
                                            if (Proj_hvd_id_tmp != 0)
                                            {
                                                thLine.arbj_proj_type = 1;
                                                thLine.Proj_hvd_id = Proj_hvd_id_tmp;
                                            }
                                            else
                                            {
                                                thLine.arbj_proj_type = 0;
                                                thLine.Proj_hvd_id = null;
                                            }
                                            thLine.supplier_no1 = Convert.ToString(ds["supplier_no1"]);
                                            decimal.TryParse(Convert.ToString(ds["Ialt"]), out decimal Ialt_);
                                            thLine.Ialt = Ialt_;
                                            decimal.TryParse(Convert.ToString(ds["MomsPct"]), out decimal MomsPct_);
                                            thLine.MomsPct = MomsPct_;
                                            decimal.TryParse(Convert.ToString(ds["Moms"]), out decimal Moms_);
                                            thLine.Moms = Moms_;

                                            // Both lists are built from the change tracker before
                                            // SaveChanges, while entries still have their Added or
                                            // Modified state.
                                            var HistList = ent.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
                                            var HistList2 = ent.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();

                                            // Saving once per line commits lines one at a time; if
                                            // a save throws partway, earlier lines stay saved and
                                            // the outer catch logs the error without closing the
                                            // form.
                                            ent.SaveChanges();
                                        }
                                    }

                                    // Reached only after the header and every matched line have
                                    // been saved.
                                    Landaro.ThirdParty.Bilagscan.BilagScan_APIs.set_voucher_to_seen(company_settings.paperflow_organization, VoucherId);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Errors in creation are shown in a dialog and execution continues to the
                        // document step, with voucherNr still 0 when no header was returned.
                        try
                        {
                            // The header is created with the number of import lines; the returned
                            // table carries the stored header, which the line insert uses to
                            // attach the lines.
                            DataTable dt = Add2Landaro.add_purchase_invoice_header(header, dt_lines.Rows.Count);
                            if (dt.Rows.Count != 0)
                            {
                                // The result of the line insert does not change the flow; account,
                                // voucher number and the seen status are set either way.
                                if (Add2Landaro.add_purchase_invoice_lines(dt_lines, dt))
                                {
                                }
                                // The supplier number and voucher number of the new header are
                                // kept to link the scanned document below.
                                AccountOrCustomerNr = dt.Rows[0]["FakKundeNr"].ToString();
                                int.TryParse(dt.Rows[0]["BilagsNr"].ToString(), out voucherNr);

                                Landaro.ThirdParty.Bilagscan.BilagScan_APIs.set_voucher_to_seen(company_settings.paperflow_organization, VoucherId);
                            }
                        }
                        catch (Exception ex) { Log_files.DebugErrorDialoge("", ex); }
                    }

                    // voucher scan binary ....
                    try
                    {
                        // The scanned file is stored on both paths whenever bytes are present; for
                        // voucher number 1234 the file name becomes købsfaktura_1234.pdf and
                        // fromLinkId becomes "1234".
                        if (voucher_file_byte != null)
                        {
                            DocumentsEntities doc = new DocumentsEntities();
                            doc.company = GlobalVar.ActiveId;
                            doc.createdBy = GlobalVar._CurrentMedarbejderId;
                            doc.createdDate = DateTime.Now;
                            doc.description = "Scannet dokument";
                            // The stored size is the byte length of this same array.
                            doc.documentData = voucher_file_byte;
                            doc.documentTypesId = 0; // ukendt
                            doc.fileName = "købsfaktura_" + voucherNr.ToString() + ".pdf";
                            doc.fileExtension = "PDF";
                            doc.fileSize = voucher_file_byte.Length;
                            doc.fromLinkId = voucherNr.ToString();
                            doc.fromModule = 2;
                            doc.fromSubModule = 1; // Købsordre
                            doc.kontoNr = AccountOrCustomerNr;
                            doc.locked = false;
                            doc.lockedBy = -1;
                            doc.modifiedBy = -1; // ikke nødvendigt
                            doc.modifiedDate = DateTime.Now;
                            doc.mobil_id = "";

                            DBDocuments _oDBDocuments = new DBDocuments();
                            // The outcome of storing the document does not change the flow; the
                            // form closes either way.
                            if (_oDBDocuments.OpretDocuments(doc))
                            { }
                        }
                    }
                    catch (Exception ex) { Log_files.DebugErrorDialoge("", ex); }

                    // No DialogResult is assigned before closing, so a caller checking for Abort
                    // can tell a completed import from a cancel.
                    Close();
                }

            }
            catch (Exception ex)
            {
                // Any exception not caught by the inner blocks is logged, and Close is skipped, so
                // the form stays open.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseImportCheck.cs buOk_Click (#)", ex, "");
            }
        }

        /// <summary>
        /// Marks the voucher as seen without saving any invoice data, then closes.
        /// </summary>
        private void buIgnore_Click(System.Object sender, System.EventArgs e)
        {
            Landaro.ThirdParty.Bilagscan.BilagScan_APIs.set_voucher_to_seen(company_settings.paperflow_organization, VoucherId);

            this.Close();
        }

        private void buCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Abort tells the caller that the user cancelled; unlike Ignore, the voucher is not
            // marked as seen.
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Column settings are applied in a fixed sequence. The per-grid snapshot at the end
        /// captures the layout only after all columns and overrides are set.
        /// </summary>
        private void grid_reset_displaylayout(UltraGrid grid)
        {
            int View_Pos = 0;
            UltraGridLayout dfLayOut = grid.DisplayLayout;
            UltraGridBand dfBand = dfLayOut.Bands[0];
            // Keys in this list stay available in the column chooser; every other column is hidden
            // and excluded from it.
            string[] n_vis = { "LeveringsDato", "str_LinieType", "VareNr", "supplier_no1", "Betegnelse", "Antal", "Pris", "RabatPct", "Ialt", "Proj_hvd_id", "sales_price", "list_price","tax_code" };
            for (int i = 0; i <= dfBand.Columns.Count - 1; i++)
            {
                dfBand.Columns[i].Hidden = true;
                dfBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // The method-group Equals is an exact, case-sensitive string comparison against
                // each listed key.
                if (n_vis.Any(dfBand.Columns[i].Key.Equals)) { dfBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False; }
                GridFilter.@default = dfBand.Columns[i];
            }

            // View_Pos is raised before each configured column, so positions run from 1 up;
            // conditional columns shift later ones, so in grid_merged LevAntal gets 7 and Pris 8,
            // while in other grids Pris gets 7.
            View_Pos += 1;
            dfBand.Columns["LeveringsDato"].Header.Caption = "Dato";
            dfBand.Columns["LeveringsDato"].Width = 85;
            dfBand.Columns["LeveringsDato"].Header.VisiblePosition = View_Pos;
            dfBand.Columns["LeveringsDato"].Hidden = false;
            dfBand.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            dfBand.Columns["LeveringsDato"].Style = ColumnStyle.DateWithSpin;
            dfBand.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // ActivateOnly lets a cell be selected but not edited; among the columns configured
            // here, only VareNr is set to AllowEdit.
            dfBand.Columns["LeveringsDato"].CellActivation = Activation.ActivateOnly;

            View_Pos += 1;
            // str_LinieType is added when the source lacks it, so the lines below cannot fail on a
            // missing key; the other columns are indexed by key with no such check, so the data
            // source must provide them.
            if (!dfBand.Columns.Exists("str_LinieType")) dfBand.Columns.Add("str_LinieType");
            dfBand.Columns["str_LinieType"].Header.Caption = "Linje type";
            dfBand.Columns["str_LinieType"].Width = 120;
            dfBand.Columns["str_LinieType"].Header.VisiblePosition = View_Pos;
            // The column is set up but stays hidden; since it is in n_vis, the user can still show
            // it through the column chooser.
            dfBand.Columns["str_LinieType"].Hidden = true;
            dfBand.Columns["str_LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            dfBand.Columns["str_LinieType"].ValueList = null;
            dfBand.Columns["str_LinieType"].SortIndicator = SortIndicator.Disabled;
            dfBand.Columns["str_LinieType"].CellActivation = Activation.ActivateOnly;

            View_Pos += 1;
            dfBand.Columns["VareNr"].Header.Caption = "Nummer";
            dfBand.Columns["VareNr"].Width = 150;
            dfBand.Columns["VareNr"].Header.VisiblePosition = View_Pos;
            dfBand.Columns["VareNr"].Hidden = false;
            dfBand.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            dfBand.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            dfBand.Columns["VareNr"].TabStop = true;
            dfBand.Columns["VareNr"].CellActivation = Activation.AllowEdit;

            View_Pos += 1;
            dfBand.Columns["supplier_no1"].Header.Caption = "Lev.Nummer";
            dfBand.Columns["supplier_no1"].Width = 120;
            dfBand.Columns["supplier_no1"].Header.VisiblePosition = View_Pos;
            dfBand.Columns["supplier_no1"].Hidden = false;
            dfBand.Columns["supplier_no1"].CellAppearance.TextHAlign = HAlign.Left;
            dfBand.Columns["supplier_no1"].ValueList = null;
            dfBand.Columns["supplier_no1"].SortIndicator = SortIndicator.Disabled;
            dfBand.Columns["supplier_no1"].CellActivation = Activation.ActivateOnly;

            View_Pos += 1;
            dfBand.Columns["Betegnelse"].Header.Caption = "Tekst";
            dfBand.Columns["Betegnelse"].Width = 210;
            dfBand.Columns["Betegnelse"].Header.VisiblePosition = View_Pos;
            dfBand.Columns["Betegnelse"].Hidden = false;
            dfBand.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            dfBand.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            dfBand.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            dfBand.Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            dfBand.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;

            View_Pos += 1;
            dfBand.Columns["Antal"].Header.Caption = "Antal";
            dfBand.Columns["Antal"].Width = 65;
            dfBand.Columns["Antal"].Header.VisiblePosition = View_Pos;
            dfBand.Columns["Antal"].Hidden = false;
            dfBand.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            dfBand.Columns["Antal"].Format = "#,##0.00";
            dfBand.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            dfBand.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            dfBand.Columns["Antal"].CellActivation = Activation.ActivateOnly;

            // The check is on the grid's Name string, so LevAntal and Note are required and shown
            // only in a grid named grid_merged.
            if (grid.Name == "grid_merged")
            {
                View_Pos += 1;
                dfBand.Columns["LevAntal"].Header.Caption = "Modtag Nu";
                dfBand.Columns["LevAntal"].Width = 80;
                dfBand.Columns["LevAntal"].Header.VisiblePosition = View_Pos;
                dfBand.Columns["LevAntal"].Hidden = false;
                dfBand.Columns["LevAntal"].CellAppearance.TextHAlign = HAlign.Right;
                dfBand.Columns["LevAntal"].Format = "#,##0.00";
                dfBand.Columns["LevAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                dfBand.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                dfBand.Columns["LevAntal"].CellActivation = Activation.ActivateOnly;
            }

            View_Pos += 1;
            dfBand.Columns["Pris"].Header.Caption = "Pris";
            dfBand.Columns["Pris"].Width = 75;
            dfBand.Columns["Pris"].Header.VisiblePosition = View_Pos;
            dfBand.Columns["Pris"].Hidden = false;
            dfBand.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
            // The format shows two to six decimals, so 12.3456 shows as 12.3456 and 1234.5 as
            // 1,234.50, with separators taken from the current culture.
            dfBand.Columns["Pris"].Format = "#,##0.00####";
            dfBand.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            dfBand.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            dfBand.Columns["Pris"].CellActivation = Activation.ActivateOnly;

            View_Pos += 1;
            dfBand.Columns["RabatPct"].Header.Caption = "Rabat %";
            dfBand.Columns["RabatPct"].Width = 65;
            dfBand.Columns["RabatPct"].Header.VisiblePosition = View_Pos;
            dfBand.Columns["RabatPct"].Hidden = false;
            dfBand.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
            // Discounts show two to five decimals, such as 7.5 as 7.50.
            dfBand.Columns["RabatPct"].Format = "#,##0.00###";
            dfBand.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            dfBand.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            dfBand.Columns["RabatPct"].CellActivation = Activation.ActivateOnly;

            View_Pos += 1;
            dfBand.Columns["Ialt"].Header.Caption = "I alt";
            dfBand.Columns["Ialt"].Width = 90;
            dfBand.Columns["Ialt"].Header.VisiblePosition = View_Pos;
            dfBand.Columns["Ialt"].Hidden = false;
            // Ialt is skipped when tabbing, and no CellActivation is set for it here, so it keeps
            // whatever the grid defaults give it.
            dfBand.Columns["Ialt"].TabStop = false;
            dfBand.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            dfBand.Columns["Ialt"].Format = "#,##0.00";
            dfBand.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            dfBand.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;

            // sales_price is configured only when the WorkOrder license flag is set; it starts
            // hidden but can be shown from the column chooser.
            if (LicenseUtils.WorkOrder)
            {
                View_Pos += 1;
                dfBand.Columns["sales_price"].Header.Caption = "Salgspris";
                dfBand.Columns["sales_price"].Width = 80;
                dfBand.Columns["sales_price"].Header.VisiblePosition = View_Pos;
                dfBand.Columns["sales_price"].Hidden = true;
                dfBand.Columns["sales_price"].CellAppearance.TextHAlign = HAlign.Right;
                dfBand.Columns["sales_price"].Format = "#,##0.00";
                dfBand.Columns["sales_price"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                dfBand.Columns["sales_price"].CellActivation = Activation.ActivateOnly;
            }

            // list_price is configured only when the creditor list_price setting is on, and it
            // likewise starts hidden.
            if (Landaro.Parameters.creditor_settings.list_price)
            {
                View_Pos += 1;
                dfBand.Columns["list_price"].Header.Caption = "Listepris";
                dfBand.Columns["list_price"].Width = 80;
                dfBand.Columns["list_price"].Header.VisiblePosition = View_Pos;
                dfBand.Columns["list_price"].Hidden = true;
                dfBand.Columns["list_price"].TabStop = false;
                dfBand.Columns["list_price"].CellAppearance.TextHAlign = HAlign.Right;
                dfBand.Columns["list_price"].Format = "#,##0.00";
                dfBand.Columns["list_price"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                dfBand.Columns["list_price"].CellActivation = Activation.ActivateOnly;
            }

            if (grid.Name == "grid_merged")
            {
                View_Pos += 1;
                dfBand.Columns["Note"].Header.Caption = "Note";
                dfBand.Columns["Note"].Width = 210;
                dfBand.Columns["Note"].Header.VisiblePosition = View_Pos;
                dfBand.Columns["Note"].Hidden = false;
                dfBand.Columns["Note"].CellAppearance.TextHAlign = HAlign.Left;
                dfBand.Columns["Note"].CellAppearance.TextVAlign = VAlign.Middle;
                dfBand.Columns["Note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                dfBand.Columns["Note"].CellActivation = Activation.ActivateOnly;
                dfBand.Columns["Note"].SortIndicator = SortIndicator.Disabled;
            }

            // The grid-wide overrides are applied after the columns are configured, so they act on
            // the final column set.
            ultragrid.set_grid_override_settings(grid:  grid,
                                                 AllowDelete: true,
                                                 AddNewBox_bool: true,
                                                 RowFilterAction: true,
                                                 FilterUIType: true,
                                                 SummaryRow: 0,
                                                 AutoFitStyle: AutoFitStyle.ExtendLastColumn,
                                                 CellClickAction: CellClickAction.EditAndSelectText,
                                                 SelectTypeRow: null,
                                                 RowSelect: RowSelectorNumberStyle.RowIndex,
                                                 ExportExcel: 0,
                                                 SortColumns: true,
                                                 NumberColoringStyle: GridNumberColorStyle.Both);


            // A copy of the layout is kept only for the current-lines and import-lines grids;
            // other grids get no copy.
            if (grid == GridCurrentLines) df_grid_display_CurrentLines = ultragrid.get_displaylayout(grid);
            else if (grid == GridImportLines) df_grid_display_ImportLines = ultragrid.get_displaylayout(grid);
            // Name here is the form's own Name, passed along with the grid.
            ultragrid.sel_displaylayout(grid, Name);
        }

        private void GridCurrentLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The layout is rebuilt each time the grid raises InitializeLayout, such as when its
            // data source is set.
            grid_reset_displaylayout(GridCurrentLines);
        }

    }

}
