/*
 * Runs a free-text search over work orders and shows one row per document number in an
 * Infragistics grid, with three text boxes bound to the same BindingSource that show the
 * description, solution and internal text of the current row. Load fetches the active-employee
 * table and status icons, and Shown stores a snapshot of the grid layout. Each search in GetData
 * rebuilds the data source; binding it makes the grid raise InitializeLayout, which reruns
 * gridFaq_reset_displaylayout, and then InitializeRow, which fills the computed StatusTxt,
 * StatusSort, DayText and AnsvarligInit cells of each row. Double-clicking a single selected row
 * opens a work-order form chosen by status, and Enter in the search box clicks the search button.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class LandaroSearchInWorkOrder : Form
    {
        //from local data
        private Image _imageCreated;
        /// <summary>
        /// Like the field above, set in LandaroSearchMore_Load from small images in the MenuImages
        /// folder under the application path; gridFaq_InitializeRow_old writes these into an Images
        /// cell according to the row's status.
        /// </summary>
        private Image _imagePlanned;
        private Image _imageIntime;
        private Image _imageWating;
        private Image _imageDeferred;
        private Image _imageFinished;
        private Image _imageCompleted;
        private Image _imageDeleteLine;
        private Image _imageMoveLine;
        /// <summary>
        /// Created anew at the start of each GetData call and disposed at the end of both its
        /// success and its failure path.
        /// </summary>
        private WaitFormSmall _runWaitForm;
        public LandaroSearchInWorkOrder()
        {
            // Must run first: the styling call and the font assignment below work on controls that
            // InitializeComponent creates.
            InitializeComponent();

            // The search box is left out of the shared styling so that its larger font, set after
            // that call, is the one that stays.
            List<Control> _notLayout = new List<Control>();
            _notLayout.Add(tbFaqSearch);
            Functions.StyleLayout.InitializeControlsLayout(this.Controls, _notLayout, true);

            // Applied after InitializeControlsLayout, so the global font name is used here at 14
            // points instead of the designer's font.
            tbFaqSearch.Font = new Font(Utilities.GlobalVar.FontName, 14f);
        }
        /// <summary>
        /// Holds the merged and grouped search result. GetData replaces it on every search and
        /// names it OPGHVD_TMP before adding it to _dsFAQSearch.
        /// </summary>
        private DataTable _dtFAQSearch = new DataTable();
        /// <summary>
        /// GetData creates new instances of this DataSet and of the BindingSource below on every
        /// search; the grid and all three text boxes bind through the BindingSource, so they always
        /// follow the same current row.
        /// </summary>
        private DataSet _dsFAQSearch = new DataSet();
        private BindingSource _bsFAQSearch = new BindingSource();
        /// <summary>
        /// Active employees, filled in Load and read by GetMedarbejderUserNameFromId. Until Load
        /// runs it has no columns, and that lookup then returns an empty name.
        /// </summary>
        private DataTable _dtRessource = new DataTable();
        #region Private form start and close
        private void LandaroSearchMore_Load(object sender, EventArgs e)
        {
            // Without KeyPreview the form's KeyDown handler would only see keys that no child
            // control handles, so the shared shortcuts would not fire while the grid or a text box
            // has focus.
            this.KeyPreview = true;
            // Caption text only; the fields actually searched are decided by the queries in
            // GetData.
            ultraGroupBox1.Text = "Udvidet søgning på arbejdsordre" + ": " + "Nummer" + ", " + "Adresse" + ", " + "Postnummer" + ", " + "Postby" + ", " + "Navn" + ", " + "Debitornummer" + ", " + "Ordretekst" + ", " + "Beskrivelse" + ", " + "Intern tekst" + ", " + "Løsning" + ", " + "Varenr" + ", " + "Varenavn";

            //Get Medarbejders
            _dtRessource = DAL.DBMedarbejderFunc.GetMedarbejdere(Utilities.active_status.only_active);

            //from local data
            _imageCreated = ToolCase.GetImagesFromFileSmall("Add.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            // Each icon is loaded by file name from the same MenuImages folder as the one above.
            _imagePlanned = ToolCase.GetImagesFromFileSmall("Calendar.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _imageIntime = ToolCase.GetImagesFromFileSmall("Time Clock.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _imageWating = ToolCase.GetImagesFromFileSmall("Hourglass.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _imageDeferred = ToolCase.GetImagesFromFileSmall("indlaes.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _imageFinished = ToolCase.GetImagesFromFileSmall("FinishFlag.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _imageCompleted = ToolCase.GetImagesFromFileSmall("book.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
        }
        /// <summary>
        /// Hands the form name and the raw key arguments to the shared shortcut routine, which
        /// decides what a key combination does.
        /// </summary>
        private void LandaroSearchMore_KeyDown(object sender, KeyEventArgs e)
        {
            //remember to set keypreview = true and assign keydown 
            Utilities.shortcuts _keys = new Utilities.shortcuts();
            _keys.name = this.Name;
            _keys.keys_pressed = e;
            Utilities.shortcuts.run_general_shortcuts(_keys);
        }
        #endregion

        /// <summary>
        /// Layout snapshot taken in Shown; df_grid_display below is the default layout captured in
        /// gridFaq_reset_displaylayout. Both start as empty arrays and are passed to the column
        /// chooser handler.
        /// </summary>
        private byte[] grid_display = { };
        private byte[] df_grid_display = { };

        /// <summary>
        /// Taken once, when the form is first shown; later searches do not refresh grid_display.
        /// </summary>
        private void LandaroSearchMore_Shown(object sender, EventArgs e)
        {
            //get the layout for this user and this grid.
            grid_display = Functions.ultragrid.get_displaylayout(gridFaq);
        }

        #region Grid Udlign (gridFaq)
        //reset displaylayout makes it all table based, and therefor you dont need a band id when finding columns with keys
        private void gridFaq_reset_displaylayout()
        {
            // Every column setting in this method goes to band 0. The method runs on every
            // InitializeLayout, so the order matters: hide everything, add and position columns,
            // set captions, apply the stored override settings, capture the default layout, then
            // load the user's saved layout on top.
            UltraGridBand band = gridFaq.DisplayLayout.Bands[0];

            //set all columns hidden, and excluded from column chooser
            //:::default:::
            int visible_position = 0;

            // Columns whose key is in this list stay in the column chooser so the user can show
            // them; every other column that exists at this point is hidden and excluded.
            string[] dont_allow_to_show_columns = { "BilagsNr", "proj_no", "OpgPlanStartDate", "OpgPlanSlutDate", "BilagsDato", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "LeveringsDato", "OpgBeskrivelse", "OpgTitle", "OpgInternTxt", "Subtotal", "Locked", "LockedBy", "PDFEmail", "sync_to_mobil", "LevKundeNr", "LevKundeNavn", "LevKundeAtt", "LevKundeAdr1", "LevKundePostNr", "LevKundeBy", "KundeReference" };

            // Only the columns present when the loop starts are touched; the computed columns
            // added below get their settings explicitly.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // Equals is used as a method group, so a key matches only when it is exactly
                // equal, including case.
                if (dont_allow_to_show_columns.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }

            }
            // The counter goes from 0 to 1 here, so StatusTxt below takes position 1.
            visible_position = visible_position + 1;


            #region Add Collumns
            // The Exists check lets the method run again on later bindings without adding the same
            // key twice.
            if (!band.Columns.Exists("StatusTxt"))
            {
                band.Columns.Add("StatusTxt");
            }
            // Plain text, string and NoEdit, because its value is computed in InitializeRow from
            // OpgStatus; equal Width, MinWidth and MaxWidth fix it at 80 pixels.
            band.Columns["StatusTxt"].Style = ColumnStyle.Default;
            band.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["StatusTxt"].DataType = typeof(string);
            band.Columns["StatusTxt"].Hidden = false;
            band.Columns["StatusTxt"].Header.VisiblePosition = visible_position;
            band.Columns["StatusTxt"].Width = 80;
            band.Columns["StatusTxt"].MinWidth = 80;
            band.Columns["StatusTxt"].MaxWidth = 80;
            band.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["StatusTxt"].CellActivation = Activation.NoEdit;


            // Hidden and outside the chooser; InitializeRow stores a numeric key here for every
            // status from 0 to 6.
            if (!band.Columns.Exists("StatusSort"))
            {
                band.Columns.Add("StatusSort");
            }
            band.Columns["StatusSort"].DataType = typeof(Int16);
            band.Columns["StatusSort"].Hidden = true;
            band.Columns["StatusSort"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            // StatusTxt took position 1; the counter moves on here, so BilagsNr gets 2, BilagsDato
            // 3, AnsvarligInit 4 and so on.
            visible_position = visible_position + 1;

            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].MinWidth = 80;
            // In the filter row the operator is shown next to the operand and the clear button is
            // hidden for this column.
            band.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            // Shown explicitly, because the loop above hid it along with every other column.
            band.Columns["BilagsNr"].Header.VisiblePosition = visible_position; band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;
            visible_position = visible_position + 1;

            band.Columns["BilagsDato"].Width = 75;
            // Hidden by default, but it is in the chooser list, so the user can turn it on.
            band.Columns["BilagsDato"].Header.VisiblePosition = visible_position; band.Columns["BilagsDato"].Hidden = true;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["BilagsDato"].CellActivation = Activation.NoEdit;
            visible_position = visible_position + 1;

            // Computed column; InitializeRow fills it with the username found for the employee id
            // in OpgAnsvarlig.
            if (!band.Columns.Exists("AnsvarligInit"))
            {
                band.Columns.Add("AnsvarligInit");
            }
            band.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            band.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["AnsvarligInit"].DataType = typeof(string);
            band.Columns["AnsvarligInit"].Hidden = false;
            band.Columns["AnsvarligInit"].Header.VisiblePosition = visible_position;
            band.Columns["AnsvarligInit"].Width = 100;
            band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit;
            visible_position = visible_position + 1;

            // Shown by default; InitializeRow also derives DayText from this column's value.
            band.Columns["OpgPlanStartDate"].Width = 75;
            band.Columns["OpgPlanStartDate"].Header.VisiblePosition = visible_position; band.Columns["OpgPlanStartDate"].Hidden = false;
            band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;
            visible_position = visible_position + 1;

            // Computed weekday text, hidden by default and filled in InitializeRow only when
            // OpgPlanStartDate parses as a date.
            if (!band.Columns.Exists("DayText"))
            {
                band.Columns.Add("DayText");
            }
            band.Columns["DayText"].Style = ColumnStyle.Default;
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["DayText"].DataType = typeof(string);
            band.Columns["DayText"].Hidden = true;
            band.Columns["DayText"].Header.VisiblePosition = visible_position;
            band.Columns["DayText"].Width = 100;
            band.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["DayText"].CellActivation = Activation.NoEdit;
            visible_position = visible_position + 1;

            band.Columns["OpgPlanSlutDate"].Width = 75;
            band.Columns["OpgPlanSlutDate"].Header.VisiblePosition = visible_position; band.Columns["OpgPlanSlutDate"].Hidden = true;
            band.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OpgPlanSlutDate"].CellActivation = Activation.NoEdit;
            visible_position = visible_position + 1;

            // The customer number and name are both shown, and gridFaq_DoubleClickRow reads both
            // columns when it opens a work order.
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = visible_position; band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = visible_position; band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            band.Columns["KundeReference"].Width = 150;
            band.Columns["KundeReference"].Header.VisiblePosition = visible_position; band.Columns["KundeReference"].Hidden = false;
            band.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = visible_position; band.Columns["FakKundeAdr1"].Hidden = true;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = visible_position; band.Columns["FakKundePostNr"].Hidden = true;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;
            visible_position = visible_position + 1;

            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = visible_position; band.Columns["FakKundeBy"].Hidden = true;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            // Shown in the grid while the same text also appears in tbOpgBeskrivelse for the
            // current row.
            band.Columns["OpgBeskrivelse"].Width = 150;
            band.Columns["OpgBeskrivelse"].Header.VisiblePosition = visible_position; band.Columns["OpgBeskrivelse"].Hidden = false;
            band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            band.Columns["OpgInternTxt"].Width = 150;
            band.Columns["OpgInternTxt"].Header.VisiblePosition = visible_position; band.Columns["OpgInternTxt"].Hidden = false;
            band.Columns["OpgInternTxt"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            // With the format below and the FormatInfo from Utilities.tools.NumberFormat, a value
            // of 1234.5 shows as 1,234.50, with the group and decimal marks taken from that
            // FormatInfo.
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = visible_position; band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = Utilities.tools.NumberFormat();
            visible_position = visible_position + 1;

            // LockedBy is shown while the Locked column at the end stays hidden by default.
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = visible_position; band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            // Computed text column, added the same way as StatusTxt and read-only.
            if (!band.Columns.Exists("TypeTxt"))
            {
                band.Columns.Add("TypeTxt");
            }
            band.Columns["TypeTxt"].Style = ColumnStyle.Default;
            band.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["TypeTxt"].DataType = typeof(string);
            band.Columns["TypeTxt"].Hidden = false;
            band.Columns["TypeTxt"].Header.VisiblePosition = visible_position;
            band.Columns["TypeTxt"].Width = 100;
            band.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["TypeTxt"].CellActivation = Activation.NoEdit;

            band.Columns["PDFEmail"].Width = 150;
            band.Columns["PDFEmail"].Header.VisiblePosition = visible_position; band.Columns["PDFEmail"].Hidden = true;
            band.Columns["PDFEmail"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = visible_position; band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            visible_position = visible_position + 1;

            band.Columns["OpgTitle"].Width = 150;
            band.Columns["OpgTitle"].Header.VisiblePosition = visible_position; band.Columns["OpgTitle"].Hidden = true;
            band.Columns["OpgTitle"].CellAppearance.TextHAlign = HAlign.Left;
            visible_position = visible_position + 1;

            // The raw department column stays hidden and outside the chooser; department_str below
            // carries the caption the user sees.
            band.Columns["department"].Width = 100;
            band.Columns["department"].Header.VisiblePosition = visible_position; band.Columns["department"].Hidden = true;
            band.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            visible_position = visible_position + 1;

            if (!band.Columns.Exists("department_str"))
            {
                band.Columns.Add("department_str");
            }
            // The caption goes through the same translation call as the headers set further down.
            band.Columns["department_str"].Header.Caption = Utilities.Translation.Translate("Afdeling");
            band.Columns["department_str"].Width = 100;
            band.Columns["department_str"].Header.VisiblePosition = visible_position; band.Columns["department_str"].Hidden = true;
            band.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["department_str"].CellActivation = Activation.NoEdit;
            band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True; //dont allow to hide columns
            // With the Departments license the column can be picked from the chooser but still
            // starts hidden; without it, the column stays excluded.
            if (Utilities.LicenseUtils.Departments == true)
            {
                band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                band.Columns["department_str"].Hidden = true;
            }
            visible_position = visible_position + 1;

            // Hidden by default but listed in the chooser, like sync_to_mobil's neighbours in that
            // list.
            band.Columns["sync_to_mobil"].Width = 80;
            band.Columns["sync_to_mobil"].Header.VisiblePosition = visible_position; band.Columns["sync_to_mobil"].Hidden = true;
            band.Columns["sync_to_mobil"].CellAppearance.TextHAlign = HAlign.Center;
            visible_position = visible_position + 1;

            band.Columns["Locked"].Width = 50;
            band.Columns["Locked"].Header.VisiblePosition = visible_position; band.Columns["Locked"].Hidden = true;
            band.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;
            #endregion

            #region setheader
            //:::default:::
            band.Columns["BilagsNr"].Header.Caption = Utilities.Translation.Translate("BilagsNr.");
            // proj_no and the LevKunde columns below stay hidden from the loop above; they only
            // get captions so they read well when chosen from the chooser.
            band.Columns["proj_no"].Header.Caption = Utilities.Translation.Translate("ProjektNr.");
            band.Columns["OpgPlanStartDate"].Header.Caption = Utilities.Translation.Translate("Plan.Start");
            band.Columns["OpgPlanSlutDate"].Header.Caption = Utilities.Translation.Translate("Plan.Slut");
            band.Columns["BilagsDato"].Header.Caption = Utilities.Translation.Translate("Bilagsdato");
            band.Columns["FakKundeNr"].Header.Caption = Utilities.Translation.Translate("DebitorNr.");
            band.Columns["FakKundeNavn"].Header.Caption = Utilities.Translation.Translate("DebitorNavn");
            band.Columns["FakKundeAdr1"].Header.Caption = Utilities.Translation.Translate("DebitorAdresse");
            band.Columns["FakKundePostNr"].Header.Caption = Utilities.Translation.Translate("DebitorPostNr.");
            band.Columns["FakKundeBy"].Header.Caption = Utilities.Translation.Translate("DebitorBy");
            band.Columns["LeveringsDato"].Header.Caption = Utilities.Translation.Translate("Lev.Dato");
            band.Columns["OpgBeskrivelse"].Header.Caption = Utilities.Translation.Translate("Beskrivelse");
            band.Columns["OpgTitle"].Header.Caption = Utilities.Translation.Translate("Title");
            band.Columns["OpgInternTxt"].Header.Caption = Utilities.Translation.Translate("Intern tekst");
            band.Columns["Subtotal"].Header.Caption = Utilities.Translation.Translate("Subtotal");
            band.Columns["Locked"].Header.Caption = Utilities.Translation.Translate("Låst");
            band.Columns["LockedBy"].Header.Caption = Utilities.Translation.Translate("Låst af");
            band.Columns["PDFEmail"].Header.Caption = Utilities.Translation.Translate("PDF Email");
            band.Columns["sync_to_mobil"].Header.Caption = Utilities.Translation.Translate("Mobil app");

            band.Columns["LevKundeNr"].Header.Caption = Utilities.Translation.Translate("Lev.DebitorNr.");
            band.Columns["LevKundeNavn"].Header.Caption = Utilities.Translation.Translate("Lev.DebitorNavn");
            band.Columns["LevKundeAtt"].Header.Caption = Utilities.Translation.Translate("Lev.DebitorAtt");
            band.Columns["LevKundeAdr1"].Header.Caption = Utilities.Translation.Translate("Lev.DebitorAdresse");
            band.Columns["LevKundePostNr"].Header.Caption = Utilities.Translation.Translate("Lev.DebitorPostNr.");
            band.Columns["LevKundeBy"].Header.Caption = Utilities.Translation.Translate("Lev.DebitorBy");
            band.Columns["DayText"].Header.Caption = Utilities.Translation.Translate("Ugedag");
            band.Columns["StatusTxt"].Header.Caption = Utilities.Translation.Translate("Status");
            band.Columns["TypeTxt"].Header.Caption = Utilities.Translation.Translate("Type");

            // The computed AnsvarligInit column gets its caption here like the bound columns.
            band.Columns["AnsvarligInit"].Header.Caption = Utilities.Translation.Translate("Ansvarlig");
            #endregion

            //important! (looks in db if there are any settings saved to the grid)
            Functions.ultragrid.set_grid_override_settings(gridFaq, true, true, true, true);

            // Captured after the code defaults and stored overrides but before the user's saved
            // layout is loaded, so this snapshot is the default layout passed to the column
            // chooser handler.
            df_grid_display = Functions.ultragrid.get_displaylayout(gridFaq);
            //load and insert the last display settings user.
            Functions.ultragrid.sel_displaylayout(gridFaq, this.Name);

            // Set after the saved layout is loaded, so multi-column header sorting holds whatever
            // that layout contained.
            band.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

            //important statuscomparer for the sort order (simple sort on the text is wrong)
            band.Columns["StatusTxt"].SortComparer = new StatusSortComparer_wo();
        }

        private void gridFaq_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The grid raises InitializeLayout each time a data source is bound, so every search
            // in GetData reruns the whole column setup.
            gridFaq_reset_displaylayout();
        }

        private void gridFaq_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The handler uses three separate try blocks, so a failure in one step (status text,
            // colours, user name) is logged and the other steps still run for that row.
            try
            {
                // A DBNull value gives an empty string here, so rows without a status skip the
                // lookup; a null Value would throw and be caught below.
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    Utilities.OpgaveStatusTypes _enums = new Utilities.OpgaveStatusTypes();
                    // The status integer is cast to the enum and its description becomes the row's
                    // status text.
                    _enums = (Utilities.OpgaveStatusTypes)int.Parse(e.Row.Cells["OpgStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = Utilities.SystemEnums.GetDescription(_enums);
                }
            }
            catch (Exception ex)
            {
                // The second argument is the current time turned into a tag by replacing slashes
                // and spaces with underscores and removing colons.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#_betaltypeStr)", ex, "");
            }

            //colors, day and images
            try
            {
                int status_nr;
                // TryParse leaves status_nr at 0 when the value is empty or not a number, so such
                // a row gets the case 0 styling below.
                int.TryParse(Convert.ToString(e.Row.Cells["OpgStatus"].Value), out status_nr);

                // An empty plan date leaves DayText empty; the status colouring below still runs
                // for that row, although both steps share one try block.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = Functions.GlobalFunctions.GetDayNameThisDateDanish(planStart);

                // StatusSort equals the status for 0, 1, 4, 5 and 6, but statuses 2 and 3 swap
                // keys (3 and 2), so sorting on StatusSort puts status 3 before status 2. Each
                // case gives the status cell and the row selector the same style resource, which
                // gridFaq_AfterRowActivate later copies; a value outside 0 to 6 leaves all three
                // unset.
                switch (status_nr)
                {
                    case 0:
                        e.Row.Cells["StatusSort"].Value = 0;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
                        break;
                    case 1:
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4";
                        break;
                    case 2:
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3";
                        break;
                    case 3:
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 5";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 5";
                        break;
                    case 4:
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 2";
                        break;
                    case 5:
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7";
                        break;
                    case 6:
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8";
                        break;
                }

            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchInWorkOrders.cs grid_list_InitializeRow (#OpgStatus color)", ex, "");
            }

            //user
            try
            {
                // The responsible employee id is turned into a username; a value that is not a
                // whole number makes int.Parse throw, which is logged below.
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#GetMedarbejderUserNameFromId)", ex, "");
            }

        }

        /// <summary>
        /// Variant of the row initializer that also writes a status icon into an Images cell and
        /// styles the whole row with "Light" resource names.
        /// </summary>
        private void gridFaq_InitializeRow_old(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // Fills StatusTxt the same way as in gridFaq_InitializeRow.
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    Utilities.OpgaveStatusTypes _enums = new Utilities.OpgaveStatusTypes();
                    _enums = (Utilities.OpgaveStatusTypes)int.Parse(e.Row.Cells["OpgStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = Utilities.SystemEnums.GetDescription(_enums);
                }
            }
            catch (Exception _ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMore.cs gridFaq_InitializeRow (#_betaltypeStr)", _ex, "");
            }

            try
            {
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = Functions.GlobalFunctions.GetDayNameThisDateDanish(planStart);


                // The (int) cast unboxes the cell value, so it only succeeds when the value is a
                // boxed int; any other type, including DBNull, throws and the remaining styling
                // for the row is skipped.
                if ((int)e.Row.Cells["OpgStatus"].Value == 0)
                {
                    // Each status picks one icon, a "Light" style for the whole row and the
                    // matching full style for the status cell.
                    e.Row.Cells["Images"].Value = _imageCreated;
                    e.Row.Appearance.StyleResourceName = "GridStatus 1";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 1)
                {
                    e.Row.Cells["Images"].Value = _imagePlanned;
                    e.Row.Appearance.StyleResourceName = "GridStatus 9 Light";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 9";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 2)
                {
                    e.Row.Cells["Images"].Value = _imageIntime;
                    e.Row.Appearance.StyleResourceName = "GridStatus 3 Light";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 3)
                {
                    e.Row.Cells["Images"].Value = _imageWating;
                    e.Row.Appearance.StyleResourceName = "GridStatus 4 Light";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 4)
                {
                    e.Row.Cells["Images"].Value = _imageDeferred;
                    e.Row.Appearance.StyleResourceName = "GridStatus 5 Light";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 5";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 5)
                {
                    e.Row.Cells["Images"].Value = _imageFinished;
                    e.Row.Appearance.StyleResourceName = "GridStatus 7 Light";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 6)
                {
                    e.Row.Cells["Images"].Value = _imageCompleted;
                    e.Row.Appearance.StyleResourceName = "GridStatus 2 Light";
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                }
            }
            catch (Exception _ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMore.cs gridFaq_InitializeRow (#Images)", _ex, "");
            }
            try
            {
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception _ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMore.cs gridFaq_InitializeRow (#GetMedarbejderUserNameFromId)", _ex, "");
            }
        }

        /// <summary>
        /// A work order opens only with the WorkOrder license, an active row and exactly one
        /// selected row.
        /// </summary>
        private void gridFaq_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (Utilities.LicenseUtils.WorkOrder == true)
            {
                // These defaults stay in place when a cell cannot be parsed: TryParse below leaves
                // bilagsnr and status_nr at 0.
                string customer_nr = "";
                string customer_name = "";

                int bilagsnr = 0;
                int status_nr = 0;

                if (gridFaq.ActiveRow != null)
                {
                    if (gridFaq.Selected.Rows.Count == 1)
                    {

                        customer_nr = gridFaq.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        customer_name = gridFaq.ActiveRow.Cells["FakKundeNavn"].Value.ToString();

                        int.TryParse(gridFaq.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsnr);
                        int.TryParse(gridFaq.ActiveRow.Cells["OpgStatus"].Value.ToString(), out status_nr);

                        // A non-empty customer with status below 6 opens Work_order_2021 or
                        // Work_order_2024, depending on the developer setting tested below; status
                        // 6 opens work_order instead; any other status, or an empty customer
                        // number, does nothing.
                        if (customer_nr != "" && status_nr < 6)
                        {
                            if (Parameters.developer_settings.CustomerSettingLormebexWo2024 == false)
                            {
                                Work_order_2021 work_order = new Work_order_2021(bilagsnr.ToString(), customer_nr, true);
                                work_order.Text = "Arbejdsordre" + " (" + customer_nr + ") " + customer_name;
                                // The new form is given this form's MDI parent, so it opens in the
                                // same container.
                                work_order.MdiParent = this.MdiParent;
                                work_order.StartPosition = FormStartPosition.CenterScreen;
                                work_order.Top = 0; work_order.Left = 0;
                                work_order.Show();
                            }
                            else
                            {
                                // Built like Work_order_2021 above but with one more boolean
                                // argument.
                                Work_order_2024 work_order = new Work_order_2024(bilagsnr.ToString(), customer_nr, true, true);
                                work_order.Text = "Arbejdsordre" + " (" + customer_nr + ") " + customer_name;
                                work_order.MdiParent = this.MdiParent;
                                work_order.StartPosition = FormStartPosition.CenterScreen;
                                work_order.Top = 0; work_order.Left = 0;
                                work_order.Show();
                            }
                        }
                        else if (customer_nr != "" && status_nr == 6)
                        {
                            // This form takes an empty first argument and the customer number
                            // last, unlike the two constructors above.
                            work_order _wo = new work_order("", bilagsnr.ToString(), true, customer_nr);
                            _wo.Text = "Arbejdsordre" + " (" + customer_nr + ") " + customer_name;
                            _wo.MdiParent = this.MdiParent;
                            _wo.StartPosition = FormStartPosition.CenterScreen;
                            _wo.Top = 0; _wo.Left = 0;
                            _wo.Show();
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Passes both layout snapshots and the form name to the shared column chooser routine.
        /// </summary>
        private void gridFaq_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridFaq, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// The style copied from the active row's status cell is set on the band's override, so the
        /// selected-row and active-row appearances of every row take the style of the row activated
        /// most recently.
        /// </summary>
        private void gridFaq_AfterRowActivate(object sender, EventArgs e)
        {
            //color hack the ghost rows (rows outside of the grid)
            string status_resource_name = gridFaq.ActiveRow.Cells["StatusTxt"].Appearance.StyleResourceName;
            gridFaq.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = status_resource_name;
            gridFaq.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = status_resource_name;
            gridFaq.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = status_resource_name;
        }

        #endregion

        /// <summary>
        /// Appends copies of all source rows to the destination table. ImportRow keeps each row's
        /// values and row state and fills only the columns the destination has, by name;
        /// AcceptChanges then marks every row unchanged.
        /// </summary>
        public static bool DataTableMergeRows(DataTable _dtSource, DataTable _dtDest)
        {
            //merge the two datatables
            try
            {
                foreach (DataRow row in _dtSource.Rows)
                {
                    // If a row fails to import, the rows already copied stay in _dtDest.
                    _dtDest.ImportRow(row);
                }
                _dtDest.AcceptChanges();

                return true;
            }
            catch (Exception _ex)
            {
                //log to db and files
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMore.cs DataTableMergeRows (#_dtDest)", _ex, "");
                // Callers get false after the error is logged; GetData does not check the result.
                return false;
            }
        }


        /// <summary>
        /// Builds a fresh result for the search text and rebinds the grid and the three text boxes
        /// to it, showing a small wait form while it works.
        /// </summary>
        private void GetData(string _searchText)
        {
            //Loader Wait Form
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Søgning.. [ Poster ]..", 500);

            // Clear any old
            try
            {
                // Bindings to the previous BindingSource are removed first, because new ones are
                // added to the same text boxes further down.
                tbOpgBeskrivelse.DataBindings.Clear();
                tbOpgInternTxt.DataBindings.Clear();
                tbOpgLoesning.DataBindings.Clear();

                _dsFAQSearch = new DataSet();
                _bsFAQSearch = new BindingSource();
                // Unbinding the grid drops its link to the old data before the new BindingSource
                // is set.
                gridFaq.DataSource = null;


                // One connection serves all four queries, each of which gets its data adapter.
                using (var db = new Landaro.DAL.db_conn())
                {
                    // For an empty search the query still runs, so the table keeps the columns the
                    // query returns; Clear then removes its rows, and the grid binds to an empty
                    // table with those columns.
                    if (_searchText == "")
                    {
                        _dtFAQSearch = Landaro.DAL.db_work_order_func.GetAllArbejdsOpgaverFAQ(_searchText, "OPGHVD_TMP", db.da);
                        _dtFAQSearch.Clear();
                    }
                    else
                    {
                        // Header matches from OPGHVD_TMP make up the base table; this first
                        // result's columns decide what ImportRow keeps from the other three
                        // results.
                        _dtFAQSearch = Landaro.DAL.db_work_order_func.GetAllArbejdsOpgaverFAQ(_searchText, "OPGHVD_TMP", db.da);
                        //merge the rows from the other table...
                        DataTableMergeRows(Landaro.DAL.db_work_order_func.GetAllArbejdsOpgaverFAQ(_searchText, "OPGHVD", db.da), _dtFAQSearch);
                        // Line matches are searched in each header and line table pair and return
                        // rows for the header the line belongs to.
                        DataTableMergeRows(Landaro.DAL.db_work_order_func.GetAllArbejdsOpgaverLinesFAQ(_searchText, "OPGHVD_TMP", "OPGLIN_TMP", db.da), _dtFAQSearch);
                        DataTableMergeRows(Landaro.DAL.db_work_order_func.GetAllArbejdsOpgaverLinesFAQ(_searchText, "OPGHVD", "OPGLIN", db.da), _dtFAQSearch);
                    }
                }
                //group by bilagsnr (because you can have the same search phrase in a header and many lines...
                if (_dtFAQSearch.Rows.Count > 0)
                {
                    // One row per BilagsNr is kept, the one with the earliest BilagsDato. For
                    // example, document 100 found in its header and in two lines gives three rows,
                    // and one remains. The Rows.Count check matters because CopyToDataTable throws
                    // on an empty sequence.
                    _dtFAQSearch = _dtFAQSearch.AsEnumerable()
                        .GroupBy(r => new { Col1 = r["BilagsNr"] })
                        .Select(g => g.OrderBy(r => r["BilagsDato"]).First())
                        .CopyToDataTable();

                    // Rows whose BilagsNr is null all fall into one group above, so one pass that
                    // stops at the first empty value finds that row.
                    int row_number = -1;
                    int make_delete_row_nr = -1;

                    //delete the empty row
                    foreach (DataRow drr in _dtFAQSearch.Rows)
                    {
                        row_number = row_number + 1;

                        if (drr["BilagsNr"].ToString() == "")
                        {
                            make_delete_row_nr = row_number;
                            break;
                        }

                    }

                    if (make_delete_row_nr >= 0)
                    {
                        // Delete only marks the row; AcceptChanges then removes it from the table.
                        _dtFAQSearch.Rows[make_delete_row_nr].Delete();
                        _dtFAQSearch.AcceptChanges();
                    }
                }

                // The name must match the DataMember set on the BindingSource below.
                _dtFAQSearch.TableName = "OPGHVD_TMP";
                _dsFAQSearch.Tables.Add(_dtFAQSearch);
                _dsFAQSearch.AcceptChanges();
                _bsFAQSearch.DataSource = _dsFAQSearch;
                _bsFAQSearch.DataMember = "OPGHVD_TMP";
                // ReadValue loads the current row's value into the text box at once instead of
                // waiting for the next change of position.
                tbOpgBeskrivelse.DataBindings.Add("Text", _bsFAQSearch, "OpgBeskrivelse").ReadValue();
                tbOpgLoesning.DataBindings.Add("Text", _bsFAQSearch, "OpgLoesning").ReadValue();
                tbOpgInternTxt.DataBindings.Add("Text", _bsFAQSearch, "OpgInternTxt").ReadValue();
                // Binding raises InitializeLayout and then InitializeRow for each row. Because the
                // grid and the text boxes share _bsFAQSearch, activating another grid row updates
                // all three text boxes.
                gridFaq.SetDataBinding(_bsFAQSearch, "");


                // Focus goes back to the search box so the next phrase can be typed and sent with
                // Enter.
                this.ActiveControl = tbFaqSearch;

                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                //close!
                _runWaitForm.Dispose();

            }
            catch (Exception _ex)
            {
                // On failure the grid can stay unbound, since its data source was cleared earlier;
                // the wait form is still closed and disposed.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchInWorkOrder.cs GetData", _ex, "");
                _runWaitForm.SetLoaderText("Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                //close!
                _runWaitForm.Dispose();
            }
        }
        private void uBuSearch_Click(object sender, EventArgs e)
        {
            // The text is passed as typed, without trimming, so a single space does not count as
            // empty and runs all four queries.
            GetData(tbFaqSearch.Text);
        }
        /// <summary>
        /// Looks up an employee id in _dtRessource; for id 7 the filter is "Id=7" and the first
        /// match's Username is returned. No match, or an error such as the table having no Id
        /// column yet, gives an empty string.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string _userName = "";
            try
            {
                DataRow[] _getRow = _dtRessource.Select("Id=" + _medarbejderId);
                if (_getRow.Length > 0)
                {
                    _userName = _getRow[0]["Username"].ToString();
                }

            }
            catch
            {
                _userName = "";
            }

            return _userName;
        }
        private void tbFaqSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Return are the same Keys value; PerformClick sends the search through
            // uBuSearch_Click.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                uBuSearch.PerformClick();
        }

        /// <summary>
        /// Releases the components container, which holds the toolbars manager created with it in
        /// InitializeComponent, before the base form disposes its controls.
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
