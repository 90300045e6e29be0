/*
 * Button handlers on the database-check form that rewrite stored records from other tables. Two
 * handlers walk temporary work-order and production tables for the active company and push a
 * status, posting text and action code onto the matching inventory transaction row, then refresh
 * that product's inventory summary. A third renames account numbers in pairs read from a
 * comma-separated file. A fourth repoints offset records in the active company from a source
 * company's post ids to the matching post ids in the active company. The file picker only fills
 * the text box that the account-renaming handler reads.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using System;
using System.Collections.Generic;
using System.Data;

using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        private void ultraButton35_Click(object sender, EventArgs e)
        {
            // The ADO.NET connection is held open for the whole run; every transaction lookup and
            // write below goes through its adapter or connection, while the temporary tables go
            // through the entity context.
            using (var _db = new db_conn(this.Name))
            {
                using (var ent = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Heads and lines are both loaded in full before the loop. Lines are then
                    // filtered per head in memory, so each head scans the whole line list.
                    var table_head = ent.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    var table_lines = ent.OPGLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    WaitFormSmall fa = new WaitFormSmall();
                    fa.Show();

                    int curr = 0;

                    foreach (var ThisWo in table_head)
                    {
                        // curr is pre-incremented, so the first head shows as 1 of Count; with 10
                        // heads the text runs from (1/10) to (10/10).
                        fa.SetLoaderText("Opdatere Arbejdsordre " + ThisWo.BilagsNr + " - (" + (++curr) + "/" + table_head.Count + ")");

                        int OpgStatus = 0;

                        // A status that can't be parsed becomes 0 and goes through the same
                        // switch. Any value that matches no case leaves line_status at its default
                        // of 0.
                        int.TryParse(Convert.ToString(ThisWo.OpgStatus), out OpgStatus);
                        Inven_trans_line_status line_status = 0;
                        switch ((OpgaveStatusTypes)OpgStatus)
                        {
                            case OpgaveStatusTypes.Oprettet:
                                line_status = Inven_trans_line_status.Kladde;
                                break;
                            case OpgaveStatusTypes.Tilbud:
                                line_status = Inven_trans_line_status.Tilbud;
                                break;
                            case OpgaveStatusTypes.Ordre:
                                line_status = Inven_trans_line_status.Ordre;
                                break;
                            case OpgaveStatusTypes.Faktura:
                                line_status = Inven_trans_line_status.Faktura;
                                break;
                            case OpgaveStatusTypes.Lukket:
                                line_status = Inven_trans_line_status.Leveret;
                                break;
                            case OpgaveStatusTypes.Aflyst:
                                line_status = Inven_trans_line_status.Aflyst;
                                break;
                        }

                        // Only lines whose wo_head_id equals this head's Id are handled, so lines
                        // with no matching head in the loaded set are never touched.
                        var WOLINES = table_lines.Where(w => w.wo_head_id == ThisWo.Id).ToList();

                        foreach (var wl in WOLINES)
                        {
                            string VareNr = wl.VareNr;
                            int BilagsNr;
                            // The voucher number shown in the posting text comes from the line,
                            // not the head; an unparsable value shows as 0.
                            int.TryParse(Convert.ToString(wl.BilagsNr), out BilagsNr);

                            int i_id;
                            int.TryParse(Convert.ToString(wl.identification_id), out i_id);

                            // Lines without an identification id or item number get no transaction
                            // update, but still have line_action reset below. A null VareNr passes
                            // this test, because only an empty string is excluded.
                            if (i_id > 0 && VareNr != "")
                            {

                                DataTable inven_trans_table = db_inven_transactions_func.get_inven_transactions_by_identification_id(_db.da, i_id);
                                // The transaction is changed only when exactly one row matches the
                                // identification id; zero or several matches leave all rows alone.
                                if (inven_trans_table.Rows.Count == 1)
                                {


                                    string posting_status_text = SystemEnums.GetDescription(line_status);

                                    // For a line with BilagsNr 1234 on a head in Ordre status, the
                                    // text becomes the Ordre description followed by " (B:1234)".
                                    inven_trans_table.Rows[0]["posting_text"] = posting_status_text + " (B:" + BilagsNr + ")";
                                    inven_trans_table.Rows[0]["line_status"] = (int)line_status;
                                    inven_trans_table.Rows[0]["line_action"] = (int)0;
                                    // order_status keeps the raw head status number, while
                                    // line_status holds the mapped enum value.
                                    inven_trans_table.Rows[0]["order_status"] = OpgStatus;

                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(inven_trans_table, 0, 1, true, "id", _db.cn);
                                    // The product's summary is refreshed after each single
                                    // transaction write, so a product on several lines is
                                    // recomputed once per line.
                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr, _db.da);
                                }
                            }
                            // Set for every line of the head, whether or not a transaction was
                            // found. It is stored by the SaveChanges call that follows the line
                            // loop.
                            wl.line_action = 0;
                        }
                        // Saving once per head means heads already processed stay saved if a later
                        // head throws.
                        ent.SaveChanges();
                    }

                    fa.CloseWaitForm(200);
                    fa.Dispose();
                }
            }
        }
        private void ultraButton36_Click(object sender, EventArgs e)
        {
            using (var _db = new db_conn(this.Name))
            {
                using (var ent = new LandaroProductionEntities(EF_Tools.ChangeConnStr("LandaroProductionEntities")))
                {
                    // Same pattern as the work-order handler, but over production heads and lines,
                    // with separate statuses for the head's transaction and for its lines'
                    // transactions.
                    var table_head = ent.mps_table_tmp.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    var table_lines = ent.mps_line_tmp.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    WaitFormSmall fa = new WaitFormSmall();
                    fa.Show();

                    int curr = 0;

                    foreach (var ThisMps in table_head)
                    {
                        fa.SetLoaderText("Opdatere Production " + ThisMps.annex_no + " - (" + (++curr) + "/" + table_head.Count + ")");

                        int MpsStatus = 0;
                        int.TryParse(Convert.ToString(ThisMps.mps_status), out MpsStatus);
                        Inven_trans_line_status line_status_head = 0;
                        Inven_trans_line_status line_status_line = 0;
                        // Each production status maps to a pair: a PO status for the head's own
                        // transaction and an INTERN status for the line transactions. An unmatched
                        // value leaves both at 0.
                        switch ((mps_status)MpsStatus)
                        {
                            case mps_status.Oprettet:
                                line_status_head = Inven_trans_line_status.PO_kladde;
                                line_status_line = Inven_trans_line_status.INTERN_kladde;
                                break;
                            case mps_status.Tilbud:
                                line_status_head = Inven_trans_line_status.PO_tilbud;
                                line_status_line = Inven_trans_line_status.INTERN_tilbud;
                                break;
                            case mps_status.Ordre:
                                line_status_head = Inven_trans_line_status.PO_ordre;
                                line_status_line = Inven_trans_line_status.INTERN_ordre;
                                break;
                            case mps_status.Faktura:
                                line_status_head = Inven_trans_line_status.PO_Faktura;
                                line_status_line = Inven_trans_line_status.INTERN_Faktura;
                                break;
                            case mps_status.Lukket:
                                line_status_head = Inven_trans_line_status.PO_Leveret;
                                line_status_line = Inven_trans_line_status.INTERN_Leveret;
                                break;
                            case mps_status.Aflyst:
                                line_status_head = Inven_trans_line_status.PO_Aflyst;
                                line_status_line = Inven_trans_line_status.INTERN_Aflyst;
                                break;
                        }

                        int BilagsNr;
                        // The head's annex number is used as the voucher number in the posting
                        // text of both the head transaction and every line transaction.
                        int.TryParse(Convert.ToString(ThisMps.annex_no), out BilagsNr);

                        string VareNr = ThisMps.item_number;

                        int i_id;
                        int.TryParse(Convert.ToString(ThisMps.identification_id), out i_id);

                        // Unlike the work-order handler, this test rejects a null item number as
                        // well as an empty one.
                        if (i_id > 0 && !string.IsNullOrEmpty(VareNr))
                        {

                            DataTable inven_trans_table = db_inven_transactions_func.get_inven_transactions_by_identification_id(_db.da, i_id);
                            if (inven_trans_table.Rows.Count == 1)
                            {


                                string posting_status_text = SystemEnums.GetDescription(line_status_head);

                                inven_trans_table.Rows[0]["posting_text"] = posting_status_text + " (B:" + BilagsNr + ")";
                                inven_trans_table.Rows[0]["line_status"] = (int)line_status_head;
                                // Production transactions get action code 5 on both head and
                                // lines, where the work-order handler writes 0.
                                inven_trans_table.Rows[0]["line_action"] = (int)5;
                                inven_trans_table.Rows[0]["order_status"] = MpsStatus;

                                // Writes the edited single row back over the open connection,
                                // passing id as the column name.
                                ToolLib.DbFunctionsAll.DoUpdate_WOC(inven_trans_table, 0, 1, true, "id", _db.cn);
                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr, _db.da);
                            }
                        }

                        // Lines belong to this head through hvd_id. Each is checked independently,
                        // so a line can be updated even when the head itself had no single
                        // matching transaction.
                        var MpsLines = table_lines.Where(w => w.hvd_id == ThisMps.id).ToList();
                        foreach (var ml in MpsLines)
                        {
                            string VareNr2 = ml.item_number;
                            int i_id2;
                            int.TryParse(Convert.ToString(ml.identification_id), out i_id2);

                            if (i_id2 > 0 && !string.IsNullOrEmpty(VareNr2))
                            {

                                DataTable inven_trans_table2 = db_inven_transactions_func.get_inven_transactions_by_identification_id(_db.da, i_id2);
                                if (inven_trans_table2.Rows.Count == 1)
                                {

                                    string posting_status_text2 = SystemEnums.GetDescription(line_status_line);

                                    inven_trans_table2.Rows[0]["posting_text"] = posting_status_text2 + " (B:" + BilagsNr + ")";
                                    inven_trans_table2.Rows[0]["line_status"] = (int)line_status_line;
                                    inven_trans_table2.Rows[0]["line_action"] = (int)5;
                                    inven_trans_table2.Rows[0]["order_status"] = MpsStatus;

                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(inven_trans_table2, 0, 1, true, "id", _db.cn);
                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr2, _db.da);
                                }
                            }
                        }
                        // No temporary-table fields are changed in this handler; the save runs
                        // once per head all the same.
                        ent.SaveChanges();
                    }

                    fa.CloseWaitForm(200);
                    fa.Dispose();
                }
            }
        }

        private void BtnChangeAccount_Click(object sender, EventArgs e)
        {
            // Each file line is split on commas and only the first two fields are kept as (old,
            // new). A line without a comma throws when values[1] is read, and nothing in this
            // handler catches it.
            List<Tuple<string, string>> KontoSplitList = File.ReadLines(this.tbFileName.Text).Select(line => new { values = line.Split(',') }).Select(a => Tuple.Create(Convert.ToString(a.values[0]), Convert.ToString((string)a.values[1]))).ToList();

            // First pass: each old number is renamed to the new number plus the suffix ABC. For a
            // line "1000,2000" the call is ("1000", "2000ABC").
            foreach (var KontoSplitItem in KontoSplitList)
            {
                if (DAL.DBFinansKontiFunc.RetKontoNrPoster(KontoSplitItem.Item1, KontoSplitItem.Item2 + "ABC"))
                {

                }
            }

            // Second pass: each suffixed number is renamed to the bare new number, e.g.
            // ("2000ABC", "2000"). No new number is written until every old one has been moved
            // aside in the first pass.
            foreach (var KontoSplitItem2 in KontoSplitList)
            {
                if (DAL.DBFinansKontiFunc.RetKontoNrPoster(KontoSplitItem2.Item2 + "ABC", KontoSplitItem2.Item2))
                {

                }
            }

            // The box is cleared only when both passes finish without an exception.
            tbFileName.Text = "";
        }

        private void buLoadFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The dialog result is not checked, so the box gets whatever FileName holds once the
            // dialog closes.
            dialog.ShowDialog(this);
            tbFileName.Text = dialog.FileName;
        }

        private void BtnChangeOffsets_Click(object sender, EventArgs e)
        {
            try
            {
                int CompanyFrom = 0;
                if (CbCopyCompanyFromCompany.Value != null)
                    int.TryParse(Convert.ToString(CbCopyCompanyFromCompany.Value), out CompanyFrom);


                // Runs only when a source company is chosen and differs from the active one;
                // otherwise the message below is shown and nothing is changed.
                if (CompanyFrom > 0 && CompanyFrom != GlobalVar.ActiveId)
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();

                    using (var ent = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                    {
                        // Customers are taken from the active company, and their account numbers
                        // are used to look up posts and offsets in both companies.
                        var Customers = ent.Debitor.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                        foreach (var Customer in Customers)
                        {
                            var CustomerPostLines = ent.Debpost.Where(w => w.Company == CompanyFrom && w.KontoNr == Customer.DebitorNr).ToList();
                            var CustomerPostLines2 = ent.Debpost.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == Customer.DebitorNr).ToList();

                            // PostType 0 selects customer offsets here; the supplier pass below
                            // uses PostType 1.
                            var DebitorOffsetAll = ent.Udligninger.Where(w => w.Company == CompanyFrom && w.PostType == 0 && w.KontoNr == Customer.DebitorNr).ToList();
                            var DebitorOffsetAll2 = ent.Udligninger.Where(w => w.Company == GlobalVar.ActiveId && w.PostType == 0 && w.KontoNr == Customer.DebitorNr).ToList();

                            foreach (var OffSetItem in DebitorOffsetAll.OrderBy(ob => ob.KontoNr))
                            {
                                _runWaitForm.SetLoaderText("Debitor: " + OffSetItem.KontoNr);

                                // Source offsets whose PostRef points to no source post on this
                                // account are skipped.
                                var CustomerPostFrom = CustomerPostLines.Where(w => w.id == OffSetItem.PostRef).FirstOrDefault();
                                if (CustomerPostFrom != null)
                                {
                                    // The target offset must match on account, transaction, date
                                    // and amount, and must still carry the source post id in
                                    // PostRef. Once repointed it no longer matches, so a rerun
                                    // leaves it alone unless the ids coincide.
                                    var NewOffsetRef = DebitorOffsetAll2.Where(w => w.KontoNr == OffSetItem.KontoNr && w.TransAkt == OffSetItem.TransAkt && w.Dato == OffSetItem.Dato && w.BelobRV == OffSetItem.BelobRV && w.PostRef == OffSetItem.PostRef).FirstOrDefault();
                                    if (NewOffsetRef != null)
                                    {
                                        // The active-company post is found by comparing field by
                                        // field with the source post, because ids differ between
                                        // companies. If several match, the first is used.
                                        var CustomerPostTo = CustomerPostLines2.Where(w => w.Dato == CustomerPostFrom.Dato && w.BilagsNr == CustomerPostFrom.BilagsNr && w.Tekst == CustomerPostFrom.Tekst && w.KontoNr == CustomerPostFrom.KontoNr && w.BelobRV == CustomerPostFrom.BelobRV && w.Valuta == CustomerPostFrom.Valuta && w.BilagsType == CustomerPostFrom.BilagsType && w.TransAkt == CustomerPostFrom.TransAkt).FirstOrDefault();
                                        if (CustomerPostTo != null)
                                            NewOffsetRef.PostRef = CustomerPostTo.id;
                                    }
                                }
                            }
                            // Changes are saved per customer, so customers already handled stay
                            // saved if a later one throws.
                            ent.SaveChanges();
                        }

                        // The supplier pass repeats the customer logic with supplier posts and
                        // offsets of PostType 1.
                        var Suppliers = ent.Kreditor.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                        foreach (var Supplier in Suppliers)
                        {
                            var SupplierPostLines = ent.Krepost.Where(w => w.Company == CompanyFrom && w.KontoNr == Supplier.KreditorNr).ToList();
                            var SupplierPostLines2 = ent.Krepost.Where(w => w.Company == GlobalVar.ActiveId && w.KontoNr == Supplier.KreditorNr).ToList();

                            var CreditorOffsetAll = ent.Udligninger.Where(w => w.Company == CompanyFrom && w.PostType == 1 && w.KontoNr == Supplier.KreditorNr).ToList();
                            var CreditorOffsetAll2 = ent.Udligninger.Where(w => w.Company == GlobalVar.ActiveId && w.PostType == 1 && w.KontoNr == Supplier.KreditorNr).ToList();

                            foreach (var OffSetItem in CreditorOffsetAll.OrderBy(ob => ob.KontoNr))
                            {
                                _runWaitForm.SetLoaderText("Kreditor: " + OffSetItem.KontoNr);

                                var SupplierPostFrom = SupplierPostLines.Where(w => w.id == OffSetItem.PostRef).FirstOrDefault();
                                if (SupplierPostFrom != null)
                                {
                                    var NewOffsetRef = CreditorOffsetAll2.Where(w => w.KontoNr == OffSetItem.KontoNr && w.TransAkt == OffSetItem.TransAkt && w.Dato == OffSetItem.Dato && w.BelobRV == OffSetItem.BelobRV && w.PostRef == OffSetItem.PostRef).FirstOrDefault();
                                    if (NewOffsetRef != null)
                                    {
                                        var SupplierPostTo = SupplierPostLines2.Where(w => w.Dato == SupplierPostFrom.Dato && w.BilagsNr == SupplierPostFrom.BilagsNr && w.Tekst == SupplierPostFrom.Tekst && w.KontoNr == SupplierPostFrom.KontoNr && w.BelobRV == SupplierPostFrom.BelobRV && w.Valuta == SupplierPostFrom.Valuta && w.BilagsType == SupplierPostFrom.BilagsType && w.TransAkt == SupplierPostFrom.TransAkt).FirstOrDefault();
                                        if (SupplierPostTo != null)
                                            NewOffsetRef.PostRef = SupplierPostTo.id;
                                    }
                                }
                            }
                            ent.SaveChanges();
                        }
                    }
                    // The wait form is shown and closed only in the branch that does the work.
                    _runWaitForm.SetLoaderText("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }
                else
                {
                    Utilities.LandaroMessageBox.Show("Fra regnskab og aktive regnskab skal være forskellig fra hinanden");
                }

            }
            catch (Exception ex)
            {
                // The form is closed only if one was created and is still open, since the
                // exception may have come before it was shown.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    _runWaitForm.CloseWaitForm(200);
                Utilities.LandaroMessageBox.Show(ex.Message);
            }
        }
    }
}
