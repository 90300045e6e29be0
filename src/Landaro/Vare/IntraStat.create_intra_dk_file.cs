/*
 * Turns the selected intrastat invoice lines into fixed-width export and import reports and writes
 * each flow to its own numbered .dat file in the chosen output folder. create_intra_dk_file splits
 * the form's intra_statistics_list by goods flow and builds every record first: header records 00,
 * 01 and 02, one 03 record per line, and a 10 record holding the summed invoice amount. Only after
 * all records are built does it start writing. For each flow it passes the record lists, in the
 * order 00, 01, 02, 03, 10, to create_intrastat_file_class, gathers the .tmp files in the folder,
 * joins them with merge_files and removes them with delete_files. The form fields _periode and
 * _fileName are set along the way and hold the report period and the last .dat name chosen, while
 * Dispose releases the designer component container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.intra_statistics_class;
using Landaro.Utilities;
using Landaro.Utilities.MenuFunctions;

namespace Landaro.Vare
{
    public partial class Intrastat : Form
    {
        /// <summary>
        /// Builds the export and import record lists from the selected invoice lines and writes
        /// each flow to its own .dat file in tbOutPutDir. Returns true only when every flow with
        /// lines was written. On an exception while building the records, it
        /// shows the error and writes nothing.
        /// </summary>
        private bool create_intra_dk_file(List<intra_statistics_2022> _intra_statistics_lines_list)
        {
            int nNoLines = 0;
            decimal nTotWeigth = 0.00m;
            string cNull = "";
            // lRes carries success through both phases: first building the records, then each
            // write and merge.
            bool lRes = false;
            // Holds the export file name when an import file follows, so both names can be shown
            // in one message at the end.
            string cOutPutFileName = "";

            create_class_record_00 rec_00_obj = new create_class_record_00();
            create_class_record_01 rec_01_obj = new create_class_record_01();
            create_class_record_02 rec_02_obj = new create_class_record_02();
            create_class_record_02 rec_02_obj_imp = new create_class_record_02();
            create_class_record_03 rec_03_obj = new create_class_record_03();
            create_class_record_03 rec_03_obj_imp = new create_class_record_03();
            create_class_record_10 rec_10_obj = new create_class_record_10();

            // Each record type has its own list because create_intrastat_file_class is called once
            // per type. The 00 and 01 lists are shared by both flows, while 02, 03 and 10 have
            // separate import lists.
            List<create_class_record_00> rec_00_list = new List<create_class_record_00>();
            List<create_class_record_01> rec_01_list = new List<create_class_record_01>();
            List<create_class_record_02> rec_02_list = new List<create_class_record_02>();
            List<create_class_record_02> rec_02_list_imp = new List<create_class_record_02>();
            List<create_class_record_03> rec_03_list = new List<create_class_record_03>();
            List<create_class_record_03> rec_03_list_imp = new List<create_class_record_03>();
            List<create_class_record_10> rec_10_list = new List<create_class_record_10>();
            List<create_class_record_10> rec_10_list_imp = new List<create_class_record_10>();
            string cYY = "";
            string cMM = "";
            // Cleared before the try block, so a failure while reading the date leaves it empty
            // rather than holding an earlier period.
            _periode = "";

            try
            {
                // The period is YYMM. For example, March 2024 gives "24" + "03" = "2403".
                // Substring(2, 2) needs a four-digit year.
                cYY = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
                cMM = cb_from_date.DateTime.Month.ToString().PadLeft(2, '0');
                _periode = cYY + cMM;

                List<intra_statistics_2022> intra_statistics_list_export = new List<intra_statistics_2022>();
                List<intra_statistics_2022> intra_statistics_list_import = new List<intra_statistics_2022>();

                // Lines with GoodsFlow 1 feed the export report and lines with GoodsFlow 2 feed
                // the import report, and lines with any other value are left out. Within one flow
                // the GoodsFlow sort key is constant, so the order is by country and then customer
                // number, and that order fixes the 03 line numbers.
                intra_statistics_list_export = intra_statistics_list.Where(x =>
                                                                x.GoodsFlow == 1 &&
                                                                x.InvoiceSelected == true)
                                                        .OrderBy(x => x.GoodsFlow)
                                                        .ThenBy(x => x.CustomerCountry)
                                                        .ThenBy(x => x.CustomerNo)
                                                        .ToList();

                intra_statistics_list_import = intra_statistics_list.Where(x =>
                                                                x.GoodsFlow == 2 &&
                                                                x.InvoiceSelected == true)
                                                        .OrderBy(x => x.GoodsFlow)
                                                        .ThenBy(x => x.CustomerCountry)
                                                        .ThenBy(x => x.CustomerNo)
                                                        .ToList();


                var dtoday = DateTime.Today;

                // With an 8-character CVR the widths add up to 80 characters (2 + 8 + 9 + 61). A
                // longer CVR is cut to its first 8 characters, and a shorter one is not padded.
                rec_00_obj = new create_class_record_00();
                rec_00_obj.Felt1 = "00";
                rec_00_obj.Felt2 = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                rec_00_obj.Felt3 = "INTRASTAT";
                rec_00_obj.Felt4 = cNull.PadRight(61,' ');

                rec_00_list.Add(rec_00_obj);

                // Record 01 is constant, and its widths add up to 80 characters (2 + 5 + 73).
                rec_01_obj = new create_class_record_01();
                rec_01_obj.Felt1 = "01";
                rec_01_obj.Felt2 = "00004";
                rec_01_obj.Felt3 = cNull.PadRight(73, ' ');

                rec_01_list.Add(rec_01_obj);

                var rec_02_export_list = new List<intra_statistics_2022>();
                var rec_02_import_list = new List<intra_statistics_2022>();

                // The flow lists already hold only selected lines, so these counts equal their
                // sizes. They decide whether each flow gets a 02 record and, later, a file.
                rec_02_export_list    = intra_statistics_list_export.Where(x => x.InvoiceSelected == true).ToList();
                rec_02_import_list  = intra_statistics_list_import.Where(x => x.InvoiceSelected == true).ToList();

                int rec_02_exportLines = rec_02_export_list.Count();
                int rec_02_importLines = rec_02_import_list.Count();

                // Signed sums of the rounded invoice amounts, one per flow, written into the 10
                // records.
                int nExpTot = 0;
                int nImpTot = 0;

                if (rec_02_exportLines > 0)
                {
                    // The line count is padded to at least three digits, so 7 becomes "007". A
                    // count of 1234 stays "1234" because PadLeft never shortens a string.
                    string cNoLines = intra_statistics_list_export.Count().ToString();
                    cNoLines = cNoLines.PadLeft(3, '0');

                    rec_02_obj = new create_class_record_02();
                    rec_02_obj.Felt1 = "02";
                    rec_02_obj.Felt2 = cNoLines;
                    rec_02_obj.Felt3 = cNull.PadRight(10, ' ');
                    rec_02_obj.Felt4 = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                    // Felt5 marks the flow in the 02 header: "2" here for export and "1" for
                    // import. The widths add up to 80 characters (2 + 3 + 10 + 8 + 1 + 4 + 52).
                    rec_02_obj.Felt5 = "2";
                    rec_02_obj.Felt6 = _periode;
                    rec_02_obj.Felt7 = cNull.PadRight(52, ' ');

                    rec_02_list.Add(rec_02_obj);

                    // Numbers the 03 records from 1 within this flow. The import loop starts its
                    // own count again at 1.
                    int nLines = 1;
                    int nLines03 = 0;

                    foreach (var item in intra_statistics_list_export)
                    {
                        var lBool = true;

                        // Re-reads the selection flag through its text form. If the text fails to
                        // parse, lBool becomes false and the line is skipped.
                        bool.TryParse(item.InvoiceSelected.ToString(), out lBool);

                        if (lBool == true)
                        {
                            string cAnnexNo = "";

                            if (item.AnnexNo != null)
                                cAnnexNo = item.AnnexNo.ToString();
                            else
                                cAnnexNo = "";

                            // Annex numbers longer than 10 characters are cut to their first 10
                            // before being zero-padded below.
                            if (cAnnexNo.Length > 10)
                                cAnnexNo= cAnnexNo.Length > 10 ? cAnnexNo.Substring(0, 10) : cAnnexNo;

                            decimal nWeight = 0.00m;
                            decimal nAdditionalUnit = 0.00m;
                            decimal nInvoiceAmount = 0.00m;

                            // Each value is read back from its text form. Anything that doesn't
                            // parse becomes 0 instead of throwing.
                            decimal.TryParse(item.Weight.ToString(), out nWeight);
                            decimal.TryParse(item.AdditionalUnit.ToString(), out nAdditionalUnit);
                            decimal.TryParse(item.InvoiceAmount.ToString(), out nInvoiceAmount);

                            // Banker's rounding, so 2.5 becomes 2, 3.5 becomes 4 and 2.6 becomes
                            // 3. A value outside the int range makes the cast throw
                            // OverflowException, and the catch then shows the error and no file is
                            // written. The weight is written as its absolute value.
                            int nWeigth = (int)Math.Round(nWeight, MidpointRounding.ToEven);
                            int nWeigthPos = 0;
                            if (nWeigth < 0)
                                nWeigthPos = nWeigth * -1;
                            else
                                nWeigthPos = nWeigth;

                            // Unlike the weight and the amount, the additional unit keeps its sign
                            // and is handed to PadLeftSigned.
                            int nAdditionalUnitTemp = (int)Math.Round(nAdditionalUnit, MidpointRounding.ToEven);

                            int nInvAmount= (int)Math.Round(nInvoiceAmount, MidpointRounding.ToEven);
                            int nInvAmountPos = 0;
                            if (nInvAmount < 0)
                                nInvAmountPos = nInvAmount * -1;
                            else
                                nInvAmountPos = nInvAmount;


                            // The total adds the signed amount while the 03 record holds the
                            // unsigned one. For example, lines of 100 and -30.4 give amount fields
                            // ending in "100" and "030" and a total of 70.
                            nExpTot = nExpTot + nInvAmount;

                            rec_03_obj = new create_class_record_03();
                            rec_03_obj.Felt1 = "03";
                            rec_03_obj.Felt2 = nLines.ToString().PadLeft(3, '0');
                            // For example, "123" becomes "0000000123", and a null annex number
                            // becomes ten zeros.
                            rec_03_obj.Felt3 = cAnnexNo.PadLeft(10, '0');
                            // A two-letter code such as "DE" becomes "DE " so the field stays
                            // three characters wide.
                            rec_03_obj.Felt4 = item.CustomerCountry.PadRight(3, ' ');
                            rec_03_obj.Felt5 = item.TransactionType;
                            rec_03_obj.Felt6 = "0";
                            rec_03_obj.Felt7 = "0";
                            // Tariff numbers longer than 8 characters are cut to 8, and shorter
                            // ones are left unpadded.
                            rec_03_obj.Felt8 = item.TariffNo.Length > 8 ? item.TariffNo.Substring(0, 8) : item.TariffNo;
                            rec_03_obj.Felt9 = "0";
                            rec_03_obj.Felt10 = nWeigthPos.ToString().PadLeft(15, '0');
                            rec_03_obj.Felt11 = tools.PadLeftSigned(nAdditionalUnitTemp, 10);
                            // Both branches give the same result, so the amount field holds the
                            // unsigned value zero-padded to 15 digits. The sign is kept only in
                            // the 10 record total.
                            rec_03_obj.Felt12 = nInvAmount < 0 ? nInvAmountPos.ToString().PadLeft(15, '0') : nInvAmountPos.ToString().PadLeft(15, '0');
                            rec_03_obj.Felt13 = cNull.PadRight(9, ' ');

                            rec_03_list.Add(rec_03_obj);

                            nLines03++;
                            nLines++;
                        }
                    }
                }

                if (rec_02_importLines > 0)
                {
                    string cNoLines = intra_statistics_list_import.Count().ToString();
                    cNoLines = cNoLines.PadLeft(3, '0');

                    // The import header has the same layout as the export one, with flow marker
                    // "1".
                    rec_02_obj_imp = new create_class_record_02();
                    rec_02_obj_imp.Felt1 = "02";
                    rec_02_obj_imp.Felt2 = cNoLines;
                    rec_02_obj_imp.Felt3 = cNull.PadRight(10, ' ');
                    rec_02_obj_imp.Felt4 = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                    rec_02_obj_imp.Felt5 = "1";
                    rec_02_obj_imp.Felt6 = _periode;
                    rec_02_obj_imp.Felt7 = cNull.PadRight(52, ' ');

                    rec_02_list_imp.Add(rec_02_obj_imp);

                    int nLines = 1;
                    int nLines03 = 0;

                    foreach (var item in intra_statistics_list_import)
                    {
                        var lBool = true;

                        bool.TryParse(item.InvoiceSelected.ToString(), out lBool);

                        if (lBool == true)
                        {
                            string cAnnexNo = "";

                            if (item.AnnexNo != null)
                                cAnnexNo = item.AnnexNo.ToString();
                            else
                                cAnnexNo = "";

                            // Same 10-character limit as in the export loop.
                            if (cAnnexNo.Length > 10)
                                cAnnexNo = cAnnexNo.Substring(0, 10);

                            decimal nWeight = 0.00m;
                            decimal nAdditionalUnit = 0.00m;
                            decimal nInvoiceAmount = 0.00m;

                            decimal.TryParse(item.Weight.ToString(), out nWeight);
                            decimal.TryParse(item.AdditionalUnit.ToString(), out nAdditionalUnit);
                            decimal.TryParse(item.InvoiceAmount.ToString(), out nInvoiceAmount);

                            int nWeigth = (int)Math.Round(nWeight, MidpointRounding.ToEven);
                            int nWeigthPos = 0;
                            if (nWeigth < 0)
                                nWeigthPos = nWeigth * -1;
                            else
                                nWeigthPos = nWeigth;

                            int nAdditionalUnitTemp = (int)Math.Round(nAdditionalUnit, MidpointRounding.ToEven);
                            int nInvAmount = (int)Math.Round(nInvoiceAmount, MidpointRounding.ToEven);

                            int nInvAmountPos = 0;
                            if (nInvAmount < 0)
                                nInvAmountPos = nInvAmount * -1;
                            else
                                nInvAmountPos = nInvAmount;

                            // Like the export total, this is a signed sum of the rounded amounts.
                            nImpTot = nImpTot + nInvAmount;

                            rec_03_obj_imp = new create_class_record_03();
                            rec_03_obj_imp.Felt1 = "03";
                            rec_03_obj_imp.Felt2 = nLines.ToString().PadLeft(3, '0');
                            rec_03_obj_imp.Felt3 = cAnnexNo.PadLeft(10, '0');
                            rec_03_obj_imp.Felt4 = item.CustomerCountry.PadRight(3, ' ');
                            rec_03_obj_imp.Felt5 = item.TransactionType.ToString();
                            rec_03_obj_imp.Felt6 = "0";
                            rec_03_obj_imp.Felt7 = "0";
                            rec_03_obj_imp.Felt8 = item.TariffNo.Length > 8 ? item.TariffNo.Substring(0, 8) : item.TariffNo;
                            rec_03_obj_imp.Felt9 = "0";
                            rec_03_obj_imp.Felt10 = nWeigthPos.ToString().PadLeft(15, '0');
                            rec_03_obj_imp.Felt11 = tools.PadLeftSigned(nAdditionalUnitTemp, 10);
                            rec_03_obj_imp.Felt12 = nInvAmount < 0 ? nInvAmountPos.ToString().PadLeft(15, '0') : nInvAmountPos.ToString().PadLeft(15, '0');
                            rec_03_obj_imp.Felt13 = cNull.PadRight(9, ' ');

                            rec_03_list_imp.Add(rec_03_obj_imp);

                            nLines03++;
                            nLines++;
                        }
                    }
                }

                // Both 10 records are built even for a flow with no lines, in which case its total
                // is 0. Each is written only when its flow has a 02 record. The widths add up to
                // 80 characters (2 + 16 + 62).
                rec_10_obj = new create_class_record_10();
                rec_10_obj.Felt1 = "10";
                // The total is zero-padded to 16 characters. A negative total puts the minus sign
                // before the zeros, for example "-000000000000050".
                rec_10_obj.Felt2 = tools.PadLeftSigned(nExpTot, 16);
                rec_10_obj.Felt3 = cNull.PadRight(62, ' ');

                rec_10_list.Add(rec_10_obj);

                rec_10_obj = new create_class_record_10();
                rec_10_obj.Felt1 = "10";
                rec_10_obj.Felt2 = tools.PadLeftSigned(nImpTot, 16);
                rec_10_obj.Felt3 = cNull.PadRight(62, ' ');

                rec_10_list_imp.Add(rec_10_obj);

                lRes = true;
            }
            catch (Exception ex)
            {
                // Shows the full exception text. No file is written and the method returns false.
                LandaroMessageBox.Show("Error: " + ex);
                lRes = false;
            }

            if (lRes == true)
            {
                // Reset before writing. If neither flow has selected lines, lRes stays false and
                // the method returns false.
                lRes = false;

                if (rec_02_list.Count() > 0)
                {
                    // The first write sets lRes, and each later write can only clear it.
                    if (create_intrastat_file_class<create_class_record_00>("export", rec_00_list))
                        lRes = true;

                    // Each write runs only while the earlier ones succeeded, and merging goes
                    // ahead only when all of them did.
                    if (lRes == true && !create_intrastat_file_class<create_class_record_01>("export", rec_01_list))
                        lRes = false;

                    if (lRes == true && !create_intrastat_file_class<create_class_record_02>("export", rec_02_list))
                        lRes = false;

                    if (lRes == true && !create_intrastat_file_class<create_class_record_03>("export", rec_03_list))
                        lRes = false;

                    if (lRes == true && !create_intrastat_file_class<create_class_record_10>("export", rec_10_list))
                        lRes = false;

                    if (lRes == true)
                    {
                        // Gathers every .tmp file in the output folder, not only the ones just
                        // written by the export calls.
                        string[] files = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");
                        // With no .tmp files found, nothing is merged and the export step still
                        // counts as a success.
                        if (files.Length > 0)
                        {
                            // Counts up from 1 until the name is free. For example, if _1 and _2
                            // already exist, ActiveId 7 and period 2403 give
                            // intra_export_7_2403_3.dat.
                            int nSeq = 1;

                            // The folder text is joined to the file name with a path separator
                            // when one is missing.
                            _fileName = Path.Combine(tbOutPutDir.Text, @"intra_export_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + nSeq.ToString() + ".dat");

                            if (File.Exists(_fileName))
                            {
                                while (File.Exists(_fileName))
                                {
                                    nSeq++;

                                    _fileName = Path.Combine(tbOutPutDir.Text, @"intra_export_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + nSeq.ToString() + ".dat");
                                }
                            }

                            // Success needs both the merge and the delete. If the merge fails, the
                            // .tmp files are not deleted.
                            lRes = false;
                            if (merge_files(_fileName, files))
                            {
                                if (delete_files(files))
                                    lRes = true;
                            }

                            // When an import file will follow, the export name is kept so both
                            // names appear in one message. Otherwise the message is shown now.
                            if (lRes == true && rec_02_list_imp.Count() > 0)
                                cOutPutFileName = _fileName;
                            else if (lRes == true)
                            {
                                cOutPutFileName = "";

                                LandaroMessageBox.Show("Filen " + _fileName + " er dannet!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                            lRes = true;
                    }
                }

                // The import file is built whether or not the export step succeeded. The return
                // value is true only when every flow with lines was written.
                bool lExpRes = lRes || rec_02_list.Count() == 0;
                if (rec_02_list_imp.Count() > 0)
                {
                    lRes = false;
                    // Snapshot of the .tmp files present before the first import write, used below
                    // to tell the new files apart.
                    string[] cPrevTmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");

                    // The import file reuses the same 00 and 01 records as the export file.
                    if (create_intrastat_file_class<create_class_record_00>("import", rec_00_list))
                        lRes = true;

                    if (lRes == true && !create_intrastat_file_class<create_class_record_01>("import", rec_01_list))
                        lRes = false;

                    if (lRes == true && !create_intrastat_file_class<create_class_record_02>("import", rec_02_list_imp))
                        lRes = false;

                    if (lRes == true && !create_intrastat_file_class<create_class_record_03>("import", rec_03_list_imp))
                        lRes = false;

                    if (lRes == true && !create_intrastat_file_class<create_class_record_10>("import", rec_10_list_imp))
                        lRes = false;

                    if (lRes == true)
                    {
                        // .tmp files that were in the folder before the import writes are skipped,
                        // so this lookup finds only the files just written for the import flow.
                        string[] files = Directory.GetFiles(tbOutPutDir.Text, "*.tmp").Except(cPrevTmpFiles).ToArray();
                        if (files.Length > 0)
                        {
                            int nSeq = 1;

                            _fileName = Path.Combine(tbOutPutDir.Text, @"intra_import_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + nSeq.ToString() + ".dat");

                            if (File.Exists(_fileName))
                            {
                                while (File.Exists(_fileName))
                                {
                                    nSeq++;

                                    _fileName = Path.Combine(tbOutPutDir.Text, @"intra_import_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + nSeq.ToString() + ".dat");
                                }
                            }

                            // Same rule as for the export file: success needs both a merge and a
                            // delete.
                            lRes = false;
                            if (merge_files(_fileName, files))
                            {
                                if (delete_files(files))
                                    lRes = true;
                            }

                            // Shows both names, only the import name, or only the export name when
                            // the import merge failed after a successful export. When both failed,
                            // no message is shown here.
                            if (lRes == true && cOutPutFileName != "")
                                LandaroMessageBox.Show("Filen " + cOutPutFileName+ " er dannet!\nFilen " + _fileName + " er dannet!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else if (lRes == true)
                                LandaroMessageBox.Show("Filen " + _fileName + " er dannet!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else if (cOutPutFileName != "")
                                LandaroMessageBox.Show("Filen " + cOutPutFileName + " er dannet!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        else
                            lRes = true;
                    }

                    // Folds in the export result. For example, a successful import after a failed
                    // export still returns false.
                    lRes = lRes && lExpRes;
                }
            }

            // _fileName now holds the last .dat name chosen, which is the import file whenever one
            // was attempted.
            return lRes;
        }

        /// <summary>
        /// Standard form disposal: on an explicit dispose it releases the designer component
        /// container, then lets the base Form free its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the form has no designer components, and only an explicit
            // dispose releases it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
