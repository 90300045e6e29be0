/*
 * Loads the service lines that fall due in a chosen month, shows them in a grid, prints them, and
 * on approval turns each service into a work order with its lines. AbbCharging_Load fills the
 * month, year and type pickers and sets the period, then every change of month, year, type or the
 * checkbox calls uBuGetMembers_Click, which reloads InvLines and rebinds the grid. The grid's
 * InitializeLayout and InitializeRow handlers hide, order and caption the columns and fill two
 * unbound text columns. uBuGodkend_Click walks InvLines, creates work orders and lines, moves each
 * service to its next period and then closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using ToolLib;
using System.Collections.Generic;
using SplashScreen;

namespace Landaro.Service
{
    public partial class ServiceCharging : System.Windows.Forms.Form
    {

        /// <summary>
        /// Service task types. They are the data source of cbType and the lookup table
        /// InitializeRow uses to turn a ServiceType id into its name.
        /// </summary>
        DataTable _dtAbbTypes = new DataTable();
        System.Collections.Hashtable _hdtSelectAbbTypes;

        /// <summary>
        /// Lines from the last reload. The grid binds to this table, and uBuGodkend_Click walks it
        /// row by row, so approval acts on exactly what the last reload fetched.
        /// </summary>
        DataTable InvLines = new DataTable();

        /// <summary>
        /// Filled at load from SystemEnumsSort.SortIntervalAbo.
        /// </summary>
        List<EnumValueClass> IntervalList = new List<EnumValueClass>();
        private string[] _interval;

        //wait dialog
        public CWaitFormSmall _runWaitForm;
        decimal total = 0.00m;
        /// <summary>
        /// Counts every row visited during approval, including rows skipped as repeats of the last
        /// service. It is shown in lCabinetCountNow and is never reset, so a second approval run
        /// keeps counting from the first run's total.
        /// </summary>
        int progresscount = 0;
        /// <summary>
        /// Copy of cbMedtagTidligere.Checked, taken at each reload and each print and passed on to
        /// the data and report calls.
        /// </summary>
        bool _medtagTidligere = false;

        /// <summary>
        /// Grid layout captured in ServiceCharging_Shown, after the layout chosen for this form has
        /// been applied. It is passed to the column chooser.
        /// </summary>
        private byte[] grid_display = new byte[] { };
        /// <summary>
        /// Grid layout as built in code by ultraGridMemFee_InitializeLayout, taken before
        /// sel_displaylayout applies the layout for this form. The column chooser receives it as
        /// the default.
        /// </summary>
        private byte[] df_grid_display = new byte[] { };

        #region New/Close
        public ServiceCharging()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Page Actions
        /// <summary>
        /// Sets the filters to the current month and year, binds the type picker and then runs the
        /// first reload. The period must be set before uBuGetMembers.PerformClick, because the
        /// reload reads dtpFromDate and dtpToDate.
        /// </summary>
        private void AbbCharging_Load(object sender, System.EventArgs e)
        {
            _medtagTidligere = false;
            cbMedtagTidligere.Checked = false;
            // The month list has to be bound before SelectedIndex is set, or there would be no
            // item to select.
            FillMonth2UltraComboEditor(ucbMonth);
            // Index 0 is January, so for a run in March the index is 2 and the from date below
            // becomes the 1st of March.
            ucbMonth.SelectedIndex = DateTime.Today.Month - 1;
            dtpInvoiceDate.DateTime = DateTime.Now; ;
            dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
            // This uses the month of Now, which is the same month just selected in ucbMonth, so
            // both ends of the period lie in the same month.
            dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(DateTime.Now.Month, DateTime.Now.Year);

            _hdtSelectAbbTypes = new System.Collections.Hashtable();
            _dtAbbTypes = DBProjbilagFunc.GetAll_TaskTypes();

            // DisplayMember and ValueMember below must match the columns of the task type table:
            // cbType shows "name" and cbType.Value gives "type_id".
            cbType.DataSource = _dtAbbTypes;
            cbType.DisplayMember = "name";
            cbType.ValueMember = "type_id";

            IntervalList = SystemEnumsSort.SortIntervalAbo();

            // Index 0 stands for the current year; ucbMonth_SelectionChangeCommitted and
            // ucbYear_SelectionChangeCommitted read it when they rebuild the period.
            ucbYear.SelectedIndex = 0; 
            uBuGetMembers.PerformClick();
            ucbMonth.Focus();

        }

        /// <summary>
        /// Binds twelve upper-cased month names, January first, taken from
        /// Microsoft.VisualBasic.DateAndTime.MonthName in the current culture. List index i is
        /// therefore month i + 1, which every caller of ucbMonth.SelectedIndex relies on. The
        /// return value is always 1.
        /// </summary>
        public static int FillMonth2UltraComboEditor(Infragistics.Win.UltraWinEditors.UltraComboEditor _ucTime)
        {
            List<string> lFM = new List<string>();
            for (int i = 1; i <= 12; i++)
            {
                lFM.Add(Microsoft.VisualBasic.DateAndTime.MonthName(i, false).ToUpper());
            }
            // Setting DataSource to null first clears any earlier binding before the new list is
            // bound.
            _ucTime.DataSource = null;
            _ucTime.DataSource = lFM;
            return 1;
        }


        #endregion
        
        #region Opdater Grid
        /// <summary>
        /// Reloads InvLines for the period in dtpFromDate to dtpToDate, using only the date part of
        /// each, and rebinds the grid. The print and approve buttons are enabled only after the
        /// first load has run. The db_conn is disposed as soon as the query returns.
        /// </summary>
        private void uBuGetMembers_Click(object sender, System.EventArgs e)
        {
            using (db_conn db = new db_conn())
            {
                // Clearing the grid's source first means the new table is bound from scratch,
                // which runs ultraGridMemFee_InitializeLayout again and rebuilds the unbound
                // columns.
                ultraGridMemFee.DataSource = null;
                _medtagTidligere = cbMedtagTidligere.Checked;
                total = 0.00m;
                // With a type row active, the query gets cbType.Value as a string and is limited
                // to that type; with none active, the overload without a type is called.
                if (cbType.ActiveRow != null)
                {
                    InvLines = db_service_func.get_service_lines_to_invoice(dtpFromDate.DateTime.Date, dtpToDate.DateTime.Date, _medtagTidligere, cbType.Value.ToString(), db.da);
                }
                else
                {
                    InvLines = db_service_func.get_service_lines_to_invoice(dtpFromDate.DateTime.Date, dtpToDate.DateTime.Date, _medtagTidligere, db.da);
                }
                ultraGridMemFee.DataSource = InvLines;
                buPrint.Enabled = true;
                buPrintList.Enabled = true;
                uBuGodkend.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the visible grid layout. Every column starts hidden and left out of the column
        /// chooser; columns named in show are put back into the chooser but stay hidden unless set
        /// visible below. The visible order is NextDate, ServiceNo, DebitorNo, Navn, PostNr,
        /// Bynavn, MaanedStr, Text, SidsteDoneDato, with ServiceTypeStr hidden after them. Every
        /// key used here must be a column of the table returned by get_service_lines_to_invoice.
        /// </summary>
        private void ultraGridMemFee_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int inx = 0;
            ultraGridMemFee.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButtonFixedSize;
            ultraGridMemFee.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ultraGridMemFee.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            ultraGridMemFee.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            Infragistics.Win.UltraWinGrid.UltraGridBand Band = ultraGridMemFee.DisplayLayout.Bands[0];

            string[] show = new string[] { "ServiceNo", "DebitorNo", "Text", "StartDate", "SlutDate",
                "SidsteDoneDato", "NextDate", "Beskrivelse", "OurResponsible", "ServiceType", "GarantiStart", "GarantiSlut",
                "Modelnavn", "ProduktNavn", "ProduktSerieNo", "FastPrisYesNo", "FastPris", "VareNr" };

            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
                Band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // Matching against show is exact and case-sensitive, through string.Equals on the
                // column Key.
                if (Array.Exists(show, (v) => { return v.Equals(Band.Columns[i].Key); }))
                {
                    Band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                }
                // Each column in turn is handed to GridFilter.@default.
                GridFilter.@default = Band.Columns[i];
            }

            // inx starts at 0 and is raised before each column, so the first visible column gets
            // position 1.
            inx++;
            Band.Columns["NextDate"].Width = 70;
            Band.Columns["NextDate"].Header.VisiblePosition = inx;
            Band.Columns["NextDate"].Hidden = false;
            Band.Columns["NextDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            inx++;
            Band.Columns["ServiceNo"].Width = 80;
            Band.Columns["ServiceNo"].Header.VisiblePosition = inx;
            Band.Columns["ServiceNo"].Hidden = false;
            Band.Columns["ServiceNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            inx++;
            Band.Columns["DebitorNo"].Width = 100;
            Band.Columns["DebitorNo"].Header.VisiblePosition = inx;
            Band.Columns["DebitorNo"].Hidden = false;
            Band.Columns["DebitorNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            inx++;
            Band.Columns["Navn"].Header.Caption = "Kunde";
            Band.Columns["Navn"].Width = 150;
            Band.Columns["Navn"].Hidden = false;
            Band.Columns["Navn"].Header.VisiblePosition = inx;
            Band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["Navn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            Band.Columns["PostNr"].Header.Caption = "Post nr.";
            Band.Columns["PostNr"].Width = 100;
            Band.Columns["PostNr"].Hidden = false;
            Band.Columns["PostNr"].Header.VisiblePosition = inx;
            Band.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["PostNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            Band.Columns["Bynavn"].Header.Caption = "By";
            Band.Columns["Bynavn"].Width = 100;
            Band.Columns["Bynavn"].Hidden = false;
            Band.Columns["Bynavn"].Header.VisiblePosition = inx;
            Band.Columns["Bynavn"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            Band.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["Bynavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            // MaanedStr is unbound; ultraGridMemFee_InitializeRow fills it with the text for each
            // row's Interval value.
            Band.Columns.Add("MaanedStr");
            Band.Columns["MaanedStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            Band.Columns["MaanedStr"].DataType = typeof(string);
            Band.Columns["MaanedStr"].Hidden = false;
            Band.Columns["MaanedStr"].Header.VisiblePosition = inx;
            Band.Columns["MaanedStr"].Width = 80;
            Band.Columns["MaanedStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["MaanedStr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            Band.Columns["Text"].Width = 270;
            Band.Columns["Text"].Header.VisiblePosition = inx;
            Band.Columns["Text"].Hidden = false;
            Band.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            inx++;
            Band.Columns["SidsteDoneDato"].Width = 70;
            Band.Columns["SidsteDoneDato"].Header.VisiblePosition = inx;
            Band.Columns["SidsteDoneDato"].Hidden = false;
            Band.Columns["SidsteDoneDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            inx++;
            // ServiceTypeStr is unbound and hidden, and its cells are disabled.
            // ultraGridMemFee_InitializeRow fills it with the type name.
            Band.Columns.Add("ServiceTypeStr");
            Band.Columns["ServiceTypeStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            Band.Columns["ServiceTypeStr"].Header.VisiblePosition = inx;
            Band.Columns["ServiceTypeStr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            Band.Columns["ServiceTypeStr"].DataType = typeof(string);
            Band.Columns["ServiceTypeStr"].Hidden = true;
            Band.Columns["ServiceTypeStr"].Width = 150;
            Band.Columns["ServiceTypeStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["ServiceTypeStr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            ultraGridMemFee.DisplayLayout.Bands[0].Columns["ServiceNo"].Header.Caption = "Service nr.";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["DebitorNo"].Header.Caption = "Debitor nr.";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["Text"].Header.Caption = "Tekst";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["StartDate"].Header.Caption = "Start";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["SlutDate"].Header.Caption = "Slut";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["SidsteDoneDato"].Header.Caption = "Sidste";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["NextDate"].Header.Caption = "Næste";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["Beskrivelse"].Header.Caption = "Intern beskrivelse";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["OurResponsible"].Header.Caption = "Ansvarlig";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["ServiceType"].Header.Caption = "Type";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["GarantiStart"].Header.Caption = "Garanti start";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["GarantiSlut"].Header.Caption = "Garanti slut";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["Modelnavn"].Header.Caption = "Produktmodel";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["ProduktNavn"].Header.Caption = "Produktnavn";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["ProduktSerieNo"].Header.Caption = "Serienummer";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["FastPrisYesNo"].Header.Caption = "Fastpris";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["FastPris"].Header.Caption = "Priser";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["VareNr"].Header.Caption = "Varenr.";

            ultraGridMemFee.DisplayLayout.Bands[0].Columns["ServiceTypeStr"].Header.Caption = "Type";
            ultraGridMemFee.DisplayLayout.Bands[0].Columns["MaanedStr"].Header.Caption = "Interval";

            // Set after the column loop so that single-row selection and whole-row clicks win over
            // the designer's EditAndSelectText.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(ultraGridMemFee
                                                 , true
                                                 , true
                                                 , true
                                                 , true);
            // Order matters: the layout built in code is captured before sel_displaylayout is
            // called with this form's Name, so df_grid_display keeps the code-built layout for the
            // column chooser.
            df_grid_display = ultragrid.get_displaylayout(ultraGridMemFee);
            ultragrid.sel_displaylayout(ultraGridMemFee, this.Name);

        }

        /// <summary>
        /// Builds a shorter layout: every column is hidden, then ServiceNo, DebitorNo, an unbound
        /// ServiceTypeStr, an unbound MaanedStr and NextDate are shown in that order, with NextDate
        /// formatted as dd-MM-yyyy. Row selectors are switched off and the columns are not excluded
        /// from the chooser.
        /// </summary>
        private void ultraGridMemFee_InitializeLayout_old(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int inx = 0;
            ultraGridMemFee.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridMemFee.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            ultraGridMemFee.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            Infragistics.Win.UltraWinGrid.UltraGridBand Band = e.Layout.Bands[0];

            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
                GridFilter.@default = Band.Columns[i];
            }

            inx++;
            Band.Columns["ServiceNo"].Header.Caption = "Nr";
            Band.Columns["ServiceNo"].Width = 50;
            Band.Columns["ServiceNo"].Hidden = false;
            Band.Columns["ServiceNo"].Header.VisiblePosition = inx;
            Band.Columns["ServiceNo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            Band.Columns["ServiceNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["ServiceNo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            Band.Columns["DebitorNo"].Header.Caption = "KundeNr";
            Band.Columns["DebitorNo"].Width = 50;
            Band.Columns["DebitorNo"].Hidden = false;
            Band.Columns["DebitorNo"].Header.VisiblePosition = inx;
            Band.Columns["DebitorNo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            Band.Columns["DebitorNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["DebitorNo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            Band.Columns.Add("ServiceTypeStr");
            Band.Columns["ServiceTypeStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            Band.Columns["ServiceTypeStr"].DataType = typeof(string);
            Band.Columns["ServiceTypeStr"].Hidden = false;
            Band.Columns["ServiceTypeStr"].Header.Caption = "Type";
            Band.Columns["ServiceTypeStr"].Header.VisiblePosition = inx;
            Band.Columns["ServiceTypeStr"].Width = 100;
            Band.Columns["ServiceTypeStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["ServiceTypeStr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            Band.Columns.Add("MaanedStr");
            Band.Columns["MaanedStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            Band.Columns["MaanedStr"].DataType = typeof(string);
            Band.Columns["MaanedStr"].Hidden = false;
            Band.Columns["MaanedStr"].Header.Caption = "Interval";
            Band.Columns["MaanedStr"].Header.VisiblePosition = inx;
            Band.Columns["MaanedStr"].Width = 80;
            Band.Columns["MaanedStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["MaanedStr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            Band.Columns["NextDate"].Header.Caption = "Næste service";
            Band.Columns["NextDate"].Width = 50;
            Band.Columns["NextDate"].Hidden = false;
            Band.Columns["NextDate"].Header.VisiblePosition = inx;
            Band.Columns["NextDate"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            Band.Columns["NextDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["NextDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            Band.Columns["NextDate"].Format = "dd-MM-yyyy";

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void ultraGridMemFee_RecalcTotals()
        {
        }

        /// <summary>
        /// Runs for each bound row and fills the derived cells: the type name, a NextDate taken
        /// from StartDate when NextDate is empty, and the interval text.
        /// </summary>
        private void ultraGridMemFee_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Every task type is compared as a string with the row's ServiceType. If more than one
            // matches, the last match wins; if none match, ServiceTypeStr stays empty.
            foreach (DataRow dr in _dtAbbTypes.Rows)
            {
                if (e.Row.Cells["ServiceType"].Value.ToString() == dr["type_id"].ToString())
                {
                    e.Row.Cells["ServiceTypeStr"].Value = dr["name"].ToString(); ;
                }
            }
            // When a row has no NextDate, StartDate is shown in its place. The ExitEditMode call
            // is wrapped in an empty catch, so it cannot stop the row from loading when the cell
            // has no active editor.
            if (e.Row.Cells["NextDate"].Value == DBNull.Value)
            {
                e.Row.Cells["NextDate"].Value = e.Row.Cells["StartDate"].Value;
                try
                {
                    e.Row.Cells["NextDate"].Editor.ExitEditMode(true, true);
                }
                catch
                {
                }
            }
            Interval_simple interval = 0;
            // Interval must hold an integer. A DBNull cell gives an empty string, and int.Parse
            // then throws. The number is cast to Interval_simple, and SystemEnums.GetDescription
            // gives the text shown in MaanedStr.
            interval = (Interval_simple)(int.Parse(e.Row.Cells["Interval"].Value.ToString()));
            e.Row.Cells["MaanedStr"].Value = SystemEnums.GetDescription(interval);
        }
        #endregion
        #region Menu
        /// <summary>
        /// Asks for output target and number of copies, then prints the "AbbLinesToCharging" report
        /// for the current period, flag and type. The report gets the filter values, not the rows
        /// in the grid.
        /// </summary>
        private void buPrint_Click(object sender, System.EventArgs e)
        {
            const string sPrintName = "dk";
            ReportDetail reportDetail = new ReportDetail(null, "AbbLinesToCharging", null, null, null, sPrintName);
            using (PromptPrint ppForm = new PromptPrint(false))
            {
                // The dialog starts with the copy count stored in the report's settings.
                ppForm.tbNumberOfCopies.Value = reportDetail.NumCopies;
                System.Windows.Forms.DialogResult result = ppForm.ShowDialog();
                // The dialog result is mapped into GlobalVar: OK keeps the chosen output index and
                // copy count, Cancel sets both to -1, and any other result sets output 0 with 1
                // copy.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    //Ok print/vis
                    GlobalVar.PrintOutputTo = ppForm.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)ppForm.tbNumberOfCopies.Value;

                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    //Abort
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    //No preview/printclose
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
            }
            // Only a result of -1, from Cancel, skips printing; output index 0 still prints.
            if (GlobalVar.PrintOutputTo > -1)
            {
                _medtagTidligere = cbMedtagTidligere.Checked;
                DateTime _FromDate = dtpFromDate.DateTime;
                DateTime _ToDate = dtpToDate.DateTime;
                ReportEditor rptEditor = new ReportEditor();
                // A service type of 0 means no type filter. It is used when no type row is active,
                // and TryParse also leaves it at 0 when cbType.Value is not an integer.
                int serviceType = 0; 
                if (cbType.ActiveRow != null)
                {
                    int.TryParse(cbType.Value.ToString(), out serviceType);
                }
                else
                {
                    serviceType =0;
                }
                // PrintServiceLines returning false is taken to mean there were no lines in the
                // period, and an information box says so.
                if (rptEditor.PrintServiceLines(reportDetail, (int)ReportSubmenuItemEnum.PrintInvoiceCharges, "", _FromDate, _ToDate, _medtagTidligere, serviceType.ToString()))
                {
                }
                else
                {
                    MessageBox.Show("Der findes ingen linjer til opkrævning\ni den angivet periode!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }

        private void buPrintList_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// After a Yes to the confirmation prompt, where No is the default button, this creates one
        /// work order for each service in InvLines. The order gets an optional fixed-price line
        /// plus one line per product, and then the service is moved to its next period. It ends
        /// with a box showing the first and last document numbers created and then closes the form.
        /// </summary>
        private void uBuGodkend_Click(object sender, System.EventArgs e)
        {
            string _from_doc_no = "";
            string _to_doc_no = "";
            DataTable dt = new DataTable();
            DataTable dtMarket = new DataTable();
            string previous = "";
            DialogResult result = MessageBox.Show("Ønsker du at igangsætte alle service kald?",
            "Oprette servicekald", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                // Settings are loaded once before the loop; the loop reads
                // wo_startdate_service_back_from_now from them.
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                using (db_conn conn = new db_conn())
                {
                    foreach (DataRow row in InvLines.Rows)
                    {
                        short Num_Lines = 0;
                        DateTime serviceStart = DateTime.Now;
                        progresscount++;
                        lCabinetCountNow.Text = progresscount.ToString();
                        lCabinetCountNow.Refresh();
                        // A row is processed only when its ServiceNo differs from the last one for
                        // which a work order was made. Rows that repeat that ServiceNo straight
                        // after it are skipped, but a failed order does not update previous, so
                        // the next row for the same service is tried again.
                        if (previous != row["ServiceNo"].ToString() || previous=="")
                        {
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Opretter Servicekald.", 200);

                            DateTime myWorkOrderDate = DateTime.Today;
                            // On a parse failure TryParse writes DateTime.MinValue and not the
                            // Today default above. The check below then raises that to Today,
                            // unless back-dating is allowed by the settings.
                            DateTime.TryParse(row["NextDate"].ToString(), out myWorkOrderDate);

                            // Unless the settings allow a start date in the past, an overdue date
                            // is moved up to today. For example, a NextDate of the 3rd of last
                            // month becomes today's date.
                            if (!workorder_settings.wo_startdate_service_back_from_now)
                            {
                                if (myWorkOrderDate < DateTime.Today)
                                {
                                    myWorkOrderDate = DateTime.Today;
                                }
                            }

                            dt = GlobalFunctionsFunc.CreateArbejdsOrdre(row["DebitorNo"].ToString(), 0, 0,
                                FakturaCreatedFrom.service, Convert.ToInt32(row["ServiceNo"].ToString()), myWorkOrderDate);


                            // Exactly one returned row counts as a created order; any other count
                            // skips the lines, the period update and the document numbers for this
                            // service.
                            if (dt.Rows.Count == 1)
                            {
                                previous = row["ServiceNo"].ToString();
                                DataTable dCopy = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                DataTable dprodukt = db_service_func.get_service_product_lines(previous, conn.da);

                                DateTime todayDate = DateTime.Today;
                                // Line dates come from the new order's OpgPlanStartDate. If that
                                // fails to parse, TryParse leaves DateTime.MinValue, not today.
                                DateTime.TryParse(dt.Rows[0]["OpgPlanStartDate"].ToString(), out todayDate);

                                bool fastpris = false;
                                // bool.TryParse accepts only "True" or "False", in any case, so a
                                // stored 1 or 0 leaves fastpris false.
                                bool.TryParse(row["FastPrisYesNo"].ToString(), out fastpris);

                                string _ChoseedDim = "";
                                object o = row["OurResponsible"];
                                int xome_no = 0;
                                // A responsible value that is not an integer gives employee 0. The
                                // dimension for that employee goes on every line of this order.
                                int.TryParse(Convert.ToString(o), out xome_no);
                                _ChoseedDim = @global.get_dim_from_employee(xome_no);

                                // A fixed-price line is added only when the flag is set, VareNr is
                                // not empty and FastPris parses to more than zero. It is one unit
                                // at that price, with no discount.
                                if (fastpris && row["VareNr"].ToString() != "")
                                {
                                    decimal fastprisdec = 0.00m;
                                    decimal.TryParse(row["FastPris"].ToString(), out fastprisdec);
                                    if (fastprisdec > 0.00m)
                                    {
                                        DataRow ro = dCopy.NewRow();
                                        ro["VareNr"] = row["VareNr"].ToString();
                                        ro["LineType"] = 1;
                                        ro["Tekst"] = "";
                                        ro["Antal"] = 1.00m;
                                        ro["Pris"] = fastprisdec;
                                        ro["RabatPct"] = 0.00m;
                                        ro["note"] = "";
                                        ro["came_from"] = "SER";
                                        ro["lineDate"] = todayDate;
                                        ro["Dim"] = _ChoseedDim;
                                        dCopy.Rows.Add(ro);
                                        dCopy.AcceptChanges();
                                    }
                                }
                                // Each product on the service becomes one line at price 0. An
                                // Antal of 0, or one that does not parse and so becomes 0, is
                                // raised to 1.
                                foreach (DataRow dr in dprodukt.Rows)
                                {
                                    decimal antal = 1.00m;
                                    decimal.TryParse(dr["Antal"].ToString(), out antal);
                                    if (antal == 0.00m) antal = 1.00m;
                                    DataRow rop = dCopy.NewRow();
                                    rop["VareNr"] = dr["VareNr"].ToString();
                                    rop["LineType"] = 1;
                                    rop["Tekst"] = "";
                                    rop["Antal"] = antal;
                                    rop["Pris"] = 0.00m;
                                    rop["RabatPct"] = 0.00m;
                                    rop["note"] = "";
                                    rop["came_from"] = "SER";
                                    rop["lineDate"] = todayDate;
                                    rop["Dim"] = _ChoseedDim;
                                    dCopy.Rows.Add(rop);
                                    dCopy.AcceptChanges();
                                }

                                // With no lines to add, the bare order is kept and the service is
                                // moved on straight away.
                                if (dCopy.Rows.Count == 0)
                                {
                                    int _service_no = (int)row["Id"];
                                    Int16 _interval = (Int16)row["Interval"];
                                    try
                                    {
                                        // A DBNull NextDate fails the cast and throws, and the
                                        // catch falls back to StartDate.
                                        serviceStart = (DateTime)row["NextDate"];
                                    }
                                    catch
                                    {
                                        serviceStart = (DateTime)row["StartDate"];
                                    }
                                    // SetNextPeriod gets the service Id, its interval and the date
                                    // of the period just charged; its result is not checked.
                                    bool _b = CreateServiceInvoice.SetNextPeriod(_service_no, _interval, serviceStart.Date);
                                    // _from_doc_no keeps the first document number created in this
                                    // run and _to_doc_no the latest, and the closing message shows
                                    // them as a range.
                                    if (_from_doc_no == "")
                                    {
                                        _from_doc_no = dt.Rows[0]["BilagsNr"].ToString();
                                    }
                                    _to_doc_no = dt.Rows[0]["BilagsNr"].ToString();

                                    _runWaitForm.settext1("Bilag " + dt.Rows[0]["BilagsNr"].ToString() + " er oprettet!", 100);
                                }
                                else if (dCopy.Rows.Count > 0)
                                {
                                    // Lines are written first and the order total is recalculated
                                    // after that. Only when both return true is the service moved
                                    // to its next period and the document number recorded;
                                    // otherwise the order stays as it is and the service keeps its
                                    // current period.
                                    if (GlobalFunctionsFunc.CreateArbejdsOrdreLinje(dt, Int32.Parse(dt.Rows[0]["BilagsType"].ToString())
                                    , Int32.Parse(dt.Rows[0]["BilagsNr"].ToString()), dCopy))
                                    {
                                        if (GlobalFunctionsFunc.CalcAndUpdateArbejdsOrdreTotal(dt))
                                        {
                                            int _service_no = (int)row["Id"];
                                            Int16 _interval = (Int16)row["Interval"];
                                            try
                                            {
                                                serviceStart = (DateTime)row["NextDate"];
                                            }
                                            catch
                                            {
                                                serviceStart = (DateTime)row["StartDate"];
                                            }
                                            bool _b = CreateServiceInvoice.SetNextPeriod(_service_no, _interval, serviceStart.Date);
                                            if (_from_doc_no == "")
                                            {
                                                _from_doc_no = dt.Rows[0]["BilagsNr"].ToString();
                                            }
                                            _to_doc_no = dt.Rows[0]["BilagsNr"].ToString();

                                            _runWaitForm.settext1("Bilag " + dt.Rows[0]["BilagsNr"].ToString() + " er oprettet!", 100);
                                        }

                                    }
                                }
                            }
                            // The wait form is closed for every processed service, whether or not
                            // an order was created.
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                    }
                }
                // If no order was created, both document numbers are empty and the range in this
                // message is blank.
                MessageBox.Show("Servicekald oprettelse færdig!" +
                "\nBilag " + _from_doc_no + " til " + _to_doc_no + " er oprettet", "www.vendor.example",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();

            }
            else
            {
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the period from the month and year pickers and reloads. Year index 0 means this
        /// year and 1 means next year; for example, month index 11 with year index 1 gives the 1st
        /// of December next year. Any other year index leaves the dates and the grid as they were.
        /// </summary>
        private void ucbMonth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ucbYear.SelectedIndex == 0)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
                // The end date comes from DatesClass.GetEndDateOfMonth, called with the same month
                // and year as the start date.
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year);
                uBuGetMembers.PerformClick();
            }
            else if (ucbYear.SelectedIndex == 1)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year + 1, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year + 1);
                uBuGetMembers.PerformClick();
            }
        }

        /// <summary>
        /// Same period rebuild as ucbMonth_SelectionChangeCommitted, started from the year picker,
        /// so changing either picker gives the same dates.
        /// </summary>
        private void ucbYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ucbYear.SelectedIndex == 0)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year);
                uBuGetMembers.PerformClick();
            }
            else if (ucbYear.SelectedIndex == 1)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year + 1, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year + 1);
                uBuGetMembers.PerformClick();
            }
        }

        /// <summary>
        /// Toggling the checkbox reloads the grid; uBuGetMembers_Click reads the new Checked value
        /// into _medtagTidligere.
        /// </summary>
        private void cbMedtagTidligere_CheckedChanged(object sender, EventArgs e)
        {
            uBuGetMembers.PerformClick();
        }

        /// <summary>
        /// Every text change reloads the grid, including each key typed into the combo.
        /// </summary>
        private void cbType_TextChanged(object sender, EventArgs e)
        {
            uBuGetMembers.PerformClick();
        }

        /// <summary>
        /// Shows only the type_id and name columns of the type drop-down, in that order and
        /// read-only; all other columns are hidden.
        /// </summary>
        private void cbType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int inx = 0;
            cbType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            cbType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbType.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            Infragistics.Win.UltraWinGrid.UltraGridBand Band = e.Layout.Bands[0];

            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
                GridFilter.@default = Band.Columns[i];
            }

            inx++;
            Band.Columns["type_id"].Header.Caption = "Id";
            Band.Columns["type_id"].Width = 50;
            Band.Columns["type_id"].Hidden = false;
            Band.Columns["type_id"].Header.VisiblePosition = inx;
            Band.Columns["type_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            Band.Columns["type_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["type_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            inx++;
            Band.Columns["name"].Header.Caption = "Type";
            Band.Columns["name"].Width = 150;
            Band.Columns["name"].Hidden = false;
            Band.Columns["name"].Header.VisiblePosition = inx;
            Band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            Band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            Band.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Passes the layout captured at Shown and the code-built default layout, along with this
        /// form's Name, to the shared column chooser handler.
        /// </summary>
        private void BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, ultraGridMemFee
                              , this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Runs after Load and the first reload, so the layout captured here already includes the
        /// layout applied for this form. The filter focus is then put on the ServiceNo column.
        /// </summary>
        private void ServiceCharging_Shown(object sender, EventArgs e)
        {
            grid_display = ultragrid.get_displaylayout(ultraGridMemFee);
            ultragrid.set_filter_focus(ultraGridMemFee, "ServiceNo");
        }


    }
}
