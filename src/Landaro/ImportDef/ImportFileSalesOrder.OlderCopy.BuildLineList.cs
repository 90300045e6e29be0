/*
 * Builds sales order lines from the rows of an imported CSV file, loads import settings and the
 * file itself, and lays out the import profile dropdown. BuildLineList first rebuilds the column
 * settings, makes sure a header and the fallback product exist, then walks every file row: it maps
 * the row onto a line, fills gaps from the product record and the header, and adds the line to
 * Insert_Items. Rows that throw or fail mapping are kept as raw text for a log file, while missing
 * products and debtors are returned as ImportErrors. The finished lines are totalled with the
 * header and bound to the grid. BuildFileData and BuildFileColumnSettings fill the shared
 * _dtFileData and FileColumnSettings fields that BuildLineList reads.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.GemDocuments;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MenuToolLib;
using SplashScreen;
using ToolLib;
using Z.BulkOperations;
using GlobalCacheAll = Landaro.Parameters.GlobalCacheAll;
using gemEnum = Landaro.Utilities.GlobalEnum;
using GlobalVar = Landaro.Utilities.GlobalVar;
#endregion

namespace Landaro.ImportDef
{
    public partial class ImportFileSalesOrder : Form
    {
        #region Import Functions
        /// <summary>
        /// Returns problems that stop lines from being built (unknown products, a missing fallback
        /// product, or a missing debtor), each logged once per category and value. Rows that fail
        /// parsing are not returned here; they go to the log file instead.
        /// </summary>
        List<ImportErrors> BuildLineList(sales_head_class.sales_head_data SoHeader)
        {
            // Quantity used when a line's Antal or LevAntal is zero, so an empty quantity becomes
            // 1.
            int no_of_empty = 1;
            List<ImportErrors> ICollection = new List<ImportErrors>();
            string status_text = "";
            string counter_text = null;

            // One connection serves every product lookup in the loop; db.da and db.cn are passed
            // down rather than opening a connection per row.
            using (var db = new db_conn())
            {
                // Column settings are rebuilt on every call so row mapping below uses the current
                // import definition.
                BuildFileColumnSettings();
                var FileErrors = new List<string>();

                // With no header passed in, one is built from the fallback debtor number; if that
                // field is empty too, SoHeader stays null and the debitor error branch at the end
                // runs.
                if (SoHeader == null && !string.IsNullOrEmpty(TbxFallbackDebitor.Text))
                    SoHeader = BuildHeader(TbxFallbackDebitor.Text, false);

                if (SoHeader != null)
                {
                    // OBS!!! Den dummy vare der bruges som default denne fil import, skal altid eksistere.
                    DataTable FallbackProd = db_products_func.get_product_by_no(TbxFallbackLineItemNo.Text, true,
                                                                                db.da, db.cn);
                    // Without the fallback product nothing is imported; the else branch only
                    // records the fallback number as a product error.
                    if (FallbackProd.Rows.Count > 0)
                    {
                        // Insert_Items is replaced, not appended to, so lines from an earlier run
                        // do not carry over into this one.
                        Insert_Items = new List<sales_line_class.sales_line_data>();

                        // Both file rows and column settings are needed; an empty file skips
                        // straight to returning the (empty) error list.
                        if (_dtFileData.Rows.Count > 0 && FileColumnSettings != null)
                        {
                            string cs_product_column_name = "";
                            foreach (ColumnSettings cs_colum_settings in FileColumnSettings)
                            {
                                // The last setting that maps a file column to VareNr with
                                // DataToColoumn set wins.
                                if (cs_colum_settings.ToFeltNavn == "VareNr" && cs_colum_settings.DataToColoumn == true)
                                {
                                    cs_product_column_name = cs_colum_settings.FromFeltNavn;
                                }
                            }

                            // Statustekst til betjener
                            status_text = "Opretter vare [START]";

                            // Count rows to be made
                            #region Count rows to be made

                            int data_maked_cnt = 0, data_made_cnt = 0, data_failed_cnt = 0, tick_cnt = 0;
                            // Rows are counted in blocks of 1000. With 2500 rows, multiplikation
                            // is 2 full blocks and mod is the remaining 500.
                            int data_chkpoint_size = 1000;
                            Int32 range_cnt = _dtFileData.Rows.Count;
                            int multiplikation = (int)Math.Floor((double)(range_cnt / data_chkpoint_size));
                            int mod = range_cnt - (multiplikation * data_chkpoint_size);
                            // -1 marks that the size of the first block has not been set yet; the
                            // loop sets it on the first row.
                            tick_cnt = -1;
                            import_has_error = false;

                            #endregion

                            // Raw text of each row that failed, kept for the log file written
                            // after the loop.
                            var noofempty_notrightfile = new List<string>();
                            // Line numbers start at 0 and rise only for lines actually added.
                            short no_of_line = 0;
                            // Zero is treated as "no value in the file" when deciding whether to
                            // take prices and quantities from the product.
                            decimal default_price = 0.0m;
                            int sorting = 1;

                            foreach (DataRow row in _dtFileData.Rows)
                            {
                                // Stays true unless mapping fails or an exception is thrown; a
                                // false value sends the row to the failure log.
                                bool check = true;
                                try
                                {
                                    // Each row raises data_maked_cnt by one, so the break only
                                    // runs if the counter ever reaches the row total before the
                                    // rows run out.
                                    if (data_maked_cnt < range_cnt)
                                    {
                                        #region Dele in n record elements at be executed by external job

                                        // Set once on the first row to the smaller of 1000 and the
                                        // row count: 2500 rows give 1000, 400 rows give 400.
                                        if (tick_cnt == -1)
                                        {
                                            //det sidste hak
                                            if (range_cnt - data_maked_cnt > data_chkpoint_size)
                                                tick_cnt = data_chkpoint_size;
                                            else
                                                tick_cnt = range_cnt - data_maked_cnt;
                                        }

                                        data_maked_cnt = data_maked_cnt + 1;
                                        data_made_cnt = data_made_cnt + 1;

                                        var data_progress_cnt = 0;
                                        if (data_failed_cnt != 0) data_progress_cnt = data_failed_cnt + 1;

                                        // Updates the wait form with the row count; when the call
                                        // returns true, its counter text becomes the status text.
                                        if (wait_form.upd_counter(data_maked_cnt, range_cnt, ref _runWaitForm, "Kører: ",
                                                                  Environment.NewLine + " / Oprettet = " +
                                                                  data_progress_cnt, ref counter_text))
                                        {
                                            status_text = counter_text;
                                        }

                                        #endregion

                                        //Execute
                                        #region execute

                                        try
                                        {
                                            // The defaults from set_insert_default replace this
                                            // object, so the line starts from those defaults
                                            // before the row is applied.
                                            var insertLine = new sales_line_class.sales_line_data();

                                            insertLine = set_insert_default();
                                            var debi_no = "";
                                            var is_debi_ok = true;
                                            // Fills insertLine from the row using the column
                                            // settings and returns the debtor number and whether
                                            // it exists through ref; a false result marks the row
                                            // as failed.
                                            if (DataFromFileToDataRow_list(row, insertLine,
                                                                           FileColumnSettings, _FileSettings,
                                                                           insertLine.came_from, ref debi_no,
                                                                           ref is_debi_ok, db.da))
                                            {
                                                // Only lines of type 1 get a product lookup and are
                                                // added; rows of other types are neither added nor
                                                // logged as failed.
                                                if (insertLine.LinieType == 1)
                                                {
                                                    DataTable product =
                                                        new DataTable();
                                                    // The fallback product is already loaded, so its
                                                    // table is copied instead of querying the database
                                                    // again.
                                                    if (TbxFallbackLineItemNo.Text != insertLine.VareNr)
                                                        product =
                                                            db_products_func.get_product_by_no(insertLine.VareNr, true,
                                                                                               db.da, db.cn);
                                                    else
                                                        product = FallbackProd.Copy();

                                                    // An unknown product adds nothing to Insert_Items
                                                    // and is reported through the error list instead of
                                                    // the log file.
                                                    if (product.Rows.Count > 0)
                                                    {
                                                        // Hvis linjen ikke er komplet, hentes varedata
                                                        var Navn = product.Rows[0]["Navn"];
                                                        var Lokation = product.Rows[0]["Lokation"];
                                                        var StdKost = product.Rows[0]["StdKost"];
                                                        var StdKostDiscount = product.Rows[0]["StdKostDiscount"];
                                                        var StdSalg = product.Rows[0]["StdSalg"];
                                                        var Enhedsalg = product.Rows[0]["Enhedsalg"];
                                                        var Gruppe = product.Rows[0]["Gruppe"];
                                                        var Salgsmomskode = product.Rows[0]["Salgsmomskode"];
                                                        var Lagerkode = product.Rows[0]["Lagerkode"];

                                                        // Text and location from the file take priority; the
                                                        // product's name and location are used only when the
                                                        // file left them empty.
                                                        insertLine.Betegnelse = string.IsNullOrEmpty(insertLine.Betegnelse)
                                                                                    ? Convert.ToString(Navn)
                                                                                    : insertLine.Betegnelse;
                                                        insertLine.Lokation = string.IsNullOrEmpty(insertLine.Lokation)
                                                                                  ? Convert.ToString(Lokation)
                                                                                  : insertLine.Lokation;

                                                        // A purchase price of zero from the file is replaced
                                                        // by the product's StdKost. If StdKost does not
                                                        // parse, TryParse leaves 0 and the line keeps 0.
                                                        decimal def_Varekøbspris = 0.0m;
                                                        decimal.TryParse(Convert.ToString(StdKost), out def_Varekøbspris);
                                                        insertLine.VareKøbsPris = insertLine.VareKøbsPris ==
                                                                                  default_price
                                                                                      ? def_Varekøbspris
                                                                                      : insertLine.VareKøbsPris;

                                                        // The list price falls back to the product's
                                                        // StdKostDiscount under the same zero rule.
                                                        decimal def_list_price = 0.0m;
                                                        decimal.TryParse(Convert.ToString(StdKostDiscount), out def_list_price);
                                                        insertLine.list_price = insertLine.list_price ==
                                                                                  default_price
                                                                                      ? def_list_price
                                                                                      : insertLine.list_price;

                                                        // For example, a file price of 0 and a StdSalg of
                                                        // "125.50" give a Pris of 125.50; a file price of 99
                                                        // is kept as it is. Parsing uses the current
                                                        // culture.
                                                        decimal def_pris = 0.0m;
                                                        decimal.TryParse(Convert.ToString(StdSalg), out def_pris);
                                                        insertLine.Pris = insertLine.Pris ==
                                                                                  default_price
                                                                                      ? def_pris
                                                                                      : insertLine.Pris;


                                                        // The unit falls back to the product's sales unit
                                                        // only when the file left it empty.
                                                        insertLine.Enhed = string.IsNullOrEmpty(insertLine.Enhed)
                                                                               ? Convert.ToString(Enhedsalg)
                                                                               : insertLine.Enhed;

                                                        // Unlike prices, the stock code falls back only when
                                                        // it is null, so an explicit 0 from the file is
                                                        // kept.
                                                        int def_Lagerkode = 0;
                                                        int.TryParse(Convert.ToString(Lagerkode), out def_Lagerkode);
                                                        insertLine.LagerKode =
                                                            insertLine.LagerKode == null
                                                                ? def_Lagerkode
                                                                : insertLine.LagerKode;

                                                        // Product group and VAT code always come from the
                                                        // product, overriding anything mapped from the file;
                                                        // values that do not parse become 0.
                                                        int def_VareGruppe;
                                                        int.TryParse(Convert.ToString(Gruppe), out def_VareGruppe);
                                                        insertLine.VareGruppe = def_VareGruppe;

                                                        int def_VareMomsKode;
                                                        int.TryParse(Convert.ToString(Salgsmomskode), out def_VareMomsKode);
                                                        insertLine.VareMomsKode = def_VareMomsKode;

                                                        #region Standard

                                                        // Every line is tied to the one header: voucher
                                                        // number, header id and VAT percentage are copied
                                                        // from SoHeader.
                                                        insertLine.BilagsNr = SoHeader.BilagsNr;
                                                        insertLine.FakHvd_id = SoHeader.id;
                                                        insertLine.MomsPct = SoHeader.MomsPct;
                                                        // Post-increment: the first accepted line gets 0,
                                                        // the next 1, and so on.
                                                        insertLine.LinieNr = no_of_line++;
                                                        // Lines without a delivery date get today's date
                                                        // without a time, so the date-on-text option below
                                                        // always has a date to print.
                                                        if (insertLine.LeveringsDato == null)
                                                            insertLine.LeveringsDato = DateTime.Now.Date;

                                                        if (CbxDateOnText.CheckState == CheckState.Checked)
                                                        {
                                                            // Position 0 puts the date in front, as
                                                            // "(dd-MM-yyyy) text"; any other value, including
                                                            // one that does not parse (which becomes 0 only if
                                                            // parsing fails), appends " (dd-MM-yyyy)".
                                                            int dateposition;
                                                            int.TryParse(Convert.ToString(RbDatePosition.Value), out dateposition);
                                                            if (dateposition == 0)
                                                                insertLine.Betegnelse =
                                                                    "(" + string.Format("{0:dd-MM-yyyy}", insertLine.LeveringsDato) + ") " +
                                                                    insertLine.Betegnelse;
                                                            else
                                                                insertLine.Betegnelse = insertLine.Betegnelse + " (" +
                                                                                        string.Format("{0:dd-MM-yyyy}",
                                                                                                    insertLine.LeveringsDato) + ")";
                                                        }

                                                        // Zero quantities become no_of_empty (1); the check
                                                        // compares against default_price, which is 0.
                                                        if (insertLine.Antal == default_price) insertLine.Antal = no_of_empty;
                                                        if (insertLine.LevAntal == default_price)
                                                            insertLine.LevAntal = no_of_empty;

                                                        // The row's debtor is used only when it exists and
                                                        // is non-empty. Otherwise the fallback debtor is
                                                        // used, and an unknown debtor number is noted in
                                                        // front of the line's existing note.
                                                        if (is_debi_ok && !string.IsNullOrEmpty(debi_no))
                                                                                                                insertLine.came_from = debi_no;
                                                        else
                                                        {
                                                            insertLine.came_from = TbxFallbackDebitor.Text;
                                                            if (!is_debi_ok) insertLine.note = "Debitor \"" + debi_no + "\" findes ikke. " + Environment.NewLine + insertLine.note;
                                                        }

                                                            #endregion standard
                                                        
                                                        // Only fully enriched type-1 lines with a known
                                                        // product reach this list, which feeds the totals
                                                        // calculation and the grid.
                                                        Insert_Items.Add(insertLine);

                                                        data_made_cnt = data_made_cnt + 1;
                                                    }
                                                    else
                                                    {
                                                        // Hvis dummy varenummeret også er forkert skal det ikke logges 2 gange.
                                                        if (!ICollection.Any(x => x.Category == "product" && x.Text == insertLine.VareNr))
                                                        {
                                                                var IE = new ImportErrors();
                                                                IE.Category = "product";
                                                                IE.Text = insertLine.VareNr;
                                                                ICollection.Add(IE);
                                                            }
                                                        }
                                                }
                                            }
                                            else check = false;
                                        }
                                        catch (Exception)
                                        {
                                            // Any exception while building a single line is
                                            // swallowed and only marks that row as failed, so the
                                            // loop moves on to the next row.
                                            check = false;
                                        }

                                        #endregion
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    check = false;
                                }

                                // The failed row is rebuilt as one text line by joining its cell
                                // values with the file's column separator, so "A1" and "2" with
                                // ";" give "A1;2".
                                if (!check)
                                {
                                    var ListValues = new List<string>();
                                    foreach (DataColumn col in _dtFileData.Columns)
                                    {
                                        ListValues.Add(row[col.Ordinal].ToString());
                                    }
                                    noofempty_notrightfile.Add(String.Join(_FileSettings.ColumnSeperator, ListValues));
                                }

                            }

                            // Get header data and make summary
                            var insert_head_for_sum = new List<sales_head_class.sales_head_data>();
                            {
                                // The single header goes into a list because calc_sales_lines
                                // takes headers and lines together; it runs after the loop so the
                                // totals cover every accepted line.
                                insert_head_for_sum.Add(SoHeader);
                            }


                            // Calc data
                            var Save_Header = Landaro.BusinessLogic.BookingFuncs.calc_sales_lines(insert_head_for_sum, Insert_Items, GlobalVar.round_decimals_to, true,
                                                                              true);

                            // Update grid
                            if (Insert_Items.Count == 0)
                                GridFileList.DataSource = null;
                            else
                                GridFileList.DataSource = Insert_Items;


                            #region Vis fejl

                            // The log file and dialog appear only when _dtNotValFileLines has
                            // rows; rows collected in noofempty_notrightfile are written only
                            // inside this branch.
                            if (_dtNotValFileLines.Rows.Count > 0)
                            {
                                string _errordata_string = "";
                                foreach (DataRow row in _dtNotValFileLines.Rows)
                                {
                                    foreach (DataColumn columns in _dtNotValFileLines.Columns)
                                    {
                                        // Each row from _dtNotValFileLines becomes one log line,
                                        // with its cells separated by spaces.
                                        _errordata_string = _errordata_string + row[columns.ColumnName] + " ";
                                    }
                                    _errordata_string = _errordata_string + Environment.NewLine;
                                }

                                #region no_of_empty

                                // Rows that failed in the loop follow the rows from
                                // _dtNotValFileLines, one per line.
                                if (noofempty_notrightfile.Count > 0)
                                {
                                    foreach (var row in noofempty_notrightfile)
                                    {
                                        _errordata_string = _errordata_string + row + Environment.NewLine;
                                    }
                                }
                                #endregion no_of_empty

                                // Used both as the log folder name and in the path opened below,
                                // so the two must stay the same.
                                string strFileName = "Salgsfaktura_Import";

                                // Generate unique filename
                                string time_now = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                                // The empty using block only disposes the object returned once the
                                // log has been written.
                                using (var file_settings = Log_files.create_log_file(strFileName, time_now, _errordata_string))
                                {
                                }

                                // Yes opens the log in Notepad; No just closes the dialog.
                                var dialogResult = MessageBox.Show(
                                    "Ikke alle linjer blev importeret. Klik OK for at se log fil.", "Fejl i import",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                                if (dialogResult == DialogResult.Yes)
                                {
                                    // Rebuilt from the same name and timestamp passed to
                                    // create_log_file, so the timestamp text must not be
                                    // recomputed between the two calls.
                                    string file_path =
                                        GlobalCacheMenu.Instance._appPath +
                                        "log\\" + strFileName + "\\" +
                                        time_now + ".txt";
                                    Process.Start("notepad.exe", file_path);
                                }
                                // Cleared so the next import starts without this run's invalid
                                // lines.
                                _dtNotValFileLines.Clear();

                            }

                            #endregion

                            // Update to last
                            status_text = "Opretter vare [SLUT][OK]";
                        } // er overhovedet noget at arbejde med
                    }
                    else
                    {
                        // The fallback product is missing, so no rows were processed and only its
                        // number is reported.
                        if (!ICollection.Any(x => x.Category == "product" && x.Text == TbxFallbackLineItemNo.Text))
                        {
                            var IE = new ImportErrors();
                            IE.Category = "product";
                            IE.Text = TbxFallbackLineItemNo.Text;
                            ICollection.Add(IE);
                        }
                    }

                }
                else
                {
                    // No header could be built, so the fallback debtor number is reported as the
                    // problem.
                    if (!ICollection.Any(x => x.Category == "debitor" && x.Text == TbxFallbackDebitor.Text))
                    {
                        var IE = new ImportErrors();
                        IE.Category = "debitor";
                        IE.Text = TbxFallbackDebitor.Text;
                        ICollection.Add(IE);
                    }
                }
            }
            return ICollection;
        }
        #endregion

        #region Private Functions


        /// <summary>
        /// With allow_BuildCustomSettings false nothing happens. Otherwise the settings are read
        /// either from the form controls or from the selected import profile's stored XML.
        /// </summary>
        private void BuildCustomSettings(bool BuildFromControls)
        {
            if (allow_BuildCustomSettings)
            {
                if (BuildFromControls == true)
                {
                    // Each dropdown value is parsed with TryParse, so an empty or non-numeric
                    // selection is stored as 0 rather than throwing.
                    int int_value = 0;
                    int.TryParse(Convert.ToString(CbImportProfile.Value), out int_value);
                    _SalesOrderSettings.ImportProfil_Id = int_value;
                    _SalesOrderSettings.DebitorNo = TbxFallbackDebitor.Text;

                    int int_value2 = 0;
                    int.TryParse(Convert.ToString(CbFallbackLineTypes.Value), out int_value2);
                    _SalesOrderSettings.LineType = int_value2;

                    _SalesOrderSettings.LineItemNo = TbxFallbackLineItemNo.Text;
                    _SalesOrderSettings.DebitorColumn = CbDebitorColumns.Text;
                    int int_value3 = 0;
                    int.TryParse(Convert.ToString(cbFallbackStatus.Value), out int_value3);
                    _SalesOrderSettings.Status = int_value3;
                    _SalesOrderSettings.DateOnText = CbxDateOnText.Checked; // Use Check rather than Value as they are used as default values
                    int int_value4 = 0;
                    int.TryParse(Convert.ToString(RbDatePosition.Value), out int_value4);
                    _SalesOrderSettings.DatePosition = int_value4;
                    int int_value5 = 0;
                    int.TryParse(Convert.ToString(CbPaymentTerms.Value), out int_value5); ;
                    _SalesOrderSettings.PaymentTerms = int_value5;

                }
                else
                {
                    // _SalesOrderSettings is replaced entirely by what get_SalesOrderSettings
                    // builds from the profile id and the CustomSettings cell of the active profile
                    // row.
                    int int_value = 0;
                    int.TryParse(Convert.ToString(CbImportProfile.Value), out int_value);
                    string xml_settings = Convert.ToString(CbImportProfile.ActiveRow.Cells["CustomSettings"].Value);
                    _SalesOrderSettings = ImportCustomSettings.get_SalesOrderSettings(int_value, xml_settings);
                }
            }
        }
        /// <summary>
        /// Loads the CSV into _dtFileData only when the file exists. A failed read is shown and
        /// leaves an empty table in place.
        /// </summary>
        private void BuildFileData()
        {
            try
            {
                // If no file name is given or the file does not exist, _dtFileData keeps whatever
                // it held before.
                if (tbFileName.Text != "" && File.Exists(tbFileName.Text))
                {
                    var Settings = new SettingCSV();

                    // The stored CSV type is cast straight to the spreadsheet library's CsvType,
                    // so stored values must match that enum.
                    Settings.TypeSCV = (GemBox.Spreadsheet.CsvType)_FileSettings.TypeSCV;
                    Settings.CodePage = _FileSettings.CodePage;
                    Settings.CountLinesToDef = 0;
                    Settings.ReadToTable = _FileSettings.ReadToTable;
                    Settings.ParseNumbers = false;
                    Settings.FileToRead = tbFileName.Text;
                    Settings.DecimalSeperator = _FileSettings.DecimalSeperator;
                    // Header handling is passed separately as the last argument from
                    // _FileSettings, not through this setting.
                    Settings.ColumnHeaders = false;

                    _dtFileData = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(Settings.FileToRead, Settings, _FileSettings.ColumnHeaders);
                }

            }
            catch (Exception ex)
            {
                _dtFileData = new DataTable();
                MessageBox.Show(ex.Message, "Fejl i import", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// FileColumnSettings is reset first, so with no import definition it ends as an empty
        /// list, not null, and BuildLineList's null check passes.
        /// </summary>
        private void BuildFileColumnSettings()
        {
            FileColumnSettings = new List<ColumnSettings>();

            // check if the import definition file is not null
            if (_FileSettings.ImportDefFile != null)
            {
                // The import definition is stored as bytes of a DataTable in XML form; it is read
                // back through a stream kept in the SettingStream field.
                byte[] SettingsFile = _FileSettings.ImportDefFile;
                SettingStream = new MemoryStream(SettingsFile);
                DataTable FileColumnTable = new DataTable();
                FileColumnTable.Clear();
                FileColumnTable.ReadXml(SettingStream);
                FileColumnSettings = gen_ColumnSettings_list(FileColumnTable);

                // A definition with no rows shows a warning, but the empty settings list is still
                // assigned and the caller carries on.
                if (FileColumnTable.Rows.Count == 0)
                {
                    MessageBox.Show("Opsætnings fejler/mangler!", "www.vendor.example", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }
        }
        #endregion

        #region Graphics

        /// <summary>
        /// Hides every column of the profile dropdown, then shows only Name and Text, in that
        /// order, with Danish captions.
        /// </summary>
        private void CbImportProfile_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // First make all hidden and then enable desired
            int visiblecolumns = 0;

            // Modify property values as needed
            CbImportProfile.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;

            CbImportProfile.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Alpha.Transparent;

            CbImportProfile.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // GridFilter.@default is assigned each column in turn, so after the loop it holds
                // the band's last column.
                GridFilter.@default = band.Columns[i]; 
            }

            #region List number

            // List number
            visiblecolumns = visiblecolumns + 1;

            // Column adjustment Name
            band.Columns["Name"].Header.Caption = "Navn";
            // Positions 1 and 2 from visiblecolumns put Name before Text in the dropdown.
            band.Columns["Name"].Width = 200;
            band.Columns["Name"].Header.VisiblePosition = visiblecolumns;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            #endregion


            visiblecolumns = visiblecolumns + 1;

            // Column adjustment Text
            band.Columns["Text"].Header.Caption = "Bemærkninger";
            band.Columns["Text"].Width = 200;
            band.Columns["Text"].Header.VisiblePosition = visiblecolumns;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;

            // Mode
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Clicking any cell selects the whole row, and only one row can be selected, matching
            // the single profile the form uses.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #endregion
    }
}
