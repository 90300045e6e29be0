/*
 * Runs an external card-terminal program, waits for it to exit, and then reads the files it leaves
 * in C:\DKEXE. RunDKEXE builds its /Func and /Amount command line, using RemoveDecimal to turn the
 * amount into unsigned text. ReadDkExeXml parses the result XML into a one-row table whose string
 * columns come from MakeDkExeXmlTable, and ReadAndSaveFile stores one output file as bytes and
 * text in a database row. CheckDobbeltBon and SplitDobbeltBon look for consecutive repeated lines
 * in receipt text, to detect and separate two receipts held in one file. The readers take whatever
 * file is on disk when called, so they belong after a RunDKEXE call, and most methods report
 * failure by returning false, an empty result or an error row instead of throwing.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;

using Landaro.Utilities;
using ToolLib;

namespace Landaro.Functions
{
    public class DkExeFunc
    {
        /// <summary>
        /// These are instance fields, initialized each time a DkExeFunc is constructed, while every
        /// method in the class is static and runs without an instance.
        /// </summary>
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        private Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
        private clsSingleQuote objSQ = new clsSingleQuote();

        /// <summary>
        /// The terminal's program: appSettings DkExePath, relative to the program's folder, else
        /// C:\DKEXE\DKEXE.exe.
        /// </summary>
        private static string DkExePath()
        {
            string path = Landaro.ThirdParty.ServiceSettings.Value("DkExePath", null);
            // Path.Combine returns the second part unchanged when it is an absolute path, so an
            // absolute DkExePath setting replaces the base directory. The XML and receipt readers
            // below still use the fixed C:\DKEXE folder, whatever this setting says.
            return path == null ? @"C:\DKEXE\DKEXE.exe" : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        /// <summary>
        /// Returns the absolute value, formatted with "F" in the current culture, which uses that
        /// culture's default decimal count (two in common cultures), and then strips commas. In a
        /// culture with a comma decimal separator, -12.5 becomes "12,50" and then "1250", which is
        /// the amount in hundredths. In a culture with a point separator the result is "12.50".
        /// Both branches of the Contains check run the same steps, so only the culture decides the
        /// output.
        /// </summary>
        public static string RemoveDecimal(decimal _amount)
        {
            string Result = "";
            if (_amount.ToString().Contains(","))
            {
                if (_amount < 0.00m)
                {
                    _amount = _amount * -1;
                }
                string s1 = _amount.ToString("F");
                Result = s1.Replace(",", "");
            }
            else
            {
                if (_amount < 0.00m)
                {
                    _amount = _amount * -1;
                }
                string s1 = _amount.ToString("F");
                Result = s1.Replace(",", "");
            }
            return Result;
        }

        /// <summary>
        /// The sign of the amount picks the function: a positive amount sends /Func 1 and a
        /// negative amount sends /Func 2. A zero amount starts no process and returns false.
        /// </summary>
        public static bool RunDKEXE(decimal _Amount)
        {
            bool gotreult = false;
            try
            {
                // The text holds no minus sign, so the sign reaches the program only through the
                // choice of function number.
                string _amount = RemoveDecimal(_Amount);
                if (_Amount > 0.00m)
                {
                    // For example, 125.50 in a comma-separator culture gives the arguments "/Func
                    // 1 /Amount 12550".
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(DkExePath(), "/Func 1 /Amount " + _amount);
                    using (System.Diagnostics.Process exeProcess = System.Diagnostics.Process.Start(startInfo))
                    {
                        // Blocks the calling thread until the program ends, with no timeout. A
                        // result of true only means that the process started and exited, because
                        // the exit code is never read.
                        exeProcess.WaitForExit();
                        startInfo = null;
                        gotreult = true;
                    }
                }
                else if (_Amount < 0.00m)
                {
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(DkExePath(), "/Func 2 /Amount " + _amount);
                    using (System.Diagnostics.Process exeProcess = System.Diagnostics.Process.Start(startInfo))
                    {
                        exeProcess.WaitForExit();
                        startInfo = null;
                        gotreult = true;
                    }
                }
            }
            catch (Exception)
            {
                gotreult = false;
            }

            return gotreult;
        }

        /// <summary>
        /// Sends only a function number, with no amount. It returns true once the process has
        /// exited, and false if starting it threw.
        /// </summary>
        public static bool RunDKEXE(int _funkNo)
        {
            bool gotreult = false;
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(DkExePath(), "/Func " + _funkNo.ToString());
                using (System.Diagnostics.Process exeProcess = System.Diagnostics.Process.Start(startInfo))
                {
                    exeProcess.WaitForExit();
                    startInfo = null;
                    gotreult = true;
                }
            }
            catch
            {
                gotreult = false;
            }
            return gotreult;
        }

        /// <summary>
        /// The amount's sign is dropped and never changes the function, which comes only from
        /// _funkNo. _moreParametres is added after a single "/" with no quoting or escaping, so it
        /// must already be valid command-line text. A zero amount in a comma culture is sent as
        /// "000".
        /// </summary>
        public static bool RunDKEXE(decimal _Amount, int _funkNo, string _moreParametres)
        {
            bool gotreult = false;
            try
            {
                string _amount = RemoveDecimal(_Amount);
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(DkExePath(), "/Func " + _funkNo.ToString() + " /Amount " + _amount + " /" + _moreParametres);
                using (System.Diagnostics.Process exeProcess = System.Diagnostics.Process.Start(startInfo))
                {
                    exeProcess.WaitForExit();
                    startInfo = null;
                    gotreult = true;
                }
            }
            catch
            {
                gotreult = false;
            }

            return gotreult;
        }

        /// <summary>
        /// Builds the 18-column schema, all nullable strings, for the terminal's result.
        /// ReadDkExeXml uses XML element names as column keys, so an element with no matching
        /// column here makes the whole read fail.
        /// </summary>
        public static DataTable MakeDkExeXmlTable()
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl.Clear();
                dtbl.TableName = "DKEXEXML";

                DataColumn dc = new DataColumn("ReturnCode");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Amount");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CashBack");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);


                dc = new DataColumn("FeeAmount");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("TotalAmount");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("FeeType");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("FeeValue");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Counter");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CardName");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CardNameProvider");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CardNo");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CardNoHashed");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("REF");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Function");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("VAT");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Token");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Currency");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("ReturnCodeTxt");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);
            }
            catch
            {
                // The catch block adds the same columns, in the same order, to the same table
                // object.
                dtbl.Clear();
                dtbl.TableName = "DKEXEXML";

                DataColumn dc = new DataColumn("ReturnCode");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Amount");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CashBack");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);


                dc = new DataColumn("FeeAmount");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("TotalAmount");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("FeeType");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("FeeValue");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Counter");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CardName");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CardNameProvider");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CardNo");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("CardNoHashed");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("REF");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Function");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("VAT");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Token");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("Currency");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);

                dc = new DataColumn("ReturnCodeTxt");
                dc.DataType = typeof(string);
                dc.AllowDBNull = true;
                dtbl.Columns.Add(dc);
            }

            return dtbl;
        }

        /// <summary>
        /// Loads the whole file as a DOM and expects one DKEXE root holding every listed child
        /// element.
        /// </summary>
        public static DataTable ReadDkExeXml_VIRKER1_MEN_BRUGES_IKKE()
        {
            FileInfo fi = new FileInfo(@"C:\DKEXE\DKEXE.xml");
            bool fileExists = fi.Exists;
            DataTable dtbl = MakeDkExeXmlTable();
            try
            {
                if (fileExists)
                {
                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops the document from fetching external DTDs or entities
                    // while it loads.
                    doc.XmlResolver = null;
                    doc.Load(@"C:\DKEXE\DKEXE.xml");

                    // The absolute path matches the document element only when it is named DKEXE,
                    // so this yields at most one row. A differently named root yields none.
                    XmlNodeList rootNodeList = doc.DocumentElement.SelectNodes("/DKEXE");

                    foreach (XmlNode n in rootNodeList)
                    {
                        DataRow dr = dtbl.NewRow();

                        // SelectSingleNode returns null for a missing child, so reading InnerText
                        // then throws. One absent element therefore sends control to the catch
                        // block, which replaces everything with a single error row.
                        dr["ReturnCode"] = n.SelectSingleNode("ReturnCode").InnerText;
                        dr["Amount"] = n.SelectSingleNode("Amount").InnerText;
                        dr["CashBack"] = n.SelectSingleNode("CashBack").InnerText;
                        dr["FeeAmount"] = n.SelectSingleNode("FeeAmount").InnerText;
                        dr["TotalAmount"] = n.SelectSingleNode("TotalAmount").InnerText;
                        dr["FeeType"] = n.SelectSingleNode("FeeType").InnerText;
                        dr["FeeValue"] = n.SelectSingleNode("FeeValue").InnerText;
                        dr["Counter"] = n.SelectSingleNode("Counter").InnerText;
                        dr["CardName"] = n.SelectSingleNode("CardName").InnerText;
                        dr["CardNameProvider"] = n.SelectSingleNode("CardNameProvider").InnerText;
                        dr["CardNo"] = n.SelectSingleNode("CardNo").InnerText;
                        dr["CardNoHashed"] = n.SelectSingleNode("CardNoHashed").InnerText;
                        dr["REF"] = n.SelectSingleNode("REF").InnerText;
                        dr["Function"] = n.SelectSingleNode("Function").InnerText;
                        dr["VAT"] = n.SelectSingleNode("VAT").InnerText;
                        dr["Token"] = n.SelectSingleNode("Token").InnerText;
                        dr["Currency"] = n.SelectSingleNode("Currency").InnerText;
                        dr["ReturnCodeTxt"] = n.SelectSingleNode("ReturnCodeTxt").InnerText;
                        dtbl.Rows.Add(dr);
                        dtbl.AcceptChanges();
                    }
                    // The file parsed, but its root is not DKEXE. The placeholder row uses the
                    // same ReturnCode 3000 as the other failure rows, and only ReturnCodeTxt tells
                    // the cases apart.
                    if (dtbl.Rows.Count == 0)
                    {
                        DataRow ndr = dtbl.NewRow();
                        ndr["ReturnCode"] = "3000";
                        ndr["ReturnCodeTxt"] = "Filen findes, men uden data!";
                        dtbl.Rows.Add(ndr);
                        dtbl.AcceptChanges();
                    }
                }
                else
                {
                    DataRow ndr = dtbl.NewRow();
                    ndr["ReturnCode"] = "3000";
                    ndr["ReturnCodeTxt"] = "Filen findes ikke!";
                    dtbl.Rows.Add(ndr);
                    dtbl.AcceptChanges();
                }
            }
            catch
            {
                // Rows are cleared first so that no partly filled row stays next to the error row.
                dtbl.Rows.Clear();

                DataRow ndr = dtbl.NewRow();
                ndr["ReturnCode"] = "3000";
                ndr["ReturnCodeTxt"] = "Try catch i filen!";
                dtbl.Rows.Add(ndr);
                dtbl.AcceptChanges();
            }

            return dtbl;
        }

        /// <summary>
        /// Streams the XML and fills one row, putting each element's text into the column with that
        /// element's name. Nesting is ignored, so a result that is still a single row is expected.
        /// A missing file or any parse or column error gives a table with the schema but no rows,
        /// so callers check Rows.Count.
        /// </summary>
        public static DataTable ReadDkExeXml()
        {
            DataTable dtbl = MakeDkExeXmlTable();
            dtbl.Rows.Clear();

            FileInfo fi = new FileInfo(@"C:\DKEXE\DKEXE.xml");
            bool fileExists = fi.Exists;
            if (fileExists)
            {
                XmlTextReader xmlReader = null;
                try
                {
                    // A single row is shared across the whole document, so a repeated element
                    // overwrites the earlier value and the last occurrence wins.
                    DataRow ndr = dtbl.NewRow();
                    String cat = "";

                    xmlReader = new XmlTextReader(@"C:\DKEXE\DKEXE.xml");
                    xmlReader.XmlResolver = null;

                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {

                            case XmlNodeType.Element:

                                // With nested elements, the most recently opened element names the
                                // column for the text that follows.
                                cat = xmlReader.Name;
                                break;

                            case XmlNodeType.Text:
                                // Only Text nodes are copied; whitespace and CDATA nodes fall
                                // through the switch. Text whose current name is not a column,
                                // such as text placed directly under the root, or text after an
                                // end element when cat is "", makes the indexer throw and ends in
                                // the catch block.
                                ndr[cat] = xmlReader.Value;
                                break;

                            case XmlNodeType.EndElement:
                                cat = "";
                                break;

                        }
                    }
                    xmlReader.Close();

                    // The row is added even when no text was found, leaving every column DBNull.
                    dtbl.Rows.Add(ndr);
                    dtbl.AcceptChanges();
                }
                catch
                {
                    // The reader is closed on both paths because it is not held in a using block.
                    if (xmlReader != null) xmlReader.Close();
                    dtbl.Rows.Clear();
                }
            }
            return dtbl;
        }

        /// <summary>
        /// Saves one terminal output file in C:\DKEXE to the database, as raw bytes and as cleaned
        /// text. It returns false when the file is absent or when any step, including the insert,
        /// throws.
        /// </summary>
        public static bool ReadAndSaveFile(string _posKartGuidId, DKEXEFileTypes _fileType, DKEXEBonType _bonType)
        {
            int _bonNo = -1;
            bool gotresult = false;
            String tempExtention = "";

            // The receipt type's enum value is stored as FromType, and the file type's value is
            // stored as FileType.
            _bonNo = (int)_bonType;
            if (_fileType == DKEXEFileTypes.Ticket)
            { tempExtention = "DKEXE.bon"; }
            else if (_fileType == DKEXEFileTypes.Receipt)
            { tempExtention = "DKEXE.krt"; }
            else if (_fileType == DKEXEFileTypes.Shipping_FS)
            { tempExtention = "DKEXE.shp"; }
            else if (_fileType == DKEXEFileTypes.XmlResult)
            { tempExtention = "DKEXE.xml"; }

            try
            {
                DataTable dtmp = new DataTable();
                // The returned table supplies the columns that the new row is built on.
                dtmp = DAL.DBPosFunc.GetPosBonPayData("");

                FileInfo fi = new FileInfo(@"c:\DKEXE\" + tempExtention);
                bool fileExists = fi.Exists;
                if (fileExists)
                {
                    // The raw bytes are kept for every file type, next to the text form.
                    byte[] ByteData = file_tools.File_to_byte_path(@"c:\DKEXE\" + tempExtention);
                    string[] lines = null;
                    if (_fileType == DKEXEFileTypes.Ticket)
                    {
                        // Ticket files are read again as lines in Encoding.Default, so their text
                        // can be rebuilt line by line.
                        lines = File.ReadAllLines(@"c:\DKEXE\" + tempExtention, Encoding.Default);
                    }

                    DataRow drow = dtmp.NewRow();
                    drow["Company"] = GlobalVar.ActiveId;
                    drow["PosKartId"] = _posKartGuidId;
                    drow["FromType"] = _bonNo;
                    drow["FileType"] = (int)_fileType;
                    drow["FileData"] = ByteData;
                    if (_fileType == DKEXEFileTypes.Ticket)
                    {
                        if (lines != null)
                        {
                            String tmpstr = "";
                            foreach (string ln in lines)
                            {
                                // \p{C} removes control, format and similar characters inside each
                                // line. The line breaks are already gone, because ReadAllLines
                                // split on them.
                                string stripped = Regex.Replace(ln, @"\p{C}+", "");
                                // The cleaned lines are joined with Environment.NewLine and a
                                // final newline is added, so on Windows "A" and "B" become
                                // "A\r\nB\r\n".
                                if (tmpstr == "") tmpstr = stripped; else tmpstr = tmpstr + Environment.NewLine + stripped;
                            }
                            tmpstr += Environment.NewLine;
                            drow["FileDataText"] = tmpstr;
                        }
                        else drow["FileDataText"] = ConvertByteToString(ByteData);
                    }
                    else
                    {
                        // Non-ticket files keep their original CR and LF characters, through
                        // ConvertByteToString.
                        drow["FileDataText"] = ConvertByteToString(ByteData);
                    }

                    // The creation and modification stamps are read separately but describe the
                    // same moment.
                    drow["c_date"] = DateTime.Now;
                    drow["c_by"] = GlobalVar._CurrentUserId;
                    drow["m_date"] = DateTime.Now;
                    drow["m_by"] = GlobalVar._CurrentUserId;

                    dtmp.Rows.Add(drow);
                    dtmp.AcceptChanges();
                    DbFunctionsAll.DoInsert(dtmp, 0, 1, true);
                    // Success is set only after DoInsert returns without throwing.
                    gotresult = true;
                }
                else
                {
                    gotresult = false;
                }
            }
            catch
            {
                gotresult = false;
            }

            return gotresult;
        }

        /// <summary>
        /// Returns true when two consecutive identical lines both start with "***". For example,
        /// "X", "***A", "***A" gives true, while "***A", "B", "***A" gives false, because only
        /// neighbouring lines are compared. Null input makes StringReader throw, so the method
        /// returns false.
        /// </summary>
        public static bool CheckDobbeltBon(byte[] source)
        {
            bool returnThis = false;
            try
            {
                string _data = ConvertByteToString(source);
                StringReader sr = new StringReader(_data);

                returnThis = false;
                String oneLine = "";
                // "--" marks that no line has been seen yet. A real line equal to "--" leaves the
                // marker in place, so the next line is taken as a new start.
                String prevLine = "--";
                int cnt = 0;
                while ((oneLine = sr.ReadLine()) != null)
                {
                    cnt += 1;
                    if (prevLine == "--")
                    {
                        prevLine = oneLine;
                    }
                    else
                    {
                        // A match leaves prevLine as it is, since the two lines are already equal.
                        if (oneLine == prevLine && oneLine.StartsWith("***"))
                        {
                            returnThis = true;
                        }
                        else
                        {
                            prevLine = oneLine;
                        }
                    }
                }
            }
            catch
            {
                returnThis = false;
            }
            return returnThis;
        }

        /// <summary>
        /// Splits text at the first pair of consecutive identical lines. Unlike CheckDobbeltBon, it
        /// does not require "***". For the lines A, B, X, X, C, file 1 is "A\r\nB\r\nX\r\n" and
        /// file 2 is "X\r\nC\r\n". Any other _fileNo, or null input, returns "".
        /// </summary>
        public static String SplitDobbeltBon(byte[] source, int _fileNo)
        {
            String returnFileText = "";
            try
            {
                string _data = ConvertByteToString(source);
                StringReader sr = new StringReader(_data);

                // ------
                // Return first
                // ------
                if (_fileNo == 1)
                {
                    String oneLine = "";
                    String prevLine = "--";
                    int cnt = 0;
                    while ((oneLine = sr.ReadLine()) != null)
                    {
                        cnt += 1;
                        if (prevLine == "--")
                        {
                            // This assigns rather than appends, because it handles the first line
                            // read.
                            returnFileText = oneLine + "\r\n";
                            prevLine = oneLine;
                        }
                        else
                        {
                            // The first repeated line ends the first part, so only the earlier
                            // copy of the pair is included.
                            if (oneLine == prevLine)
                            {
                                // Stop taking lines
                                break;
                            }
                            else
                            {
                                prevLine = oneLine;
                                returnFileText = returnFileText + oneLine + "\r\n";
                            }
                        }
                    }
                }
                // ------
                // Return second
                // ------
                else if (_fileNo == 2)
                {
                    Boolean show = false;
                    String oneLine = "";
                    String prevLine = "--";
                    int cnt = 0;
                    while ((oneLine = sr.ReadLine()) != null)
                    {
                        cnt += 1;
                        if (prevLine == "--")
                        {
                            show = false;
                            prevLine = oneLine;
                        }
                        else
                        {
                            if (oneLine == prevLine)
                            {
                                // Once set, show stays true, so every line from the second copy of
                                // the pair to the end of the text goes into the second part.
                                show = true;
                            }
                            prevLine = oneLine;
                            if (show)
                            {
                                if (returnFileText == "")
                                { returnFileText = oneLine + "\r\n"; }
                                else
                                {
                                    returnFileText = returnFileText + oneLine + "\r\n";
                                }
                            }
                        }
                    }
                }
            }
            catch { returnFileText = ""; }
            return returnFileText;
        }

        /// <summary>
        /// Decodes with Encoding.Default, whose code page depends on the runtime and the system. It
        /// then removes every Unicode "Other" character except CR and LF, using character-class
        /// subtraction, so tabs are removed as well. Null input returns null.
        /// </summary>
        public static String ConvertByteToString(byte[] source)
        {
            string returnString = "";
            returnString = source != null ? Encoding.Default.GetString(source) : null;
            if (returnString == null)
                return null;

            string strippedVal = Regex.Replace(returnString, @"[\p{C}-[\r\n]]+", "");
            return strippedVal;
        }
    }
}
