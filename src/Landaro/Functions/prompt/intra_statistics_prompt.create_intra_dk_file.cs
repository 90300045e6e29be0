/*
 * Turns statistics lines into sets of padded text records and gathers them into one numbered .dat
 * file in the folder typed in tbOutPutDir. Both create_intra_dk_file overloads, one reading a
 * DataTable and one a list of intra_statistics objects, take the same path. Each derives _periode
 * from cb_from_date and splits the lines into a movement_type 1 set and a movement_type 0 set.
 * Each then builds a start record, a package record, a header with detail records for every
 * non-empty set, and an end record carrying the summed signed amounts. The record containers are
 * written in a fixed order, after which the *.tmp files found in the output folder are merged into
 * the new file and deleted. The overloads share the form fields _periode, _fileName and
 * _company_cvr_no, so each call overwrites the values left by the previous one.
 */
namespace Landaro.Functions.prompt {
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Utilities;
    using Landaro.Utilities.Enities;
    using static Landaro.Utilities.Enities.intra_statistics_class;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinMaskedEdit;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class intra_statistics_prompt : Form
    {
        /// <summary>
        /// Deletes each path in order and returns true only if no deletion threw. The catch wraps
        /// the whole loop, so the first failing path ends the run: files before it are already gone
        /// and files after it stay in place. An empty array returns true, and a null array throws
        /// inside the try and yields false. File.Delete does not throw for a path that no longer
        /// exists, so a file that has already disappeared still counts as success.
        /// </summary>
        public bool delete_files(string[] _from_files)
        {
            bool ok = false;

            try
            {
                foreach (string _file in _from_files)
                {
                    File.Delete(_file);
                }

                ok = true;
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Copies the whole content of one source file into _to_file. File.Create truncates an
        /// existing target, so earlier content is replaced, not appended to. The nested using
        /// blocks dispose both streams, which also flushes the target, even when CopyTo throws.
        /// Exceptions are not caught here and reach the caller.
        /// </summary>
        public void merge_files(string _to_file, string _from_files)
        {
            using (FileStream stream = File.Create(_to_file))
            {
                using (FileStream stream2 = File.OpenRead(_from_files))
                {
                    stream2.CopyTo(stream);
                }
            }
        }

        /// <summary>
        /// Builds every record set from the DataTable lines and then hands each set to
        /// create_intrastat_file. Any exception while building is shown in a message box and
        /// returns false before anything is written. The method also returns false when a write
        /// reports failure or the temporary files cannot be deleted. It returns true without
        /// creating a .dat file when the output folder holds no .tmp file.
        /// </summary>
        private bool create_intra_dk_file(DataTable _dt_intra_statistics_lines_tmp)
        {
            int no_of_records = 0;
            decimal amount_total = (decimal)0.00;

            string filler = "";

            bool ok = false;

            // The start, package and end tables each get one row added below, and each header
            // table gets its single row only when its set has lines.
            DataTable dt_record_00 = create_record_00();   // Start record
            DataTable dt_record_01 = create_record_01();   // New package

            // create_record_02 and create_record_03 are called twice so the two movement types
            // keep separate header and detail tables, which are written in their own order later.
            DataTable dt_record_02_i = create_record_02();  // Indgoing header
            DataTable dt_record_03_i = create_record_03();  // Indgoing detail lines

            DataTable dt_record_02_u = create_record_02();  // Ugoing header
            DataTable dt_record_03_u = create_record_03();  // Ugoing detail lines

            DataTable dt_record_10 = create_record_10();   // End record

            string year_no = "";
            string month_no = "";
            // _periode is cleared before the try, so a failure while reading cb_from_date leaves
            // it empty instead of holding the period of an earlier run.
            _periode = "";

            try
            {
                // Substring(2, 2) keeps the last two digits of a four-digit year; a year with
                // fewer than four digits throws here and is reported by the catch below.
                year_no = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
                // PadLeft gives a two-digit month, so 3 becomes "03" and _periode is four
                // characters for any four-digit year.
                month_no = cb_from_date.DateTime.Month.ToString().PadLeft(2, '0');

                _periode = year_no + month_no;

                // Copy gives an independent table, so setting RowFilter and Sort on its
                // DefaultView leaves the caller's table and view untouched; ToTable then
                // materialises only the matching rows, in sorted order.
                DataTable dt_i = _dt_intra_statistics_lines_tmp.Copy();
                DataView dv_i = dt_i.DefaultView;

                // Because the filter fixes movement_type, the sort in effect orders by
                // country_code and then account, and this is the order in which the detail lines
                // are numbered. Rows whose movement_type is neither 0 nor 1 land in neither set
                // and are not reported.
                dv_i.RowFilter = "movement_type=1";
                dv_i.Sort = "movement_type, country_code, account";
                dt_i = dv_i.ToTable();

                DataTable dt_u = _dt_intra_statistics_lines_tmp.Copy();
                DataView dv_u = dt_u.DefaultView;

                dv_u.RowFilter = "movement_type=0";
                dv_u.Sort = "movement_type, country_code, account";
                dt_u = dv_u.ToTable();

                DateTime d1 = DateTime.Today;

                /// Start record
                DataRow dr00 = dt_record_00.NewRow();
                dr00["Felt1"] = "00";
                // Values longer than eight characters keep their first eight; shorter values are
                // stored without padding.
                dr00["Felt2"] = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                dr00["Felt3"] = "INTRASTAT";
                // filler is empty, so PadRight(61) yields exactly 61 spaces; every blank field
                // below is built the same way.
                dr00["Felt4"] = filler.PadRight(61, ' ');
                dt_record_00.Rows.Add(dr00);
                dt_record_00.AcceptChanges();

                DataRow dr01 = dt_record_01.NewRow();
                dr01["Felt1"] = "01";
                dr01["Felt2"] = "00004";
                dr01["Felt3"] = filler.PadRight(73, ' ');
                dt_record_01.Rows.Add(dr01);
                dt_record_01.AcceptChanges();

                // These counts decide whether a set gets a header and detail lines at all; an
                // empty set still passes its tables, without rows added here, to the writer below.
                int count_records_u = dt_u.Rows.Count;
                int count_records_i = dt_i.Rows.Count;

                // line_no collects the signed, rounded line amounts of both sets and ends up in
                // Felt2 of the end record.
                int line_no = 0;

                /// Indgoing
                if (count_records_i > 0)
                {
                    /// Indgoing record header
                    string count_records = dt_i.Rows.Count.ToString();
                    // PadLeft only widens: 7 lines become "007", while 1000 or more lines give
                    // four characters.
                    count_records = count_records.PadLeft(3, '0');

                    DataRow dr02 = dt_record_02_i.NewRow();
                    dr02["Felt1"] = "02";
                    dr02["Felt2"] = count_records;
                    dr02["Felt3"] = filler.PadRight(10, ' ');
                    dr02["Felt4"] = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                    // Felt5 is "2" for the movement_type 1 header; the movement_type 0 header uses
                    // "1", which is what tells the two headers apart.
                    dr02["Felt5"] = "2";
                    dr02["Felt6"] = _periode;
                    dr02["Felt7"] = filler.PadRight(52, ' ');
                    dt_record_02_i.Rows.Add(dr02);
                    dt_record_02_i.AcceptChanges();

                    // i numbers the detail lines from 1 within this set, so Felt2 starts at "001".
                    int i = 1;
                    int lines_total_i = 0;
                    /// Indgoing detail lines
                    foreach (DataRow dr in dt_i.Rows)
                    {
                        string annex_no = "";
                        // A DBNull annex number becomes an empty string, which the zero padding
                        // below turns into ten zeros.
                        if (dr["annex_no"] != DBNull.Value)
                            annex_no = dr["annex_no"].ToString();
                        else
                            annex_no = "";

                        // Annex numbers longer than ten characters keep their first ten, so after
                        // PadLeft(10, '0') Felt3 is always ten characters; for example "12345"
                        // becomes "0000012345".
                        if(annex_no.Length > 10)
                            annex_no = annex_no.Length > 10 ? annex_no.Substring(0, 10) : annex_no;

                        decimal d_weight = (decimal)0.00;
                        // decimal.TryParse uses the current culture and sets the result to 0 when
                        // parsing fails, so a DBNull (whose text is empty) or any unparsable text
                        // counts as zero instead of raising an error.
                        decimal.TryParse(dr["weight_total"].ToString(), out d_weight);

                        decimal d_supplementary_units = (decimal)0.00;
                        decimal.TryParse(dr["supplementary_units"].ToString(), out d_supplementary_units);

                        decimal d_amount_total_dkk = (decimal)0.00;
                        decimal.TryParse(dr["amount_line"].ToString(), out d_amount_total_dkk);

                        // Rounding is to even at midpoints, so 2.5 becomes 2 and 3.5 becomes 4.
                        // The cast to int throws OverflowException for values outside the int
                        // range, and the catch below reports it.
                        int r_weight = (int) Math.Round((decimal)d_weight, MidpointRounding.ToEven);
                        int v_weight = 0;
                        // Weight is written without a sign: -12.6 rounds to -13 and is stored as
                        // 13.
                        if (r_weight < 0)
                            v_weight = (int)r_weight * -1;
                        else
                            v_weight = r_weight;

                        // Supplementary units keep their sign, because they go through
                        // PadLeftSigned instead of being made absolute.
                        int r_supplementary_units = (int)Math.Round((decimal)d_supplementary_units, MidpointRounding.ToEven);
                        int r_amount_total_dkk = (int)Math.Round((decimal)d_amount_total_dkk, MidpointRounding.ToEven);

                        int v_amount_total_dkk = 0;
                        // The absolute amount is used for Felt12, while the signed rounded value
                        // still feeds line_no.
                        if (r_amount_total_dkk < 0)
                            v_amount_total_dkk = (int)r_amount_total_dkk * -1;
                        else
                            v_amount_total_dkk = r_amount_total_dkk;

                        // For example, line amounts 100.4 and -30.5 round to 100 and -30, so
                        // line_no grows by 70 over the two lines.
                        line_no = line_no + (int)r_amount_total_dkk;

                        DataRow dr1 = dt_record_03_i.NewRow();
                        dr1["Felt1"] = "03";
                        dr1["Felt2"] = i.ToString().PadLeft(3, '0');
                        dr1["Felt3"] = annex_no.PadLeft(10, '0');
                        // PadRight widens a two-letter code to three characters, so "DE" becomes
                        // "DE "; longer codes are not cut.
                        dr1["Felt4"] = dr["country_code"].ToString().PadRight(3, ' ');
                        dr1["Felt5"] = dr["transaction_type"].ToString();
                        dr1["Felt6"] = '0';
                        dr1["Felt7"] = '0';
                        // Tariff heading numbers longer than eight characters keep their first
                        // eight; shorter ones are stored unpadded.
                        dr1["Felt8"] = dr["tariff_heading_no"].ToString().Length > 8 ? dr["tariff_heading_no"].ToString().Substring(0, 8) : (dr["tariff_heading_no"].ToString()); ;
                        dr1["Felt9"] = '0';
                        // Weight is zero-padded to 15 digits, so 13 becomes "000000000000013".
                        dr1["Felt10"] = v_weight.ToString().PadLeft(15, '0');
                        dr1["Felt11"] = tools.PadLeftSigned(r_supplementary_units, 10);
                        // Felt12 holds the absolute rounded amount zero-padded to 15 digits, so an
                        // amount of -30 is written as "000000000000030".
                        dr1["Felt12"] = r_amount_total_dkk < 0 ? v_amount_total_dkk.ToString().PadLeft(15, '0') : (v_amount_total_dkk).ToString().PadLeft(15, '0');
                        dr1["Felt13"] = filler.PadRight(9, ' ');
                        dt_record_03_i.Rows.Add(dr1);
                        // AcceptChanges marks the new row as Unchanged instead of Added.
                        dt_record_03_i.AcceptChanges();

                        lines_total_i++;
                        i++;
                    }
                }
                /// Ugoing
                if (count_records_u > 0)
                {
                    /// Ugoing record header
                    string count_records = dt_u.Rows.Count.ToString();
                    count_records = count_records.PadLeft(3, '0');

                    DataRow dr2 = dt_record_02_u.NewRow();
                    dr2["Felt1"] = "02";
                    dr2["Felt2"] = count_records;
                    dr2["Felt3"] = filler.PadRight(10, ' ');
                    dr2["Felt4"] = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                    // This header marks the movement_type 0 set with "1" in Felt5.
                    dr2["Felt5"] = "1";
                    dr2["Felt6"] = _periode;
                    dr2["Felt7"] = filler.PadRight(52, ' ');
                    dt_record_02_u.Rows.Add(dr2);
                    dt_record_02_u.AcceptChanges();

                    // j restarts the numbering at 1, so this set also begins its Felt2 sequence at
                    // "001", independent of the other set.
                    int j = 1;
                    int lines_total_u = 0;
                    /// Ugoing detail lines
                    foreach (DataRow dr in dt_u.Rows)
                    {
                        string annex_no = "";
                        // The same conversions as for the other set follow: DBNull annex numbers
                        // become empty, failed parses count as zero, and weight and amount lose
                        // their sign.
                        if (dr["annex_no"] != DBNull.Value)
                            annex_no = dr["annex_no"].ToString();
                        else
                            annex_no = "";
                        if (annex_no.Length > 10)
                            annex_no = annex_no.Substring(0, 10);

                        decimal d_weight = (decimal)0.00;
                        decimal.TryParse(dr["weight_total"].ToString(), out d_weight);

                        decimal d_supplementary_units = (decimal)0.00;
                        decimal.TryParse(dr["supplementary_units"].ToString(), out d_supplementary_units);

                        decimal d_amount_total_dkk = (decimal)0.00;
                        decimal.TryParse(dr["amount_line"].ToString(), out d_amount_total_dkk);

                        int r_weight = (int)Math.Round((decimal)d_weight, MidpointRounding.ToEven);
                        int v_weight = 0;
                        if (r_weight < 0)
                            v_weight = (int)r_weight * -1;
                        else
                            v_weight = r_weight;

                        int r_supplementary_units = (int)Math.Round((decimal)d_supplementary_units, MidpointRounding.ToEven);
                        int r_amount_total_dkk = (int)Math.Round((decimal)d_amount_total_dkk, MidpointRounding.ToEven);

                        int v_amount_total_dkk = 0;
                        if (r_amount_total_dkk < 0)
                            v_amount_total_dkk = (int)r_amount_total_dkk * -1;
                        else
                            v_amount_total_dkk = r_amount_total_dkk;

                        // Amounts of this set are added to the same line_no as the other set, so
                        // the end record holds the combined signed total of both.
                        line_no = line_no + (int)r_amount_total_dkk;

                        DataRow dr3 = dt_record_03_u.NewRow();
                        dr3["Felt1"] = "03";
                        dr3["Felt2"] = j.ToString().PadLeft(3, '0');
                        dr3["Felt3"] = annex_no.PadLeft(10, '0');
                        dr3["Felt4"] = dr["country_code"].ToString().PadRight(3, ' ');
                        dr3["Felt5"] = dr["transaction_type"].ToString();
                        dr3["Felt6"] = '0';
                        dr3["Felt7"] = '0';
                        dr3["Felt8"] = dr["tariff_heading_no"].ToString().Length > 8 ? dr["tariff_heading_no"].ToString().Substring(0, 8) : (dr["tariff_heading_no"].ToString());
                        dr3["Felt9"] = '0';
                        dr3["Felt10"] = v_weight.ToString().PadLeft(15, '0');
                        dr3["Felt11"] = tools.PadLeftSigned(r_supplementary_units, 10);
                        dr3["Felt12"] = r_amount_total_dkk < 0 ? v_amount_total_dkk.ToString().PadLeft(15, '0') : (v_amount_total_dkk).ToString().PadLeft(15, '0');
                        dr3["Felt13"] = filler.PadRight(9, ' ');
                        dt_record_03_u.Rows.Add(dr3);
                        dt_record_03_u.AcceptChanges();

                        lines_total_u++;
                        j++;
                    }
                }
                /// End record
                DataRow dr4 = dt_record_10.NewRow();
                dr4["Felt1"] = "10";
                // The end record carries the signed amount total, left-padded with zeros to 16
                // characters. A negative total keeps its minus sign in front of the zeros, for
                // example "-000000000000050".
                dr4["Felt2"] = tools.PadLeftSigned(line_no, 16);
                dr4["Felt3"] = filler.PadRight(62, ' ');
                dt_record_10.Rows.Add(dr4);
                dt_record_10.AcceptChanges();

                ok = true;
            }

            catch (Exception ex)
            {
                // The whole exception is concatenated, so the message shows its full text
                // including the stack trace; ok stays false and every write is skipped.
                MessageBox.Show("Error: " + ex);
                ok = false;
            }

            // Each record set is written in this order: start, package, outgoing header and lines,
            // incoming header and lines, end. Merging starts only if every write succeeds.
            if (ok)
            {
                // ok is reset and set true only by the first write; any later failure clears it.
                // All seven calls run even after one has failed, because none of them depends on
                // an earlier result.
                ok = false;
                if (create_intrastat_file(dt_record_00))
                {
                    ok = true;
                }

                if (!create_intrastat_file(dt_record_01))
                {
                    ok = false;
                }

                // The movement_type 0 tables are written before the movement_type 1 tables, which
                // is the reverse of the order in which they were built.
                if (!create_intrastat_file(dt_record_02_u))
                {
                    ok = false;
                }

                if (!create_intrastat_file(dt_record_03_u))
                {
                    ok = false;
                }

                if (!create_intrastat_file(dt_record_02_i))
                {
                    ok = false;
                }

                if (!create_intrastat_file(dt_record_03_i))
                {
                    ok = false;
                }

                if (!create_intrastat_file(dt_record_10))
                {
                    ok = false;
                }

                if (ok)
                {
                    // GetFiles lists every .tmp file in the folder, whatever produced it. With a
                    // three-letter extension, the Windows pattern also matches longer extensions
                    // that begin with tmp.
                    string[] eFiles = System.IO.Directory.GetFiles(tbOutPutDir.Text, "*.tmp");
                    if (eFiles.Length > 0)
                    {
                        int de_NO = 1;
                        // tbOutPutDir.Text is joined to the name without a separator, so it must
                        // already end with one. The name is intra_, GlobalVar.ActiveId, _periode
                        // and a counter; with ActiveId 5 the first try is intra_5_, then the
                        // period, then _1.dat.
                        _fileName = tbOutPutDir.Text + "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + de_NO.ToString() + ".dat";
                        if (System.IO.File.Exists(_fileName))
                        {
                            // The counter rises until a name is free: if _1 and _2 exist, the file
                            // gets _3.
                            while (System.IO.File.Exists(_fileName))
                            {
                                de_NO++;
                                _fileName = tbOutPutDir.Text + "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + de_NO.ToString() + ".dat";
                            }
                        }

                        // ok is cleared so that it ends true only once delete_files has also
                        // removed every collected .tmp file. Otherwise no confirmation appears.
                        ok = false;
                        if (merge_files(_fileName, eFiles) == true)
                        {
                            if (delete_files(eFiles) == true)
                                ok = true;
                        }

                        // The confirmation is shown only when the merge and delete succeeded.
                        if (ok)
                            MessageBoxLandaroUtil.Show("Information", "Filen " + _fileName + " er dannet!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // With no .tmp file there is nothing to merge: no .dat file is created and
                        // no message is shown, yet the method returns true.
                        ok = true;
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Builds the same records from intra_statistics objects instead of DataRows, with one
        /// typed list per record kind in place of a table. The start, package and end lists hold
        /// one object each, and a header list holds one object only when its set has lines. The
        /// lists go to create_intrastat_file_class, and the merge and delete step works as in the
        /// DataTable overload.
        /// </summary>
        private bool create_intra_dk_file(List<intra_statistics> _intra_statistics_lines_list)
        {
            int no_of_records = 0;
            decimal amount_total = (decimal)0.00;

            string filler = "";

            bool ok = false;

            create_class_record_00 dt_record_00 = new create_class_record_00();   // Start record
            create_class_record_01 dt_record_01 = new create_class_record_01();   // New package

            create_class_record_02 dt_record_02_i = new create_class_record_02();  // Indgoing header
            create_class_record_03 dt_record_03_i = new create_class_record_03();  // Indgoing detail lines

            create_class_record_02 dt_record_02_u = new create_class_record_02();  // Ugoing header
            create_class_record_03 dt_record_03_u = new create_class_record_03();  // Ugoing detail lines

            create_class_record_10 dt_record_10 = new create_class_record_10();   // End record

            List<create_class_record_00> dt_list_record_00 = new List<create_class_record_00>();   // Start record
            List<create_class_record_01> dt_list_record_01 = new List<create_class_record_01>();   // New package

            List<create_class_record_02> dt_list_record_02_i = new List<create_class_record_02>();  // Indgoing header
            List<create_class_record_03> dt_list_record_03_i = new List<create_class_record_03>();  // Indgoing detail lines

            List<create_class_record_02> dt_list_record_02_u = new List<create_class_record_02>();  // Ugoing header
            List<create_class_record_03> dt_list_record_03_u = new List<create_class_record_03>();  // Ugoing detail lines

            List<create_class_record_10> dt_list_record_10 = new List<create_class_record_10>();   // End record

            string year_no = "";
            string month_no = "";
            // _periode is cleared before the try, so a failure reading the date leaves it empty.
            _periode = "";

            try
            {
                // The period is the last two digits of the year from cb_from_date followed by the
                // zero-padded month.
                year_no = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
                month_no = cb_from_date.DateTime.Month.ToString().PadLeft(2, '0');

                _periode = year_no + month_no;

                List<intra_statistics> u_list = new List<intra_statistics>();
                List<intra_statistics> i_list = new List<intra_statistics>();

                // OrderBy and ThenBy are stable, and with movement_type fixed by Where they order
                // the set by country_code and then account. ToList materialises the result, so the
                // header count and the loop see the same lines.
                i_list = intra_statistics_list.Where(x => x.movement_type == 1)
                   .OrderBy(x => x.movement_type)
                   .ThenBy(x => x.country_code)
                   .ThenBy(x => x.account).ToList();

                // Lines with movement_type 0 form the second set; lines with any other value fall
                // into neither list.
                u_list = intra_statistics_list.Where(x => x.movement_type == 0)
                       .OrderBy(x => x.movement_type)
                       .ThenBy(x => x.country_code)
                       .ThenBy(x => x.account).ToList();
         
                DateTime d1 = DateTime.Today;

                /// Start record
                dt_record_00 = new create_class_record_00();
                dt_record_00.Felt1 = "00";
                dt_record_00.Felt2 = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                dt_record_00.Felt3 = "INTRASTAT";
                dt_record_00.Felt4 = filler.PadRight(61, ' ');
                dt_list_record_00.Add(dt_record_00);

                dt_record_01 = new create_class_record_01();
                dt_record_01.Felt1 = "01";
                dt_record_01.Felt2 = "00004";
                dt_record_01.Felt3 = filler.PadRight(73, ' ');
                dt_list_record_01.Add(dt_record_01);

                // A zero count skips the header and detail lines of that set, leaving its lists
                // empty while they are still passed to the writer.
                int count_records_u = u_list.Count();
                int count_records_i = i_list.Count();

                int line_no = 0;

                /// Indgoing
                if (count_records_i > 0)
                {
                    /// Indgoing record header
                    string count_records = i_list.Count().ToString();
                    // Three digits cover up to 999 lines; larger counts widen the field because
                    // PadLeft never truncates.
                    count_records = count_records.PadLeft(3, '0');

                    dt_record_02_i = new create_class_record_02();
                    dt_record_02_i.Felt1 = "02";
                    dt_record_02_i.Felt2 = count_records;
                    dt_record_02_i.Felt3 = filler.PadRight(10, ' ');
                    // The same eight-character cut as in the start record; shorter values stay
                    // unpadded.
                    dt_record_02_i.Felt4 = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                    dt_record_02_i.Felt5 = "2";
                    dt_record_02_i.Felt6 = _periode;
                    dt_record_02_i.Felt7 = filler.PadRight(52, ' ');
                    dt_list_record_02_i.Add(dt_record_02_i);

                    int i = 1;
                    int lines_total_i = 0;
                    /// Indgoing detail lines
                    foreach (intra_statistics dr in i_list)
                    {
                        string annex_no = "";
                        // A null annex number becomes empty and then ten zeros after padding.
                        if (dr.annex_no != null)
                            annex_no = dr.annex_no.ToString();
                        else
                            annex_no = "";

                        if (annex_no.Length > 10)
                            annex_no = annex_no.Length > 10 ? annex_no.Substring(0, 10) : annex_no;

                        decimal d_weight = (decimal)0.00;
                        // weight_total is turned into text and parsed back, so text that does not
                        // parse, such as an empty string, yields 0.
                        decimal.TryParse(dr.weight_total.ToString(), out d_weight);

                        decimal d_supplementary_units = (decimal)0.00;
                        decimal.TryParse(dr.supplementary_units.ToString(), out d_supplementary_units);

                        decimal d_amount_total_dkk = (decimal)0.00;
                        decimal.TryParse(dr.amount_line.ToString(), out d_amount_total_dkk);

                        // Rounding and sign handling match the DataTable overload: round half to
                        // even, then absolute values for weight and amount, while units keep their
                        // sign.
                        int r_weight = (int)Math.Round((decimal)d_weight, MidpointRounding.ToEven);
                        int v_weight = 0;
                        if (r_weight < 0)
                            v_weight = (int)r_weight * -1;
                        else
                            v_weight = r_weight;

                        int r_supplementary_units = (int)Math.Round((decimal)d_supplementary_units, MidpointRounding.ToEven);
                        int r_amount_total_dkk = (int)Math.Round((decimal)d_amount_total_dkk, MidpointRounding.ToEven);

                        int v_amount_total_dkk = 0;
                        if (r_amount_total_dkk < 0)
                            v_amount_total_dkk = (int)r_amount_total_dkk * -1;
                        else
                            v_amount_total_dkk = r_amount_total_dkk;

                        // line_no sums the signed rounded amounts across both lists for the end
                        // record.
                        line_no = line_no + (int)r_amount_total_dkk;

                        // A new object is created for each line before it is added to the list.
                        dt_record_03_i = new create_class_record_03();
                        dt_record_03_i.Felt1 = "03";
                        dt_record_03_i.Felt2 = i.ToString().PadLeft(3, '0');
                        dt_record_03_i.Felt3 = annex_no.PadLeft(10, '0');
                        // A null country_code throws NullReferenceException here, which the catch
                        // reports and which stops the build before any write.
                        dt_record_03_i.Felt4 = dr.country_code.PadRight(3, ' ');
                        dt_record_03_i.Felt5 = dr.transaction_type;
                        dt_record_03_i.Felt6 = "0";
                        dt_record_03_i.Felt7 = "0";
                        // A null tariff_heading_no also throws here and ends the build in the same
                        // way.
                        dt_record_03_i.Felt8 = dr.tariff_heading_no.Length > 8 ? dr.tariff_heading_no.Substring(0, 8) : (dr.tariff_heading_no);
                        dt_record_03_i.Felt9 = "0";
                        dt_record_03_i.Felt10 = v_weight.ToString().PadLeft(15, '0');
                        dt_record_03_i.Felt11 = tools.PadLeftSigned(r_supplementary_units, 10);
                        dt_record_03_i.Felt12 = r_amount_total_dkk < 0 ? v_amount_total_dkk.ToString().PadLeft(15, '0') : (v_amount_total_dkk).ToString().PadLeft(15, '0');
                        dt_record_03_i.Felt13 = filler.PadRight(9, ' ');
                        dt_list_record_03_i.Add(dt_record_03_i);

                        lines_total_i++;
                        i++;
                    }
                }
                /// Ugoing
                if (count_records_u > 0)
                {
                    /// Ugoing record header
                    string count_records = u_list.Count().ToString();
                    count_records = count_records.PadLeft(3, '0');

                    // Felt5 "1" marks the movement_type 0 header, as in the DataTable overload.
                    dt_record_02_u = new create_class_record_02();
                    dt_record_02_u.Felt1 = "02";
                    dt_record_02_u.Felt2 = count_records;
                    dt_record_02_u.Felt3 = filler.PadRight(10, ' ');
                    dt_record_02_u.Felt4 = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                    dt_record_02_u.Felt5 = "1";
                    dt_record_02_u.Felt6 = _periode;
                    dt_record_02_u.Felt7 = filler.PadRight(52, ' ');
                    dt_list_record_02_u.Add(dt_record_02_u);

                    // j numbers this set's lines from 1, independent of i.
                    int j = 1;
                    int lines_total_u = 0;
                    /// Ugoing detail lines
                    foreach (intra_statistics dr in u_list)
                    {
                        string annex_no = "";
                        if (dr.annex_no != null)
                            annex_no = dr.annex_no.ToString();
                        else
                            annex_no = "";
                        if (annex_no.Length > 10)
                            annex_no = annex_no.Substring(0, 10);

                        decimal d_weight = (decimal)0.00;
                        decimal.TryParse(dr.weight_total.ToString(), out d_weight);

                        decimal d_supplementary_units = (decimal)0.00;
                        decimal.TryParse(dr.supplementary_units.ToString(), out d_supplementary_units);

                        decimal d_amount_total_dkk = (decimal)0.00;
                        decimal.TryParse(dr.amount_line.ToString(), out d_amount_total_dkk);

                        int r_weight = (int)Math.Round((decimal)d_weight, MidpointRounding.ToEven);
                        int v_weight = 0;
                        if (r_weight < 0)
                            v_weight = (int)r_weight * -1;
                        else
                            v_weight = r_weight;

                        int r_supplementary_units = (int)Math.Round((decimal)d_supplementary_units, MidpointRounding.ToEven);
                        int r_amount_total_dkk = (int)Math.Round((decimal)d_amount_total_dkk, MidpointRounding.ToEven);

                        int v_amount_total_dkk = 0;
                        if (r_amount_total_dkk < 0)
                            v_amount_total_dkk = (int)r_amount_total_dkk * -1;
                        else
                            v_amount_total_dkk = r_amount_total_dkk;

                        // These amounts are added to the same running total as the first set.
                        line_no = line_no + (int)r_amount_total_dkk;

                        dt_record_03_u = new create_class_record_03();
                        dt_record_03_u.Felt1 = "03";
                        dt_record_03_u.Felt2 = j.ToString().PadLeft(3, '0');
                        dt_record_03_u.Felt3 = annex_no.PadLeft(10, '0');
                        dt_record_03_u.Felt4 = dr.country_code.PadRight(3, ' ');
                        dt_record_03_u.Felt5 = dr.transaction_type.ToString();
                        dt_record_03_u.Felt6 = "0";
                        dt_record_03_u.Felt7 = "0";
                        dt_record_03_u.Felt8 = dr.tariff_heading_no.Length > 8 ? dr.tariff_heading_no.Substring(0, 8) : (dr.tariff_heading_no);
                        dt_record_03_u.Felt9 = "0";
                        dt_record_03_u.Felt10 = v_weight.ToString().PadLeft(15, '0');
                        dt_record_03_u.Felt11 = tools.PadLeftSigned(r_supplementary_units, 10);
                        dt_record_03_u.Felt12 = r_amount_total_dkk < 0 ? v_amount_total_dkk.ToString().PadLeft(15, '0') : (v_amount_total_dkk).ToString().PadLeft(15, '0');
                        dt_record_03_u.Felt13 = filler.PadRight(9, ' ');
                        dt_list_record_03_u.Add(dt_record_03_u);

                        lines_total_u++;
                        j++;
                    }
                }
                /// End record
                dt_record_10 = new create_class_record_10();
                dt_record_10.Felt1 = "10";
                // The end record's Felt2 carries the combined signed total, formatted by
                // PadLeftSigned to 16 characters.
                dt_record_10.Felt2 = tools.PadLeftSigned(line_no, 16);
                dt_record_10.Felt3 = filler.PadRight(62, ' ');
                dt_list_record_10.Add(dt_record_10);

                ok = true;
            }

            catch (Exception ex)
            {
                // The full exception text is shown and ok stays false, so no list is written.
                MessageBox.Show("Error: " + ex);
                ok = false;
            }

            if (ok)
            {
                // As in the DataTable overload, every write call runs, and ok ends true only if
                // the first write succeeds and no later one fails.
                ok = false;
                if (create_intrastat_file_class<create_class_record_00>(dt_list_record_00))
                {
                    ok = true;
                }

                if (!create_intrastat_file_class<create_class_record_01>(dt_list_record_01))
                {
                    ok = false;
                }

                // The movement_type 0 lists are written before the movement_type 1 lists.
                if (!create_intrastat_file_class<create_class_record_02>(dt_list_record_02_u))
                {
                    ok = false;
                }

                if (!create_intrastat_file_class<create_class_record_03>(dt_list_record_03_u))
                {
                    ok = false;
                }

                if (!create_intrastat_file_class<create_class_record_02>(dt_list_record_02_i))
                {
                    ok = false;
                }

                if (!create_intrastat_file_class<create_class_record_03>(dt_list_record_03_i))
                {
                    ok = false;
                }

                if (!create_intrastat_file_class<create_class_record_10>(dt_list_record_10))
                {
                    ok = false;
                }

                if (ok)
                {
                    // Collects the .tmp files in the output folder; they become the source of the
                    // new .dat file and are deleted afterwards.
                    string[] eFiles = System.IO.Directory.GetFiles(tbOutPutDir.Text, "*.tmp");
                    if (eFiles.Length > 0)
                    {
                        // Same naming as the other overload: the counter starts at 1 and rises
                        // until no file with that name exists.
                        int de_NO = 1;
                        _fileName = tbOutPutDir.Text + "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + de_NO.ToString() + ".dat";
                        if (System.IO.File.Exists(_fileName))
                        {
                            while (System.IO.File.Exists(_fileName))
                            {
                                de_NO++;
                                _fileName = tbOutPutDir.Text + "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + de_NO.ToString() + ".dat";
                            }
                        }

                        // ok turns true again only after delete_files has removed every collected
                        // .tmp file.
                        ok = false;
                        if (merge_files(_fileName, eFiles) == true)
                        {
                            if (delete_files(eFiles) == true)
                                ok = true;
                        }

                        // The message shows the full path of the created file, built from
                        // tbOutPutDir.Text.
                        if (ok)
                            MessageBoxLandaroUtil.Show("Information", "Filen " + _fileName + " er dannet!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // No .tmp file means no output file and no message, and the result is
                        // still true.
                        ok = true;
                    }
                }
            }

            return ok;
        }
    }
}
