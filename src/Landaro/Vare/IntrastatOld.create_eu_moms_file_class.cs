/*
 * Builds Intrastat and EU VAT export files for the form. create_intra_dk_file splits the
 * statistics rows into export (movement_type 1) and import (movement_type 0). It fills fixed-width
 * record tables 00, 01, 02, 03 and 10 and hands each table to create_intrastat_file. When all of
 * that succeeds, every .tmp file in the output folder is joined into one numbered .dat file and
 * the .tmp files are deleted. The generic writers and the EU VAT writer each pick the first unused
 * numbered file name, write one line per item and show a small wait form that they close on
 * success and on failure. _fileName and _periode are shared form state: create_intra_dk_file sets
 * _periode, and every writer reads it to name its file.
 */
using Landaro.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Landaro.Utilities.Loader;
using System.Collections;
using System.Reflection;
using Landaro.Vare;

namespace Landaro.Vare
{
    public partial class IntrastatOld : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes each item of data as one line of a new numbered .tmp file. The type argument
        /// picks the name prefix. Returns true when the file is written or when there is nothing to
        /// write, and false when any step throws.
        /// </summary>
        private bool create_intrastat_file_class<T>(string _type, IList<T> data)
        {
            bool result = false;
            string _intraType = "";
            _fileName = "";
            // Only the exact strings "import" and "export" select a prefix; any other value,
            // including null, falls through to intra_notype.
            if (_type == "import")
                _intraType = "intra_import";
            else if (_type == "export")
                _intraType = "intra_export";
            else
                _intraType = "intra_notype";

            // The wait form is created before the try so both exits can close it: the catch closes
            // it on failure, and the finally closes it only when result is true.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Skriver fil...til intrastat [START]", 500);
            try
            {
                // Null or empty data is not an error: no file is created, _fileName stays empty,
                // and the method returns true.
                if (data != null)
                {
                    if (data.Count() > 0)
                    {
                        int count = 1;
                        // The folder text is joined to the name with a path separator when one is
                        // missing. Example name: "intra_import_<id>_2403_1.tmp".
                        _fileName = Path.Combine(tbOutPutDir.Text, _intraType + "_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + count.ToString() + ".tmp");
                        if (File.Exists(_fileName))
                        {
                            // Probes numbered names from 1 upwards until one is free; for example,
                            // with _1 and _2 already present the file becomes _3.
                            while (File.Exists(_fileName))
                            {
                                count++;
                                _fileName = Path.Combine(tbOutPutDir.Text, _intraType + "_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + count.ToString() + ".tmp");
                            }
                        }
                        string line = "";
                        // Append mode is used, but because the name was just found to be free the
                        // writer starts a new file.
                        using (TextWriter writer = new StreamWriter(_fileName, true))
                        {
                        // The columns are every property TypeDescriptor reports for T, in the
                        // order it returns them. They are read once and reused for every item.
                        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
                        foreach (T item in data)
                        {
                            line = "";
                            foreach (PropertyDescriptor property in properties)
                            {
                                // Values are joined with no separator, so any fixed widths come
                                // only from the values' own text. A null property value makes
                                // ToString throw, which sends control to the catch and returns
                                // false.
                                line += property.GetValue(item).ToString();
                            }
                            // A line is skipped only when every value renders as empty text or T
                            // has no properties.
                            if (line != "") writer.WriteLine(line);
                            writer.Flush();
                        }
                        writer.Close();
                        writer.Dispose();
                        }
                        result = true;
                    }
                    else
                        result = true;
                }
                else
                    result = true;
            }
            catch
            {
                // Any exception ends here, whether from naming, creating or writing the file; a
                // file already created is left in place.
                result = false;
                _runWaitForm.SetLoaderText("Skriver fil...til intrastat [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (result)
                {
                    _runWaitForm.SetLoaderText("Skriver fil...til intrastat [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Works like the typed overload except that the prefix is always "intra_". The .tmp
        /// extension means the merge step in create_intra_dk_file picks these files up along with
        /// any other .tmp file in the folder.
        /// </summary>
        private bool create_intrastat_file_class<T>(IList<T> data)
        {
            bool result = false;
            _fileName = "";
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Skriver fil...til intrastat [START]", 500);
            try
            {
                if (data != null)
                {
                    if (data.Count() > 0)
                    {
                        int count = 1;
                        // For an id of 7 and period 2403, the first candidate is
                        // intra_7_2403_1.tmp.
                        _fileName = Path.Combine(tbOutPutDir.Text, "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + count.ToString() + ".tmp");
                        if (File.Exists(_fileName))
                        {
                            while (File.Exists(_fileName))
                            {
                                count++;
                                _fileName = Path.Combine(tbOutPutDir.Text, "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + count.ToString() + ".tmp");
                            }
                        }
                        string line = "";
                        using (TextWriter writer = new StreamWriter(_fileName, true))
                        {
                        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
                        foreach (T item in data)
                        {
                            line = "";
                            foreach (PropertyDescriptor property in properties)
                            {
                                // As in the typed overload, a null property value throws here and
                                // the method returns false.
                                line += property.GetValue(item).ToString();
                            }
                            if (line != "") writer.WriteLine(line);
                            writer.Flush();
                        }
                        writer.Close();
                        writer.Dispose();
                        }
                        result = true;
                    }
                    else
                        result = true;
                }
                else
                    result = true;
            }
            catch
            {
                // The wait form gets the error text here; the finally does not touch it because
                // result is false.
                result = false;
                _runWaitForm.SetLoaderText("Skriver fil...til intrastat [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (result)
                {
                    _runWaitForm.SetLoaderText("Skriver fil...til intrastat [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Writes one semicolon-separated .csv file holding all record 00 lines, then all record 02
        /// lines, then all record 10 lines. The type picks eu_purchase_, eu_sale_ or eu_notype_ as
        /// the prefix.
        /// </summary>
        private bool create_eu_moms_file_class(string _type, List<create_class_record_00_eu_moms> _record_00_list, List<create_class_record_02_eu_moms> _record_02_list, List<create_class_record_10_eu_moms> _record_10_list)
        {
            bool result = false;
            string _euType = "";
            _fileName = "";
            string concat_symbol = ";";
            if (_type == "import")
                _euType = "eu_purchase_";
            else if (_type == "export")
                _euType = "eu_sale_";
            else
                _euType = "eu_notype_";

            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Skriver fil...til EU MOMS [START]", 500);
            try
            {
                // Only the record 02 list decides whether a file is written. If it is null or
                // empty, the method returns true with no file even when the other lists hold rows.
                // If the record 00 or record 10 list is null while record 02 has rows, its foreach
                // throws and the method returns false.
                if (_record_02_list != null)
                {
                    if (_record_02_list.Count() > 0)
                    {
                        int count = 1;
                        // The prefix is appended straight to the folder text with no separator
                        // inserted, so the folder text's own ending decides the final path. The
                        // .csv extension keeps this file out of the .tmp merge.
                        _fileName = tbOutPutDir_eu_moms.Text + _euType + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + count.ToString() + ".csv";
                        if (File.Exists(_fileName))
                        {
                            while (File.Exists(_fileName))
                            {
                                count++;
                                _fileName = tbOutPutDir_eu_moms.Text + _euType + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + count.ToString() + ".csv";
                            }
                        }
                        string line = "";
                        using (TextWriter writer = new StreamWriter(_fileName, true))
                        {

                        line = "";
                        foreach (var item in _record_00_list)
                        {
                            // Records 00 and 10 carry three values followed by six semicolons,
                            // giving the same nine columns as a record 02 line with its eight
                            // separators, e.g. "a;b;c;;;;;;".
                            line = item.Felt1 + concat_symbol + item.Felt2 + concat_symbol + item.Felt3 + concat_symbol + concat_symbol +
                                concat_symbol + concat_symbol + concat_symbol + concat_symbol;
                            // Every line contains separators, so it is never empty and this test
                            // always passes.
                            if (line != "") writer.WriteLine(line);
                            writer.Flush();
                        }
                        line = "";
                        foreach (var item in _record_02_list)
                        {
                            line = item.Felt1 + concat_symbol + item.Felt2 + concat_symbol + item.Felt3 + concat_symbol + item.Felt4 + concat_symbol +
                                item.Felt5 + concat_symbol + item.Felt6 + concat_symbol + item.Felt7 + concat_symbol + item.Felt8 + concat_symbol + item.Felt9;
                            if (line != "") writer.WriteLine(line);
                            writer.Flush();
                        }
                        line = "";
                        foreach (var item in _record_10_list)
                        {
                            line = item.Felt1 + concat_symbol + item.Felt2 + concat_symbol + item.Felt3 + concat_symbol + concat_symbol +
                                concat_symbol + concat_symbol + concat_symbol + concat_symbol;
                            if (line != "") writer.WriteLine(line);
                            writer.Flush();
                        }
                        writer.Close();
                        writer.Dispose();
                        }
                        result = true;
                    }
                    else
                        result = true;
                }
                else
                    result = true;
            }
            catch
            {
                // The file may be partly written when this runs; it is not removed.
                result = false;
                _runWaitForm.SetLoaderText("Skriver fil...til EU MOMS [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (result)
                {
                    _runWaitForm.SetLoaderText("Skriver fil...til EU MOMS [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Concatenates the source files byte for byte into _to_file, in array order. File.Create
        /// truncates an existing target. A failure returns false and leaves whatever was already
        /// copied in the target; an empty array yields an empty file and true.
        /// </summary>
        public bool merge_files(string _to_file, string[] _from_files)
        {
            bool result = false;
            try
            {
                using (var output = File.Create(_to_file))
                {
                    foreach (var file in _from_files)
                    {
                        using (var input = File.OpenRead(file))
                        {
                            input.CopyTo(output);
                        }
                    }
                }
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Deletes in array order and stops at the first exception, so earlier files are already
        /// gone when false is returned. File.Delete does not throw for a file that does not exist,
        /// so a missing entry alone does not fail the call.
        /// </summary>
        public bool delete_files(string[] _from_files)
        {
            bool result = false;
            try
            {
                foreach (var file in _from_files)
                {
                    System.IO.File.Delete(file);
                }
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Single-source copy with no catch: unlike the array overload, exceptions reach the
        /// caller. The target is truncated before the copy.
        /// </summary>
        public void merge_files(string _to_file, string _from_files)
        {
            using (var output = File.Create(_to_file))
            {
                using (var input = File.OpenRead(_from_files))
                {
                    input.CopyTo(output);
                }
            }
        }

        /// <summary>
        /// Builds the Danish Intrastat file from the statistics rows. Export and import each get
        /// their own record 02 header and record 03 lines, while records 00, 01 and 10 occur once.
        /// Returns false when building throws (after a message box) or when any write, merge or
        /// delete fails.
        /// </summary>
        private bool create_intra_dk_file(DataTable _dt_intra_statistics_lines_tmp)
        {
            int _rowCount_lines = 0;
            decimal _belob = 0;
            // concat_symbol is empty, so every concat_symbol.PadRight(n, ' ') below is just n
            // blanks of filler; for example, PadRight(10, ' ') gives ten spaces.
            string concat_symbol = "";

            bool _fileCreateSuccess = false;
            DataTable dt_intra_record_00 = create_record_00();
            DataTable dt_intra_record_01 = create_record_01();
            DataTable dt_intra_record_02 = create_record_02();
            DataTable dt_intra_record_03 = create_record_03();

            DataTable dt_intra_record_02_import = create_record_02();
            DataTable dt_intra_record_03_import = create_record_03();

            DataTable dt_intra_record_10 = create_record_10();

            string _year = "";
            string _month = "";

            // _periode is cleared before the try, so it stays empty if reading the date fails.
            _periode = "";
            try
            {
                // The period is a two-digit year plus a two-digit month taken from the from-date,
                // e.g. 2024-03-15 gives "24" + "03" = "2403".
                _year = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
                _month = cb_from_date.DateTime.Month.ToString().PadLeft(2, '0');

                _periode = _year + _month;

                // Each direction filters and sorts its own copy, so the caller's table and its
                // DefaultView are left unchanged. Rows whose movement_type is neither 1 nor 0
                // appear in neither table. The sort needs an account column, or it throws into the
                // catch.
                DataTable _dt_export = _dt_intra_statistics_lines_tmp.Copy();
                DataView _dt_export_dv = _dt_export.DefaultView;
                _dt_export_dv.RowFilter = "movement_type=1";
                _dt_export_dv.Sort = "movement_type, country_code, account";
                _dt_export = _dt_export_dv.ToTable();

                DataTable _dt_import = _dt_intra_statistics_lines_tmp.Copy();
                DataView _dt_import_dv = _dt_import.DefaultView;
                _dt_import_dv.RowFilter = "movement_type=0";
                _dt_import_dv.Sort = "movement_type, country_code, account";
                _dt_import = _dt_import_dv.ToTable();

                //Record 00
                DateTime _toDay = DateTime.Today;

                DataRow dr_record_00 = dt_intra_record_00.NewRow();
                dr_record_00["Felt1"] = "00";
                // CVR text longer than 8 characters is cut to its first 8; shorter text is kept as
                // is, without padding.
                dr_record_00["Felt2"] = (_company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no);
                dr_record_00["Felt3"] = "INTRASTAT";
                dr_record_00["Felt4"] = concat_symbol.PadRight(61, ' ');
                dt_intra_record_00.Rows.Add(dr_record_00);
                dt_intra_record_00.AcceptChanges();
                //Record 00

                //Record 01
                DataRow dr_record_01 = dt_intra_record_01.NewRow();
                dr_record_01["Felt1"] = "01";
                dr_record_01["Felt2"] = "00004";
                dr_record_01["Felt3"] = concat_symbol.PadRight(73, ' ');
                dt_intra_record_01.Rows.Add(dr_record_01);
                dt_intra_record_01.AcceptChanges();
                //Record 01

                int _rowCount_export = _dt_export.Rows.Count;
                int _rowCount_import = _dt_import.Rows.Count;
                // _total_sum is shared by export and import, so record 10 holds the signed sum of
                // both directions' rounded amounts.
                int _total_sum = 0;

                DataRow dr_record_10;

                //Export
                if (_rowCount_export > 0)
                {
                    //Record 02
                    string _rowCount_lines_02 = _dt_export.Rows.Count.ToString();
                    // The line count is padded to at least three digits, e.g. 7 rows become "007".
                    // PadLeft never truncates, so 1234 rows stay "1234".
                    _rowCount_lines_02 = _rowCount_lines_02.PadLeft(3, '0');
                    DataRow dr_record_02 = dt_intra_record_02.NewRow();
                    dr_record_02["Felt1"] = "02";
                    dr_record_02["Felt2"] = _rowCount_lines_02;
                    dr_record_02["Felt3"] = concat_symbol.PadRight(10, ' ');
                    dr_record_02["Felt4"] = (_company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no);
                    // Felt5 is "2" in the export header and "1" in the import header below;
                    // otherwise the two headers are built the same way.
                    dr_record_02["Felt5"] = "2";
                    dr_record_02["Felt6"] = _periode;
                    dr_record_02["Felt7"] = concat_symbol.PadRight(52, ' ');
                    dt_intra_record_02.Rows.Add(dr_record_02);
                    dt_intra_record_02.AcceptChanges();
                    //Record 02

                    int _infoRowRecord_03 = 1;
                    int _linecount = 0;
                    foreach (DataRow dr in _dt_export.Rows)
                    {
                        DataRow dr_record_03 = dt_intra_record_03.NewRow();

                        string _annex_no = "";
                        // A DBNull annex number becomes empty text, which pads to ten zeros in
                        // Felt3. Longer values are cut to their first ten characters.
                        if (dr["annex_no"] != System.DBNull.Value)
                            _annex_no = dr["annex_no"].ToString();
                        else
                            _annex_no = "";
                        if (_annex_no.Length > 10)
                            _annex_no = (_annex_no.Length > 10 ? _annex_no.Substring(0, 10) : _annex_no);

                        decimal _weight_total = 0;
                        // TryParse uses the current culture and leaves 0 for text it cannot parse,
                        // including DBNull, whose ToString is empty, so a bad cell counts as zero.
                        decimal.TryParse(dr["weight_total"].ToString(), out _weight_total);
                        decimal _supplementary_units = 0;
                        decimal.TryParse(dr["supplementary_units"].ToString(), out _supplementary_units);
                        decimal _amount_line = 0;
                        decimal.TryParse(dr["amount_line"].ToString(), out _amount_line);


                        // Rounding is to even at midpoints: 2.5 becomes 2, 3.5 becomes 4 and -12.6
                        // becomes -13. The cast to int throws OverflowException outside the int
                        // range, which the outer catch reports and turns into false.
                        int _weight_total_round = (int)Math.Round(_weight_total, MidpointRounding.ToEven);
                        int _weight_total_round_abs = 0;
                        // Weight is written as its magnitude, so -13 becomes "000000000000013" in
                        // Felt10.
                        if (_weight_total_round < 0)
                            _weight_total_round_abs = (_weight_total_round * -1);
                        else
                            _weight_total_round_abs = _weight_total_round;

                        int _supplementary_units_round = (int)Math.Round(_supplementary_units, MidpointRounding.ToEven);

                        int _amount_round = (int)Math.Round(_amount_line, MidpointRounding.ToEven);
                        int _amount_round_abs = 0;
                        if (_amount_round < 0)
                            _amount_round_abs = (_amount_round * -1);
                        else
                            _amount_round_abs = _amount_round;

                        // The signed rounded amount goes into the total, while Felt12 shows only
                        // its magnitude. For example, lines of 1000 and -300 give Felt12 values of
                        // 1000 and 300 but add 700 to the total.
                        _total_sum += _amount_round;

                        dr_record_03["Felt1"] = "03";
                        // Line numbers start again at 001 for each direction and keep growing past
                        // 999 without truncation.
                        dr_record_03["Felt2"] = _infoRowRecord_03.ToString().PadLeft(3, '0');
                        dr_record_03["Felt3"] = _annex_no.PadLeft(10, '0');
                        // The country code is right-padded to three characters, e.g. "DE" becomes
                        // "DE "; longer codes are kept whole.
                        dr_record_03["Felt4"] = dr["country_code"].ToString().PadRight(3, ' ');
                        dr_record_03["Felt5"] = dr["transaction_type"].ToString();
                        dr_record_03["Felt6"] = '0';
                        dr_record_03["Felt7"] = '0';
                        // The tariff heading is cut to its first eight characters; shorter values
                        // are not padded.
                        dr_record_03["Felt8"] = (dr["tariff_heading_no"].ToString().Length > 8 ? dr["tariff_heading_no"].ToString().Substring(0, 8) : dr["tariff_heading_no"].ToString());
                        dr_record_03["Felt9"] = '0';
                        dr_record_03["Felt10"] = _weight_total_round_abs.ToString().PadLeft(15, '0');
                        dr_record_03["Felt11"] = tools.PadLeftSigned(_supplementary_units_round, 10);
                        dr_record_03["Felt12"] = (_amount_round < 0 ? _amount_round_abs.ToString().PadLeft(15, '0') : _amount_round_abs.ToString().PadLeft(15, '0'));
                        dr_record_03["Felt13"] = concat_symbol.PadRight(9, ' ');
                        dt_intra_record_03.Rows.Add(dr_record_03);
                        dt_intra_record_03.AcceptChanges();

                        _linecount += 1;
                        _infoRowRecord_03 = _infoRowRecord_03 + 1;
                    }
                }
                //Export

                //Import
                if (_rowCount_import > 0)
                {
                    //Record 02
                    string _rowCount_lines_02 = _dt_import.Rows.Count.ToString();
                    // The import header counts only import rows, so its count and numbering are
                    // independent of the export section.
                    _rowCount_lines_02 = _rowCount_lines_02.PadLeft(3, '0');
                    DataRow dr_record_02 = dt_intra_record_02_import.NewRow();
                    dr_record_02["Felt1"] = "02";
                    dr_record_02["Felt2"] = _rowCount_lines_02;
                    dr_record_02["Felt3"] = concat_symbol.PadRight(10, ' ');
                    dr_record_02["Felt4"] = (_company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no);
                    dr_record_02["Felt5"] = "1";
                    dr_record_02["Felt6"] = _periode;
                    dr_record_02["Felt7"] = concat_symbol.PadRight(52, ' ');
                    dt_intra_record_02_import.Rows.Add(dr_record_02);
                    dt_intra_record_02_import.AcceptChanges();
                    //Record 02

                    int _infoRowRecord_03 = 1;
                    int _linecount = 0;
                    // Import lines follow the same parsing, rounding, padding and total rules as
                    // the export loop above, but go into the import tables.
                    foreach (DataRow dr in _dt_import.Rows)
                    {
                        DataRow dr_record_03 = dt_intra_record_03_import.NewRow();

                        string _annex_no = "";
                        if (dr["annex_no"] != System.DBNull.Value)
                            _annex_no = dr["annex_no"].ToString();
                        else
                            _annex_no = "";
                        if (_annex_no.Length > 10)
                            _annex_no = _annex_no.Substring(0, 10);

                        decimal _weight_total = 0;
                        decimal.TryParse(dr["weight_total"].ToString(), out _weight_total);
                        decimal _supplementary_units = 0;
                        decimal.TryParse(dr["supplementary_units"].ToString(), out _supplementary_units);
                        decimal _amount_line = 0;
                        decimal.TryParse(dr["amount_line"].ToString(), out _amount_line);


                        int _weight_total_round = (int)Math.Round(_weight_total, MidpointRounding.ToEven);
                        int _weight_total_round_abs = 0;
                        if (_weight_total_round < 0)
                            _weight_total_round_abs = (_weight_total_round * -1);
                        else
                            _weight_total_round_abs = _weight_total_round;

                        int _supplementary_units_round = (int)Math.Round(_supplementary_units, MidpointRounding.ToEven);

                        int _amount_round = (int)Math.Round(_amount_line, MidpointRounding.ToEven);
                        int _amount_round_abs = 0;
                        if (_amount_round < 0)
                            _amount_round_abs = (_amount_round * -1);
                        else
                            _amount_round_abs = _amount_round;

                        _total_sum += _amount_round;

                        dr_record_03["Felt1"] = "03";
                        dr_record_03["Felt2"] = _infoRowRecord_03.ToString().PadLeft(3, '0');
                        dr_record_03["Felt3"] = _annex_no.PadLeft(10, '0');
                        dr_record_03["Felt4"] = dr["country_code"].ToString().PadRight(3, ' ');
                        dr_record_03["Felt5"] = dr["transaction_type"].ToString();
                        dr_record_03["Felt6"] = '0';
                        dr_record_03["Felt7"] = '0';
                        dr_record_03["Felt8"] = (dr["tariff_heading_no"].ToString().Length > 8 ? dr["tariff_heading_no"].ToString().Substring(0, 8) : dr["tariff_heading_no"].ToString());
                        dr_record_03["Felt9"] = '0';
                        dr_record_03["Felt10"] = _weight_total_round_abs.ToString().PadLeft(15, '0');
                        dr_record_03["Felt11"] = tools.PadLeftSigned(_supplementary_units_round, 10);
                        dr_record_03["Felt12"] = (_amount_round < 0 ? _amount_round_abs.ToString().PadLeft(15, '0') : _amount_round_abs.ToString().PadLeft(15, '0'));
                        dr_record_03["Felt13"] = concat_symbol.PadRight(9, ' ');
                        dt_intra_record_03_import.Rows.Add(dr_record_03);
                        dt_intra_record_03_import.AcceptChanges();

                        _linecount += 1;
                        _infoRowRecord_03 = _infoRowRecord_03 + 1;
                    }
                }
                //Import

                //Record 10
                dr_record_10 = dt_intra_record_10.NewRow();
                dr_record_10["Felt1"] = "10";
                dr_record_10["Felt2"] = tools.PadLeftSigned(_total_sum, 16);
                dr_record_10["Felt3"] = concat_symbol.PadRight(62, ' ');
                dt_intra_record_10.Rows.Add(dr_record_10);
                dt_intra_record_10.AcceptChanges();
                //Record 10

                _fileCreateSuccess = true;
            }
            catch (Exception exe)
            {
                // A build error stops here, before any file is written, and the method returns
                // false.
                MessageBox.Show("Error: " + exe);
                _fileCreateSuccess = false;
            }

            if (_fileCreateSuccess)
            {
                _fileCreateSuccess = false;

                // The merge runs only if every write succeeds. Import tables are written before
                // export tables.
                if (create_intrastat_file(dt_intra_record_00)) { _fileCreateSuccess = true; }

                if (!create_intrastat_file(dt_intra_record_01)) { _fileCreateSuccess = false; }

                if (!create_intrastat_file(dt_intra_record_02_import)) { _fileCreateSuccess = false; }

                if (!create_intrastat_file(dt_intra_record_03_import)) { _fileCreateSuccess = false; }

                if (!create_intrastat_file(dt_intra_record_02)) { _fileCreateSuccess = false; }

                if (!create_intrastat_file(dt_intra_record_03)) { _fileCreateSuccess = false; }

                if (!create_intrastat_file(dt_intra_record_10)) { _fileCreateSuccess = false; }

                if (_fileCreateSuccess)
                {
                    // Every .tmp file in the output folder is merged, not only the ones this run
                    // wrote, in the order Directory.GetFiles returns them.
                    string[] _fileArr = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");
                    if (_fileArr.Length > 0)
                    {
                        int count = 1;
                        // The .dat name uses the same probe-from-1 rule, e.g. intra_7_2403_1.dat
                        // when that name is free.
                        _fileName = Path.Combine(tbOutPutDir.Text, "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + count.ToString() + ".dat");
                        if (File.Exists(_fileName))
                        {
                            while (File.Exists(_fileName))
                            {
                                count++;
                                _fileName = Path.Combine(tbOutPutDir.Text, "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + count.ToString() + ".dat");
                            }
                        }

                        // Success now needs both the merge and the deletion of every .tmp source;
                        // if the merge fails, the .tmp files are kept.
                        _fileCreateSuccess = false;
                        if (merge_files(_fileName, _fileArr))
                        {
                            if (delete_files(_fileArr))
                            {
                                _fileCreateSuccess = true;
                            }
                        }

                        // The confirmation naming the .dat file appears only when both the merge
                        // and the cleanup succeeded.
                        if (_fileCreateSuccess)
                            MessageBoxLandaroUtil.Show("Information", "Filen " + _fileName + " er dannet!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // When no .tmp files are found, the method still reports success, without
                        // creating a .dat file or showing a message.
                        _fileCreateSuccess = true;
                    }
                }
            }
            return _fileCreateSuccess;
        }
    }
}
