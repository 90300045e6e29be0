/*
 * Turns the rows of an imported delimited file into sales lines for one sales order header, and
 * shows them in a grid. BuildLineList is the main path: it rebuilds the column mapping with
 * BuildFileColumnSettings, reads rows that BuildFileData has already loaded into _dtFileData, and
 * fills each line from its product record. It then recalculates the lines against the header. Rows
 * that fail are written to a log file together with _dtNotValFileLines. BuildCustomSettings moves
 * import profile settings between the form controls and _SalesOrderSettings, and the profile
 * combo's layout handler shows only its name and remarks columns.
 */
using System;
using System.Linq;
using Landaro.Functions;

using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
namespace Landaro.ImportDef.Forms
{
    public partial class ImportSalesOrder : System.Windows.Forms.Form {
        /// <summary>
        /// Returns the distinct product and debitor lookups that failed, keyed by Category and
        /// Text; the built lines go into the Insert_Items field as a side effect. An empty returned
        /// list does not mean every row was imported, because rows that fail to map only reach the
        /// log file.
        /// </summary>
        private System.Collections.Generic.List<ImportErrors> BuildLineList(Landaro.Utilities.Enities.sales_head_class.sales_head_data SoHeader)
		{
			int LineCounter = 1;
			System.Collections.Generic.List<ImportErrors> LineErrorsList = new System.Collections.Generic.List<ImportErrors>();
			string processtext = "";

			using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
			{
				// The column mapping is rebuilt from _FileSettings on every call, so a profile
				// change takes effect without reopening the form.
				BuildFileColumnSettings();

				System.Collections.Generic.List<string> import_failed = new System.Collections.Generic.List<string>();

				// Build header from fallback debitor
				if (SoHeader == null && !string.IsNullOrEmpty(TbxFallbackDebitor.Text))
				{
					// With no header passed in, the fallback debitor text decides whether any
					// header exists; an empty fallback leaves SoHeader null and gives a debitor
					// error below.
					SoHeader = BuildHeader(TbxFallbackDebitor.Text, false);
				}

				if (SoHeader != null)
				{
					// The fallback item is looked up once per call; if it does not exist, no line
					// is imported and only a product error is returned.
					System.Data.DataTable productdt = Landaro.DAL.db_products_func.get_product_by_no(TbxFallbackLineItemNo.Text, true, conn.da, conn.cn);

					if (productdt.Rows.Count != 0)
					{
						// Insert_Items is replaced only after the fallback product is found, so a
						// failed lookup leaves the previous lines in place.
						Insert_Items = new System.Collections.Generic.List<Landaro.Utilities.Enities.sales_line_class.sales_line_data>();

						if (_dtFileData.Rows.Count > 0 && FileColumnSettings != null)
						{
							// find column for vareno
							string vare_col = "";
							// If several mappings target VareNr, the last one wins.
							foreach (ColumnSettings fcs in FileColumnSettings)
							{
								if (fcs.ToFeltNavn == "VareNr" && fcs.DataToColoumn)
								{
									vare_col = fcs.FromFeltNavn;
								}
							}

							processtext = "Opretter vare [START]";
							int counter = 0;
							int import_counter = 0;
							int PctRows = 0;
							int created_counter = 0;
							int block_size = 1000;
							int rows_count = _dtFileData.Rows.Count;
							// Example: 2500 rows with block_size 1000 gives block_count 2 and
							// block_total 500, the size of the final partial block.
							int block_count = (int)System.Math.Floor((double)(rows_count / block_size));
							int block_total = rows_count - block_count * block_size;
							int block_count_down = -1;

							import_has_error = false;
							System.Collections.Generic.List<string> ErrorLinesAsString = new System.Collections.Generic.List<string>();
							short line_counter = 0;
							decimal import_counter_total = 0;
                            int pk = 1;


                            foreach (System.Data.DataRow dr in _dtFileData.Rows)
							{
								bool row_success = true;

								try
								{
									if (counter < rows_count)
									{
										if (block_count_down == -1)
										{
											// Example: with 2500 rows and counter 0 the first
											// block is 1000; with 300 rows it is all 300.
											if (rows_count - counter > block_size)
											{
												block_count_down = block_size;
											}
											else
											{
												block_count_down = rows_count - counter;
											}
										}

										counter++;
										import_counter++;
										int import_total = 0;
										// The wait form shows 0 created until created_counter
										// becomes positive, then created_counter plus one.
										if (created_counter > 0) import_total = created_counter + 1;
										string wait_text = "";
										// The wait form gets the progress text, and processtext is
										// updated only when upd_counter returns true.
										if (Landaro.Utilities.wait_form.upd_counter(counter, rows_count, ref _runWaitForm, "Kører: ", "" + "\r\n" + " / Oprettet = " + import_total.ToString(), 0, out wait_text))
										{
											processtext = wait_text;
										}

										try
										{
											Landaro.Utilities.Enities.sales_line_class.sales_line_data insertLine = new Landaro.Utilities.Enities.sales_line_class.sales_line_data();
											// The line starts from set_insert_default, so the file
											// only has to supply the columns it maps.
											insertLine = set_insert_default();


                                            string new_debitor_no = "";
											bool debitor_exist = true;

                                            // Fills the line from the file row using the mapping
                                            // and also reports the debitor number found in the row
                                            // and whether that debitor exists; a false return
                                            // marks the row as failed.
                                            if (DataFromFileToDataRow_list(dr,
											insertLine,
											FileColumnSettings,
											_FileSettings,
											insertLine.came_from,
											ref new_debitor_no,
											ref debitor_exist
											, conn.da
											))
											{
												// Only lines of type 1 are looked up and added; rows
												// of any other line type are neither added nor
												// logged as failed.
												if (insertLine.LinieType == 1)
												{
													System.Data.DataTable dtProduct = new System.Data.DataTable();

													// When the line's item number equals the fallback
													// item, the row fetched earlier is copied instead of
													// querying again.
													if (TbxFallbackLineItemNo.Text != insertLine.VareNr)
														dtProduct = Landaro.DAL.db_products_func.get_product_by_no(insertLine.VareNr, true, conn.da, conn.cn);
													else
														dtProduct = productdt.Copy();

													if (dtProduct.Rows.Count != 0)
													{
														object produkt_navn = dtProduct.Rows[0]["Navn"];
														object lokation = dtProduct.Rows[0]["Lokation"];
														object produkt_kost = dtProduct.Rows[0]["StdKost"];
														object produkt_kost_discount = dtProduct.Rows[0]["StdKostDiscount"];
														object produkt_salg = dtProduct.Rows[0]["StdSalg"];
														object enhedsalg = dtProduct.Rows[0]["Enhedsalg"];
														object produkt_gruppe = dtProduct.Rows[0]["Gruppe"];
														object produkt_salgsmomskode = dtProduct.Rows[0]["Salgsmomskode"];
														object produkt_lagerkode = dtProduct.Rows[0]["Lagerkode"];

														// Values from the file win; product values only fill
														// fields left empty, zero or null.
														insertLine.Betegnelse = string.IsNullOrEmpty(insertLine.Betegnelse) ? Convert.ToString(produkt_navn) : insertLine.Betegnelse;
														insertLine.Lokation = string.IsNullOrEmpty(insertLine.Lokation) ? Convert.ToString(lokation) : insertLine.Lokation;
														decimal kost;
														// A value that fails to parse, such as an empty cell
														// read from DBNull, leaves kost at 0, so a zero
														// price can still come through.
														decimal.TryParse(Convert.ToString(produkt_kost), out kost);
														insertLine.VareKøbsPris = insertLine.VareKøbsPris == 0 ? kost : insertLine.VareKøbsPris;
														decimal kost_discount;
														decimal.TryParse(Convert.ToString(produkt_kost_discount), out kost_discount);
														insertLine.list_price = insertLine.list_price == 0 ? kost_discount : insertLine.list_price;
														decimal salg;
														decimal.TryParse(Convert.ToString(produkt_salg), out salg);
														insertLine.Pris = insertLine.Pris == 0 ? salg : insertLine.Pris;
														insertLine.Enhed = string.IsNullOrEmpty(insertLine.Enhed) ? Convert.ToString(enhedsalg) : insertLine.Enhed;
														int varelager;
														int.TryParse(Convert.ToString(produkt_lagerkode), out varelager);
														insertLine.LagerKode = insertLine.LagerKode == null ? varelager : insertLine.LagerKode;
														int vaeregruppe;
														int.TryParse(Convert.ToString(produkt_gruppe), out vaeregruppe);
														// Group and VAT code always come from the product,
														// overriding anything the file mapped.
														insertLine.VareGruppe = vaeregruppe;
														int voremomskode;
														int.TryParse(Convert.ToString(produkt_salgsmomskode), out voremomskode);
														insertLine.VareMomsKode = voremomskode;

														insertLine.BilagsNr = SoHeader.BilagsNr;
														insertLine.FakHvd_id = SoHeader.id;
														insertLine.MomsPct = SoHeader.MomsPct;
														// Line numbers start at 0 and count only lines that
														// were added, so rows skipped for a missing product
														// leave no gap.
														insertLine.LinieNr = line_counter++;

														// A line without a delivery date gets today's date,
														// which the optional date text below then uses.
														if (insertLine.LeveringsDato == null) insertLine.LeveringsDato = DateTime.Now.Date;

														if (CbxDateOnText.CheckState == System.Windows.Forms.CheckState.Checked)
														{
															int dateposition;
															int.TryParse(Convert.ToString(RbDatePosition.Value), out dateposition);
															// Position 0 puts the date in front, e.g.
															// "(dd-MM-yyyy) Name"; any other value appends "
															// (dd-MM-yyyy)".
															if (dateposition == 0)
																insertLine.Betegnelse = "(" + string.Format("{0:dd-MM-yyyy}", insertLine.LeveringsDato) + ") " + insertLine.Betegnelse;
															else
																insertLine.Betegnelse = insertLine.Betegnelse + " (" + string.Format("{0:dd-MM-yyyy}", insertLine.LeveringsDato) + ")";
														}

														// pk stays 1, so a zero ordered or delivered
														// quantity becomes 1.
														if(insertLine.Antal == 0)
															insertLine.Antal = pk;
                                                        if (insertLine.LevAntal == 0)
															insertLine.LevAntal = pk;


                                                        // The row's own debitor is used only when it exists
                                                        // and is non-empty; otherwise the fallback debitor
                                                        // is used, and a note records an unknown debitor
                                                        // number.
                                                        if (debitor_exist && !string.IsNullOrEmpty(new_debitor_no))
											                insertLine.came_from = new_debitor_no;
										                else
										                {
											                insertLine.came_from = TbxFallbackDebitor.Text;
											                if (!debitor_exist)
												                insertLine.note = "Debitor \"" + new_debitor_no + "\" findes ikke. " + System.Environment.NewLine + insertLine.note;
                                                        }


                                                        Insert_Items.Add(insertLine);

														PctRows++;
													}
													else
													{
														// A missing product is reported once per item
														// number, and the row is neither added nor written
														// to the error log.
														bool cont_exist = LineErrorsList.Any(x => x.Category == "product" && x.Text == insertLine.VareNr);
														if (!cont_exist)
														{
															ImportErrors err = new ImportErrors();
															err.Category = "product";
															err.Text = insertLine.VareNr;
															LineErrorsList.Add(err);
														}
													}
												}
											}
											else
											{
												// Rows the mapping rejects are collected for the log
												// file below.
												row_success = false;
											}
										}
										catch (System.Exception ex)
										{
											// The dialog is shown and the row is marked as
											// failed, so it is added to the error log.
											Landaro.Utilities.Log_files.DebugErrorDialoge("", ex);
											// The dialog is shown for each failing row, and the
											// loop then continues with the next one.
											row_success = false;

										}
									}
									else
									{
										break;
									}
								}
								catch (System.Exception)
								{
									row_success = false;
								}


								// opsaml ikke importerede linjer til fejllog
								if (!row_success)
								{
									// Rebuilds the raw file line from every column, joined with
									// the file's column separator, so the log shows the row as it
									// was read.
									System.Collections.Generic.List<string> rowItems = new System.Collections.Generic.List<string>();
									foreach (System.Data.DataColumn dc in _dtFileData.Columns)
									{
										rowItems.Add(dr[dc.Ordinal].ToString());
									}
									ErrorLinesAsString.Add(string.Join(_FileSettings.ColumnSeperator, rowItems));
								}
							}



							System.Collections.Generic.List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> sa_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.sales_head_class.sales_head_data>();
							sa_list.Add(SoHeader);
							// Totals are computed across all built lines at once, with the header
							// in a single-item list and rounding taken from GlobalVar.
							bool calc_done = Landaro.Functions.BookingFuncs.calc_sales_lines(sa_list, Insert_Items, Landaro.Utilities.GlobalVar.round_decimals_to, true, true);

							// An empty list clears the grid instead of binding it to an empty
							// collection.
							if (Insert_Items.Count == 0)
								GridFileList.DataSource = null;
							else
								GridFileList.DataSource = Insert_Items;

							// The log file is written only when there are non-validated lines;
							// rows that failed above are added to the log only in that case.
							if (_dtNotValFileLines.Rows.Count > 0)
							{
								string _logfiletext = "";
								foreach (System.Data.DataRow dto in _dtNotValFileLines.Rows)
								{
									foreach (System.Data.DataColumn col in _dtNotValFileLines.Columns)
									{
										// Each field is followed by a space and each row ends with
										// a newline.
										_logfiletext = _logfiletext + dto[col.ColumnName].ToString() + " ";
									}
									_logfiletext = _logfiletext + System.Environment.NewLine;
								}

								if (ErrorLinesAsString.Count != 0)
								{
									foreach (string erl in ErrorLinesAsString)
									{
										_logfiletext = _logfiletext + erl + System.Environment.NewLine;
									}
								}


								string filename_start = "Salgsfaktura_Import";
								// The current time in the local culture becomes part of the file
								// name, with slashes and spaces turned into underscores and colons
								// removed.
								string filename_slut = System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

								using (var logfile = Landaro.Utilities.Log_files.create_log_file(filename_start, filename_slut, _logfiletext))
								{ }


								// Answering Yes opens the log; any other answer just continues.
								if (Landaro.Utilities.LandaroMessageBox.Show("Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
								{
									// The path is built from the same two name parts given to
									// create_log_file, under the log folder of the application
									// path.
									string filepath = MenuToolLib.GlobalCacheMenu.Instance._appPath + @"log\" + filename_start + @"\" + filename_slut + ".txt";

									System.Diagnostics.Process.Start(@"notepad.exe", filepath);
								}

								// Cleared so that the next build does not log these lines again.
								_dtNotValFileLines.Clear();

							}

							processtext = "Opretter vare [SLUT][OK]";
						}
					}
					else
					{
						// The fallback item does not exist, so no line was built; the error is
						// added only once.
						bool cont_exist = LineErrorsList.Any(x => x.Category == "product" && x.Text == TbxFallbackLineItemNo.Text);
						if (!cont_exist)
						{
							ImportErrors err = new ImportErrors();
							err.Category = "product";
							err.Text = TbxFallbackLineItemNo.Text;
							LineErrorsList.Add(err);
						}
					}
				}
				else
				{
					// There is no header even after the fallback debitor, so the debitor text is
					// reported as the error.
					bool cont_exist = LineErrorsList.Any(x => x.Category == "debitor" && x.Text == TbxFallbackDebitor.Text);
					if (!cont_exist)
					{
						ImportErrors err = new ImportErrors();
						err.Category = "debitor";
						err.Text = TbxFallbackDebitor.Text;
						LineErrorsList.Add(err);
					}
				}
			}


			return LineErrorsList;
        }
        /// <summary>
        /// Does nothing while allow_BuildCustomSettings is false. With true, each control value is
        /// copied into _SalesOrderSettings, and a value that fails to parse becomes 0. With false,
        /// the whole settings object is replaced by the one stored in the selected profile.
        /// </summary>
        private void BuildCustomSettings(bool BuildFromControls)
        {
            if (allow_BuildCustomSettings)
            {
                if (BuildFromControls)
                {
                    int importprofil_id;
                    int.TryParse(Convert.ToString(CbImportProfile.Value), out importprofil_id);
                    _SalesOrderSettings.ImportProfil_Id = importprofil_id;

                    _SalesOrderSettings.DebitorNo = TbxFallbackDebitor.Text;

                    int linetype;
                    int.TryParse(Convert.ToString(CbFallbackLineTypes.Value), out linetype);
                    _SalesOrderSettings.LineType = linetype;

                    _SalesOrderSettings.LineItemNo = TbxFallbackLineItemNo.Text;

                    _SalesOrderSettings.DebitorColumn = CbDebitorColumns.Text;

                    int status;
                    int.TryParse(Convert.ToString(cbFallbackStatus.Value), out status);
                    _SalesOrderSettings.Status = status;

                    _SalesOrderSettings.DateOnText = CbxDateOnText.Checked;

                    int datePosition;
                    int.TryParse(Convert.ToString(RbDatePosition.Value), out datePosition);
                    _SalesOrderSettings.DatePosition = datePosition;

                    int paymentTerms;
                    int.TryParse(Convert.ToString(CbPaymentTerms.Value), out paymentTerms);
                    _SalesOrderSettings.PaymentTerms = paymentTerms;
                }
                else
                {
                    int importprofil_id;
                    int.TryParse(Convert.ToString(CbImportProfile.Value), out importprofil_id);
                    // Requires an active row in the profile combo; its CustomSettings cell holds
                    // the stored settings text.
                    string settingsXml = Convert.ToString(CbImportProfile.ActiveRow.Cells["CustomSettings"].Value);
                    _SalesOrderSettings = ImportCustomSettings.get_SalesOrderSettings(importprofil_id, settingsXml);
                }
            }
        }
        /// <summary>
        /// Reads the file only when it exists. On an exception _dtFileData is left empty.
        /// </summary>
        private void BuildFileData()
        {
            try
            {
                // When the name is empty or the file is missing, _dtFileData keeps whatever it
                // held before.
                if (tbFileName.Text != "" && System.IO.File.Exists(tbFileName.Text))
                {

                    Landaro.GemDocuments.SettingCSV scsv = new Landaro.GemDocuments.SettingCSV();
                    scsv.TypeSCV = (GemBox.Spreadsheet.CsvType)_FileSettings.TypeSCV;
                    scsv.CodePage = _FileSettings.CodePage;
                    // Number parsing is off, so cells arrive as text for later conversion.
                    scsv.CountLinesToDef = 0;
                    scsv.ReadToTable = _FileSettings.ReadToTable;
                    scsv.ParseNumbers = false;
                    scsv.FileToRead = tbFileName.Text;
                    scsv.DecimalSeperator = _FileSettings.DecimalSeperator;
                    // Header handling is passed separately as _FileSettings.ColumnHeaders to the
                    // reader call below.
                    scsv.ColumnHeaders = false;
                    _dtFileData = Landaro.GemDocuments.GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(scsv.FileToRead, scsv, _FileSettings.ColumnHeaders);
                }
            }
            catch (System.Exception ex)
            {
                _dtFileData = new System.Data.DataTable();
                Landaro.Utilities.Log_files.DebugErrorDialoge("", ex);
            }
        }
        private void BuildFileColumnSettings()
        {
            // Starts with an empty list, so without an import definition FileColumnSettings is
            // empty rather than null.
            FileColumnSettings = new System.Collections.Generic.List<Landaro.GemDocuments.ColumnSettings>();

            if (_FileSettings.ImportDefFile != null)
            {
                byte[] bytes = _FileSettings.ImportDefFile;
                // The definition bytes are read as a DataTable serialized as XML; SettingStream
                // keeps the stream in a field.
                SettingStream = new System.IO.MemoryStream(bytes);

                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Clear();
                dt.ReadXml(SettingStream);
                FileColumnSettings = gen_ColumnSettings_list(dt);

                // An empty definition still replaces the mapping, then warns the user that setup
                // is failing or missing.
                if (dt.Rows.Count == 0)
                {
                    Landaro.Utilities.LandaroMessageBox.Show("Opsætnings fejler/mangler!", "www.landaro.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        #region Infragistics Generated

        /// <summary>
        /// Hides every column of the first band, then shows only Name and Text, captioned in
        /// Danish, at positions 1 and 2 with single row selection.
        /// </summary>
        private void CbImportProfile_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int sortcount = 0;

            this.CbImportProfile.DisplayLayout.Override.RowSelectors =
                global::Infragistics.Win.DefaultableBoolean.True;
            this.CbImportProfile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                global::Infragistics.Win.Alpha.Transparent;
            this.CbImportProfile.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count-1; i++)
            {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
            }

            // sortcount sets the visible order: Name first, Text second.
            sortcount++;

            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = sortcount;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            sortcount++;

            band.Columns["Text"].Header.Caption = "Bemærkninger";
            band.Columns["Text"].Width = 200;
            band.Columns["Text"].Header.VisiblePosition = sortcount;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        #endregion
    }
}
