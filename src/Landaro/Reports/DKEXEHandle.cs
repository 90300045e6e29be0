/*
 * Turns the result of an external card-payment exchange into saved, printed receipts and then
 * clears its working files, all of which sit in the fixed folder C:\DKEXE\. HandleReturnCode
 * drives the flow: it reads the return code from the first row of a parsed XML table. It hands any
 * non-empty bon and shop receipt files to DkExeFunc.ReadAndSaveFile and prints each saved file
 * through PrintPosBetalingsKort. It then deletes the bon, kort, shop and xml files in that order.
 * The steps run as a chain, and each one runs only while every earlier step has returned true.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Reports
{
    /// <summary>
    /// Holds no state; every method is static and works only on the files under C:\DKEXE\ and on
    /// data handed in or fetched from the database.
    /// </summary>
    public class DKEXEHandle
    {
        /// <summary>
        /// Returns true when the file for the given type no longer exists afterwards, including
        /// when it never existed, and false only when TryToDelete reports an IOException.
        /// </summary>
        public static bool DeleteFile(DKEXEFileTypes _DKEXEType)
        {
            bool Result = false;

            string FileName = "";

            // Same type-to-name mapping as FileSize. An unmatched value leaves FileName empty, so
            // the path becomes the folder itself. FileInfo.Exists is false for a directory, so the
            // call then returns true without deleting anything.
            if (_DKEXEType == DKEXEFileTypes.bon)
            {
                FileName = "DKEXE.bon";
            }
            else if (_DKEXEType == DKEXEFileTypes.kort)
            {
                FileName = "DKEXE.krt";
            }
            else if (_DKEXEType == DKEXEFileTypes.shop)
            {
                FileName = "DKEXE.shp";
            }
            else if (_DKEXEType == DKEXEFileTypes.xml)
            {
                FileName = "DKEXE.xml";
            }

            FileInfo tmpFileInfo = new FileInfo(@"C:\DKEXE\" + FileName);
            if (tmpFileInfo.Exists)
            {
                Result = TryToDelete(@"C:\DKEXE\" + FileName);
            }
            else
            {
                // A missing file counts as success, which lets the delete chain in
                // HandleReturnCode carry on when a receipt file was never produced.
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// Only IOException is turned into false; other exceptions, such as
        /// UnauthorizedAccessException, reach the caller.
        /// </summary>
        static bool TryToDelete(string _docPath)
        {
            try
            {
                File.Delete(_docPath);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// HandleReturnCode uses this as a presence test. Zero means "skip this receipt" and covers
        /// both a missing file and an existing empty one.
        /// </summary>
        public static long FileSize(DKEXEFileTypes _DKEXEType)
        {
            long FileSize = 0;

            string FileName = "";

            if (_DKEXEType == DKEXEFileTypes.bon)
            {
                FileName = "DKEXE.bon";
            }
            else if (_DKEXEType == DKEXEFileTypes.kort)
            {
                FileName = "DKEXE.krt";
            }
            else if (_DKEXEType == DKEXEFileTypes.shop)
            {
                FileName = "DKEXE.shp";
            }
            else if (_DKEXEType == DKEXEFileTypes.xml)
            {
                FileName = "DKEXE.xml";
            }

            FileInfo tmpFileInfo = new FileInfo(@"C:\DKEXE\" + FileName);
            if (tmpFileInfo.Exists)
            {
                FileSize = tmpFileInfo.Length;
            }
            else
            {
                FileSize = 0;
            }
            return FileSize;
        }

        /// <summary>
        /// Expects at least one row with ReturnCode and ReturnCodeTxt columns, and only row 0 is
        /// read. Codes 4 and 8 return the outcome of the whole chain. Code 20 and the paths that
        /// show a message box (code 0 and any other code) always return false after doing their
        /// work.
        /// </summary>
        public static bool HandleReturnCode(DataTable _dtXmlFile, string _posKartId)
        {
            bool Result = false;
            int tmpReturnCode = -1;

            // When parsing fails, TryParse sets tmpReturnCode to 0. An empty or non-numeric code
            // therefore takes the case 0 path, not default.
            Int32.TryParse(_dtXmlFile.Rows[0]["ReturnCode"].ToString(), out tmpReturnCode);

            switch (tmpReturnCode)
            {
                // Every branch runs the same sequence: bon receipt, then shop receipt, then the
                // four deletions. The branches differ only in the bon type passed and in what they
                // show and return.
                case 0:

                    // A bon file is first saved for the card transaction and then printed. If
                    // saving fails, printing is skipped and Result stays false.
                    if (FileSize(DKEXEFileTypes.bon) > 0)
                    {
                        Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.bon, DKEXEBonType.payment);
                        if(Result)
                            Result = PrintPosBetalingsKort(_posKartId,DKEXEFileTypes.bon, "");
                    }
                    else
                    {
                        Result = true;
                    }
                    // The shop receipt is handled only if the bon step succeeded or was skipped.
                    // For example, with bon at 120 bytes and a failed save, neither shop nor any
                    // delete runs.
                    if (Result)
                    {
                        if (FileSize(DKEXEFileTypes.shop) > 0)
                        {
                            Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.shop, DKEXEBonType.payment);
                            if (Result)
                                Result = PrintPosBetalingsKort(_posKartId,DKEXEFileTypes.shop, "");
                        }
                        else
                        {
                            Result = true;
                        }
                    }
                    // The deletions stop at the first failure. A kort file that cannot be deleted
                    // therefore leaves the shop and xml files in place for a later call.
                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.bon);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.kort);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.shop);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.xml);

                    // Shows the raw code and its text to the user whatever the chain produced. The
                    // false on the next line then hides that chain result from the caller.
                    MessageBox.Show("Returkode: " + _dtXmlFile.Rows[0]["ReturnCode"].ToString() +
                                    " Tekst: " + _dtXmlFile.Rows[0]["ReturnCodeTxt"].ToString());

                    Result = false;
                    break;
                // Worked case: ReturnCode "4", bon 120 bytes, shop 0 bytes. The bon is saved and
                // printed, the shop is skipped with Result true, and all four deletions run. The
                // call returns true if each step succeeded.
                case 4:

                    if (FileSize(DKEXEFileTypes.bon) > 0)
                    {
                        Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.bon, DKEXEBonType.payment);
                        if (Result)
                            Result = PrintPosBetalingsKort(_posKartId, DKEXEFileTypes.bon, "");
                    }
                    else
                    {
                        Result = true;
                    }
                    if (Result)
                    {
                        if (FileSize(DKEXEFileTypes.shop) > 0)
                        {
                            Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.shop, DKEXEBonType.payment);
                            if (Result)
                                Result = PrintPosBetalingsKort(_posKartId, DKEXEFileTypes.shop, "");
                        }
                        else
                        {
                            Result = true;
                        }
                    }
                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.bon);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.kort);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.shop);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.xml);

                    break;
                // Identical to code 4: no message is shown and the chain result is returned.
                case 8:

                    if (FileSize(DKEXEFileTypes.bon) > 0)
                    {
                        Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.bon, DKEXEBonType.payment);
                        if (Result)
                            Result = PrintPosBetalingsKort(_posKartId, DKEXEFileTypes.bon, "");
                    }
                    else
                    {
                        Result = true;
                    }
                    if (Result)
                    {
                        if (FileSize(DKEXEFileTypes.shop) > 0)
                        {
                            Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.shop, DKEXEBonType.payment);
                            if (Result)
                                Result = PrintPosBetalingsKort(_posKartId, DKEXEFileTypes.shop, "");
                        }
                        else
                        {
                            Result = true;
                        }
                    }
                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.bon);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.kort);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.shop);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.xml);
                  
                    break;
                // Saves both receipts with DKEXEBonType.cancel instead of payment; otherwise the
                // steps match the other codes.
                case 20:
                    Result = true;
                    if (FileSize(DKEXEFileTypes.bon) > 0)
                    {
                        Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.bon, DKEXEBonType.cancel);
                        if (Result)
                            Result = PrintPosBetalingsKort(_posKartId,DKEXEFileTypes.bon, "");
                    }
                    else
                    {
                        Result = true;
                    }

                    if (Result)
                    {
                        if (FileSize(DKEXEFileTypes.shop) > 0)
                        {
                            Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.shop, DKEXEBonType.cancel);
                            if(Result)
                                Result = PrintPosBetalingsKort(_posKartId,DKEXEFileTypes.shop, "");
                        }
                        else
                        {
                            Result = true;
                        }
                    }
                   
                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.bon);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.kort);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.shop);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.xml);

                    // The caller always gets false for code 20, even after the receipts were
                    // printed and the files removed.
                    Result = false;
                    break;

                // Any code not listed above is handled like code 0, including the message box and
                // the forced false.
                default:
                    Result = true;
                    if (FileSize(DKEXEFileTypes.bon) > 0)
                    {
                        Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.bon, DKEXEBonType.payment);
                        if (Result)
                            Result = PrintPosBetalingsKort(_posKartId,DKEXEFileTypes.bon, "");
                    }
                    else
                    {
                        Result = true;
                    }
                    if(Result)
                    {
                        if (FileSize(DKEXEFileTypes.shop) > 0)
                        {
                            Result = DkExeFunc.ReadAndSaveFile(_posKartId, DKEXEFileTypes.shop, DKEXEBonType.payment);
                            if (Result)
                                Result = PrintPosBetalingsKort(_posKartId,DKEXEFileTypes.shop, "");
                        }
                        else
                        {
                            Result = true;
                        }
                    }
                    if(Result)
                        Result = DeleteFile(DKEXEFileTypes.bon);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.kort);

                    if (Result)
                        Result = DeleteFile(DKEXEFileTypes.shop);

                    if(Result)
                        Result = DeleteFile(DKEXEFileTypes.xml);

                    MessageBox.Show("Returkode: " + _dtXmlFile.Rows[0]["ReturnCode"].ToString() +
                                    " Tekst: " + _dtXmlFile.Rows[0]["ReturnCodeTxt"].ToString());
                    Result = false;
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Prints every payment row the database returns for this till card and file type, in table
        /// order. It returns true only if at least one row exists and every row printed; the first
        /// failed print stops the loop. HandleReturnCode always passes an empty copy text.
        /// </summary>
        public static bool PrintPosBetalingsKort(string _posKartId, DKEXEFileTypes _DKEXEType, string _copyText)
        {
            bool Result = false;
            string tmpLanguageCode = "dk";

            ReportDetail tmpReportDetail = new ReportDetail(null, "PosBetalingsKort", null, null, null, tmpLanguageCode);

            // Each returned row must carry an Id column; that value picks the record to print.
            DataTable tmpPosDt = DBPosFunc.GetPosBonPayData(_posKartId, _DKEXEType);

            foreach (DataRow tmpPosRow in tmpPosDt.Rows)
            {
                // A new editor is created for each row, and every print goes to the till's default
                // receipt printer held in GlobalVar.
                ReportEditor tmpReportEditor = new ReportEditor(false, true, 6, false, "", "System");

                if (tmpReportEditor.PrintPosBetalingsKort(tmpPosRow["Id"].ToString(),_posKartId, GlobalVar._posKasse1DefaultBonPrinter, _copyText))
                {
                    Result = true;
                }
                else
                {
                    Result = false;
                    break;
                }
            }

            // With an empty table the loop never runs, so Result keeps its initial false.
            // HandleReturnCode then stops its chain and deletes no files.
            return Result;
        }
    }
}
