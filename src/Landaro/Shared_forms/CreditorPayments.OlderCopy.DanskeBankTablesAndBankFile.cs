/*
 * Builds two column layouts for payment records, writes a filled table to a numbered .tmp file in
 * the chosen output folder, and offers helpers that join and delete files. The two layouts differ
 * in column count, widths and the default of the first column. A table is written in one of two
 * ways: CreateBankFile passes it to a CSV helper with settings read from the form's combos, while
 * CreateBankFile_lines glues each row's values into one unseparated line. Both writers set the
 * shared _fileName and drive the shared _runWaitForm, and they build the file name from
 * tbOutPutDir.Text, so the folder text must end with a path separator (the folder dialog handler
 * adds one). The rest of the code stores the form's settings in an INI section keyed by the active
 * id, runs F5 account lookups that load and cache _dtFinans on first use, and joins error messages
 * line by line.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ToolLib;

using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
namespace Landaro.Shared_forms
{
    public partial class CreditorPayments : Form
    {
        #region Create for danske bank fil, creditor payment FIK71 og FIU71

        /// <summary>
        /// Opretter Tabel med rigtige kolonnebredder til bank Type [FIK71] cbBankFormat 
        /// </summary>
        /// <returns></returns>
        private static DataTable CreateTableToDanskeBank_FIK_71()
        {
            // Every column is a non-nullable string with a MaxLength and a default. A new row
            // therefore starts filled with the defaults rather than DBNull, and storing a value
            // longer than a column's MaxLength makes the DataTable throw instead of cutting the
            // value short. The Clear call on a new, empty table has no effect.
            DataTable dtCrBank = new DataTable();
            dtCrBank.Clear();
            // The columns are added in order, and that order is the order in which
            // CreateBankFile_lines joins the values of a row. Felt1 is the only column with a
            // non-empty default, so a new row carries that literal in front unless it is
            // overwritten.
            DataColumn Felt1 = new DataColumn("Felt1")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 8,
                DefaultValue = "CMBO",
            };
            dtCrBank.Columns.Add(Felt1);

            DataColumn Felt2 = new DataColumn("Felt2")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 18,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt2);

            // Felt2 and Felt3 share the width 18. Each width here is only an upper limit: nothing
            // in this method pads shorter values, so when rows are joined, the position of any
            // later field depends on the lengths actually stored before it.
            DataColumn Felt3 = new DataColumn("Felt3")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 18,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt3);

            DataColumn Felt4 = new DataColumn("Felt4")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 15,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt4);

            DataColumn Felt5 = new DataColumn("Felt5")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 8,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt5);

            DataColumn Felt6 = new DataColumn("Felt6")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 3,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt6);

            DataColumn Felt7 = new DataColumn("Felt7")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt7);

            DataColumn Felt8 = new DataColumn("Felt8")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt8);

            // Felt7 through Felt13 are seven one-character columns in a row.
            DataColumn Felt9 = new DataColumn("Felt9")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt9);

            DataColumn Felt10 = new DataColumn("Felt10")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt10);

            DataColumn Felt11 = new DataColumn("Felt11")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt11);

            DataColumn Felt12 = new DataColumn("Felt12")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt12);

            DataColumn Felt13 = new DataColumn("Felt13")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt13);

            // Felt14, Felt15 and Felt16 are the three widest columns of this layout, at 35 each.
            DataColumn Felt14 = new DataColumn("Felt14")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt14);

            DataColumn Felt15 = new DataColumn("Felt15")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt15);

            DataColumn Felt16 = new DataColumn("Felt16")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt16);

            // Felt17 through Felt19 are single characters, sitting between the 35-wide group and
            // Felt20.
            DataColumn Felt17 = new DataColumn("Felt17")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt17);

            DataColumn Felt18 = new DataColumn("Felt18")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt18);

            DataColumn Felt19 = new DataColumn("Felt19")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt19);

            // Felt20 and Felt22 are both 20 wide, with the single-character Felt21 between them.
            DataColumn Felt20 = new DataColumn("Felt20")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 20,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt20);

            DataColumn Felt21 = new DataColumn("Felt21")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt21);

            DataColumn Felt22 = new DataColumn("Felt22")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 20,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt22);

            DataColumn Felt23 = new DataColumn("Felt23")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 2,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt23);

            // Felt24 is the last column. Adding all 24 widths (8+18+18+15+8+3, seven 1s, three
            // 35s, three 1s, 20, 1, 20, 2, 25) gives at most 253 characters per joined line.
            DataColumn Felt24 = new DataColumn("Felt24")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 25,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt24);

            // The caller gets an empty table with the full schema and must add its rows itself,
            // for example with NewRow so the defaults apply.
            return dtCrBank;
        }

        /// <summary>
        /// Opretter Tabel med rigtige kolonnebredder til bank Type [FIU71] cbBankFormat 
        /// </summary>
        /// <returns></returns>
        private static DataTable CreateTableToDanskeBank_udenlandsk_record()
        {
            // This layout has the same rules as the 24-column one: non-nullable string columns, an
            // enforced MaxLength, an empty default everywhere except Felt1, and joining in the
            // order the columns are added. It has 58 columns, however, and its widths differ from
            // the first column onwards.
            DataTable dtCrBank = new DataTable();
            dtCrBank.Clear();
            // The first column's default differs from the other layout's, so which factory a
            // caller uses decides the literal that leads each row.
            DataColumn Felt1 = new DataColumn("Felt1")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 8,
                DefaultValue = "CMUO",
            };
            dtCrBank.Columns.Add(Felt1);

            // Felt2 is 14 wide here, against 18 in the other layout, so fields in the two layouts
            // do not line up by position after the first column.
            DataColumn Felt2 = new DataColumn("Felt2")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 14,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt2);

            DataColumn Felt3 = new DataColumn("Felt3")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt3);

            DataColumn Felt4 = new DataColumn("Felt4")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 3,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt4);

            DataColumn Felt5 = new DataColumn("Felt5")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 15,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt5);

            DataColumn Felt6 = new DataColumn("Felt6")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 3,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt6);

            DataColumn Felt7 = new DataColumn("Felt7")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 8,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt7);

            DataColumn Felt8 = new DataColumn("Felt8")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt8);

            // Felt9 through Felt16 are eight 35-wide columns in a row.
            DataColumn Felt9 = new DataColumn("Felt9")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt9);

            DataColumn Felt10 = new DataColumn("Felt10")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt10);

            DataColumn Felt11 = new DataColumn("Felt11")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt11);

            DataColumn Felt12 = new DataColumn("Felt12")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt12);

            DataColumn Felt13 = new DataColumn("Felt13")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt13);

            DataColumn Felt14 = new DataColumn("Felt14")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt14);

            DataColumn Felt15 = new DataColumn("Felt15")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt15);

            DataColumn Felt16 = new DataColumn("Felt16")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt16);

            DataColumn Felt17 = new DataColumn("Felt17")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt17);

            // Felt18 through Felt24 are another run of seven 35-wide columns, after the
            // single-character Felt17.
            DataColumn Felt18 = new DataColumn("Felt18")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt18);

            DataColumn Felt19 = new DataColumn("Felt19")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt19);

            DataColumn Felt20 = new DataColumn("Felt20")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt20);

            DataColumn Felt21 = new DataColumn("Felt21")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt21);

            DataColumn Felt22 = new DataColumn("Felt22")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt22);

            DataColumn Felt23 = new DataColumn("Felt23")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt23);

            DataColumn Felt24 = new DataColumn("Felt24")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt24);

            DataColumn Felt25 = new DataColumn("Felt25")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt25);

            DataColumn Felt26 = new DataColumn("Felt26")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt26);

            // Felt27 and Felt28 are both 14 wide and come right after two single-character
            // columns.
            DataColumn Felt27 = new DataColumn("Felt27")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 14,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt27);

            DataColumn Felt28 = new DataColumn("Felt28")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 14,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt28);

            DataColumn Felt29 = new DataColumn("Felt29")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt29);

            DataColumn Felt30 = new DataColumn("Felt30")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 2,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt30);

            // Felt31 through Felt38 are eight one-character columns.
            DataColumn Felt31 = new DataColumn("Felt31")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt31);

            DataColumn Felt32 = new DataColumn("Felt32")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt32);

            DataColumn Felt33 = new DataColumn("Felt33")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt33);

            DataColumn Felt34 = new DataColumn("Felt34")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt34);

            DataColumn Felt35 = new DataColumn("Felt35")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt35);

            DataColumn Felt36 = new DataColumn("Felt36")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt36);

            DataColumn Felt37 = new DataColumn("Felt37")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt37);

            DataColumn Felt38 = new DataColumn("Felt38")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt38);

            // Felt39 is the only 35-wide column between the run of single characters before it and
            // the one after it (Felt40 to Felt46).
            DataColumn Felt39 = new DataColumn("Felt39")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt39);

            DataColumn Felt40 = new DataColumn("Felt40")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt40);

            DataColumn Felt41 = new DataColumn("Felt41")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt41);

            DataColumn Felt42 = new DataColumn("Felt42")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt42);

            DataColumn Felt43 = new DataColumn("Felt43")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt43);

            DataColumn Felt44 = new DataColumn("Felt44")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt44);

            DataColumn Felt45 = new DataColumn("Felt45")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt45);

            DataColumn Felt46 = new DataColumn("Felt46")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt46);

            // Felt47 is four wide, followed by three more single-character columns.
            DataColumn Felt47 = new DataColumn("Felt47")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 4,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt47);

            DataColumn Felt48 = new DataColumn("Felt48")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt48);

            DataColumn Felt49 = new DataColumn("Felt49")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt49);

            DataColumn Felt50 = new DataColumn("Felt50")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt50);

            // Felt51 to Felt54 have the widths 11, 2, 9 and 2, the only columns of this layout
            // with these sizes.
            DataColumn Felt51 = new DataColumn("Felt51")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 11,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt51);

            DataColumn Felt52 = new DataColumn("Felt52")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 2,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt52);

            DataColumn Felt53 = new DataColumn("Felt53")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 9,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt53);

            DataColumn Felt54 = new DataColumn("Felt54")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 2,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt54);

            DataColumn Felt55 = new DataColumn("Felt55")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt55);

            DataColumn Felt56 = new DataColumn("Felt56")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 1,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt56);

            DataColumn Felt57 = new DataColumn("Felt57")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 35,
                DefaultValue = ""
            };
            dtCrBank.Columns.Add(Felt57);

            // Felt58 closes the layout. Adding all 58 widths gives at most 766 characters per
            // joined line: 86 for Felt1 to Felt7, then 281 more up to Felt16, 246 up to Felt24,
            // and 153 for the rest.
            DataColumn Felt58 = new DataColumn("Felt58")
            {
                DataType = typeof(string),
                AllowDBNull = false,
                MaxLength = 2,
                DefaultValue = "",
            };
            dtCrBank.Columns.Add(Felt58);
            // The table is returned empty, and the caller owns its rows.
            return dtCrBank;
        }

        #endregion

        #region Function for merge files

        /// <summary>
        /// Merge files
        /// </summary>
        /// <param name="_to_file"></param>
        /// <param name="_from_files"></param>
        /// <returns></returns>
        public bool merge_files(string _to_file, string[] _from_files)
        {
            // The result is true only if the target was created and every source was copied
            // without an exception. Any failure is swallowed and reported as false.
            bool _merge_file = false;
            try
            {
                // File.Create overwrites an existing target. The target is created before the
                // first source is opened, so a failure part way leaves a target holding only the
                // sources copied so far. Even a null source array leaves an empty target behind,
                // because enumerating it throws only after the create.
                using (var output = File.Create(_to_file))
                {
                    // Sources are appended byte for byte in array order, with nothing inserted
                    // between them. For example, {a, b} gives a's bytes followed directly by b's.
                    // An empty array yields an empty target and returns true.
                    foreach (var file in _from_files)
                    {
                        using (var input = File.OpenRead(file))
                        {
                            input.CopyTo(output);
                        }
                    }
                }
                // This point is reached only after the using block has closed the output stream,
                // so true also means the target has been flushed to disk.
                _merge_file = true;
            }
            catch
            {
                _merge_file = false;
            }
            return _merge_file;
        }

        /// <summary>
        /// Delete files
        /// </summary>
        /// <param name="_from_files"></param>
        /// <returns></returns>
        public bool delete_files(string[] _from_files)
        {
            // Despite its name, a true result here means every delete succeeded.
            bool _delte_file = false;
            try
            {
                // Files are deleted in array order, and the first exception stops the loop. Files
                // deleted before the failure stay deleted while the rest remain, and the method
                // returns false. File.Delete does not throw for a path that does not exist, so a
                // missing file does not count as a failure.
                foreach (var file in _from_files)
                {
                    System.IO.File.Delete(file);
                }
                // An empty array skips the loop and reports true.
                _delte_file = true;
            }
            catch
            {
                _delte_file = false;
            }
            return _delte_file;
        }

        /// <summary>
        /// Merge files
        /// </summary>
        /// <param name="_to_file"></param>
        /// <param name="_from_files"></param>
        public void merge_files(string _to_file, string _from_files)
        {
            // Unlike the array overload, this one catches nothing: a missing source or an
            // unwritable target throws to the caller. The target is created, overwritten if it
            // exists, before the source is opened, so a missing source still leaves an empty
            // target behind.
            using (var output = File.Create(_to_file))
            {
                using (var input = File.OpenRead(_from_files))
                {
                    input.CopyTo(output);
                }
            }
        }

        #endregion

        #region Function to create the file

        /// <summary>
        /// Create file
        /// </summary>
        /// <param name="_dtSearch"></param>
        /// <returns></returns>
        private bool CreateBankFile(DataTable _dtSearch)
        {
            // The local _error actually means success: true is returned both after a file is
            // written and when the table has no rows. In the empty case no file is created and
            // _fileName stays empty, so a caller has to check _fileName as well as the result.
            bool _error = false; _fileName = "";
            // The wait form is created and shown outside the try, so a failure while showing it
            // goes straight to the caller and skips the catch and finally below.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Skriver CSV fil...til bank [START]", 500);
            try
            {
                // The form is disabled only on the non-empty path and is enabled again both after
                // writing and in the catch.
                if (_dtSearch.Rows.Count > 0)
                {
                    this.Enabled = false;
                    SettingCSV _set = new SettingCSV();
                    // The separator type is cast straight from the combo's selected index, so the
                    // combo's item order has to match the order of the CsvType enumeration values.
                    // An index of -1, when nothing is selected, is cast just the same.
                    _set.TypeSCV = (GemBox.Spreadsheet.CsvType)cbPrisFilTegnAdskiller.SelectedIndex;
                    // int.Parse throws on combo text that is not a number. The catch below then
                    // turns that into a false result, and no file is written.
                    _set.CodePage = int.Parse(cbPrisFilTegnsat.Text);
                    _set.CountLinesToDef = 0;
                    _set.ReadToTable = "";
                    _set.ParseNumbers = false;
                    // Every value is quoted and no header row is written, numbers are not parsed,
                    // and the decimal separator comes from the combo. The file therefore contains
                    // only the table's rows.
                    _set.AlwaysQuoteValues = true;
                    _set.FileToRead = "";
                    _set.DecimalSeperator = cbPrisFilDecimal.Value.ToString();
                    _set.ColumnHeaders = false;
                    _set.StartRow = 1;
                    //Count file if more than 1 this_day
                    int _found = 1;
                    // The name is the output folder text, then B_, the active id, today's short
                    // date with each slash turned into a dash, a counter, and .tmp. Only slashes
                    // are replaced, so a culture whose date uses another separator keeps that
                    // separator in the name.
                    _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + _found.ToString() + ".tmp";
                    // The counter starts at 1 and goes up until the name is free. For example, if
                    // files numbered 1 and 2 already exist for today, the loop stops at 3. The
                    // outer Exists check only repeats the loop's own first test.
                    if (System.IO.File.Exists(_fileName))
                    {
                        while (System.IO.File.Exists(_fileName))
                        {
                            _found = _found + 1;
                            _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + _found.ToString() + ".tmp";
                        }
                    }

                    // The filled table goes to the CSV helper under the name just chosen. The name
                    // is left in _fileName for later steps to read.
                    GemFileFunctionsFunc.CreateCsvFile(_fileName, _set, _dtSearch);
                    this.Enabled = true;
                    _error = true;
                }
                else
                {
                    _error = true;
                }
            }
            catch
            {
                // On failure the form is enabled again and the wait form shows the error text and
                // is disposed here. The finally block skips its own cleanup because _error is
                // false, so the wait form is disposed exactly once on either path.
                _error = false;
                this.Enabled = true;
                _runWaitForm.SetLoaderText("Skriver CSV fil...til bank [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                // On success, including the empty-table case, the wait form is closed and disposed
                // here instead of in the catch.
                if (_error)
                {
                    _runWaitForm.SetLoaderText("Skriver CSV fil...til bank [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            return _error;
        }

        /// <summary>
        /// Create file lines
        /// </summary>
        /// <param name="_dtSearch"></param>
        /// <returns></returns>
        private bool CreateBankFile_lines(DataTable _dtSearch)
        {
            // This method shares the numbering, wait-form handling and result meaning of
            // CreateBankFile, but writes each row as plain text instead of going through the CSV
            // helper. The separator, code page and decimal settings on the form are not read here.
            bool _error = false; _fileName = "";
            // The writer is declared outside the try so the catch can dispose of it if an
            // exception occurs after it was opened.
            TextWriter _writer = null;
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Skriver CSV fil...til bank [START]", 500);
            try
            {
                if (_dtSearch.Rows.Count > 0)
                {
                    this.Enabled = false;
                    //Count file if more than 1 this_day
                    int _found = 1;
                    // The same name pattern and counter loop as in CreateBankFile are used. Both
                    // methods count against the same folder, so files from either writer take each
                    // other's numbers into account.
                    _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + _found.ToString() + ".tmp";
                    if (System.IO.File.Exists(_fileName))
                    {
                        while (System.IO.File.Exists(_fileName))
                        {
                            _found = _found + 1;
                            _fileName = tbOutPutDir.Text + "B_" + GlobalVar.ActiveId.ToString() + "_" + DateTime.Today.ToShortDateString().Replace("/", "-") + "_" + _found.ToString() + ".tmp";
                        }
                    }
                    //String
                    string _Row;
                    // The file is opened for appending, but the counter loop has already picked a
                    // name that did not exist, so in practice a new file is started. The
                    // StreamWriter uses its default UTF-8 encoding.
                    _writer = new StreamWriter(_fileName, true);
                    foreach (DataRow row in _dtSearch.Rows)
                    {
                        _Row = ""; //Row
                        // Values are joined in column order with no separator and no padding. For
                        // example, a row of "AB", "" and "C" becomes "ABC", so fixed positions in
                        // the line hold only if each stored value already fills its column width.
                        // A DBNull value adds nothing, because its ToString is empty.
                        foreach (DataColumn column in _dtSearch.Columns)
                        {
                            _Row = _Row + row[column].ToString();
                        }
                        // A row whose values are all empty produces no line at all, so the file
                        // can have fewer lines than the table has rows.
                        if (_Row != "")
                        {
                            _writer.WriteLine(_Row);//Writing of a string on the file
                        }
                        // Flushing after every row pushes each line to disk as soon as it is
                        // written, so a failure later in the loop still leaves the earlier lines
                        // in the file.
                        _writer.Flush(); //Fix for save the file
                    }
                    // Close already releases the file, and the Dispose call after it does nothing
                    // more.
                    _writer.Close(); //Close file
                    _writer.Dispose(); //Dispose space file
                    this.Enabled = true;
                    _error = true;
                }
                else
                {
                    _error = true;
                }
            }
            catch
            {
                // On failure a writer that was opened is disposed, which closes the partly written
                // file and leaves it on disk under _fileName. The UI cleanup then mirrors
                // CreateBankFile.
                _error = false;
                if (_writer != null)
                {
                    _writer.Dispose();
                }
                this.Enabled = true;
                _runWaitForm.SetLoaderText("Skriver CSV fil...til bank [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (_error)
                {
                    _runWaitForm.SetLoaderText("Skriver CSV fil...til bank [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            // This returns true for a written file or an empty table, and false after any
            // exception.
            return _error;
        }

        #endregion

        #region On Click on file support

        private void buOutPutDir_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current folder text, so a folder that was saved before is
            // offered again.
            FolderBrowserDialog _dialog = new FolderBrowserDialog();
            _dialog.RootFolder = Environment.SpecialFolder.Desktop;
            _dialog.Description = "Angiv sti og navn på export fil";
            _dialog.SelectedPath = tbOutPutDir.Text;
            if (_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A backslash is appended so the writers can join the folder text and the file
                // name directly. Only a confirmed choice changes the text, and that choice is
                // saved to the INI file at once, under the section for the active id.
                tbOutPutDir.Text = _dialog.SelectedPath + "\\";
                //Save it
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "ExportDir", tbOutPutDir.Text);
            }
        }

        private void buSaveOpsat_Click(object sender, EventArgs e)
        {
            try
            {
                // Every setting is written to the same INI section, which is named after the
                // active id, so each id keeps its own set of settings. The combo values are stored
                // through ToString, and the separator is stored as an index, which a reader has to
                // turn back the same way.
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "ExportDir", tbOutPutDir.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "Adskiller", cbPrisFilTegnAdskiller.SelectedIndex.ToString());
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "Tegnsat", cbPrisFilTegnsat.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "Decimal", cbPrisFilDecimal.Value.ToString());
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "Format", cbBankFormat.Value.ToString());
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "RegNr", tbPayFromRegno.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "Konto", tbPayFromKonto.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "Finanskonto", cbFinansKonto.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "FinanskontoNavn", cbFinansNavn.Text);
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "TextReceiver", tbTextToReceiver.Text);
                // The checkbox is stored as 1 or 0 instead of as a boolean text.
                int _BilagInText = cbBilagInText.Checked == true ? 1 : 0;
                Ini.IniWriteValue("SettingLandaroBank" + GlobalVar.ActiveId.ToString(), "BilagInText", _BilagInText.ToString());
            }
            catch (Exception ex)
            {
                // Settings written before the failing call stay saved. The user is told only that
                // saving failed, with the exception's message.
                MessageBox.Show("Opsætningen blev ikke gemt: " + ex.Message);
            }
        }

        #endregion

        #region F5 Account number

        private void cbFinansKonto_KeyDown(object sender, KeyEventArgs e)
        {
            // The cast assumes that the handler is attached only to an UltraCombo, and any other
            // sender throws an InvalidCastException.
            Infragistics.Win.UltraWinGrid.UltraCombo _ultra_cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;
            if (e.KeyCode == Keys.F5)
            {
                // The lookup runs only for F5 on a combo that can be edited, and every other key
                // passes through untouched.
                if (_ultra_cb.ReadOnly == false)
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                    // The account list is fetched only while the cached table is empty, so later
                    // F5 presses reuse it. This requires _dtFinans to be a non-null table before
                    // the first press.
                    if (_dtFinans.Rows.Count == 0)
                    {
                        _dtFinans = DBFinansKontiFunc.GetAllFianskontiList();
                    }
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    DialogResult _result = DialogResult.None;
                    // The search starts from the combo's current text and uses the KontoNr column.
                    // Its dialog result comes back through the ref parameter.
                    string _found_value = F5_search.search_of_accounts(_dtFinans, _ultra_cb.Text, ref _result, "KontoNr");
                    if (_result == DialogResult.OK)
                    {
                        // The combo text is replaced only when the search was confirmed and
                        // returned a non-empty value. A cancelled or empty search leaves the text
                        // as it was.
                        if (_found_value != "")
                        {
                            _ultra_cb.Text = _found_value;
                        }
                    } 
                }
            }
        }

        private void cbFinansNavn_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler mirrors the one above, including the cast, the read-only check and the
            // shared cache, but searches the Beskrivelse column instead of KontoNr. Both handlers
            // fill and reuse the same _dtFinans.
            Infragistics.Win.UltraWinGrid.UltraCombo _ultra_cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;
            if (e.KeyCode == Keys.F5)
            {
                    if (_ultra_cb.ReadOnly == false)
                    {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                    if (_dtFinans.Rows.Count == 0)
                    {
                        _dtFinans = DBFinansKontiFunc.GetAllFianskontiList();
                    }
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    DialogResult _result = DialogResult.None;
                    // Searching by description puts the matched value from that column into the
                    // name combo. Nothing in this handler updates the account-number combo.
                    string _found_value = F5_search.search_of_accounts(_dtFinans, _ultra_cb.Text, ref _result, "Beskrivelse");
                    if (_result == DialogResult.OK)
                    {
                        if (_found_value != "")
                        {
                            _ultra_cb.Text = _found_value;
                        }
                    }
                }
            }
        }

        #endregion

        #region functions 


        /// <summary>
        /// Error messages are built up one per line. For example, "" and "A" give "A", then "A" and
        /// "B" give "A", a line break and "B". A null first argument is not equal to "", so it
        /// leads to the else branch, and the result then starts with a bare line break.
        /// </summary>
        private string MakeNewErrorText(string _thisError, string _newError)
        {
            string _error = "";
            if (_thisError == "")
            {
                _error = _newError;
            }
            else
            {
                // Environment.NewLine supplies the line break, which is a carriage return and line
                // feed on Windows.
                _error = _thisError + System.Environment.NewLine + _newError;
            }
            return _error;
        }

        #endregion

    }
}
