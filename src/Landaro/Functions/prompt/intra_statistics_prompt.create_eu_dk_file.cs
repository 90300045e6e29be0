/*
 * Builds files from grid rows tagged "export" or "import", writing one file for each direction,
 * and wires up the form's buttons and the layout and colours of the two-band grid.
 * create_eu_dk_file first fills form-level record lists. It builds one "00" header record that
 * both directions share, one "02" detail record per row, and one "10" totals record per direction.
 * It then passes each direction's lists to create_eu_moms_file_class. The lists are rebuilt on
 * every call, so they hold only the latest run. The folder chosen through
 * buOutPutDir_eu_moms_Click is shown in the confirmation message once the files are written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using SplashScreen;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

using Landaro.Utilities.Enities;

namespace Landaro.Functions.prompt
{
    public partial class intra_statistics_prompt : Form
    {
        #region EU Moms

        /// <summary>
        /// Returns export_csv. It is false when building the records throws: the exception is shown
        /// and no file is written. Otherwise it is true, whether or not the file writes succeeded.
        /// Rows are split by an exact, case-sensitive match on intern_ref, so a row holding
        /// "Export" or any other value goes into neither file.
        /// </summary>
        private bool create_eu_dk_file(List<intra_statistics_class.eu_moms_record_02_grid> eu_moms_record_02_list_grid_file)
        {
            int _period_year_week_int = 0;
            decimal _decimal_amount = (decimal) 0.00;

            string _title_report_name = "";

            // The flag set at the end of the try block gates file writing; the file branches below
            // then reuse it to track the outcome of each write.
            bool export_csv = false;

            create_class_record_00_eu_moms _create_class_record_00_eu_moms = new create_class_record_00_eu_moms();
            create_class_record_02_eu_moms _create_class_record_02_eu_moms = new create_class_record_02_eu_moms();
            create_class_record_10_eu_moms _create_class_record_10_eu_moms = new create_class_record_10_eu_moms();

            // These are form fields, not locals. Re-creating them here stops a second click from
            // appending to the records of the previous run.
            create_Class_Record_00_Eu_Moms_list = new List<create_class_record_00_eu_moms>();
            create_Class_Record_02_Eu_Moms_list_export = new List<create_class_record_02_eu_moms>();
            create_Class_Record_02_Eu_Moms_list_import = new List<create_class_record_02_eu_moms>();
            create_Class_Record_10_Eu_Moms_list_export = new List<create_class_record_10_eu_moms>();
            create_Class_Record_10_Eu_Moms_list_import = new List<create_class_record_10_eu_moms>();


            string _periode_year;
            string _periode_month;

            // _periode is a form field, cleared first so a failure before it is set leaves it
            // empty rather than holding the previous run's value.
            _periode = "";

            
            try
            {
                // Takes the last two digits of the four-digit year and the zero-padded month, so
                // month 3 becomes "03" and month 11 stays "11". A year ending in 07 with month 3
                // gives "0703".
                _periode_year = cb_from_date.DateTime.Year.ToString().Substring(2, 2);
                _periode_month = cb_from_date.DateTime.Month.ToString().PadLeft(2,'0');
                _periode = _periode_year + _periode_month;

                List<intra_statistics_class.eu_moms_record_02_grid> _eu_moms_record_02_eu_moms_list_grid_export;
                List<intra_statistics_class.eu_moms_record_02_grid> _eu_moms_record_02_eu_moms_list_grid_import;
                _eu_moms_record_02_eu_moms_list_grid_export = new List<intra_statistics_class.eu_moms_record_02_grid>();
                _eu_moms_record_02_eu_moms_list_grid_import = new List<intra_statistics_class.eu_moms_record_02_grid>();

                // OrderBy is stable, so rows with the same country_code keep the order they had in
                // the incoming list. That order then sets their sequence numbers below.
                _eu_moms_record_02_eu_moms_list_grid_export = eu_moms_record_02_list_grid_file.Where(x => x.intern_ref == "export").OrderBy(x => x.country_code).ToList();
                _eu_moms_record_02_eu_moms_list_grid_import = eu_moms_record_02_list_grid_file.Where(x => x.intern_ref == "import").OrderBy(x => x.country_code).ToList();


                DateTime dt = DateTime.Today;

                //File 00
                _create_class_record_00_eu_moms = new create_class_record_00_eu_moms();
                // The header is built once. The same header list is passed to both the export and
                // the import file.
                _create_class_record_00_eu_moms.Felt1 = "0";
                // A company number longer than eight characters keeps only its first eight: a
                // ten-character value loses its last two. Shorter values pass unchanged.
                _create_class_record_00_eu_moms.Felt2 = _company_cvr_no.Length > 8 ? _company_cvr_no.Substring(0, 8) : _company_cvr_no;
                _create_class_record_00_eu_moms.Felt3 = "LISTE";

                create_Class_Record_00_Eu_Moms_list.Add(_create_class_record_00_eu_moms);

                // i_tot_amount_item_export becomes the grand total of all export rows and
                // i_tot_amount_triangle_import that of all import rows, whatever their names say.
                // The three variables below hold one row's whole amounts and are reused by both
                // loops.
                int i_tot_amount_item_export = 0;
                int i_tot_amount_triangle_import = 0;
                int i_tot_amount_service_import = 0;

                int i_tot_amount_item_export_1 = 0;
                int i_tot_amount_triangle_export = 0;
                int i_tot_amount_service_export = 0;

                // Sequence number written into Felt2 of each detail record. It starts at 1 for the
                // first row of each direction.
                int i_count = 0;

                #region file export

                foreach (intra_statistics_class.eu_moms_record_02_grid _intra_grid_export in _eu_moms_record_02_eu_moms_list_grid_export)
                {
                    _create_class_record_02_eu_moms = new create_class_record_02_eu_moms();

                    DateTime d1 = DateTime.Today;
                    // If the date text does not parse, TryParse overwrites d1 with
                    // DateTime.MinValue rather than keeping today. Felt3 then reads "1-01-01",
                    // because the year is not padded.
                    DateTime.TryParse(_intra_grid_export.period_last_date.ToString(), out d1);

                    // Rounds to whole units with halves away from zero: 12.5 gives 13, -12.5 gives
                    // -13 and 12.49 gives 12.
                    decimal d_amount_item_export_amount = Math.Round(_intra_grid_export.amount_item, MidpointRounding.AwayFromZero);
                    decimal d_amount_triangle_export_amount = Math.Round(_intra_grid_export.amount_triangle, MidpointRounding.AwayFromZero);
                    decimal d_amount_service_export_amount = Math.Round(_intra_grid_export.amount_service, MidpointRounding.AwayFromZero);

                    i_tot_amount_item_export_1 = 0;
                    // The zero test runs on the unrounded amount, but a value such as 0.4 still
                    // ends as 0 after rounding. Converting a decimal beyond the int range throws
                    // OverflowException, which the catch turns into a false result with no files.
                    if (_intra_grid_export.amount_item != (decimal)0.00) i_tot_amount_item_export_1 = (int)d_amount_item_export_amount;


                    i_tot_amount_triangle_export = 0;
                    if (_intra_grid_export.amount_triangle != (decimal)0.00) i_tot_amount_triangle_export = (int)d_amount_triangle_export_amount;

                    i_tot_amount_service_export = 0;
                    if (_intra_grid_export.amount_service != (decimal)0.00) i_tot_amount_service_export = (int)d_amount_service_export_amount;

                    i_count++;

                    //File 02
                    _create_class_record_02_eu_moms.Felt1 = "2";
                    _create_class_record_02_eu_moms.Felt2 = i_count.ToString();
                    // Builds a yyyy-MM-dd style date by hand: month 7 and day 5 become "07" and
                    // "05", while 10 and above are written as they are.
                    _create_class_record_02_eu_moms.Felt3 = d1.Year.ToString() + "-" + (d1.Month <= 9 ? "0" + d1.Month.ToString() : d1.Month.ToString()).ToString() + "-" + (d1.Day <= 9 ? "0" + d1.Day.ToString() : d1.Day.ToString()).ToString();
                    _create_class_record_02_eu_moms.Felt4 = _intra_grid_export.selling_cvr;
                    _create_class_record_02_eu_moms.Felt5 = _intra_grid_export.country_code;
                    _create_class_record_02_eu_moms.Felt6 = _intra_grid_export.buyer_cvr;
                    // The three amounts are written as plain integers; a negative amount keeps its
                    // minus sign, for example "-13".
                    _create_class_record_02_eu_moms.Felt7 = i_tot_amount_item_export_1.ToString();
                    _create_class_record_02_eu_moms.Felt8 = i_tot_amount_triangle_export.ToString();
                    _create_class_record_02_eu_moms.Felt9 = i_tot_amount_service_export.ToString();
                    create_Class_Record_02_Eu_Moms_list_export.Add(_create_class_record_02_eu_moms);

                    // Adds all three amounts of the row to the export grand total. A row of 100
                    // items, 0 triangle and 25 services adds 125.
                    i_tot_amount_item_export += i_tot_amount_item_export_1 + i_tot_amount_triangle_export + i_tot_amount_service_export;
                }
                #endregion

                #region file import

                // Restarting the counter numbers the import detail records from 1, independently
                // of the export ones.
                i_count = 0;

                foreach (intra_statistics_class.eu_moms_record_02_grid _intra_grid_import in _eu_moms_record_02_eu_moms_list_grid_import)
                {
                    _create_class_record_02_eu_moms = new create_class_record_02_eu_moms();

                    DateTime d1 = DateTime.Today;
                    // Same parsing as in the export loop: an unparsable date becomes
                    // DateTime.MinValue.
                    DateTime.TryParse(_intra_grid_import.period_last_date.ToString(), out d1);

                    i_tot_amount_item_export_1 = 0;

                    i_tot_amount_triangle_export = 0;

                    i_tot_amount_service_export = 0;

                    decimal d_amount_item_export_amount = Math.Round(_intra_grid_import.amount_item, MidpointRounding.AwayFromZero);
                    decimal d_amount_triangle_export_amount = Math.Round(_intra_grid_import.amount_triangle, MidpointRounding.AwayFromZero);
                    decimal d_amount_service_export_amount = Math.Round(_intra_grid_import.amount_service, MidpointRounding.AwayFromZero);

                    i_tot_amount_item_export_1 = 0;
                    // Same rounding, zero test and int conversion as the export loop, applied to
                    // the import row's amounts.
                    if (_intra_grid_import.amount_item != (decimal)0.00) i_tot_amount_item_export_1 = (int)d_amount_item_export_amount;


                    i_tot_amount_triangle_export = 0;
                    if (_intra_grid_import.amount_triangle != (decimal)0.00) i_tot_amount_triangle_export = (int)d_amount_triangle_export_amount;

                    i_tot_amount_service_export = 0;
                    if (_intra_grid_import.amount_service != (decimal)0.00) i_tot_amount_service_export = (int)d_amount_service_export_amount;

                    i_count++;

                    //File 02
                    _create_class_record_02_eu_moms.Felt1 = "2";
                    _create_class_record_02_eu_moms.Felt2 = i_count.ToString();
                    _create_class_record_02_eu_moms.Felt3 = d1.Year.ToString() + "-" + (d1.Month <= 9 ? "0" + d1.Month.ToString() : d1.Month.ToString()).ToString() + "-" + (d1.Day <= 9 ? "0" + d1.Day.ToString() : d1.Day.ToString()).ToString();
                    _create_class_record_02_eu_moms.Felt4 = _intra_grid_import.selling_cvr;
                    _create_class_record_02_eu_moms.Felt5 = _intra_grid_import.country_code;
                    _create_class_record_02_eu_moms.Felt6 = _intra_grid_import.buyer_cvr;
                    _create_class_record_02_eu_moms.Felt7 = i_tot_amount_item_export_1.ToString();
                    _create_class_record_02_eu_moms.Felt8 = i_tot_amount_triangle_export.ToString();
                    _create_class_record_02_eu_moms.Felt9 = i_tot_amount_service_export.ToString();
                    create_Class_Record_02_Eu_Moms_list_import.Add(_create_class_record_02_eu_moms);

                    // Sums the import row's three amounts into the import grand total, the same
                    // way the export loop does.
                    i_tot_amount_triangle_import += i_tot_amount_item_export_1 + i_tot_amount_triangle_export + i_tot_amount_service_export;
                }
                #endregion

                // The detail-record counts become Felt2 of each direction's totals record.
                int i_last_file_export = create_Class_Record_02_Eu_Moms_list_export.Count();
                int i_last_file_import = create_Class_Record_02_Eu_Moms_list_import.Count();

                if (i_last_file_export > 0)
                {
                    string s_count = create_Class_Record_02_Eu_Moms_list_export.Count().ToString();
                    s_count = s_count.PadLeft(3, '0');

                    int i = 1;

                    int ik = 0;
                    foreach (create_class_record_02_eu_moms pl in create_Class_Record_02_Eu_Moms_list_export)
                    {
                        ik++;
                        i++;
                    }
                }

                if (i_last_file_import > 0)
                {
                    string s_count = create_Class_Record_02_Eu_Moms_list_import.Count().ToString();
                    s_count = s_count.PadLeft(3, '0');

                    int i = 1;
                    int ik = 0;

                    foreach (create_class_record_02_eu_moms pl in create_Class_Record_02_Eu_Moms_list_import)
                    {
                        ik++;
                        i++;
                    }
                }

                //Records
                _create_class_record_10_eu_moms = new create_class_record_10_eu_moms();
                // Export totals record: Felt2 is the number of detail records and Felt3 the grand
                // total. Two export rows totalling 125 and 300 give "2" and "425".
                _create_class_record_10_eu_moms.Felt1 = "10";
                _create_class_record_10_eu_moms.Felt2 = i_last_file_export.ToString();
                _create_class_record_10_eu_moms.Felt3 = i_tot_amount_item_export.ToString();

                create_Class_Record_10_Eu_Moms_list_export.Add(_create_class_record_10_eu_moms);

                // The import totals record is built even when there are no import rows, giving "0"
                // and "0". It is written only if the import detail list is non-empty.
                _create_class_record_10_eu_moms = new create_class_record_10_eu_moms();
                _create_class_record_10_eu_moms.Felt1 = "10";
                _create_class_record_10_eu_moms.Felt2 = i_last_file_import.ToString();
                _create_class_record_10_eu_moms.Felt3 = i_tot_amount_triangle_import.ToString();

                create_Class_Record_10_Eu_Moms_list_import.Add(_create_class_record_10_eu_moms);

                // Reached only when every record above was built without an exception.
                export_csv = true;
            }
            catch (Exception ex)
            {
                // Shows the full exception text. The partly filled lists stay in the form fields
                // until the next call resets them.
                MessageBox.Show("Error: " + ex);
                export_csv = false;
            }

            #region  create file

            if (export_csv)
            {
                if (create_Class_Record_02_Eu_Moms_list_export.Count() > 0)
                {
                    // export_csv ends up true only when every file attempted was written. For
                    // example, if the export file succeeds and the import file fails, it is false.
                    export_csv = false;
                    // The writer receives a direction label, the shared header list, and that
                    // direction's detail and totals lists. Its bool result decides the flag.
                    if (create_eu_moms_file_class(@"export", create_Class_Record_00_Eu_Moms_list, create_Class_Record_02_Eu_Moms_list_export, create_Class_Record_10_Eu_Moms_list_export)) export_csv = true;
                }
                if (create_Class_Record_02_Eu_Moms_list_import.Count() > 0)
                {
                    // Keeps the export outcome so that a successful import write cannot hide a
                    // failed export write. With no export rows, this still holds the true set at
                    // the end of the try block.
                    bool _export_ok = export_csv;
                    export_csv = false;
                    if (create_eu_moms_file_class(@"import", create_Class_Record_00_Eu_Moms_list, create_Class_Record_02_Eu_Moms_list_import, create_Class_Record_10_Eu_Moms_list_import)) 

                        export_csv = _export_ok;
                }

                // The confirmation names the chosen output folder and is shown only when every
                // file attempted was written.
                if (export_csv)
                {
                    // The message includes the text of tbOutPutDir_eu_moms as it stands now.
                    MessageBoxLandaroUtil.Show("Information", "Filen(er) til EU MOMS er dannet!\n\nFiler findes i mappen " + tbOutPutDir_eu_moms.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    export_csv = true;
                }
                else
                {
                    export_csv = true;
                }
            }
            #endregion

            // Returned to the caller; bu_ok_eu_moms_Click does not read the result.
            return export_csv;
        }
        #endregion


        /// <summary>
        /// Runs only when intra_statistics_list has rows. Disabling the form while
        /// create_intra_dk_file runs keeps the user from clicking again or editing the form until
        /// it returns.
        /// </summary>
        private void bu_ok_Click(object sender, EventArgs e)
        {
            if (intra_statistics_list.Count() > 0)
            {
                this.Enabled = false;
                create_intra_dk_file(intra_statistics_list);
                this.Enabled = true;
            }
        }

        /// <summary>
        /// The folder dialog opens at the folder currently typed in tbOutPutDir. Cancelling leaves
        /// the text unchanged. A chosen path is stored with a trailing backslash.
        /// </summary>
        private void buOutPutDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog outputfolderpath = new FolderBrowserDialog();
            outputfolderpath.Description = "Angiv sti og navn på export fil";
            outputfolderpath.SelectedPath = tbOutPutDir.Text;
            if (outputfolderpath.ShowDialog() == DialogResult.OK)
            {
                tbOutPutDir.Text = outputfolderpath.SelectedPath + @"\";
            }
        }

        /// <summary>
        /// Exports grid_data, not grid_eu_moms. Grid_export.excel fills filename by reference. The
        /// wait form is closed and disposed whether the export succeeds or is cancelled.
        /// </summary>
        private void bu_export_excel_Click(object sender, EventArgs e)
        {
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Eksporter til Excel", 5);

            string filename = "";

            if (Grid_export.excel(grid_data, ref filename))
            {
                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                // Process.Start on the file path opens it with whatever program the system
                // associates with that file type.
                if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    System.Diagnostics.Process.Start(filename);
            }
            else _runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);

            _runWaitForm.CloseWaitForm(1000);
            _runWaitForm.Dispose();

        }

        /// <summary>
        /// Lays out both bands of grid_eu_moms. Every column is hidden first, then only the named
        /// columns are shown with captions, widths and positions. The data source must produce a
        /// child band, because Bands[1] is indexed directly. Column names must match the bound
        /// properties exactly, or the indexer throws.
        /// </summary>
        private void grid_eu_moms_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band_00 = grid_eu_moms.DisplayLayout.Bands[0];
            UltraGridBand band_01 = grid_eu_moms.DisplayLayout.Bands[1];

            // Row filtering is switched off only on the child band; the parent band keeps the
            // grid's default.
            band_01.Override.AllowRowFiltering = DefaultableBoolean.False;

            int visiblepostion = 0;

            // Hiding every column first means a property later added to the bound record stays
            // hidden unless it is configured below. Each column is also assigned to
            // GridFilter.@default.
            for (int a = 0; a <= band_00.Columns.Count - 1; a++)
            {
                band_00.Columns[a].Hidden = true;
                GridFilter.@default = band_00.Columns[a];
            }
            //First level
            for (int a = 0; a <= band_01.Columns.Count - 1; a++)
            {
                band_01.Columns[a].Hidden = true;
                GridFilter.@default = band_01.Columns[a];
            }

            // Visible positions on the parent band start at 1, not 0.
            visiblepostion++;

            band_00.Columns["account_no"].Header.Caption = "Konto";
            band_00.Columns["account_no"].Width = 100;
            band_00.Columns["account_no"].MinWidth = 75;
            band_00.Columns["account_no"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_00.Columns["account_no"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band_00.Columns["account_no"].Header.VisiblePosition = visiblepostion;
            band_00.Columns["account_no"].Hidden = false;
            band_00.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;
            visiblepostion++;

            band_00.Columns["name"].Header.Caption = "Navn";
            band_00.Columns["name"].Width = 200;
            band_00.Columns["name"].MinWidth = 150;
            band_00.Columns["name"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_00.Columns["name"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band_00.Columns["name"].Header.VisiblePosition = visiblepostion;
            band_00.Columns["name"].Hidden = false;
            band_00.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
            visiblepostion++;

            band_00.Columns["country_code"].Header.Caption = "Land";
            band_00.Columns["country_code"].Width = 75;
            band_00.Columns["country_code"].MinWidth = 75;
            band_00.Columns["country_code"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_00.Columns["country_code"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band_00.Columns["country_code"].Header.VisiblePosition = visiblepostion;
            band_00.Columns["country_code"].Hidden = false;
            band_00.Columns["country_code"].CellAppearance.TextHAlign = HAlign.Left;
            visiblepostion++;

            band_00.Columns["intern_ref"].Header.Caption = "Type";
            band_00.Columns["intern_ref"].Width = 50;
            band_00.Columns["intern_ref"].MinWidth = 50;
            band_00.Columns["intern_ref"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_00.Columns["intern_ref"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band_00.Columns["intern_ref"].Header.VisiblePosition = visiblepostion;
            band_00.Columns["intern_ref"].Hidden = false;
            band_00.Columns["intern_ref"].CellAppearance.TextHAlign = HAlign.Left;
            visiblepostion++;

            band_00.Columns["buyer_cvr"].Header.Caption = "CVR";
            band_00.Columns["buyer_cvr"].Width = 100;
            band_00.Columns["buyer_cvr"].Header.VisiblePosition = visiblepostion;
            band_00.Columns["buyer_cvr"].Hidden = false;
            band_00.Columns["buyer_cvr"].CellAppearance.TextHAlign = HAlign.Left;
            band_00.Columns["buyer_cvr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            visiblepostion++;

            // The caption carries the active currency code from GlobalVar.ActiveStdValuta, read
            // each time the layout is initialised.
            band_00.Columns["amount_item"].Header.Caption = "Varer (" + GlobalVar.ActiveStdValuta + ")";
            band_00.Columns["amount_item"].Width = 100;
            band_00.Columns["amount_item"].Header.VisiblePosition = visiblepostion;
            band_00.Columns["amount_item"].Hidden = false;
            band_00.Columns["amount_item"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band_00.Columns["amount_item"]);//decimal places
            visiblepostion++;

            band_00.Columns["amount_triangle"].Header.Caption = "Trekantshandel (" + GlobalVar.ActiveStdValuta + ")";
            band_00.Columns["amount_triangle"].Width = 100;
            band_00.Columns["amount_triangle"].Header.VisiblePosition = visiblepostion;
            band_00.Columns["amount_triangle"].Hidden = false;
            band_00.Columns["amount_triangle"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band_00.Columns["amount_triangle"]);//decimal places
            visiblepostion++;

            band_00.Columns["amount_service"].Header.Caption = "Ydelser(" + GlobalVar.ActiveStdValuta + ")";
            band_00.Columns["amount_service"].Width = 100;
            band_00.Columns["amount_service"].Header.VisiblePosition = visiblepostion;
            band_00.Columns["amount_service"].Hidden = false;
            band_00.Columns["amount_service"].CellAppearance.TextHAlign = HAlign.Right;
            // The last parent column does not advance the counter, because it is reset for the
            // child band right after.
            GridValues.amount_decimal_column(band_00.Columns["amount_service"]);//decimal places

            //Second level
            visiblepostion = 0;

            // Child band positions restart at 1, independently of the parent band.
            visiblepostion++;

            // annex_no is configured only on the child band; the parent band shows account_no and
            // name instead.
            band_01.Columns["annex_no"].Header.Caption = "Bilagnr.";
            band_01.Columns["annex_no"].Width = 100;
            band_01.Columns["annex_no"].MinWidth = 75;
            band_01.Columns["annex_no"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_01.Columns["annex_no"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band_01.Columns["annex_no"].Header.VisiblePosition = visiblepostion;
            band_01.Columns["annex_no"].Hidden = false;
            band_01.Columns["annex_no"].CellAppearance.TextHAlign = HAlign.Left;
            visiblepostion++;

            band_01.Columns["intern_ref"].Header.Caption = "Type";
            band_01.Columns["intern_ref"].Width = 50;
            band_01.Columns["intern_ref"].MinWidth = 50;
            band_01.Columns["intern_ref"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_01.Columns["intern_ref"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band_01.Columns["intern_ref"].Header.VisiblePosition = visiblepostion;
            band_01.Columns["intern_ref"].Hidden = false;
            band_01.Columns["intern_ref"].CellAppearance.TextHAlign = HAlign.Left;
            visiblepostion++;

            band_01.Columns["country_code"].Header.Caption = "Land";
            band_01.Columns["country_code"].Width = 75;
            band_01.Columns["country_code"].MinWidth = 75;
            band_01.Columns["country_code"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_01.Columns["country_code"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band_01.Columns["country_code"].Header.VisiblePosition = visiblepostion;
            band_01.Columns["country_code"].Hidden = false;
            band_01.Columns["country_code"].CellAppearance.TextHAlign = HAlign.Left;
            visiblepostion++;

            band_01.Columns["buyer_cvr"].Header.Caption = "CVR";
            band_01.Columns["buyer_cvr"].Width = 100;
            band_01.Columns["buyer_cvr"].Header.VisiblePosition = visiblepostion;
            band_01.Columns["buyer_cvr"].Hidden = false;
            band_01.Columns["buyer_cvr"].CellAppearance.TextHAlign = HAlign.Left;
            band_01.Columns["buyer_cvr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            visiblepostion++;

            band_01.Columns["amount_item"].Header.Caption = "Varer (" + GlobalVar.ActiveStdValuta + ")";
            band_01.Columns["amount_item"].Width = 100;
            band_01.Columns["amount_item"].Header.VisiblePosition = visiblepostion;
            band_01.Columns["amount_item"].Hidden = false;
            band_01.Columns["amount_item"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band_01.Columns["amount_item"]);//decimal places
            visiblepostion++;

            band_01.Columns["amount_triangle"].Header.Caption = "Trekantshandel (" + GlobalVar.ActiveStdValuta + ")";
            band_01.Columns["amount_triangle"].Width = 100;
            band_01.Columns["amount_triangle"].Header.VisiblePosition = visiblepostion;
            band_01.Columns["amount_triangle"].Hidden = false;
            band_01.Columns["amount_triangle"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band_01.Columns["amount_triangle"]);//decimal places
            visiblepostion++;

            band_01.Columns["amount_service"].Header.Caption = "Ydelser (" + GlobalVar.ActiveStdValuta + ")";
            band_01.Columns["amount_service"].Width = 100;
            band_01.Columns["amount_service"].Header.VisiblePosition = visiblepostion;
            band_01.Columns["amount_service"].Hidden = false;
            band_01.Columns["amount_service"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band_01.Columns["amount_service"]);//decimal places

            // The shared override settings are applied after the columns are configured.
            // df_grid_display captures that layout before sel_displaylayout is called with the
            // form's name.
            ultragrid.set_grid_override_settings(grid_eu_moms);

            this.df_grid_display = ultragrid.get_displaylayout(grid_eu_moms);

            ultragrid.sel_displaylayout(grid_eu_moms, this.Name);
        }

        /// <summary>
        /// The check here ignores case, unlike the exact match used when files are built, so
        /// "Export" is still coloured blue. Other values get no style.
        /// </summary>
        private void grid_eu_moms_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells["intern_ref"].Value.ToString().ToLower() == "import")
            {
                e.Row.Cells["intern_ref"].Appearance.StyleResourceName = "Rainbow 17 Orange";
            }
            else if (e.Row.Cells["intern_ref"].Value.ToString().ToLower() == "export")
            {
                e.Row.Cells["intern_ref"].Appearance.StyleResourceName = "Rainbow 08 Blue";
            }
        }




        /// <summary>
        /// Same as buOutPutDir_Click, but for the folder shown in the confirmation message after
        /// the files are written.
        /// </summary>
        private void buOutPutDir_eu_moms_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog outputfolderpath = new FolderBrowserDialog();
            outputfolderpath.Description = "Angiv sti og navn på export fil";
            outputfolderpath.SelectedPath = tbOutPutDir_eu_moms.Text;
            if (outputfolderpath.ShowDialog() == DialogResult.OK)
            {
                tbOutPutDir_eu_moms.Text = outputfolderpath.SelectedPath + @"\";
            }
        }

        /// <summary>
        /// Runs only when the list has rows. The form is disabled while the files are built and
        /// written, so the run cannot be started twice.
        /// </summary>
        private void bu_ok_eu_moms_Click(object sender, EventArgs e)
        {
            if (eu_moms_record_02_list_grid.Count() > 0)
            {
                this.Enabled = false;
                create_eu_dk_file(eu_moms_record_02_list_grid);
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
