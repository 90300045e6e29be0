/*
 * Copies one row read from an import file into a target DataRow, driven by a column-mapping table
 * and preceded by validation specific to the import type. DataFromFileToDataRow first calls
 * val_import, which picks a validator by import type. The validator appends a rejection row to the
 * caller's error table, built by dt_NotValRows_ad_columns, for each problem it finds. Only when
 * validation passes are the mapped values converted to the target column's type and written. The
 * mapping table must hold ToFeltNavn, FromFeltNavn and DataToColoumn columns, and the file
 * settings table needs a first row with a DecimalSeperator column.
 */
using Landaro.DAL;
using Landaro.Utilities;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Functions.FE_Functions;

namespace Landaro.ImportDef.Forms
{
	public class ImportFileFunc
	{
		public ImportFileFunc()
		{
		}


		/// <summary>
		/// Returns true only when validation passed and the copy loop finished without throwing. A
		/// failed decimal or integer parse writes nothing, so the target keeps its earlier value,
		/// while a failed bool or DateTime parse still writes the type's default.
		/// </summary>
		public static bool DataFromFileToDataRow(DataRow _drFromFile, DataRow _drDataTo, DataTable _dtSettingCollumn, DataTable _dtFileSetting, ref DataTable _dtNotValRow, ImportDefType ImportType)
		{
			// Validation runs before any copy, so a row rejected here leaves _drDataTo untouched.
			bool empty = val_import(_drFromFile, _drDataTo, _dtSettingCollumn, ref _dtNotValRow, ImportType);
			try
			{
				if (empty)
				{
					// Holds a progress marker that is updated step by step and passed to the error
					// log, so a logged exception shows how far the current mapping got.
					string validation_json_field = "";
					try
					{
						foreach (DataRow _dtSettingCollumn1 in _dtSettingCollumn.Rows)
						{
							validation_json_field = "1";
							string item = _dtSettingCollumn1["ToFeltNavn"].ToString();
							string valueTo = _dtSettingCollumn1["FromFeltNavn"].ToString();
							// The source column lookup runs for every mapping row, including
							// skipped ones, so a FromFeltNavn missing from the file row throws and
							// the catch below marks the whole row as failed.
							string str1 = Convert.ToString(_drFromFile[valueTo]);
							validation_json_field = "2";
							// The cast throws if DataToColoumn is DBNull, which also lands in the
							// catch and fails the row.
							if (item != "" && (bool)_dtSettingCollumn1["DataToColoumn"])
							{
								validation_json_field = "3";
								object obj = _drFromFile[valueTo];
								string valueSTR = Convert.ToString(obj);
								validation_json_field = "4";
								validation_json_field = "4.2.1";
								Type type;
								if (_drDataTo.Table.Columns[item].DataType != typeof(decimal))
								{
									// short, int and long target columns share the integer branch;
									// long columns accept the full long range. Any type not listed
									// is copied as text.
									type = (_drDataTo.Table.Columns[item].DataType != typeof(short) ? (_drDataTo.Table.Columns[item].DataType != typeof(int) ? (_drDataTo.Table.Columns[item].DataType != typeof(long) ? (_drDataTo.Table.Columns[item].DataType != typeof(bool) ? (_drDataTo.Table.Columns[item].DataType != typeof(DateTime) ? typeof(string) : typeof(DateTime)) : typeof(bool)) : typeof(int)) : typeof(int)) : typeof(int));
								}
								else
								{
									type = typeof(decimal);
								}
								validation_json_field = "4.2.2";
								if (type == typeof(decimal))
								{
									// With "." as the file's separator, the "." in "12.50" becomes
									// the current culture's decimal separator before parsing.
									// Without that setting the text is parsed unchanged under the
									// current culture.
									if (_dtFileSetting.Rows[0]["DecimalSeperator"].ToString() == ".")
									{
										if (_drFromFile[valueTo].ToString().Contains("."))
										{
											valueSTR = valueSTR.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
										}
									}
									// Parsing uses the current culture, so after the separator
									// swap "12.50" parses as twelve and a half even under a
									// culture that uses a comma.
									if (decimal.TryParse(valueSTR, out decimal numbet))
									{
										_drDataTo[item] = numbet;
									}
								}
								else if (type != typeof(int))
								{
									if (type != typeof(string))
									{
										if (type == typeof(bool))
										{
											// "1" and "0" are mapped to true and false, and any
											// other text goes to bool.TryParse, which ignores
											// case. Unparsable text such as "yes" writes false.
											valueSTR = (valueSTR == "1" ? "true" : (valueSTR == "0" ? "false" : valueSTR));
											bool.TryParse(valueSTR, out bool bool_ret);
											_drDataTo[item] = bool_ret;
										}
										else if (type == typeof(DateTime))
										{
											// An unparsable date writes DateTime.MinValue rather
											// than leaving the column unchanged.
											DateTime.TryParse(valueSTR, out DateTime date_ret);
											_drDataTo[item] = date_ret;
										}
									}
									else
									{
										// A limit of zero means no truncation. Only Import_Debitor
										// sets limits, so other import types, and Debitor columns
										// not listed, are copied at full length. DebitorNr_02 is
										// listed with zero and so is not truncated either.
										int max_lengt = 0;
										switch (ImportType)
										{
											case ImportDefType.Import_Debitor:
												{
													switch (item)
													{
														case "Valuta":
															{
																max_lengt = 3;
																break;
															}
														case "PostNr":
														case "Dim":
														case "SalgPrisKode":
															{
																max_lengt = 10;
																break;
															}
														case "BSNr":
															{
																max_lengt = 15;
																break;
															}
														case "DebitorNr":
														case "Telefon":
														case "EANNr":
														case "FakturerTil":
														case "Mobil":
															{
																max_lengt = 20;
																break;
															}
														case "SECVR":
														case "OrdreReference":
														case "FinansKontoNo":
														case "mobil_id":
															{
																max_lengt = 50;
																break;
															}
														case "Bogftxt":
															{
																max_lengt = 60;
																break;
															}
														case "Navn":
														case "Adresse1":
														case "Adresse2":
														case "Bynavn":
														case "Email":
														case "Homepage":
														case "Kontakt":
														case "EANKontakt":
															{
																max_lengt = 100;
																break;
															}
														case "PDFMail":
														case "Tekst0":
														case "Tekst1":
														case "Tekst2":
														case "Tekst3":
														case "Tekst4":
														case "Tekst5":
														case "Tekst6":
														case "Tekst7":
														case "Tekst8":
														case "Tekst9":
														case "email_s_offer":
														case "email_s_order":
														case "email_s_delivery_note":
														case "email_s_book":
															{
																max_lengt = 150;
																break;
															}
														case "Land":
														case "LineText":
															{
																max_lengt = 200;
																break;
															}
														case "KundeReference":
															{
																max_lengt = 300;
																break;
															}
														case "DebitorNr_02":
															{
																max_lengt = 0;
																break;
															}
													}
													break;
												}
										}
										// Truncation keeps the leading characters of the raw
										// source text. For example, "ABCDE" mapped to Valuta is
										// stored as "ABC".
										string _datarow_item_VaelueSTR = Convert.ToString(_drFromFile[valueTo]);
										if (max_lengt != 0 && _datarow_item_VaelueSTR.Length > max_lengt)
										{
											_datarow_item_VaelueSTR = _datarow_item_VaelueSTR.Substring(0, max_lengt);
										}
										_drDataTo[item] = _datarow_item_VaelueSTR;
									}
								}
								else if (long.TryParse(valueSTR, out long return_int) && (_drDataTo.Table.Columns[item].DataType == typeof(long) || (return_int >= int.MinValue && return_int <= int.MaxValue)))
								{
									// The value is parsed as long so that long columns accept the
									// full long range. Other integer columns are written only when
									// the value fits in int, so "3000000000" is written to a long
									// column but silently skipped for an int column.
									_drDataTo[item] = _drDataTo.Table.Columns[item].DataType == typeof(long) ? (object)return_int : (int)return_int;
								}
								validation_json_field = "4.2.3";
							}
						}
					}
					catch (Exception ex)
					{
						// After logging, the row is reported as failed even though columns copied
						// before the exception stay in _drDataTo.
						Log_files.DebugErrorDialoge(validation_json_field, ex);
						string str2 = validation_json_field;
						empty = false;
					}
				}
			}
			catch (Exception)
			{
			}
			return empty;
		}


		/// <summary>
		/// Import types with no validator, including Import_ItemLocation, Import_Kunde and every
		/// type that falls to the default branch, pass validation automatically.
		/// </summary>
		private static bool val_import(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow, ImportDefType ImportType)
		{
			bool flag = true;
			switch (ImportType)
			{
				case ImportDefType.Import_Vare:
					{
						flag = val_import_Vare(_drFrom, _drTo, _dt, ref _dtNotValRow);
						break;
					}
				case ImportDefType.Import_ItemLocation:
					{
						break;
					}
				case ImportDefType.Import_Kunde:
					{
						break;
					}
				case ImportDefType.Import_InvenCountingS:
					{
						flag = val_import_inven_counting(_drFrom, _drTo, _dt, ref _dtNotValRow);
						break;
					}
				case ImportDefType.import_PriceCode_Vare:
					{
						flag = val_import_PriceCode(_drFrom, _drTo, _dt, ref _dtNotValRow);
						break;
					}
				default:
					{
						break;
					}
			}
			return flag;
		}
		/// <summary>
		/// Checks every active mapping without stopping at the first error, so one file row can add
		/// several rejection rows. Target names are compared after ToLower, so "VareNr" and
		/// "varenr" both match. A VareNr longer than 20 characters or a Navn longer than 100 fails.
		/// Each error row leaves the line column empty and puts the offending value in felt.
		/// </summary>
		private static bool val_import_Vare(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
		{
			bool flag = true;
			foreach (DataRow _dt1 in _dt.Rows)
			{
				if (_dt1["ToFeltNavn"].ToString() == "" || !(bool)_dt1["DataToColoumn"])
				{
					continue;
				}
				string item = _dt1["ToFeltNavn"].ToString();
				string ms = item.ToLower();
				if (ms == "varenr")
				{
					if (_drFrom[_dt1["FromFeltNavn"].ToString()].ToString().Length <= 20)
					{
						continue;
					}
					flag = false;
					_dtNotValRow.Rows.Add(new object[] { "", _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), " --- VarNr er over 20 char --- ", DateTime.Now });
				}
				else if (ms == "navn")
				{
					if (_drFrom[_dt1["FromFeltNavn"].ToString()].ToString().Length <= 100)
					{
						continue;
					}
					flag = false;
					_dtNotValRow.Rows.Add(new object[] { "", _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), " --- Navn er over 100 char --- ", DateTime.Now });
				}
			}
			return flag;
		}
		/// <summary>
		/// Rejects a VareNr longer than 20 characters, an OptaltAntal that does not parse as a
		/// decimal under the current culture, and a ScanTime that does not parse as a date. Unlike
		/// the copy step, no decimal separator swap happens here, so the culture alone decides
		/// whether "1.5" is valid.
		/// </summary>
		private static bool val_import_inven_counting(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
		{
			bool flag = true;
			foreach (DataRow _dt1 in _dt.Rows)
			{
				if (_dt1["ToFeltNavn"].ToString() == "" || !(bool)_dt1["DataToColoumn"])
				{
					continue;
				}
				string item = _dt1["ToFeltNavn"].ToString();
				string ms = item.ToLower();
				if (ms == "varenr")
				{
					if (_drFrom[_dt1["FromFeltNavn"].ToString()].ToString().Length <= 20)
					{
						continue;
					}
					flag = false;
					_dtNotValRow.Rows.Add(new object[] { "", _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), string.Concat(" --- VarNr er over 20 char (værdi:", _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), ") --- "), DateTime.Now });
				}
				else if (ms == "optaltantal")
				{
					if (decimal.TryParse(_drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), out decimal num))
					{
						continue;
					}
					flag = false;
					_dtNotValRow.Rows.Add(new object[] { "", _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), string.Concat(" --- det optalte antal skal være et decimal tal (værdi:", _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), ") --- "), DateTime.Now });
				}
				else if (ms == "scantime" && !DateTime.TryParse(_drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), out DateTime dateTime))
				{
					flag = false;
					_dtNotValRow.Rows.Add(new object[] { "", _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), string.Concat(" --- det scanningstisdpunktet skal være en valid dato/tid (værdi:", _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), ") --- "), DateTime.Now });
				}
			}
			return flag;
		}
		private static bool val_import_PriceCode(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
		{
			bool flag = true;
			foreach (DataRow _dt1 in _dt.Rows)
			{
				if (_dt1["ToFeltNavn"].ToString() == "" || !(bool)_dt1["DataToColoumn"])
				{
					continue;
				}
				string item = _dt1["ToFeltNavn"].ToString();
				string ms = item.ToLower();
				if (ms == "valuta")
				{
					// A new database connection is opened for each Valuta mapping on each row, and
					// it is disposed at the end of the using block.
					using (db_conn dbop = new db_conn())
					{
						string _curcode = _drFrom[_dt1["FromFeltNavn"].ToString()].ToString();
						DataTable dt_cur = db_currency_func.get_currency_by_code(_curcode, dbop.da);
						// An unknown currency code rejects the row. Here the line column gets the
						// whole source row as text, unlike the other validators, which leave it
						// empty.
						if (dt_cur.Rows.Count == 0)
						{
							_dtNotValRow.Rows.Add(new object[] { DataRow_to_string(_drFrom), _drFrom[_dt1["FromFeltNavn"].ToString()].ToString(), "Valuta er ikke oprettet i Landaro", DateTime.Now });
							flag = false;
						}
					}
				}
			}
			return flag;
		}

		/// <summary>
		/// The column order here (line, felt, error, date) must match the four-element object
		/// arrays the validators add, because Rows.Add assigns values by position.
		/// </summary>
		public static DataTable dt_NotValRows_ad_columns()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("line", typeof(string));
			dt.Columns.Add("felt", typeof(string));
			dt.Columns.Add("error", typeof(string));
			dt.Columns.Add("date", typeof(DateTime));
			return dt;

		}
		/// <summary>
		/// Joins every column value with a trailing semicolon inside parentheses, so a row holding
		/// "A" and 5 becomes "(A;5;)". DBNull values show as empty strings.
		/// </summary>
		private static string DataRow_to_string(DataRow _row)
		{
			string str = "(";
			foreach (DataColumn column in _row.Table.Columns)
			{
				str = str + _row[column.Ordinal].ToString() + ";";
			}
			str += ")";
			return str;
		}

	}

}
