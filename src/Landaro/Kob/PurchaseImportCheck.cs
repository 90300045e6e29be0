/*
 * Handles the buttons and grid layout of a form that reviews a scanned purchase invoice from
 * Bilagscan before it is imported. The OK handler copies the form's fields into a
 * purchase_invoice_header. It then either updates a matching unlocked PurchTable_TMP record and
 * its lines through Entity Framework, or creates a new header and its lines through Add2Landaro,
 * and marks the scanned voucher as seen once the update or header creation goes through. It then
 * stores the scanned file, if one was loaded, as a document tied to the resulting voucher number
 * and account, and closes the form. Ignore only marks the voucher as seen, Cancel closes with
 * DialogResult.Abort, and grid_reset_displaylayout builds the column layout of the line grids and
 * keeps a snapshot of it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.EF;
using System.Linq;
using Landaro.ThirdParty;
using Infragistics.Win.UltraWinGrid;
using Landaro.ThirdParty.Bilagscan;
using Landaro.Functions;
using Infragistics.Win;
using Landaro.Reports;
using Landaro.Parameters;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Landaro.Kob
{
    public partial class PurchaseImportCheck : Form
    {
        /// <summary>
        /// Import flow: ask for confirmation if the scan is still being processed, build the header
        /// from the form, choose between updating an existing temporary invoice and creating a new
        /// one, attach the scanned file, then close. Any exception that escapes the inner blocks is
        /// logged by the outer catch, and the form then stays open because Close() is skipped.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            bool indlas = true;
            // The status text is compared in lower case, so "HDR_PROCESSING" and "hdr_processing"
            // both raise the question of whether to import an invoice that is still in its full
            // check; answering No sets indlas to false and the form is cancelled instead of
            // imported.
            if (tbx_bilascan_status.Text.ToLower() == "hdr_processing")
                if (MessageBoxLandaro.Show("Bilagscan", "Denne faktura ligger til 100% tjek og er ikke færdig endnu. Ønsker du stadigvæk at indlæse fakturaen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    indlas = false;

            if (indlas)
            {
                try
                {
                    // hdr only carries values in memory: they are either copied onto an existing
                    // PurchTable_TMP row or passed to Add2Landaro.add_purchase_invoice_header.
                    purchase_invoice_header hdr = new purchase_invoice_header();

                    // If any assignment below throws, the error is logged and execution continues
                    // with hdr only partly filled, so the later steps can run with empty fields.
                    try
                    {
                        hdr.requisition_number = TbxRequisitionNumber.Text;
                        hdr.BilagsType = "";
                        hdr.SECVR = tbFakCVR.Text;
                        hdr.Valuta = tbFakValuta.Text;
                        hdr.FakKundeGruppe = tbFakKundeGruppe.Text;
                        hdr.FakKundeNr = cbFakKundeNr.Text;
                        hdr.FakKundeNavn = tbFakNavn.Text;
                        hdr.FakKundeAtt = tbFakAtt.Text;
                        hdr.FakKundeAdr1 = tbFakAdr1.Text;
                        hdr.FakKundeAdr2 = tbFakAdr2.Text;
                        hdr.FakKundePostNr = tbFakPostNr.Text;
                        hdr.FakKundeBy = tbFakBy.Text;
                        hdr.FakKundeLand = tbFakLand.Text;
                        hdr.OrdreReference = tbOrdreReference.Text;
                        hdr.Alfa1 = tbAlfa1.Text;

                        hdr.added_from = "4";

                        // Convert.ToString turns a null combo value into an empty string, so an
                        // unset date reaches hdr as "" and becomes DateTime.MinValue when the
                        // update branch parses it.
                        hdr.BilagsDato = Convert.ToString(cbBilagsDato.Value);
                        hdr.ForfaldsDato = Convert.ToString(cbForfald.Value);
                        hdr.LevDato = Convert.ToString(cbLevDato.Value);

                        hdr.KreBilagsNr = tbEksterntBilagsNr.Text;
                        hdr.KundeReference = tbKundeRef.Text;

                        hdr.BankNavn = tbBankNavn.Text;
                        hdr.BankRegNr = tbBankRegNr.Text;
                        hdr.BankKontoNr = tbBankkonto.Text;
                        hdr.BankIBAN = tbBankIBAN.Text;
                        hdr.BankSWITFT = tbBankSWITFT.Text;
                        hdr.DanOCRLinje = cbDanOCRLinje.Checked;

                        // BankOcrArtId stays unset when nothing is chosen; the update branch then
                        // parses it with int.TryParse, which fails and stores 0.
                        if (cbIndbetalArt.Value != null)
                            hdr.BankOcrArtId = Convert.ToString(cbIndbetalArt.Value);
                        
                        hdr.FIK_ID = tbFIK_ID.Text;
                        hdr.BankCreditorNoOCR = tbCreditorNoOCR.Text;

                        // Momspligtigt takes the same subtotal text as Subtotal; all amounts are
                        // still strings at this point.
                        hdr.Subtotal = tbSubtotal.Text;
                        hdr.Momspligtigt = tbSubtotal.Text;
                        hdr.Moms = tbMoms.Text;
                        hdr.Ialt = tbTotal.Text;

                        hdr.scan_id = tbx_scan_id.Text;
                    }
                    catch (Exception ex)
                    {
                        // The timestamp passed to the log has slashes and spaces turned into
                        // underscores and colons removed so it can be used inside a name; its
                        // exact shape depends on the current culture's date format.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"PurchaseImportCheck.cs create_header (#)", ex, "");
                    }

                    // The connection stays open for the lookups and the document step, and Close()
                    // runs inside this block after either branch finishes.
                    using (db_conn conn = new db_conn())
                    {
                        bool merge = false;
                        // First look for a temporary invoice with the same requisition number and
                        // supplier account. Only if none exists is the PurchTable lookup run; a
                        // hit there sets merge, which sends control to the create branch rather
                        // than the update branch.
                        DataTable dt = db_purchase_func.get_PurchTable_TMP_on_requisition_number(hdr.requisition_number, cbFakKundeNr.Text, conn.da);

                        if (dt.Rows.Count == 0)
                        {
                            dt = db_purchase_func.get_PurchTable_on_requisition_number(hdr.requisition_number, cbFakKundeNr.Text, conn.da);

                            if (dt.Rows.Count != 0)
                                merge = true;
                        }
                        else
                            merge = false;

                        // bilags_nr and acc_no start as 0 and "" and are set only when a branch
                        // reaches a header row; the document step uses whatever they hold, so a
                        // document can be linked to voucher 0.
                        int bilags_nr = 0;
                        string acc_no = "";

                        // The update branch runs only when the temporary lookup found a row. With
                        // merge true, or with no rows in either table, a new header is created
                        // instead. Only the first returned row is read.
                        if (dt.Rows.Count != 0 && !merge)
                        {
                            acc_no = dt.Rows[0]["FakKundeNr"].ToString();
                            int.TryParse(dt.Rows[0]["BilagsNr"].ToString(), out bilags_nr);

                            int bilags_type = 4;
                            int.TryParse(dt.Rows[0]["BilagsType"].ToString(), out bilags_type);

                            int account_group = 0;
                            int.TryParse(dt.Rows[0]["FakKundeGruppe"].ToString(), out account_group);
                            decimal moms_pct = 25;
                            decimal.TryParse(dt.Rows[0]["MomsPct"].ToString(), out moms_pct);

                            int tax_code = finance_settings.default_tax_code;
                            int.TryParse(Convert.ToString(dt.Rows[0]["tax_code"]), out tax_code);
                            int invoice_head_id = 0;
                            // This id is the key used to load the same record through Entity
                            // Framework; if it fails to parse, invoice_head_id is 0 and the lookup
                            // below searches for id 0.
                            int.TryParse(dt.Rows[0]["id"].ToString(), out invoice_head_id);

                            // The context is disposed at the end of this block, so every entity
                            // change has to be saved inside it.
                            using (LandaroPurchaseOrdersEntities entities = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                            {
                                // Both the active company and the id must match; with no match
                                // nothing is updated and the voucher is not marked as seen.
                                var head = entities.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.id == invoice_head_id).FirstOrDefault();

                                if (head != null)
                                {
                                    // Locked is compared with true, so a null or false flag both
                                    // allow the update; a locked record keeps its values, its
                                    // lines are not touched and the voucher is not marked as seen.
                                    if (head.Locked != true)
                                    {
                                        head.requisition_number = hdr.requisition_number;
                                        head.Valuta = hdr.Valuta;
                                        head.FakKundeNr = hdr.FakKundeNr;
                                        head.FakKundeNavn = hdr.FakKundeNavn;
                                        head.FakKundeAtt = hdr.FakKundeAtt;
                                        head.FakKundeAdr1 = hdr.FakKundeAdr1;
                                        head.FakKundeAdr2 = hdr.FakKundeAdr2;
                                        head.FakKundePostNr = hdr.FakKundePostNr;
                                        head.FakKundeBy = hdr.FakKundeBy;
                                        head.FakKundeLand = hdr.FakKundeLand;
                                        head.OrdreReference = hdr.OrdreReference;
                                        head.Alfa1 = hdr.Alfa1;
                                        // Each date string is parsed with DateTime.TryParse under
                                        // the current culture; a failed parse yields
                                        // DateTime.MinValue, which is then stored.
                                        DateTime conv_date_time;
                                        DateTime.TryParse(hdr.BilagsDato, out conv_date_time);
                                        head.BilagsDato = conv_date_time;
                                        DateTime.TryParse(hdr.ForfaldsDato, out conv_date_time);
                                        head.ForfaldsDato = conv_date_time;
                                        DateTime.TryParse(hdr.LevDato, out conv_date_time);
                                        head.LeveringsDato = conv_date_time;
                                        head.KreBilagsNr = hdr.KreBilagsNr;
                                        head.KundeReference = hdr.KundeReference;
                                        head.BankNavn = hdr.BankNavn;
                                        head.BankRegNr = hdr.BankRegNr;
                                        head.BankKontoNr = hdr.BankKontoNr;
                                        head.BankIBAN = hdr.BankIBAN;
                                        head.BankSWITFT = hdr.BankSWITFT;
                                        // The form's DanOCRLinje checkbox value is written to the
                                        // BankOcrLinje column.
                                        head.BankOcrLinje = hdr.DanOCRLinje;
                                        int dan_ocr_art = 0;
                                        int.TryParse(hdr.BankOcrArtId, out dan_ocr_art);
                                        head.BankOcrArtId = dan_ocr_art;
                                        head.FIK_ID = hdr.FIK_ID;
                                        head.BankCreditorNoOCR = hdr.BankCreditorNoOCR;
                                        head.scan_id = hdr.scan_id;

                                        // The header is saved before the lines are touched, so a
                                        // failure in the line loop leaves the header changes
                                        // committed.
                                        entities.SaveChanges();

                                        // All lines of this header for the active company are
                                        // loaded once and then matched in memory by Id for each
                                        // grid row.
                                        var lines = entities.PurchLine_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Hvd_id == invoice_head_id).ToList();
                                        // The rows come from dt_merged, not from dt; a row whose
                                        // Id matches no loaded line is skipped, so this loop only
                                        // changes existing lines and never adds or removes any.
                                        foreach (System.Data.DataRow row in dt_merged.Rows)
                                        {
                                            int LineId = 0;
                                            int.TryParse(Convert.ToString(row["Id"]), out LineId);
                                            // If two loaded lines share an Id, FirstOrDefault
                                            // picks only the first of them.
                                            var line = lines.Where(w => w.Id == LineId).FirstOrDefault();

                                            if (line != null)
                                            {
                                                DateTime line_date;
                                                // Every cell goes through Convert.ToString and
                                                // TryParse, so a DBNull or malformed cell becomes
                                                // DateTime.MinValue, 0 or an empty string instead of
                                                // throwing.
                                                DateTime.TryParse(Convert.ToString(row["LeveringsDato"]), out line_date);
                                                line.LeveringsDato = line_date;
                                                line.VareNr = Convert.ToString(row["VareNr"]);
                                                decimal decimal_value;
                                                decimal.TryParse(Convert.ToString(row["Antal"]), out decimal_value);
                                                line.Antal = decimal_value;
                                                decimal.TryParse(Convert.ToString(row["Pris"]), out decimal_value);
                                                line.Pris = decimal_value;
                                                decimal.TryParse(Convert.ToString(row["RabatPct"]), out decimal_value);
                                                line.RabatPct = decimal_value;
                                                int int_value = 0;
                                                int.TryParse(Convert.ToString(row["tax_code"]), out int_value);
                                                line.tax_code = int_value;
                                                // Proj_hvd_id reuses int_value; a parsed 0, which
                                                // includes an empty cell, is stored as null rather
                                                // than 0. For example "17" stores 17 and "" stores
                                                // null.
                                                int.TryParse(Convert.ToString(row["Proj_hvd_id"]), out int_value);

                                                if (int_value != 0)
                                                    line.Proj_hvd_id = int_value;
                                                else
                                                    line.Proj_hvd_id = null;

                                                line.supplier_no1 = Convert.ToString(row["supplier_no1"]);
                                                decimal.TryParse(Convert.ToString(row["Ialt"]), out decimal_value);
                                                line.Ialt = decimal_value;
                                                decimal.TryParse(Convert.ToString(row["MomsPct"]), out decimal_value);
                                                line.MomsPct = decimal_value;
                                                decimal.TryParse(Convert.ToString(row["Moms"]), out decimal_value);
                                                line.Moms = decimal_value;
                                                // opdaterer
                                                // opretter

                                                var added = entities.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                                                var updated = entities.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();

                                                // SaveChanges runs once per matched line, so each
                                                // line is committed on its own and an exception part
                                                // way through leaves the earlier lines saved.
                                                entities.SaveChanges();
                                            }

                                        }
                                        // In this branch the voucher is marked as seen only after
                                        // the header update and the whole line loop have run.
                                        BilagScan_APIs.set_voucher_to_seen(company_settings.doc_scan_organization, voucher_id);
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // The new header is created with the row count of dt_lines; the
                                // returned table holds the created header, whose first row
                                // supplies the account and voucher number below.
                                DataTable dt_return = Add2Landaro.add_purchase_invoice_header(hdr, dt_lines.Rows.Count);

                                if (dt_return.Rows.Count != 0)
                                {
                                    // Lines are added only when a header row came back; the
                                    // boolean result does not change what follows.
                                    if (Add2Landaro.add_purchase_invoice_lines(dt_lines, dt_return))
                                    {

                                    }

                                    // These values come from the header just created, so the
                                    // attached document is linked to the new voucher number.
                                    acc_no = dt_return.Rows[0]["FakKundeNr"].ToString();
                                    int.TryParse(dt_return.Rows[0]["BilagsNr"].ToString(), out bilags_nr);

                                    // Here the voucher is marked as seen whenever a header row was
                                    // returned, whether or not the lines were added.
                                    BilagScan_APIs.set_voucher_to_seen(company_settings.doc_scan_organization, voucher_id);
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }

                        try
                        {
                            // The document step runs only when a scanned file is held in
                            // voucher_file_byte; it is linked through bilags_nr and acc_no as set
                            // above.
                            if (voucher_file_byte != null)
                            {
                                Documents doc = new Documents();
                                doc.company = GlobalVar.ActiveId;
                                doc.createdBy = GlobalVar._CurrentMedarbejderId;
                                doc.createdDate = DateTime.Now;
                                doc.description = "Scannet dokument";
                                doc.documentData = voucher_file_byte;
                                doc.documentTypesId = 0;
                                // The file name carries the voucher number, e.g. bilags_nr 1523
                                // gives "købsfaktura_1523.pdf", and the extension is fixed to PDF.
                                doc.fileName = "købsfaktura_" + bilags_nr + ".pdf";
                                doc.fileExtension = "PDF";
                                doc.fileSize = voucher_file_byte.Length;
                                doc.fromLinkId = bilags_nr.ToString();
                                // The module and sub-module values come from the creditor enums
                                // and, together with fromLinkId and kontoNr, tie the record to the
                                // voucher and supplier account.
                                doc.fromModule = (int)GlobalVar.Modul.Kreditor;
                                doc.fromSubModule = (int)db_creditor.SubModul.Kreditor_kartotek;
                                doc.kontoNr = acc_no;
                                doc.locked = false;
                                doc.lockedBy = -1;
                                doc.modifiedBy = -1;
                                doc.modifiedDate = DateTime.Now;
                                doc.mobil_id = "";

                                DBDocuments dbDoc = new DBDocuments();
                                if (dbDoc.OpretDocuments(doc))
                                { }
                            }
                        }
                        catch (Exception e1)
                        { }

                        // Close runs after either branch whether or not anything was updated,
                        // created or attached, as long as no exception reached the outer catch.
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    // Uses the same timestamp naming as the header step but a different location
                    // tag, so the two failure points can be told apart in the log.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"PurchaseImportCheck.cs buOk_Click (#)", ex, "");
                }
            }
            else
                buCancel.PerformClick();
        }

        /// <summary>
        /// Ignore skips the import but still marks the voucher as seen in Bilagscan; no
        /// DialogResult is set here.
        /// </summary>
        private void buIgnore_Click(object sender, EventArgs e)
        {
            // set voucher as seen in bilagscan
            BilagScan_APIs.set_voucher_to_seen(company_settings.doc_scan_organization, voucher_id);
            
            this.Close();
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            // Abort lets the caller tell a cancelled review apart from the OK and Ignore paths,
            // which set no DialogResult in their handlers.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        #region Grid-Current

        /// <summary>
        /// Builds the column layout of a line grid: global defaults first, then every column
        /// hidden, then the invoice columns shown in a fixed order with captions, widths, formats
        /// and edit rights, and finally the grid overrides and layout selection. position counts up
        /// from 1, so on grid_merged LevAntal gets 7 and Pris 8, while on other grids Pris gets 7.
        /// </summary>
        private void grid_reset_displaylayout(UltraGrid grid)
        {
            //##### Default settings #####

            // OBS: Husk at tilføje settings til 'GlobalVar.global_grid_settings(...)'
            GlobalVar.global_grid_settings(grid, BorderStyle.None, BorderStyle.FixedSingle, Infragistics.Win.UIElementBorderStyle.Solid, Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle, true, true, RowSelectors.Yes, true, true, true, false, false, false, false, true, true, true, false, true, true, false, true, Infragistics.Win.UltraWinGrid.AllowRowFiltering.No, Infragistics.Win.DefaultableBoolean.True, true, Infragistics.Win.ScrollBarLook.ViewStyleOffice2013, Infragistics.Win.UIElementBorderStyle.Dotted, Infragistics.Win.Appearance.IndentationStyle.Ultra, Infragistics.Win.Appearance.IndentationStyle.Ultra, false, Infragistics.Win.DefaultableBoolean.False, Infragistics.Win.DefaultableBoolean.False, true, Infragistics.Win.DefaultableBoolean.False, Infragistics.Win.UltraWinGrid.AutoSizeMode.None, System.Drawing.Color.FromArgb(228, 228, 250), Infragistics.Win.DefaultableBoolean.True, true, Infragistics.Win.DefaultableBoolean.False, Infragistics.Win.DefaultableBoolean.True, Infragistics.Win.DefaultableBoolean.False, Infragistics.Win.UltraWinGrid.SpecialRowSeparator.None, Infragistics.Win.DefaultableBoolean.False,
            Infragistics.Win.UltraWinGrid.ColHeaderLines.One, 23, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText, Infragistics.Win.UltraWinGrid.SelectType.Extended, Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex);

            // ############################

            int position = 0;
            
            UltraGridLayout layout = grid.DisplayLayout;
            // Only the first band is configured column by column; any other band keeps the global
            // settings.
            UltraGridBand band0 = layout.Bands[0];

            // Columns listed here stay available in the column chooser, and all others are hidden
            // and excluded. LevAntal and Note are not in the list, so on grid_merged they are
            // shown but never appear in the chooser.
            string[] required_columns = { "LeveringsDato", "str_LinieType", "VareNr", "supplier_no1", "Betegnelse", "Antal", "Pris"
                                            , "RabatPct", "Ialt", "Proj_hvd_id", "sales_price", "list_price", "tax_code" };

            // Every column is first hidden and excluded, so a column that the data brings in stays
            // invisible unless it is configured below.
            for (int i = 0; i <= (band0.Columns.Count - 1); i++)
            {
                band0.Columns[i].Hidden = true;
                band0.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.Always;

                // Equals compares the keys case-sensitively, so a key has to match exactly;
                // "antal" would not match "Antal".
                if (required_columns.Any(band0.Columns[i].Key.Equals))
                {
                    band0.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                }

                Landaro.Utilities.GridFilter.Default(band0.Columns[i]); // sets default values for each columns
            }

            position = position + 1;
            // The blocks below look up columns by key and throw if a key is absent; only
            // str_LinieType is added when missing, so the data has to supply the others, plus
            // LevAntal and Note on grid_merged.
            band0.Columns["LeveringsDato"].Header.Caption = "Dato";
            band0.Columns["LeveringsDato"].Width = 85;
            band0.Columns["LeveringsDato"].Header.VisiblePosition = position;
            band0.Columns["LeveringsDato"].Hidden = false;
            band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButtonWithDropDown;
            band0.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            position = position + 1;
            // str_LinieType is created when the data lacks it and then kept hidden while still
            // taking a position.
            if (!band0.Columns.Exists("str_LinieType")) band0.Columns.Add("str_LinieType");
            band0.Columns["str_LinieType"].Header.Caption = "Linje type";
            band0.Columns["str_LinieType"].Width = 120;
            band0.Columns["str_LinieType"].Header.VisiblePosition = position;
            band0.Columns["str_LinieType"].Hidden = true;
            band0.Columns["str_LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["str_LinieType"].ValueList = null;
            band0.Columns["str_LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["str_LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            position = position + 1;
            band0.Columns["VareNr"].Header.Caption = "Nummer";
            band0.Columns["VareNr"].Width = 150;
            band0.Columns["VareNr"].Header.VisiblePosition = position;
            band0.Columns["VareNr"].Hidden = false;
            band0.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["VareNr"].TabStop = true;
            // VareNr is the only configured column set to NoEdit, so the item number cannot be
            // typed over in the grid.
            band0.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            position = position + 1;
            band0.Columns["supplier_no1"].Header.Caption = "Lev.Nummer";
            band0.Columns["supplier_no1"].Width = 120;
            band0.Columns["supplier_no1"].Header.VisiblePosition = position;
            band0.Columns["supplier_no1"].Hidden = false;
            band0.Columns["supplier_no1"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["supplier_no1"].ValueList = null;
            band0.Columns["supplier_no1"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["supplier_no1"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            position = position + 1;
            band0.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band0.Columns["Betegnelse"].Width = 210;
            band0.Columns["Betegnelse"].Header.VisiblePosition = position;
            band0.Columns["Betegnelse"].Hidden = false;
            band0.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            band0.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band0.Columns["Betegnelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            position = position + 1;
            band0.Columns["Antal"].Header.Caption = "Antal";
            band0.Columns["Antal"].Width = 65;
            band0.Columns["Antal"].Header.VisiblePosition = position;
            band0.Columns["Antal"].Hidden = false;
            band0.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            // "#,##0.00" always shows two decimals with group separators, e.g. 1234.5 appears as
            // 1,234.50 under an English culture.
            band0.Columns["Antal"].Format = "#,##0.00";
            band0.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;


            // The grid is recognised by Name rather than by reference, so LevAntal and Note are
            // set up only on the grid whose name equals grid_merged's.
            if (grid.Name == grid_merged.Name)
            {
                position = position + 1;
                band0.Columns["LevAntal"].Header.Caption = "Modtag Nu";
                band0.Columns["LevAntal"].Width = 80;
                band0.Columns["LevAntal"].Header.VisiblePosition = position;
                band0.Columns["LevAntal"].Hidden = false;
                band0.Columns["LevAntal"].CellAppearance.TextHAlign = HAlign.Right;
                band0.Columns["LevAntal"].Format = "#,##0.00";
                band0.Columns["LevAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band0.Columns["LevAntal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band0.Columns["LevAntal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            position = position + 1;
            band0.Columns["Pris"].Header.Caption = "Pris";
            band0.Columns["Pris"].Width = 75;
            band0.Columns["Pris"].Header.VisiblePosition = position;
            band0.Columns["Pris"].Hidden = false;
            band0.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
            // Price shows between two and six decimals, e.g. 12.5 as 12.50 and 0.123456 as
            // 0.123456; the discount format below allows up to five.
            band0.Columns["Pris"].Format = "#,##0.00####";
            band0.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Pris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            position = position + 1;
            band0.Columns["RabatPct"].Header.Caption = "Rabat %";
            band0.Columns["RabatPct"].Width = 65;
            band0.Columns["RabatPct"].Header.VisiblePosition = position;
            band0.Columns["RabatPct"].Hidden = false;
            band0.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["RabatPct"].Format = "#,##0.00###";
            band0.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band0.Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            position = position + 1;
            band0.Columns["Ialt"].Header.Caption = "I alt";
            band0.Columns["Ialt"].Width = 90;
            band0.Columns["Ialt"].Header.VisiblePosition = position;
            band0.Columns["Ialt"].Hidden = false;
            // Ialt is skipped by Tab and gets no CellActivation here, so its edit rights are
            // whatever the earlier default settings gave it.
            band0.Columns["Ialt"].TabStop = false;
            band0.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["Ialt"].Format = "#,##0.00";
            band0.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Ialt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            // sales_price is placed only when LicenseUtils.ModProjekt or ModArbejdsordre is set;
            // it stays hidden but is in the chooser list, so users can show it. Without it, every
            // later column moves up one position.
            if (LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre)
            {
                position = position + 1;
                band0.Columns["sales_price"].Header.Caption = "Salgspris";
                band0.Columns["sales_price"].Width = 80;
                band0.Columns["sales_price"].Header.VisiblePosition = position;
                band0.Columns["sales_price"].Hidden = true;
                band0.Columns["sales_price"].CellAppearance.TextHAlign = HAlign.Right;
                band0.Columns["sales_price"].Format = "#,##0.00";
                band0.Columns["sales_price"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band0.Columns["sales_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // list_price is placed only when the creditor setting is on, and is likewise hidden
            // but selectable in the chooser.
            if (creditor_settings.list_price)
            {
                position = position + 1;
                band0.Columns["list_price"].Header.Caption = "Listepris";
                band0.Columns["list_price"].Width = 80;
                band0.Columns["list_price"].Header.VisiblePosition = position;
                band0.Columns["list_price"].Hidden = true;
                band0.Columns["list_price"].TabStop = false;
                band0.Columns["list_price"].CellAppearance.TextHAlign = HAlign.Right;
                band0.Columns["list_price"].Format = "#,##0.00";
                band0.Columns["list_price"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band0.Columns["list_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            if (grid.Name == grid_merged.Name)
            {
               
                position = position + 1;
                band0.Columns["Note"].Header.Caption = "Note";
                band0.Columns["Note"].Width = 210;
                band0.Columns["Note"].Header.VisiblePosition = position;
                band0.Columns["Note"].Hidden = false;
                band0.Columns["Note"].CellAppearance.TextHAlign = HAlign.Left;
                band0.Columns["Note"].CellAppearance.TextVAlign = VAlign.Middle;
                band0.Columns["Note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band0.Columns["Note"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band0.Columns["Note"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            // Applied after the per-column setup so these grid-wide overrides sit on top of it.
            Landaro.Functions.ultragrid.set_grid_override_settings(grid
                    , true                         // editable
                    , true                         // allow_col_moving
                    , true                         // auto_edit
                    , true                         // allow_col_sizing
                    , 23                            // rowHight
                    , AutoFitStyle.ExtendLastColumn // auto_fit_style
                    , CellClickAction.EditAndSelectText  // cell_click_action
                    , SelectType.Extended          // select_type
                    , RowSelectorNumberStyle.RowIndex  // row_no_style
                    , null
                    );

            // The default layout snapshot is taken before sel_displaylayout runs, so it holds the
            // layout built here rather than whatever that call applies; the checks are by
            // reference, so grids other than these two get no snapshot.
            if (grid == GridCurrentLines)
                df_grid_display_CurrentLines = Landaro.Functions.ultragrid.get_displaylayout(grid);
            else if (grid == GridImportLines)
                df_grid_display_ImportLines = Landaro.Functions.ultragrid.get_displaylayout(grid);

            Landaro.Functions.ultragrid.sel_displaylayout(grid, this.Name);
        }
        
        /// <summary>
        /// Runs whenever GridCurrentLines raises InitializeLayout, for example when its data source
        /// is set, so the layout is rebuilt from the start each time.
        /// </summary>
        private void GridCurrentLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grid_reset_displaylayout(GridCurrentLines);
        }

        #endregion
    }
}
