/*
 * Builds an Intrastat report for the month picked in cb_from_date from the selected lines in
 * intra_statistics_list. Header records 00 and 01 are shared by both flows, while each flow gets
 * its own 02 header, 03 line records and 10 total record. The record lists are handed to
 * create_intrastat_file_class in the order 00, 01, 02, 03, 10, and the .tmp files found in
 * tbOutPutDir afterwards are merged into one numbered .dat file per flow. The fields _periode and
 * _fileName are set here, and the user sees one message naming the file or files written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using IntraLine = Landaro.Utilities.Enities.intra_statistics_class.intra_statistics;

namespace Landaro.Vare
{
	public partial class IntrastatOld : Form
	{
		/// <summary>
		/// Builds the export and import report files for the period in cb_from_date from
		/// intra_statistics_list, not from the parameter, and returns true only when every flow with
		/// lines was written.
		/// </summary>
		private bool create_intra_dk_file(List<IntraLine> _intra_statistics_lines_list)
		{
			bool result = false;
			string blank = "";
			string exportFileName = "";

			List<create_class_record_00> records00 = new List<create_class_record_00>();
			List<create_class_record_01> records01 = new List<create_class_record_01>();
			List<create_class_record_02> exportRecords02 = new List<create_class_record_02>();
			List<create_class_record_02> importRecords02 = new List<create_class_record_02>();
			List<create_class_record_03> exportRecords03 = new List<create_class_record_03>();
			List<create_class_record_03> importRecords03 = new List<create_class_record_03>();
			List<create_class_record_10> exportRecords10 = new List<create_class_record_10>();
			List<create_class_record_10> importRecords10 = new List<create_class_record_10>();

			// Cleared first so that an exception before the period is built leaves it empty rather
			// than holding an earlier period.
			_periode = "";

			try
			{
				// The period is the last two digits of the year followed by a two-digit month, so
				// a year ending in 24 and month 3 give "2403".
				string year = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
				string month = cb_from_date.DateTime.Month.ToString().PadLeft(2, '0');
				_periode = year + month;

				// A null movement_type matches neither filter. Each list holds a single
				// movement_type, so the effective order is country_code, then account.
				List<IntraLine> exportLines = intra_statistics_list
					.Where(x => x.movement_type.GetValueOrDefault() == 1 && x.InvoiceSelected.GetValueOrDefault())
					.OrderBy(x => x.movement_type)
					.ThenBy(x => x.country_code)
					.ThenBy(x => x.account)
					.ToList();

				List<IntraLine> importLines = intra_statistics_list
					.Where(x => x.movement_type == 0 && x.InvoiceSelected.GetValueOrDefault())
					.OrderBy(x => x.movement_type)
					.ThenBy(x => x.country_code)
					.ThenBy(x => x.account)
					.ToList();

				// A number longer than 8 characters keeps its first 8, and a shorter one is used
				// as it is, without padding.
				string cvrNo = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;

				create_class_record_00 record00 = new create_class_record_00();
				record00.Felt1 = "00";
				record00.Felt2 = cvrNo;
				record00.Felt3 = "INTRASTAT";
				// With an 8-character number this record is 2 + 8 + 9 + 61 = 80 characters long.
				// Record 01 below is 2 + 5 + 73 = 80 as well.
				record00.Felt4 = blank.PadRight(61, ' ');
				records00.Add(record00);

				create_class_record_01 record01 = new create_class_record_01();
				record01.Felt1 = "01";
				record01.Felt2 = "00004";
				record01.Felt3 = blank.PadRight(73, ' ');
				records01.Add(record01);

				// Both lists are already filtered on InvoiceSelected, so these counts equal the
				// list sizes. A count of zero means no 02 record is made for that flow, and
				// therefore no file is written for it.
				int exportCount = exportLines.Count(x => x.InvoiceSelected.GetValueOrDefault());
				int importCount = importLines.Count(x => x.InvoiceSelected.GetValueOrDefault());
				int exportTotal = 0;
				int importTotal = 0;

				if (exportCount > 0)
				{
					create_class_record_02 record02 = new create_class_record_02();
					record02.Felt1 = "02";
					// The line count is padded to three digits, so 7 lines give "007". A count of
					// 1000 or more gives four digits, because PadLeft never truncates.
					record02.Felt2 = exportLines.Count.ToString().PadLeft(3, '0');
					record02.Felt3 = blank.PadRight(10, ' ');
					record02.Felt4 = cvrNo;
					// The export header carries "2" here, while the import header below carries
					// "1".
					record02.Felt5 = "2";
					record02.Felt6 = _periode;
					record02.Felt7 = blank.PadRight(52, ' ');
					exportRecords02.Add(record02);

					int lineNo = 1;
					foreach (IntraLine line in exportLines)
					{
						// A null flag keeps the line. A false flag skips it before lineNo is
						// advanced, so the 03 records stay numbered 001, 002, … without gaps.
						bool selected = true;
						if (line.InvoiceSelected.HasValue)
							bool.TryParse(line.InvoiceSelected.ToString(), out selected);
						if (!selected)
							continue;

						// A null annex_no becomes "" and is later padded to ten zeros. A longer
						// value keeps its first 10 characters.
						string annexNo = line.annex_no.HasValue ? line.annex_no.ToString() : "";
						if (annexNo.Length > 10)
							annexNo = annexNo.Substring(0, 10);

						// A value whose text does not parse leaves the number at 0, since TryParse
						// sets the out value to zero on failure.
						decimal weight;
						decimal.TryParse(line.weight_total.ToString(), out weight);
						decimal units;
						decimal.TryParse(line.supplementary_units.ToString(), out units);
						decimal amount;
						decimal.TryParse(line.amount_line.ToString(), out amount);

						// Banker's rounding is used: 2.5 becomes 2, 3.5 becomes 4, and -12.5
						// becomes -12, which is written as 12. Casting a decimal outside the int
						// range throws an OverflowException, and the catch below turns that into a
						// failed run.
						int weightRounded = (int)Math.Round(weight, MidpointRounding.ToEven);
						int weightAbs = weightRounded < 0 ? weightRounded * -1 : weightRounded;
						int unitsRounded = (int)Math.Round(units, MidpointRounding.ToEven);
						int amountRounded = (int)Math.Round(amount, MidpointRounding.ToEven);
						int amountAbs = amountRounded < 0 ? amountRounded * -1 : amountRounded;
						// The total adds the signed rounded amount, but each line record gets the
						// absolute value. For example, amounts 100.4 and -20.6 give line fields
						// ending in 100 and 021, and a total of 79.
						exportTotal += amountRounded;

						create_class_record_03 record03 = new create_class_record_03();
						record03.Felt1 = "03";
						record03.Felt2 = lineNo.ToString().PadLeft(3, '0');
						record03.Felt3 = annexNo.PadLeft(10, '0');
						// country_code is padded to 3 characters but not cut. tariff_heading_no
						// below is cut to 8 characters but not padded.
						record03.Felt4 = line.country_code.PadRight(3, ' ');
						record03.Felt5 = line.transaction_type;
						record03.Felt6 = "0";
						record03.Felt7 = "0";
						record03.Felt8 = line.tariff_heading_no.Length > 8 ? line.tariff_heading_no.Substring(0, 8) : line.tariff_heading_no;
						record03.Felt9 = "0";
						record03.Felt10 = weightAbs.ToString().PadLeft(15, '0');
						record03.Felt11 = tools.PadLeftSigned(unitsRounded, 10);
						record03.Felt12 = amountAbs.ToString().PadLeft(15, '0');
						record03.Felt13 = blank.PadRight(9, ' ');
						exportRecords03.Add(record03);

						lineNo++;
					}
				}

				if (importCount > 0)
				{
					create_class_record_02 record02 = new create_class_record_02();
					record02.Felt1 = "02";
					record02.Felt2 = importLines.Count.ToString().PadLeft(3, '0');
					record02.Felt3 = blank.PadRight(10, ' ');
					record02.Felt4 = cvrNo;
					record02.Felt5 = "1";
					record02.Felt6 = _periode;
					record02.Felt7 = blank.PadRight(52, ' ');
					importRecords02.Add(record02);

					int lineNo = 1;
					// This loop repeats the export steps, writing to the import lists and total.
					foreach (IntraLine line in importLines)
					{
						bool selected = true;
						if (line.InvoiceSelected.HasValue)
							bool.TryParse(line.InvoiceSelected.ToString(), out selected);
						if (!selected)
							continue;

						string annexNo = line.annex_no.HasValue ? line.annex_no.ToString() : "";
						if (annexNo.Length > 10)
							annexNo = annexNo.Substring(0, 10);

						decimal weight;
						decimal.TryParse(line.weight_total.ToString(), out weight);
						decimal units;
						decimal.TryParse(line.supplementary_units.ToString(), out units);
						decimal amount;
						decimal.TryParse(line.amount_line.ToString(), out amount);

						int weightRounded = (int)Math.Round(weight, MidpointRounding.ToEven);
						int weightAbs = weightRounded < 0 ? weightRounded * -1 : weightRounded;
						int unitsRounded = (int)Math.Round(units, MidpointRounding.ToEven);
						int amountRounded = (int)Math.Round(amount, MidpointRounding.ToEven);
						int amountAbs = amountRounded < 0 ? amountRounded * -1 : amountRounded;
						importTotal += amountRounded;

						create_class_record_03 record03 = new create_class_record_03();
						record03.Felt1 = "03";
						record03.Felt2 = lineNo.ToString().PadLeft(3, '0');
						record03.Felt3 = annexNo.PadLeft(10, '0');
						record03.Felt4 = line.country_code.PadRight(3, ' ');
						record03.Felt5 = line.transaction_type.ToString();
						record03.Felt6 = "0";
						record03.Felt7 = "0";
						record03.Felt8 = line.tariff_heading_no.Length > 8 ? line.tariff_heading_no.Substring(0, 8) : line.tariff_heading_no;
						record03.Felt9 = "0";
						record03.Felt10 = weightAbs.ToString().PadLeft(15, '0');
						record03.Felt11 = tools.PadLeftSigned(unitsRounded, 10);
						record03.Felt12 = amountAbs.ToString().PadLeft(15, '0');
						record03.Felt13 = blank.PadRight(9, ' ');
						importRecords03.Add(record03);

						lineNo++;
					}
				}

				// Both 10 records are always built, even for a flow with no lines. Each is written
				// only when its flow has an 02 record.
				create_class_record_10 exportRecord10 = new create_class_record_10();
				exportRecord10.Felt1 = "10";
				exportRecord10.Felt2 = tools.PadLeftSigned(exportTotal, 16);
				exportRecord10.Felt3 = blank.PadRight(62, ' ');
				exportRecords10.Add(exportRecord10);

				create_class_record_10 importRecord10 = new create_class_record_10();
				importRecord10.Felt1 = "10";
				importRecord10.Felt2 = tools.PadLeftSigned(importTotal, 16);
				importRecord10.Felt3 = blank.PadRight(62, ' ');
				importRecords10.Add(importRecord10);

				result = true;
			}
			catch (Exception ex)
			{
				// The full exception text is shown. Returning false here skips every file write
				// below.
				MessageBox.Show("Error: " + ex.ToString());
				result = false;
			}

			if (result)
			{
				// result is reset so that it reflects the file writes only. If neither flow has
				// lines, the method returns false.
				result = false;
				if (exportRecords02.Count > 0)
				{
					// The && chain stops at the first group that fails, so later record groups are
					// not written after a failure.
					result = create_intrastat_file_class("export", records00)
						&& create_intrastat_file_class("export", records01)
						&& create_intrastat_file_class("export", exportRecords02)
						&& create_intrastat_file_class("export", exportRecords03)
						&& create_intrastat_file_class("export", exportRecords10);

					if (result)
					{
						// Every .tmp file in the output folder is merged here, including any that
						// were there before this run. If none are found, result stays true but no
						// file is made and no message is shown.
						string[] tmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");
						if (tmpFiles.Length != 0)
						{
							int fileNo = 1;
							// Numbering starts at 1 and moves on to the first free name. For
							// example, if files ending _1 and _2 already exist, _3 is used.
							_fileName = Path.Combine(tbOutPutDir.Text, "intra_export_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + fileNo.ToString() + ".dat");
							while (File.Exists(_fileName))
							{
								fileNo++;
								_fileName = Path.Combine(tbOutPutDir.Text, "intra_export_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + fileNo.ToString() + ".dat");
							}

							// The temp files are deleted only after the merge succeeds.
							result = merge_files(_fileName, tmpFiles) && delete_files(tmpFiles);

							// When an import file follows, the export name is kept so one combined
							// message can name both files.
							if (result && importRecords02.Count > 0)
							{
								exportFileName = _fileName;
							}
							else if (result)
							{
								exportFileName = "";
								MessageBoxLandaroUtil.Show("Information", "Filen " + _fileName + " er dannet!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
				}

				// The export outcome is kept, so the method returns true only when every flow with
				// lines was written.
				bool exportResult = result || exportRecords02.Count == 0;
				if (importRecords02.Count > 0)
				{
					// A snapshot of the .tmp files taken before the import writes, used to keep
					// the export's leftovers out of the import merge.
					string[] prevTmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp");
					result = create_intrastat_file_class("import", records00)
						&& create_intrastat_file_class("import", records01)
						&& create_intrastat_file_class("import", importRecords02)
						&& create_intrastat_file_class("import", importRecords03)
						&& create_intrastat_file_class("import", importRecords10);

					if (result)
					{
						// Temp files left in the folder before the import writes are skipped.
						string[] tmpFiles = Directory.GetFiles(tbOutPutDir.Text, "*.tmp").Except(prevTmpFiles).ToArray();
						if (tmpFiles.Length != 0)
						{
							int fileNo = 1;
							_fileName = Path.Combine(tbOutPutDir.Text, "intra_import_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + fileNo.ToString() + ".dat");
							while (File.Exists(_fileName))
							{
								fileNo++;
								_fileName = Path.Combine(tbOutPutDir.Text, "intra_import_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + fileNo.ToString() + ".dat");
							}

							result = merge_files(_fileName, tmpFiles) && delete_files(tmpFiles);

							// If the import merge fails, only the export file is reported. If the
							// import writes leave no new .tmp file, no message is shown for either
							// file.
							if (result && exportFileName != "")
								MessageBoxLandaroUtil.Show("Information", "Filen " + exportFileName + " er dannet!\nFilen " + _fileName + " er dannet!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							else if (result)
								MessageBoxLandaroUtil.Show("Information", "Filen " + _fileName + " er dannet!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							else if (exportFileName != "")
								MessageBoxLandaroUtil.Show("Information", "Filen " + exportFileName + " er dannet!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}

					result = result && exportResult;
				}
			}

			// _fileName holds the name of the last .dat file built, which is the import file when
			// both flows were written.
			return result;
		}
	}
}
