/*
 * Lists service lines due for charging in a chosen month, lets the user tick them, and on approval
 * turns each ticked ServiceNo into a work order and moves its agreement to the next period. Load
 * sets the period controls and calls LoadData. Later changes to the period, the type or the
 * include-earlier box call LoadData again, which replaces InvLines and rebinds the grid.
 * InitializeLayout and InitializeRow then shape the columns and fill derived values. ClickRow,
 * check_has_selected, SetSelectedRows and the approval loop all work through the MakeThisService
 * column of InvLines, the shared record of the selection. Printing uses the period and type
 * filter, not the ticks.
 */
using Landaro.DAL;
using Landaro.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using System.Drawing;
using System.Runtime.InteropServices;
using ToolLib;
using Landaro.Parameters;
using Landaro.Functions;

using Landaro.Reports;
using Landaro.ThirdParty.LandaroMobile;




using System.Linq.Expressions;
using System.Data.Entity;
using Landaro.Utilities.EF;
using Landaro.Utilities.ScheduleEntities;
using Landaro.Shared_forms.Schedule;
using Loader = Landaro.Utilities.Loader;
using CreateServiceInvoice = Landaro.Service.CreateServiceInvoice;
namespace Landaro.Shared_forms
{
    /// <summary>
    /// The designer opens the form without a taskbar entry and sets StartPosition to Manual, so it
    /// appears at the Location it is given. All working state sits in instance fields, so a new
    /// instance starts with no ticks, a zero progress count and freshly loaded data.
    /// </summary>
    public class ServiceCharging : Form
    {


        #region Variables & Properties

        /// <summary>
        /// Each Load replaces it with a new empty table.
        /// </summary>
        private Hashtable _hdtSelectAbbTypes;
        string[] _interval;
        /// <summary>
        /// Holds the wait form for the ServiceNo being processed. Approval creates a fresh one per
        /// ServiceNo, and the catch handler closes whichever instance the field last held. The
        /// field is public, so code outside the form can reach the same instance.
        /// </summary>
        public Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Task types from GetAll_TaskTypes, with type_id and name columns. The same table feeds
        /// the type combo and the lookup in InitializeRow that turns a row's ServiceType into a
        /// readable name.
        /// </summary>
        DataTable _dtServiceTypes = new DataTable();
        /// <summary>
        /// The table behind GridServices. LoadData replaces it on every reload and adds the
        /// in-memory MakeThisService column. Grid ticks, the approve button state, the selection
        /// count and the approval run all depend on this one instance.
        /// </summary>
        DataTable InvLines = new DataTable();
        /// <summary>
        /// Filled once on Load from SystemEnumsData.SortIntervalAbo.
        /// </summary>
        List<EnumValueClass> IntervalList = new List<EnumValueClass>();

        /// <summary>
        /// Reset to zero at the start of every LoadData.
        /// </summary>
        decimal total = 0.00m;
        /// <summary>
        /// The first number in the lCabinetCountNow label. The approval loop adds one for each
        /// selected row it reaches, including rows skipped as repeats of the previous ServiceNo.
        /// </summary>
        int progresscount = 0;
        #endregion

        /// <summary>
        /// Mirrors cbMedtagTidligere. LoadData and the print handler copy the checkbox into it
        /// right before use, and it is passed on as the include-earlier flag of the query and the
        /// report.
        /// </summary>
        private bool _medtagTidligere = false;
        /// <summary>
        /// Layout snapshot taken once in Shown, after the first bind has applied the saved user
        /// layout. Later reloads do not update it.
        /// </summary>
        private byte[] grid_display = new byte[0];
        /// <summary>
        /// Layout snapshot taken in InitializeLayout after the code setup. It is taken again on
        /// every rebind, so it reflects the layout defined in this class.
        /// </summary>
        private byte[] df_grid_display = new byte[0];
        /// <summary>
        /// Designer container that owns the form manager. Dispose releases it together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel AbbCharging_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button SaveToXML;
        /// <summary>
        /// Shows "processed / total" as SetSelectedRows writes it.
        /// </summary>
        private System.Windows.Forms.Label lCabinetCountNow;
        /// <summary>
        /// Starts disabled. LoadData and every handler that changes ticks set it from
        /// check_has_selected, so it is enabled only while InvLines holds a ticked row.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton BtnApproved;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraButton BtnGetServices;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Disabled in the designer and enabled by the first LoadData.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buPrint;
        private System.Windows.Forms.PictureBox pictureBox7;
        private Infragistics.Win.Misc.UltraButton buPrintList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpInvoiceDate;
        /// <summary>
        /// Holds the twelve month names from FillMonth2UltraComboEditor. Its SelectedIndex plus one
        /// is the month number used for the period.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbMonth;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Holds two items, the current year at index 0 and next year at index 1. The month and
        /// year handlers branch on SelectedIndex, not on the item values.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbYear;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridServices;
        /// <summary>
        /// Checked by the designer and again in Load. Its CheckedChanged handler reloads the grid.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedtagTidligere;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotalGroupAndSub;
        /// <summary>
        /// A drop-down list bound to _dtServiceTypes. Its Value is a type_id, which LoadData and
        /// the print handler use as the type filter.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cbType;
        /// <summary>
        /// From date of the period. Its ValueChanged handler reloads the grid, and so does the one
        /// on dtpToDate.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpToDate;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        /// <summary>
        /// Unticks every grid row through ClickRow.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        /// <summary>
        /// Ticks every grid row through ClickRow, with the expiry check on each.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;

        /// <summary>
        /// InitializeComponent must run first, because it creates the controls and wires their
        /// events. Only then are the created controls handed to
        /// StyleLayout.InitializeControlsLayout for the shared look.
        /// </summary>
        public ServiceCharging()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
        }




        /// <summary>
        /// The order of steps matters. The month list is filled before an index is chosen, the date
        /// editors are set from that index, then the type combo is bound and the year index set.
        /// Only after all that does the explicit LoadData run with every filter in place.
        /// </summary>
        private void ServiceCharging_Load(object sender, EventArgs e)
        {
            // _medtagTidligere is cleared here. LoadData copies the checkbox into it again before
            // the query runs.
            _medtagTidligere = false;
            cbMedtagTidligere.Checked = true;


            FillMonth2UltraComboEditor(ucbMonth);
            // The current month selects its own name. For example, March is month 3 and index 2.
            ucbMonth.SelectedIndex = DateTime.Today.Month - 1;
            dtpInvoiceDate.DateTime = DateTime.Now;

            // The month combo index is zero-based, so index + 1 is the month number. The period
            // runs from the 1st to the last day of the chosen month.
            dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
            // The end date uses the current month directly, which matches the index chosen above.
            // Assigning either editor raises its ValueChanged handler, so LoadData already runs
            // here, before the type combo is bound, and therefore without a type filter.
            dtpToDate.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(DateTime.Now.Month, DateTime.Now.Year);

            _hdtSelectAbbTypes = new Hashtable();

            // type combo
            _dtServiceTypes = DBProjbilagFunc.GetAll_TaskTypes();
            cbType.DataSource = _dtServiceTypes;
            cbType.DisplayMember = "name";
            // With ValueMember set to type_id, cbType.Value yields the id that LoadData and
            // printing pass on, while the list shows the name.
            cbType.ValueMember = "type_id";

            //  interval
            IntervalList = SystemEnumsData.SortIntervalAbo();

            // The year combo must be set before LoadData, because the month and year handlers use
            // index 0 as the current year and 1 as next year.
            ucbYear.SelectedIndex = 0;

            // This is the load that counts. Dates, type binding and the include-earlier flag are
            // all set, so the grid shows the current month under the chosen filters.
            LoadData();

            // Focus ends on the month combo, so the user can pick a period at once.
            ucbMonth.Focus();
        }

        private void ServiceCharging_Shown(object sender, EventArgs e)
        {
            // The layout is captured once the form is shown. The column chooser uses it as the
            // reference layout.
            grid_display = ultragrid.get_displaylayout(GridServices);
            ultragrid.set_filter_focus(GridServices, "ServiceNo");
        }

        /// <summary>
        /// Runs each time GridServices gets a new DataSource, which LoadData causes on every
        /// reload. It hides all columns, marks which ones may appear in the column chooser, and
        /// places the visible ones left to right with a running position counter. It then adds the
        /// unbound MaanedStr and ServiceTypeStr columns and sets captions. Last, it captures the
        /// code-defined layout and applies the saved user layout on top.
        /// </summary>
        private void GridServices_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Running VisiblePosition counter. It is increased before each placed column, so
            // MakeThisService gets position 1, NextDate 2, ServiceNo 3, and so on.
            int col = 0;
            // The row-selector header shows a column chooser button, which opens the chooser
            // handled in BeforeColumnChooserDisplayed.
            GridServices.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButtonFixedSize;
            GridServices.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridServices.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            GridServices.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            // Only the first band is set up. The designer sets the grid to a single-band view.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = GridServices.DisplayLayout.Bands[0];
            string[] vis_coloumn = null;

            // Only these columns can be offered in the column chooser. All others start hidden and
            // excluded from it.
            vis_coloumn = new string[] { "ServiceNo", "DebitorNo", "Text", "StartDate", "SlutDate", "SidsteDoneDato", "NextDate", "Beskrivelse", "OurResponsible", "ServiceType", "GarantiStart", "GarantiSlut", "Modelnavn", "ProduktNavn", "ProduktSerieNo", "FastPrisYesNo", "FastPris", "VareNr" };

            // Every column is hidden and excluded first, so a column the query adds later stays
            // out of sight unless it is placed below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                // Keys are compared with string.Equals, which is exact and case-sensitive. A key
                // is offered in the chooser only if it matches its entry in vis_coloumn letter for
                // letter.
                if (vis_coloumn.Any(band.Columns[i].Key.Equals)) { band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False; }

                GridFilter.@default = band.Columns[i];

            }

            col += 1;
            // The tick column comes from the DataTable, so it is only added here if the bound
            // source lacks it.
            if (!band.Columns.Exists("MakeThisService")) band.Columns.Add("MakeThisService");
            band.Columns["MakeThisService"].Width = 100;
            band.Columns["MakeThisService"].Header.VisiblePosition = col;
            band.Columns["MakeThisService"].Hidden = false;
            // FullEditorDisplay draws the checkbox glyph in every cell. GridServices_MouseUp looks
            // for that element before it toggles a row.
            band.Columns["MakeThisService"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThisService"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            col += 1;
            // NextDate sits next to the tick column. The approval step reads it as the start of
            // the coming period.
            band.Columns["NextDate"].Width = 70;
            band.Columns["NextDate"].Header.VisiblePosition = col;
            band.Columns["NextDate"].Hidden = false;
            band.Columns["NextDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col += 1;
            band.Columns["ServiceNo"].Width = 80;
            band.Columns["ServiceNo"].Header.VisiblePosition = col;
            band.Columns["ServiceNo"].Hidden = false;
            band.Columns["ServiceNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            col += 1;
            band.Columns["DebitorNo"].Width = 100;
            band.Columns["DebitorNo"].Header.VisiblePosition = col;
            band.Columns["DebitorNo"].Hidden = false;
            band.Columns["DebitorNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col += 1;
            // Navn, PostNr and Bynavn are shown by code but are not in vis_coloumn, so they stay
            // excluded from the chooser. They are also read-only.
            band.Columns["Navn"].Header.Caption = "Kunde";
            band.Columns["Navn"].Width = 150;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].Header.VisiblePosition = col;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


            col += 1;
            band.Columns["PostNr"].Header.Caption = "Post nr.";
            band.Columns["PostNr"].Width = 100;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].Header.VisiblePosition = col;
            band.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["PostNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            col += 1;
            band.Columns["Bynavn"].Header.Caption = "By";
            band.Columns["Bynavn"].Width = 100;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].Header.VisiblePosition = col;
            // Marks Bynavn as sorted descending each time the layout is built.
            band.Columns["Bynavn"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Bynavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            col += 1;
            // This grid column is unbound. It is filled for each row in InitializeRow from the
            // interval description.
            band.Columns.Add("MaanedStr");
            band.Columns["MaanedStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["MaanedStr"].DataType = typeof(string);
            band.Columns["MaanedStr"].Hidden = false;
            band.Columns["MaanedStr"].Header.VisiblePosition = col;
            band.Columns["MaanedStr"].Width = 80;
            band.Columns["MaanedStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["MaanedStr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            col += 1;
            band.Columns["Text"].Width = 270;
            band.Columns["Text"].Header.VisiblePosition = col;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col += 1;
            band.Columns["SidsteDoneDato"].Width = 70;
            band.Columns["SidsteDoneDato"].Header.VisiblePosition = col;
            band.Columns["SidsteDoneDato"].Hidden = false;
            band.Columns["SidsteDoneDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col += 1;
            // A second unbound column, filled with the type name in InitializeRow. This code keeps
            // it hidden.
            band.Columns.Add("ServiceTypeStr");
            band.Columns["ServiceTypeStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DataValue;
            band.Columns["ServiceTypeStr"].Header.VisiblePosition = col;
            band.Columns["ServiceTypeStr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            band.Columns["ServiceTypeStr"].DataType = typeof(string);
            band.Columns["ServiceTypeStr"].Hidden = true;
            band.Columns["ServiceTypeStr"].Width = 150;
            band.Columns["ServiceTypeStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["ServiceTypeStr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;



            // Captions are set by key, so every key named here has to exist in the bound table or
            // among the columns added above.
            band.Columns["MakeThisService"].Header.Caption = "Vælg debitor";
            band.Columns["ServiceNo"].Header.Caption = "Service nr.";
            band.Columns["DebitorNo"].Header.Caption = "Debitor nr.";
            band.Columns["Text"].Header.Caption = "Tekst";
            band.Columns["StartDate"].Header.Caption = "Start";
            band.Columns["SlutDate"].Header.Caption = "Slut";
            band.Columns["SidsteDoneDato"].Header.Caption = "Sidste";
            band.Columns["NextDate"].Header.Caption = "Næste";
            band.Columns["Beskrivelse"].Header.Caption = "Intern beskrivelse";
            band.Columns["OurResponsible"].Header.Caption = "Ansvarlig";
            band.Columns["ServiceType"].Header.Caption = "Type";
            band.Columns["GarantiStart"].Header.Caption = "Garanti start";
            band.Columns["GarantiSlut"].Header.Caption = "Garanti slut";
            band.Columns["Modelnavn"].Header.Caption = "Produktmodel";
            band.Columns["ProduktNavn"].Header.Caption = "Produktnavn";
            band.Columns["ProduktSerieNo"].Header.Caption = "Serienummer";
            band.Columns["FastPrisYesNo"].Header.Caption = "Fastpris";
            band.Columns["FastPris"].Header.Caption = "Priser";
            band.Columns["VareNr"].Header.Caption = "Varenr.";
            band.Columns["ServiceTypeStr"].Header.Caption = "Type";
            band.Columns["MaanedStr"].Header.Caption = "Interval";

            // Only one row can be selected, and a click on a cell selects its row instead of
            // entering edit mode. This is why MouseUp treats only checkbox clicks as ticks.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(GridServices, true, true, true, true);
            // The layout is taken after the code-defined setup and before any user layout saved
            // for this form is applied.
            df_grid_display = ultragrid.get_displaylayout(GridServices);
            // The saved layout is applied last, so user choices override the widths, positions and
            // visibility set above.
            ultragrid.sel_displaylayout(GridServices, this.Name);


        }

        void GridServices_RecalcTotals()
        {

        }

        /// <summary>
        /// An alternative layout routine with five read-only columns: ServiceNo, DebitorNo, type
        /// name, interval and NextDate. Each is marked sorted descending, and there are no row
        /// selectors.
        /// </summary>
        private void GridServices_InitializeLayout_old(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int col = 0;
            GridServices.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            GridServices.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            GridServices.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            // This variant takes the band from the event's layout rather than from GridServices.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            col += 1;
            band.Columns["ServiceNo"].Header.Caption = "Nr";
            band.Columns["ServiceNo"].Width = 50;
            band.Columns["ServiceNo"].Hidden = false;
            band.Columns["ServiceNo"].Header.VisiblePosition = col;
            band.Columns["ServiceNo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["ServiceNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["ServiceNo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            col += 1;
            band.Columns["DebitorNo"].Header.Caption = "KundeNr";
            band.Columns["DebitorNo"].Width = 50;
            band.Columns["DebitorNo"].Hidden = false;
            band.Columns["DebitorNo"].Header.VisiblePosition = col;
            band.Columns["DebitorNo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["DebitorNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["DebitorNo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


            col += 1;
            band.Columns.Add("ServiceTypeStr");
            band.Columns["ServiceTypeStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["ServiceTypeStr"].DataType = typeof(string);
            band.Columns["ServiceTypeStr"].Hidden = false;
            band.Columns["ServiceTypeStr"].Header.Caption = "Type";
            band.Columns["ServiceTypeStr"].Header.VisiblePosition = col;
            band.Columns["ServiceTypeStr"].Width = 100;
            band.Columns["ServiceTypeStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["ServiceTypeStr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            col += 1;
            band.Columns.Add("MaanedStr");
            band.Columns["MaanedStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["MaanedStr"].DataType = typeof(string);
            band.Columns["MaanedStr"].Hidden = false;
            band.Columns["MaanedStr"].Header.Caption = "Interval";
            band.Columns["MaanedStr"].Header.VisiblePosition = col;
            band.Columns["MaanedStr"].Width = 80;
            band.Columns["MaanedStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["MaanedStr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            col += 1;
            band.Columns["NextDate"].Header.Caption = "Næste service";
            band.Columns["NextDate"].Width = 50;
            band.Columns["NextDate"].Hidden = false;
            band.Columns["NextDate"].Header.VisiblePosition = col;
            band.Columns["NextDate"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["NextDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["NextDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            // NextDate is shown as a two-digit day, a two-digit month and a four-digit year,
            // separated by dashes.
            band.Columns["NextDate"].Format = "dd-MM-yyyy";


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;


        }

        /// <summary>
        /// Called for each row when it is bound or re-initialized. It fills the unbound
        /// ServiceTypeStr and MaanedStr cells, copies StartDate into an empty NextDate, and writes
        /// the row back with Update.
        /// </summary>
        private void GridServices_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            Interval interval;


            // This is a linear lookup of the type name for every row. If no type_id matches,
            // ServiceTypeStr stays empty.
            foreach (DataRow _row in _dtServiceTypes.Rows)
            {

                // Both sides are compared as strings, so an integer type id matches its text form.
                // The loop does not stop at the first hit, so if a type_id repeats, the last
                // matching name wins.
                if (e.Row.Cells["ServiceType"].Value.ToString() == _row["type_id"].ToString())
                {
                    e.Row.Cells["ServiceTypeStr"].Value = _row["name"].ToString();
                }
            }

            // Rows that have never been serviced have no NextDate. StartDate is used instead, so
            // that ClickRow's cast and the approval step have a date to work from.
            if (e.Row.Cells["NextDate"].Value == DBNull.Value)
            {
                e.Row.Cells["NextDate"].Value = e.Row.Cells["StartDate"].Value;
                // This commits the copied value into the bound row. Any editor error is ignored.
                try { if (e.Row.Cells["NextDate"].Editor != null) e.Row.Cells["NextDate"].Editor.ExitEditMode(true, true); } catch { }
            }




            interval = 0;
            // Interval must hold an integer. A null or non-numeric value throws here while the
            // grid binds.
            interval = (Interval)int.Parse(e.Row.Cells["Interval"].Value.ToString());
            // GetDescription turns the interval code into the text shown in the Interval column.
            // ClickRow also quotes this text in its expiry prompt.
            e.Row.Cells["MaanedStr"].Value = SystemEnums.GetDescription(interval);
            // Update writes the row's pending cell values into InvLines. The NextDate copied from
            // StartDate is therefore what the approval snapshot later reads.
            e.Row.Update();

        }

        /// <summary>
        /// Only clicks on a checkbox glyph toggle a row. Clicks elsewhere just select it, because
        /// CellClickAction is RowSelect.
        /// </summary>
        private void GridServices_MouseUp(object sender, MouseEventArgs e)
        {
            // Nothing happens without an active row, or when the active row has index -1.
            if ((GridServices.ActiveRow == null) || GridServices.ActiveRow.Index == -1)
                return;

            Infragistics.Win.UltraWinGrid.UltraGrid grid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
            // LastElementEntered is the UI element under the pointer when the button is released.
            // It tells a glyph click apart from a click on text.
            Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;
            if (element is Infragistics.Win.CheckIndicatorUIElement)
            {
                // The glyph must belong to a cell. A check indicator outside a cell is ignored.
                Infragistics.Win.UltraWinGrid.UltraGridCell cell_mark =
                    element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
                if (cell_mark != null)
                {
                    if (GridServices.ActiveRow.Index != -1)
                        ClickRow(GridServices.ActiveRow);

                    // The label is refreshed from InvLines after ClickRow has committed the new
                    // tick.
                    SetSelectedRows();
                   
                    // The approve button is enabled only while at least one row in InvLines is
                    // ticked.
                    if (check_has_selected()) BtnApproved.Enabled = true;
                    else BtnApproved.Enabled = false;

                    // Repaints the grid so the row style set by ClickRow shows at once.
                    GridServices.Refresh();

                   
                }
            }

        }

        /// <summary>
        /// The method is async only for the calendar sync await. Everything else runs on the UI
        /// thread, one selected row after another.
        /// </summary>
        private async void BtnApproved_Click(object sender, EventArgs e)
        {
            string WoFrmDate = "";
            string WoToDate = "";
            // Work-order header table returned by CreateWoFromService. It is replaced for each
            // ServiceNo and passed on to the line and total calls.
            DataTable Wo = new DataTable();
            // Line table for the current work order, rebuilt empty for each ServiceNo.
            DataTable WoLines = new DataTable();
            string ServiceList = "";

            // Button2 makes No the default, so pressing Enter alone does not start the run. Any
            // answer other than Yes does nothing.
            DialogResult dialogResult = LandaroMessageBox.Show("Ønsker du at igangsætte alle service kald?", "Opret arbejdsordre", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.Yes)
            {
                try
                {


                    // With no ticked rows, a Yes answer leads nowhere: no message appears and the
                    // form stays open.
                    if (check_has_selected())
                    {
                        
                        // Settings are loaded before the loop. The start-date, responsible and
                        // calendar options are read from them for every row.
                        workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                        // One connection serves the whole loop. Its data adapter reads the product
                        // lines of each agreement.
                        using (db_conn conn_par = new db_conn())
                        {
                            // The selection is fixed once, before the loop. Ticks changed during
                            // processing do not alter which rows are handled.
                            var SelLines = from SelectedLines in InvLines.AsEnumerable()
                                           where SelectedLines.Field<bool>("MakeThisService") == true
                                           select SelectedLines;
                            // check_has_selected above guarantees at least one ticked row, which
                            // CopyToDataTable needs because it throws on an empty sequence. The
                            // view keeps InvLines order, not the grid's sort order.
                            DataView view = SelLines.CopyToDataTable().DefaultView;
                            foreach (DataRowView SelectedRow in view)
                            {
                                // itype holds the interval code. If Interval cannot be parsed it
                                // stays 0, the code that ClickRow's switch advances by one month.
                                short itype = 0;
                                DateTime ServiceCreatedDate = DateTime.Now;
                                // progresscount is a form field and is never reset. If approval
                                // runs again in the same form, the counter keeps adding to the
                                // earlier total.
                                progresscount += 1;
                                // The label now shows progress against the snapshot size. In a
                                // first run it reads "2 / 5" on the second of five selected rows.
                                SetSelectedRows(view.Count);
                                // Work orders are created once per ServiceNo. If the next selected
                                // row repeats the ServiceNo just handled, it is skipped, including
                                // its wait form and period advance. ServiceList is only set after
                                // the work order has been read back.
                                if (ServiceList != SelectedRow["ServiceNo"].ToString() || ServiceList == "")
                                {
                                    // A new wait form opens for each ServiceNo that is not a
                                    // repeat.
                                    _runWaitForm = new Loader.WaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText("Opretter Servicekald.", 200);

                                    DateTime _start_wo_dato = DateTime.Today;
                                    // _start_wo_dato becomes the work order's start date. It may
                                    // be moved to today below.
                                    DateTime.TryParse(SelectedRow["NextDate"].ToString(), out _start_wo_dato);

                                    short.TryParse(Convert.ToString(SelectedRow["Interval"]), out itype);

                                    DateTime _next_wo_dato = DateTime.Today;
                                    // _next_wo_dato is parsed from the same NextDate and is passed
                                    // on unchanged as the period start.
                                    DateTime.TryParse(SelectedRow["NextDate"].ToString(), out _next_wo_dato);
                                    // The period end comes from the interval code and the original
                                    // NextDate, not from the start date that may be clamped below.
                                    DateTime _slut_wo_dato = CreateServiceInvoice.GetPeriodEndDate(itype, _next_wo_dato);

                                    // Unless the work-order setting allows start dates in the
                                    // past, a NextDate that has already passed is moved to today.
                                    // The period start and end passed alongside it keep the
                                    // original NextDate.
                                    if (!workorder_settings.wo_startdate_service_back_from_now)
                                    {
                                        if (_start_wo_dato < DateTime.Today) _start_wo_dato = DateTime.Today;
                                    }

                                    bool fixed_project = false;
                                    // bool.TryParse accepts only text such as True or False.
                                    // FastPrisYesNo counts as fixed price only when its text is a
                                    // boolean true, and any other text, such as 1, reads as not
                                    // fixed.
                                    bool.TryParse(SelectedRow["FastPrisYesNo"].ToString(), out fixed_project);

                                    // The arguments, in order, are the debitor number, two zero
                                    // values, the Service source, the ServiceNo as an integer, the
                                    // possibly clamped start date, the period start, the period
                                    // end and the fixed-price flag. A ServiceNo that is not
                                    // numeric throws in Convert.ToInt32 and ends the run through
                                    // the catch below.
                                    Wo = WoFunctions.CreateWoFromService(SelectedRow["DebitorNo"].ToString(), 0,0, FakturaCreatedFrom.Service, Convert.ToInt32(SelectedRow["ServiceNo"].ToString()), _start_wo_dato, _next_wo_dato, _slut_wo_dato, fixed_project);

                                    // The rest of the steps run only when exactly one work-order
                                    // header row comes back. Otherwise the wait form is closed and
                                    // the agreement's period is left as it was.
                                    if (Wo.Rows.Count == 1)
                                    {
                                        var NewWo = new OPGHVD_TMP();
                                        int WorkOrderId = 0;
                                        int WorkOrderNo = 0;

                                        // Id and BilagsNr are read from the returned header. A
                                        // value that cannot be parsed leaves 0.
                                        int.TryParse(Convert.ToString(Wo.Rows[0]["Id"]), out WorkOrderId);
                                        int.TryParse(Convert.ToString(Wo.Rows[0]["BilagsNr"]), out WorkOrderNo);

                                        using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                        {
                                            // The header is read back from the database by
                                            // company, Id and voucher number. This entity supplies
                                            // the planned start date, voucher type and number,
                                            // sync flag and Id that all later steps use.
                                            NewWo = db.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Id == WorkOrderId && w.BilagsNr == WorkOrderNo).FirstOrDefault();
                                        }
                                        // If the read-back finds nothing, none of the steps below
                                        // run for this row, and its period is not advanced.
                                        if (NewWo != null)
                                        {
                                            ServiceList = SelectedRow["ServiceNo"].ToString();


                                            // A fresh, empty line table for each work order, with
                                            // the columns the lines below fill.
                                            WoLines = Functions.GlobalFunctionsFunc.CreateFakturaLineDataTable();

                                            // Product lines are looked up by ServiceNo through the
                                            // adapter of the shared connection.
                                            DataTable ServicePro = db_service_func.get_service_product_lines(ServiceList, conn_par.da);

                                            DateTime lineDate = DateTime.Today;
                                            // Every line of this work order carries the planned
                                            // start date as its line date.
                                            DateTime.TryParse(  Convert.ToString(NewWo.OpgPlanStartDate), out lineDate);

                                            string dim = "";
                                            object _dim = SelectedRow["OurResponsible"];
                                            int employee_id = 0;

                                            // OurResponsible is read as an employee id, which is 0
                                            // when it is missing or not a number. The same id
                                            // gives the dimension on every line, the responsible
                                            // link and the calendar owner.
                                            int.TryParse(Convert.ToString(_dim), out employee_id);

                                            dim = Functions.global.get_dim_from_employee(employee_id);

                                            // The fixed-price line is added only when the
                                            // agreement is marked fixed price, has an item number,
                                            // and has a price above zero. A zero or unparsable
                                            // price adds no line.
                                            if (fixed_project && SelectedRow["VareNr"].ToString() != "")
                                            {
                                                decimal fp = 0.00M;
                                                decimal.TryParse(SelectedRow["FastPris"].ToString(), out fp);
                                                if (fp > 0.00M)
                                                {

                                                    // The fixed-price line comes first in WoLines, with
                                                    // quantity 1, price fp, no discount and came_from
                                                    // SER. For example, a FastPris of 1500 gives one
                                                    // line of 1 × 1500.
                                                    DataRow _fprow = WoLines.NewRow();

                                                    _fprow["VareNr"] = SelectedRow["VareNr"].ToString();
                                                    _fprow["LineType"] = 1;
                                                    _fprow["Tekst"] = "";
                                                    _fprow["Antal"] = 1.00M;
                                                    _fprow["Pris"] = fp;
                                                    _fprow["RabatPct"] = 0.00M;
                                                    _fprow["note"] = "";
                                                    _fprow["came_from"] = "SER";
                                                    _fprow["lineDate"] = lineDate;
                                                    _fprow["Dim"] = dim;
                                                    WoLines.Rows.Add(_fprow);
                                                    // AcceptChanges after each add leaves every row in
                                                    // the Unchanged state before the table is handed to
                                                    // CreateArbejdsOrdreLinje.
                                                    WoLines.AcceptChanges();
                                                    _fprow = null;
                                                }

                                            }
                                            foreach (DataRow row in ServicePro.Rows)
                                            {
                                                decimal Antal = 1.00M;
                                                decimal.TryParse(row["Antal"].ToString(), out Antal);
                                                // A quantity of zero, or one that cannot be parsed,
                                                // becomes 1. Product lines are priced at 0, so any
                                                // charge comes only from the fixed-price line.
                                                if (Antal == 0.00M) Antal = 1.00M;
                                                DataRow _row = WoLines.NewRow();
                                                // Each product line keeps its item number and
                                                // quantity. Text, note and discount are empty or
                                                // zero, as on the fixed-price line.
                                                _row["VareNr"] = row["VareNr"].ToString();
                                                _row["LineType"] = 1;
                                                _row["Tekst"] = "";
                                                _row["Antal"] = Antal;
                                                _row["Pris"] = 0.00M;
                                                _row["RabatPct"] = 0.00M;
                                                _row["note"] = "";
                                                _row["came_from"] = "SER";
                                                _row["lineDate"] = lineDate;
                                                _row["Dim"] = dim;
                                                WoLines.Rows.Add(_row);
                                                WoLines.AcceptChanges();
                                                _row = null;
                                            }


                                            // When an agreement has no lines at all, the
                                            // work-order header is kept and the agreement still
                                            // moves to its next period, so it will not show up
                                            // again for the same period.
                                            if (WoLines.Rows.Count == 0)
                                            {


                                                // Id is the agreement's key for SetNextPeriod, not
                                                // the ServiceNo. It is read with a hard cast, so the
                                                // column must hold an int.
                                                int service_nr = (int)SelectedRow["Id"];
                                                

                                                // If NextDate is DBNull, the cast throws and
                                                // StartDate is used as the base for the next period
                                                // instead.
                                                try
                                                {
                                                    ServiceCreatedDate = (DateTime)SelectedRow["NextDate"];
                                                }
                                                catch
                                                {
                                                    ServiceCreatedDate = (DateTime)SelectedRow["StartDate"];
                                                }

                                                // SetNextPeriod gets the agreement Id, the interval
                                                // code and only the date part of the base date.
                                                bool success1 = CreateServiceInvoice.SetNextPeriod(service_nr, itype, ServiceCreatedDate.Date);
                                                if (WoFrmDate == "")
                                                {
                                                    // In this branch the voucher number comes from the
                                                    // read-back entity, while the other branch reads it
                                                    // from the Wo header. Both name the same work order,
                                                    // because the read-back matched on that number.
                                                    WoFrmDate = NewWo.BilagsNr.ToString();
                                                }
                                                WoToDate = NewWo.BilagsNr.ToString();
                                                _runWaitForm.SetLoaderText("Bilag " + NewWo.BilagsNr.ToString() + " er oprettet!", 100);
                                            } else
                                            if (WoLines.Rows.Count > 0)
                                            {

                                                // The period is advanced only after both the line
                                                // insert and the total recalculation report success.
                                                // If either fails, the agreement stays due and can
                                                // be picked again.
                                                if (WoFunctions.CreateArbejdsOrdreLinje(Wo, int.Parse(NewWo.BilagsType.ToString()), int.Parse(NewWo.BilagsNr.ToString()), WoLines, SqlConnectTranactionsType.OnlyCreateConnText, fixed_project))
                                                {
                                                    // The total is recalculated from the lines just
                                                    // written, and the agreement moves on only if that
                                                    // succeeds.
                                                    if (WoFunctions.CalcAndUpdateArbejdsOrdreTotal(Wo, SqlConnectTranactionsType.OnlyCreateConnText))
                                                    {
                                                        int service_nr = (int)SelectedRow["Id"];

                                                        try
                                                        {
                                                            ServiceCreatedDate = (DateTime)SelectedRow["NextDate"];
                                                        }
                                                        catch
                                                        {
                                                            ServiceCreatedDate = (DateTime)SelectedRow["StartDate"];
                                                        }


                                                        bool success = CreateServiceInvoice.SetNextPeriod(service_nr, itype, ServiceCreatedDate.Date);
                                                        if (WoFrmDate == "")
                                                        {
                                                            // WoFrmDate holds the first voucher number created
                                                            // and WoToDate the last one. Together they give the
                                                            // range shown in the closing message.
                                                            WoFrmDate = Wo.Rows[0]["BilagsNr"].ToString();
                                                        }
                                                        WoToDate = Wo.Rows[0]["BilagsNr"].ToString();
                                                        _runWaitForm.SetLoaderText("Bilag " + Wo.Rows[0]["BilagsNr"].ToString() + " er oprettet!", 100);
                                                    }
                                                }
                                            }

                                            // Mobile sync runs only when the app is enabled, the
                                            // provider name matches without regard to case, and
                                            // the new work order is flagged for sync. The sync
                                            // calls are not awaited here.
                                            if (company_settings.mobil_app_status && company_settings.mobil_app_provider.ToLower() == "arkamobile")
                                            {
                                                if (NewWo != null && NewWo.sync_to_mobil.GetValueOrDefault() == true)
                                                {
                                                    // log on mobile api
                                                    IProgress<string> progress = new Progress<string>(progress_text =>
                                                    {
                                                        _runWaitForm.SetLoaderText(progress_text);
                                                    });
                                                    LandaroMobileFunctions.ApiLogin(progress);
                                                    LandaroMobileFunctions.WorkOrderLandaroToApp_Single(NewWo, progress);
                                                    LandaroMobileFunctions.ApiLogout(progress);

                                                }
                                            }


                                            // Create employee responsible on service
                                            if (workorder_settings.select_responsible_on_create == true)
                                            {
                                                // The responsible link uses a separate context,
                                                // created and disposed for each work order.
                                                using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                {
                                                    // This check stops the same employee from being
                                                    // linked twice to one work order. An employee_id of
                                                    // 0, from a missing or unparsable OurResponsible, is
                                                    // still checked and added in the same way.
                                                    if (!db.OPGMedarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.MedarbejderId == employee_id && w.OpgaveId == NewWo.Id).Any())
                                                    {
                                                        // The link belongs to the active company and is not
                                                        // archived. It is marked as created and modified by
                                                        // the current user at the same moment.
                                                        OPGMedarbejder opgMedarbejder = new OPGMedarbejder()
                                                        {
                                                            Company = GlobalVar.ActiveId,
                                                            OpgaveId = NewWo.Id,
                                                            MedarbejderId = employee_id,
                                                            Archived = false,
                                                            c_date = DateTime.Now,
                                                            c_by = GlobalVar._CurrentUserId,
                                                            m_date = DateTime.Now,
                                                            m_by = GlobalVar._CurrentUserId
                                                        };
                                                        db.OPGMedarbejder.Add(opgMedarbejder);
                                                        // SaveChanges runs for each work order, so every
                                                        // link is stored before the next row is handled.
                                                        db.SaveChanges();
                                                    }
                                                }

                                            }

                                            // Create calendar appointment
                                            if (workorder_settings.wo_calendar_service_appointment)
                                            {
                                                try
                                                {
                                                    DateTime start, end;
                                                    // Without a planned start, the appointment begins
                                                    // now. Every appointment lasts exactly one hour.
                                                    start = NewWo.OpgPlanStartDate ?? DateTime.Now;
                                                    end = start.AddHours(1);

                                                    // data_key stays empty until the schedule service
                                                    // returns an id. owner_key is the employee id as
                                                    // text, and the date fields hold the date parts of
                                                    // start and end. A start at 23:30 ends at 00:30, so
                                                    // end_date falls on the next day.
                                                    AppointmentDetails appDetails = new AppointmentDetails()
                                                    {
                                                        data_key = "",
                                                        work_order_no = NewWo.BilagsNr,
                                                        owner_key = employee_id.ToString(),
                                                        start_date = start.Date,
                                                        start_datetime = start,
                                                        end_date = end.Date,
                                                        end_datetime = end,
                                                        subject = "",
                                                        description = "",
                                                        internal_note = "",
                                                        all_day_event = false,
                                                        appointment_type = "workorder",
                                                        internal_type = 0,
                                                        locked = false,
                                                        location = ""
                                                    };

                                                    // The id from the schedule service becomes the
                                                    // data_key for the mobile calendar sync. Any failure
                                                    // in creating or syncing the appointment is
                                                    // swallowed, so work-order creation carries on.
                                                    var response = Functions.ScheduleFunctions.AddScheduleAppointment(appDetails);
                                                    appDetails.data_key = response.id;

                                                    // This is the only await in the handler. While it is
                                                    // pending, the UI thread handles other input, and
                                                    // the loop resumes on the UI thread afterwards.
                                                    await LandaroMobileFunctions.CalendarLandaroToApp_Single(appDetails);
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }

                                        }
                                    }
                                    // A new wait form is shown and closed for each ServiceNo that
                                    // is processed, so only one is open at a time.
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                }
                            }

                        }


                        // The form closes after the run even if nothing was created. In that case
                        // both voucher numbers in the message are empty.
                        LandaroMessageBox.Show("Arbejdsordre bilag " + WoFrmDate + " til " + WoToDate + " er oprettet",
                               "www.serviceportal.example",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
                        // Closing ends the session without reloading the grid. The advanced
                        // periods are seen only when the form is opened again.
                        Close();
                    }
                }
                catch (Exception exc)
                {
                    // Any exception in the run lands here. Rows already handled keep their work
                    // orders and advanced periods, and the remaining rows are not processed. No
                    // summary message is shown, and the form stays open.
                    Exception ex = exc;
                    if (_runWaitForm != null)
                    {
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    // The timestamp in the log key has "/" and spaces turned into "_" and ":"
                    // removed, so a time of 14:22:10 appears as 142210.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ServiceCharging.cs buPrintList_Click (#YES)", ex, "");
                }
            }

        }

        /// <summary>
        /// Runs the same reload that the filter controls trigger.
        /// </summary>
        private void BtnGetServices_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Prints the due lines for the period in the date editors, with the include-earlier flag
        /// and the type filter, through the ServiceLinesToCharging report in language dk. The ticks
        /// in the grid play no part.
        /// </summary>
        private void buPrint_Click(object sender, EventArgs e)
        {
            string language = "dk";
            ReportDetailData myReportDetails = ReportDetail.GetReportDetail(null, "ServiceLinesToCharging", null, null, null, language);

            PromptPrint printDialog1 = new PromptPrint();
            List<Landaro.Utilities.RepOutputType> typeList = new List<RepOutputType>();
            typeList.Add(RepOutputType.ToBackgroundPrinter);
            typeList.Add(RepOutputType.Print2Pdf);
            typeList.Add(RepOutputType.Print2Xls);
            // The three listed output types are removed from the prompt, so the user cannot choose
            // them.
            printDialog1.RemoveFromList = typeList;
            // The copy count starts at the number of copies configured for the report.
            printDialog1.tbNumberOfCopies.Value = myReportDetails.NumCopies;

            DialogResult _newDialogResult = printDialog1.ShowDialog();
            if (_newDialogResult == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = printDialog1.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)printDialog1.tbNumberOfCopies.Value;
            }
            else if (_newDialogResult == DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                // Any other dialog result falls back to output index 0 and one copy.
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            printDialog1.Dispose();

            // Cancel sets the output to -1, which skips printing. Any other dialog result prints.
            if (GlobalVar.PrintOutputTo > -1)
            {
                _medtagTidligere = cbMedtagTidligere.Checked;
                DateTime frmDate = dtpFromDate.DateTime;
                DateTime toDate = dtpToDate.DateTime;
                ReportsService myReport = new ReportsService(myReportDetails);
                
                // A type id of 0 means no type filter for the report.
                int idSelected = 0;
                if (cbType.ActiveRow != null)
                {
                    // A type value that does not parse leaves 0, which is the no-filter value.
                    int.TryParse(cbType.Value.ToString(), out idSelected);
                }
                else
                {
                    idSelected = 0;
                }
                // A false result brings up the no-lines message. A true result needs no further
                // action here.
                if (myReport.PrintServiceLines(myReportDetails, (int)LandaroLastUsedTable.serviceCall, "", frmDate, toDate, _medtagTidligere, idSelected.ToString()))
                {

                }
                else
                {
                    LandaroMessageBox.Show("Der findes ingen linjer til opkrævning\ni den angivet periode!",
                                   "www.serviceportal.example",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk);
                }
            }

        }

        private void buPrintList_Click(object sender, EventArgs e)
        {

            
        }

        /// <summary>
        /// Index 0 of the year combo is the current year and index 1 is next year. Any other value
        /// changes nothing and does not reload.
        /// </summary>
        private void ucbMonth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ucbYear.SelectedIndex == 0)
            {
                // Setting both dates fires their ValueChanged handlers, and each handler calls
                // LoadData. The explicit call below is one more reload on top of those.
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
                // The end date uses the month of the new from date, so both editors always sit in
                // the same month.
                dtpToDate.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year);
                LoadData();
            }
            else if (ucbYear.SelectedIndex == 1)
            {
                // For example, index 11 with next year selected gives the 1st to the last day of
                // December of next year.
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year + 1, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year + 1);
                LoadData();
            }
        }

        /// <summary>
        /// Handles a change of year exactly as the month handler does, with the same two date
        /// assignments and the same reloads.
        /// </summary>
        private void ucbYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ucbYear.SelectedIndex == 0)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year);
                LoadData();
            }
            else if (ucbYear.SelectedIndex == 1)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year + 1, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = ToolLib.DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year + 1);
                LoadData();
            }
        }

        /// <summary>
        /// Reloads with the new include-earlier value. LoadData reads the checkbox itself.
        /// </summary>
        private void cbMedtagTidligere_CheckedChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Shapes the type drop-down. Only type_id and name are shown, both read-only and marked
        /// sorted descending, with single-row selection.
        /// </summary>
        private void cbType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int col = 0;
            cbType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            cbType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbType.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            col += 1;
            band.Columns["type_id"].Header.Caption = "Id";
            band.Columns["type_id"].Width = 50;
            band.Columns["type_id"].Hidden = false;
            band.Columns["type_id"].Header.VisiblePosition = col;
            band.Columns["type_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["type_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["type_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            col += 1;
            band.Columns["name"].Header.Caption = "Type";
            band.Columns["name"].Width = 150;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].Header.VisiblePosition = col;
            band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;



            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Every text change in the type combo triggers a full reload.
        /// </summary>
        private void cbType_TextChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Each value change reloads, so editing both ends of the period by hand reloads twice.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dtpToDate_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// ClickRow toggles the tick, so each row is first forced to false so that the toggle ends
        /// on true. Because of this, every row that expires early raises its own prompt.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
                // The loop runs over the grid's rows, not InvLines, so ClickRow's expiry check and
                // prompt run once per grid row.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _tmp_row in GridServices.Rows)
                {
                    _tmp_row.Cells["MakeThisService"].Value = false;
                    ClickRow(_tmp_row);
                }
                
                // The label and the button are updated once, after the loop.
                SetSelectedRows();


            if (check_has_selected()) BtnApproved.Enabled = true;
            else BtnApproved.Enabled = false;

            // Focus then moves to the grid's filter row.
            GridServices.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// This mirrors the mark-all handler. Each row is forced to true so that ClickRow's toggle
        /// ends on false, and no prompt appears.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _tmp_row in GridServices.Rows)
                {
                    // Setting the tick to true first sends ClickRow into its untick branch, which
                    // also resets the row's colors.
                    _tmp_row.Cells["MakeThisService"].Value = true;

                    ClickRow(_tmp_row);

                }

            SetSelectedRows();

            if (check_has_selected()) BtnApproved.Enabled = true;
            else BtnApproved.Enabled = false;

            GridServices.Rows.FilterRow.Activate();
        }

        #region Column Chooser
        /// <summary>
        /// The chooser gets the layout captured in Shown, the code-defined layout captured in
        /// InitializeLayout, and the form name.
        /// </summary>
        private void BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridServices, this.Name, e, df_grid_display);
        }
        #endregion

        #region Code and methods

        /// <summary>
        /// Reloads the due agreements for the current period, type filter and include-earlier
        /// option. All ticks are lost, and the grid is rebuilt from a new table.
        /// </summary>
        private void LoadData()
        {
            // Each reload opens its own connection. Its adapter runs the query, and the connection
            // is disposed at the end.
            using (db_conn conn_par = new db_conn())
            {
                // The grid is unbound first so that InitializeLayout runs again for the new table.
                GridServices.DataSource = null;
                _medtagTidligere = cbMedtagTidligere.Checked;
                total = 0.00M;

                // An active row in the type combo narrows the list to that type. With no active
                // row, every type is returned.
                if (cbType.ActiveRow != null) InvLines = db_service_func.get_service_lines_to_invoice(active_status.ACTIVE, null, dtpFromDate.DateTime.Date, dtpToDate.DateTime.Date, _medtagTidligere, cbType.Value.ToString(), conn_par.da);
                else InvLines = db_service_func.get_service_lines_to_invoice(active_status.ACTIVE, null, dtpFromDate.DateTime.Date, dtpToDate.DateTime.Date, _medtagTidligere, conn_par.da);

                // The tick column exists only in memory. It starts as false on every row, and the
                // approval step picks rows by this column.
                DataColumn booleancolumn = new DataColumn("MakeThisService");
                // Type.GetType on System.Boolean gives the bool type, so Field<bool> can read the
                // column.
                booleancolumn.DataType = System.Type.GetType("System.Boolean");
                booleancolumn.DefaultValue = false;
                booleancolumn.AllowDBNull = true;
                InvLines.Columns.Add(booleancolumn);

                // Binding the new table runs InitializeLayout, then InitializeRow for each row.
                GridServices.DataSource = InvLines;

                // The print buttons become available after the first load, whatever the number of
                // rows.
                buPrint.Enabled = true;
                buPrintList.Enabled = true;
                // This is immediately replaced by the check below. Right after a reload nothing is
                // ticked, so the button ends up disabled.
                BtnApproved.Enabled = true;
                if (check_has_selected()) BtnApproved.Enabled = true;
                else BtnApproved.Enabled = false;
            }
        }
        
        /// <summary>
        /// Fills the combo with the twelve month names in the current culture, in upper case, so
        /// that combo index = month number − 1. It always returns 1.
        /// </summary>
        public static int FillMonth2UltraComboEditor(Infragistics.Win.UltraWinEditors.UltraComboEditor _ucTime)
        {

            List<string> list = new List<string>();

            for (int i = 1; i <= 12; i++)
            {
                // MonthName with false gives the full, unabbreviated name for month i.
                list.Add(Microsoft.VisualBasic.DateAndTime.MonthName(i, false).ToUpper()); // get month in local foramt
            }
            // The source is cleared before the new list is set, so the combo rebinds even if it
            // already had a source.
            _ucTime.DataSource = null;
            _ucTime.DataSource = list;
            return 1; // all went well
        }

        #endregion

        #region Code and methods

        /// <summary>
        /// Toggles the MakeThisService tick on one row. Ticking first checks that the agreement
        /// does not expire before the coming period ends, and asks the user if it does. Unticking
        /// always succeeds. The return value is always true.
        /// </summary>
        private bool ClickRow(Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow)
        {
            bool sw = true;
            bool _adsf = false;
            // The current tick is read as text and parsed. Null or DBNull gives an empty string,
            // which parses as false, so such a row goes down the tick branch.
            object _kkj = _thisRow.Cells["MakeThisService"].Value;
            bool.TryParse(Convert.ToString(_kkj), out _adsf);

            // An unticked row is about to be ticked, so the expiry check runs first.
            if (!_adsf)
            {
                object _v_asd = _thisRow.Cells["SlutDate"].Value;
                DateTime _udlobs_dato;
                // SlutDate is the expiry date that is compared below.
                DateTime.TryParse(Convert.ToString(_v_asd), out _udlobs_dato);

                object _v_n = _thisRow.Cells["Interval"].Value;
                int _interval;
                // An Interval that cannot be parsed leaves 0 and is handled as the first case.
                int.TryParse(Convert.ToString(_v_n), out _interval);

                // The interval text written by InitializeRow is quoted in the prompt.
                string _ss = Convert.ToString(_thisRow.Cells["MaanedStr"].Value);

                // This is a hard cast, so NextDate must hold a DateTime here. InitializeRow fills
                // an empty NextDate from StartDate so that the cast has a value.
                DateTime _next_dato = (DateTime)_thisRow.Cells["NextDate"].Value;

                // Each case moves NextDate forward by one interval and then back one day, giving
                // the last day covered by the period about to be created. For example, a monthly
                // row whose NextDate is the 1st of a month yields the last day of that same month,
                // and a weekly row yields NextDate plus 6 days. An interval code outside 0 to 10
                // leaves NextDate unchanged.
                switch (_interval)
                {
                    case 0: //måned
                        _next_dato = _next_dato.AddMonths(1);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    // Quarterly example: a NextDate on the 15th gives the 14th, three months
                    // later.
                    case 1: // kvartal
                        _next_dato = _next_dato.AddMonths(3);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    case 2: // 1/2 år
                        _next_dato = _next_dato.AddMonths(6);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    // Yearly example: a NextDate on the 1st of a month gives the last day of the
                    // previous month, one year on.
                    case 3: // år
                        _next_dato = _next_dato.AddYears(1);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    case 4: // uge
                        _next_dato = _next_dato.AddDays(7);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    case 5: // hver 2. uge
                        _next_dato = _next_dato.AddDays(14);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    case 6: // hver 3. uge
                        _next_dato = _next_dato.AddDays(21);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    case 7: // 2 måneder
                        _next_dato = _next_dato.AddMonths(2);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    case 8: // 4 måneder
                        _next_dato = _next_dato.AddMonths(4);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    case 9:
                        _next_dato = _next_dato.AddYears(2);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                    case 10:
                        _next_dato = _next_dato.AddYears(3);
                        _next_dato = _next_dato.AddDays(-1);
                        break;
                }
                // add_is_true decides whether the tick is set.
                bool add_is_true = false;
                // If SlutDate is empty or cannot be parsed, TryParse leaves DateTime.MinValue, and
                // that counts as an agreement with no expiry. Otherwise the row is ticked without
                // asking only when the agreement ends strictly after the period end. An expiry on
                // that exact day still brings up the prompt.
                if (_udlobs_dato.Date == DateTime.MinValue || _udlobs_dato.Date > _next_dato.Date)
                    add_is_true = true;
                else
                {
                    // The prompt shows the period end, the interval text and the expiry date. OK
                    // ticks the row anyway, and Cancel leaves it unticked.
                    if (LandaroMessageBox.Show("Abonnementet udløber før " + _next_dato.ToString("dd-MM-yyyy") + " (" + _ss + ")." + System.Environment.NewLine + "Ønsker du stadigvæk at mærkere denne linje?" + System.Environment.NewLine + "(Udløbsdato: " + _udlobs_dato.Date.ToString("dd-MM-yyyy") + ")",
                            "Dato konfilkt",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Asterisk) == DialogResult.OK) add_is_true = true;
                }

                // If the user cancels the expiry prompt, the row stays unticked and keeps its
                // current look.
                if (add_is_true)
                {
                    _thisRow.Cells["MakeThisService"].Value = true;

                    _thisRow.Cells["MakeThisService"].Appearance.ResetBackColor();
                    _thisRow.Cells["MakeThisService"].Appearance.ResetForeColor();
                    // A ticked row gets the GridStatus 3 Light style resource across the whole
                    // row.
                    _thisRow.Appearance.StyleResourceName = "GridStatus 3 Light";


                    _thisRow.Refresh();
                }
            }
            else
            {
                // Unticking needs no check. It clears the row style and gives the tick cell an
                // explicit white background and black text.
                _thisRow.Cells["MakeThisService"].Value = false;

                _thisRow.Cells["MakeThisService"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThisService"].Appearance.ResetForeColor();
                _thisRow.Cells["MakeThisService"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThisService"].Appearance.ForeColor = Color.Black;
                _thisRow.Cells["MakeThisService"].Appearance.BackColor = Color.White;
                _thisRow.Appearance.StyleResourceName = ""; ;
                _thisRow.Refresh();
            }


            // Deactivating the cell commits the value just written, so that InvLines sees the new
            // tick before check_has_selected and SetSelectedRows read it.
            GridServices.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.DeactivateActiveCell);

            return sw;
        }

        /// <summary>
        /// Returns true as soon as one row is ticked. A null or DBNull tick parses as false.
        /// </summary>
        private bool check_has_selected()
        {
            // InvLines is scanned, not the grid. A ticked row hidden by a grid filter still counts
            // and keeps the approve button enabled.
            bool _tjeck_sw = false;
            foreach (DataRow _selrow in InvLines.Rows)
            {
                bool _sw = false;
                object _vv = _selrow["MakeThisService"];
                bool.TryParse(Convert.ToString(_vv), out _sw);
                if (_sw)
                {
                    _tjeck_sw = true;
                    break;
                }

            }

            return _tjeck_sw;
        }

        #endregion

        /// <summary>
        /// The label reads "processed / total". Without an argument, the total is the number of
        /// ticked rows. During approval, the caller passes the size of the selection snapshot
        /// instead.
        /// </summary>
        private void SetSelectedRows(int? Count= null)
        {
            // A null Count means the ticks are counted now. The approval loop passes its snapshot
            // size instead.
            if (Count == null)
            {
                // Field<bool> throws on DBNull. This relies on the column default of false filling
                // every row.
                var SelLines = from SelectedLines in InvLines.AsEnumerable()    // count selected
                               where SelectedLines.Field<bool>("MakeThisService") == true
                               select SelectedLines;

                Count = SelLines.Count();
            }

            lCabinetCountNow.Text = progresscount + " / " + Count;
            // Refresh paints the label at once. This matters during the approval loop, when the UI
            // thread is busy and normal painting has to wait.
            lCabinetCountNow.Refresh();
        }

        /// <summary>
        /// The designer container is released only on an explicit dispose, and then the base form
        /// does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer control tree and wires the events: the grid's InitializeLayout,
        /// InitializeRow, BeforeColumnChooserDisplayed and MouseUp, the date editors' ValueChanged,
        /// the combos' SelectionChangeCommitted, cbType's InitializeLayout and TextChanged, the
        /// checkbox, the buttons, and the form's Load and Shown. The year combo gets its two items
        /// here. BtnApproved and buPrint start disabled, and the panel holding BtnGetServices is
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceCharging));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.GridServices = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.tbTotalGroupAndSub = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.BtnGetServices = new Infragistics.Win.Misc.UltraButton();
            this.SaveToXML = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.buPrintList = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.label29 = new System.Windows.Forms.Label();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtnApproved = new Infragistics.Win.Misc.UltraButton();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lCabinetCountNow = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.buPrint = new Infragistics.Win.Misc.UltraButton();
            this.cbType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMedtagTidligere = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ucbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dtpInvoiceDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCharging_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridServices)).BeginInit();
            this.panel3.SuspendLayout();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalGroupAndSub)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedtagTidligere)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // AbbCharging_Fill_Panel
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel4);
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel3);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(1245, 740);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.GridServices);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 103);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1245, 637);
            this.panel4.TabIndex = 623;
            // 
            // GridServices
            // 
            this.GridServices.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridServices.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridServices.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridServices.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridServices.DisplayLayout.GroupByBox.Hidden = true;
            this.GridServices.DisplayLayout.MaxColScrollRegions = 1;
            this.GridServices.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridServices.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridServices.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridServices.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.GridServices.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.GridServices.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridServices.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridServices.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridServices.DisplayLayout.Override.CellPadding = 0;
            this.GridServices.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridServices.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridServices.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.GridServices.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.GridServices.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridServices.DisplayLayout.Override.RowSelectorWidth = 45;
            this.GridServices.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.GridServices.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.GridServices.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridServices.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridServices.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridServices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridServices.Location = new System.Drawing.Point(0, 0);
            this.GridServices.Name = "GridServices";
            this.GridServices.Size = new System.Drawing.Size(1243, 635);
            this.GridServices.TabIndex = 623;
            this.GridServices.Text = "ultraGrid1";
            this.GridServices.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridServices_InitializeLayout);
            this.GridServices.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridServices_InitializeRow);
            this.GridServices.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed);
            this.GridServices.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridServices_MouseUp);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.ultraPanel4);
            this.panel3.Controls.Add(this.ultraPanel3);
            this.panel3.Controls.Add(this.ultraPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1245, 103);
            this.panel3.TabIndex = 622;
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.tbTotalGroupAndSub);
            this.ultraPanel4.ClientArea.Controls.Add(this.label22);
            this.ultraPanel4.Location = new System.Drawing.Point(1054, 5);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(55, 75);
            this.ultraPanel4.TabIndex = 20;
            // 
            // tbTotalGroupAndSub
            // 
            this.tbTotalGroupAndSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.BackColorDisabled2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Right";
            this.tbTotalGroupAndSub.Appearance = appearance1;
            this.tbTotalGroupAndSub.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.tbTotalGroupAndSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotalGroupAndSub.Location = new System.Drawing.Point(81, 22);
            this.tbTotalGroupAndSub.Name = "tbTotalGroupAndSub";
            this.tbTotalGroupAndSub.ReadOnly = true;
            this.tbTotalGroupAndSub.Size = new System.Drawing.Size(356, 41);
            this.tbTotalGroupAndSub.TabIndex = 607;
            this.tbTotalGroupAndSub.Visible = false;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label22.Location = new System.Drawing.Point(3, 32);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(61, 25);
            this.label22.TabIndex = 606;
            this.label22.Text = "Total";
            this.label22.Visible = false;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.pictureBox4);
            this.ultraPanel3.ClientArea.Controls.Add(this.BtnGetServices);
            this.ultraPanel3.ClientArea.Controls.Add(this.SaveToXML);
            this.ultraPanel3.ClientArea.Controls.Add(this.label7);
            this.ultraPanel3.ClientArea.Controls.Add(this.label8);
            this.ultraPanel3.ClientArea.Controls.Add(this.buPrintList);
            this.ultraPanel3.ClientArea.Controls.Add(this.pictureBox7);
            this.ultraPanel3.Location = new System.Drawing.Point(975, 5);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(73, 75);
            this.ultraPanel3.TabIndex = 40;
            this.ultraPanel3.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(47, 13);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 607;
            this.pictureBox4.TabStop = false;
            // 
            // BtnGetServices
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.BtnGetServices.Appearance = appearance2;
            this.BtnGetServices.Location = new System.Drawing.Point(129, 17);
            this.BtnGetServices.Name = "BtnGetServices";
            this.BtnGetServices.Padding = new System.Drawing.Size(15, 0);
            this.BtnGetServices.ShowOutline = false;
            this.BtnGetServices.Size = new System.Drawing.Size(109, 40);
            this.BtnGetServices.TabIndex = 551;
            this.BtnGetServices.Text = "Start";
            this.BtnGetServices.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnGetServices.Click += new System.EventHandler(this.BtnGetServices_Click);
            // 
            // SaveToXML
            // 
            this.SaveToXML.Enabled = false;
            this.SaveToXML.Location = new System.Drawing.Point(99, 9);
            this.SaveToXML.Name = "SaveToXML";
            this.SaveToXML.Size = new System.Drawing.Size(28, 23);
            this.SaveToXML.TabIndex = 537;
            this.SaveToXML.Text = "Eksport";
            this.SaveToXML.UseVisualStyleBackColor = true;
            this.SaveToXML.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label7.Location = new System.Drawing.Point(254, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 616;
            this.label7.Text = "Oversigt";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label8.Location = new System.Drawing.Point(14, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 569;
            this.label8.Text = "Find";
            // 
            // buPrintList
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buPrintList.Appearance = appearance3;
            this.buPrintList.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.buPrintList.Enabled = false;
            this.buPrintList.Location = new System.Drawing.Point(303, 9);
            this.buPrintList.Name = "buPrintList";
            this.buPrintList.Padding = new System.Drawing.Size(3, 0);
            this.buPrintList.ShowOutline = false;
            this.buPrintList.Size = new System.Drawing.Size(64, 19);
            this.buPrintList.TabIndex = 615;
            this.buPrintList.Text = "Ret";
            this.buPrintList.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrintList.Visible = false;
            this.buPrintList.Click += new System.EventHandler(this.buPrintList_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(229, 9);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(20, 20);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 614;
            this.pictureBox7.TabStop = false;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.ultraPanel1.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.ultraPanel1.ClientArea.Controls.Add(this.label29);
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpToDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox1);
            this.ultraPanel1.ClientArea.Controls.Add(this.BtnApproved);
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpFromDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.lCabinetCountNow);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox6);
            this.ultraPanel1.ClientArea.Controls.Add(this.buPrint);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbType);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbMedtagTidligere);
            this.ultraPanel1.ClientArea.Controls.Add(this.ucbYear);
            this.ultraPanel1.ClientArea.Controls.Add(this.label3);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox9);
            this.ultraPanel1.ClientArea.Controls.Add(this.ucbMonth);
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpInvoiceDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.label2);
            this.ultraPanel1.ClientArea.Controls.Add(this.label4);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(958, 101);
            this.ultraPanel1.TabIndex = 10;
            // 
            // buUnmarkAllFrom
            // 
            this.buUnmarkAllFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.buUnmarkAllFrom.Appearance = appearance4;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(46, 69);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 669;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            this.buMarkAllFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance5.Image = resources.GetObject("appearance5.Image");
            this.buMarkAllFrom.Appearance = appearance5;
            this.buMarkAllFrom.Location = new System.Drawing.Point(10, 69);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 668;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.Green;
            this.label29.Location = new System.Drawing.Point(676, 15);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(98, 15);
            this.label29.TabIndex = 605;
            this.label29.Text = "Antal behandlet: ";
            // 
            // dtpToDate
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.dtpToDate.Appearance = appearance6;
            this.dtpToDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpToDate.BackColor = System.Drawing.Color.White;
            this.dtpToDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.Location = new System.Drawing.Point(227, 38);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.NullText = "00-00-0000";
            this.dtpToDate.Size = new System.Drawing.Size(96, 21);
            this.dtpToDate.TabIndex = 40;
            this.dtpToDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpToDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.ValueChanged += new System.EventHandler(this.dtpToDate_ValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(651, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 606;
            this.pictureBox1.TabStop = false;
            // 
            // BtnApproved
            // 
            appearance7.StyleResourceName = "btn_green_120_40";
            this.BtnApproved.Appearance = appearance7;
            this.BtnApproved.Enabled = false;
            this.BtnApproved.Location = new System.Drawing.Point(667, 46);
            this.BtnApproved.Name = "BtnApproved";
            this.BtnApproved.Padding = new System.Drawing.Size(15, 0);
            this.BtnApproved.ShowOutline = false;
            this.BtnApproved.Size = new System.Drawing.Size(120, 40);
            this.BtnApproved.TabIndex = 80;
            this.BtnApproved.Text = "Godkend";
            this.BtnApproved.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnApproved.Click += new System.EventHandler(this.BtnApproved_Click);
            // 
            // dtpFromDate
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.Appearance = appearance8;
            this.dtpFromDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpFromDate.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.Location = new System.Drawing.Point(109, 38);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.NullText = "00-00-0000";
            this.dtpFromDate.Size = new System.Drawing.Size(96, 21);
            this.dtpFromDate.TabIndex = 30;
            this.dtpFromDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpFromDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            // 
            // lCabinetCountNow
            // 
            this.lCabinetCountNow.AutoSize = true;
            this.lCabinetCountNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCabinetCountNow.ForeColor = System.Drawing.Color.Green;
            this.lCabinetCountNow.Location = new System.Drawing.Point(780, 15);
            this.lCabinetCountNow.Name = "lCabinetCountNow";
            this.lCabinetCountNow.Size = new System.Drawing.Size(14, 15);
            this.lCabinetCountNow.TabIndex = 588;
            this.lCabinetCountNow.Text = "0";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(10, 10);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 616;
            this.pictureBox6.TabStop = false;
            // 
            // buPrint
            // 
            appearance9.StyleResourceName = "btn_yellow_120_40";
            this.buPrint.Appearance = appearance9;
            this.buPrint.Enabled = false;
            this.buPrint.Location = new System.Drawing.Point(824, 46);
            this.buPrint.Name = "buPrint";
            this.buPrint.Padding = new System.Drawing.Size(3, 0);
            this.buPrint.ShowOutline = false;
            this.buPrint.Size = new System.Drawing.Size(120, 40);
            this.buPrint.TabIndex = 90;
            this.buPrint.Text = "Print oversigt";
            this.buPrint.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrint.Click += new System.EventHandler(this.buPrint_Click);
            // 
            // cbType
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.Black;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            appearance10.TextHAlignAsString = "Center";
            this.cbType.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbType.DisplayLayout.Appearance = appearance11;
            this.cbType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cbType.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.cbType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbType.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.cbType.DisplayLayout.MaxColScrollRegions = 1;
            this.cbType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbType.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbType.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.cbType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cbType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.cbType.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbType.DisplayLayout.Override.CellAppearance = appearance18;
            this.cbType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbType.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.cbType.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.cbType.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.cbType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.cbType.DisplayLayout.Override.RowAppearance = appearance21;
            this.cbType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbType.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.cbType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(440, 37);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(179, 22);
            this.cbType.TabIndex = 60;
            this.cbType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbType_InitializeLayout);
            this.cbType.TextChanged += new System.EventHandler(this.cbType_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label1.Location = new System.Drawing.Point(36, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 614;
            this.label1.Text = "Periode:";
            // 
            // cbMedtagTidligere
            // 
            this.cbMedtagTidligere.AutoSize = true;
            this.cbMedtagTidligere.BackColor = System.Drawing.Color.Transparent;
            this.cbMedtagTidligere.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbMedtagTidligere.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbMedtagTidligere.Checked = true;
            this.cbMedtagTidligere.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMedtagTidligere.Location = new System.Drawing.Point(373, 69);
            this.cbMedtagTidligere.Name = "cbMedtagTidligere";
            this.cbMedtagTidligere.Size = new System.Drawing.Size(209, 17);
            this.cbMedtagTidligere.TabIndex = 70;
            this.cbMedtagTidligere.Text = "Medtag tidligere ikke opkrævet linjer?";
            this.cbMedtagTidligere.CheckedChanged += new System.EventHandler(this.cbMedtagTidligere_CheckedChanged);
            // 
            // ucbYear
            // 
            appearance23.TextHAlignAsString = "Center";
            this.ucbYear.Appearance = appearance23;
            this.ucbYear.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ucbYear.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            this.ucbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Indeværende år";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Næste år";
            this.ucbYear.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ucbYear.Location = new System.Drawing.Point(227, 10);
            this.ucbYear.Name = "ucbYear";
            this.ucbYear.Size = new System.Drawing.Size(96, 21);
            this.ucbYear.TabIndex = 20;
            this.ucbYear.SelectionChangeCommitted += new System.EventHandler(this.ucbYear_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label3.Location = new System.Drawing.Point(36, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 622;
            this.label3.Text = "Vælg måned";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(344, 11);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 618;
            this.pictureBox9.TabStop = false;
            // 
            // ucbMonth
            // 
            appearance24.TextHAlignAsString = "Center";
            this.ucbMonth.Appearance = appearance24;
            this.ucbMonth.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ucbMonth.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            this.ucbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucbMonth.Location = new System.Drawing.Point(109, 10);
            this.ucbMonth.Name = "ucbMonth";
            this.ucbMonth.Size = new System.Drawing.Size(96, 21);
            this.ucbMonth.TabIndex = 10;
            this.ucbMonth.SelectionChangeCommitted += new System.EventHandler(this.ucbMonth_SelectionChangeCommitted);
            // 
            // dtpInvoiceDate
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.dtpInvoiceDate.Appearance = appearance25;
            this.dtpInvoiceDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpInvoiceDate.BackColor = System.Drawing.Color.White;
            this.dtpInvoiceDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpInvoiceDate.Location = new System.Drawing.Point(440, 10);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.NullText = "00-00-0000";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(96, 21);
            this.dtpInvoiceDate.TabIndex = 50;
            this.dtpInvoiceDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpInvoiceDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label2.Location = new System.Drawing.Point(370, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 620;
            this.label2.Text = "Fakturadato";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label4.Location = new System.Drawing.Point(370, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 627;
            this.label4.Text = "Type";
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Left
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 740);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Right
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1253, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 740);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Top
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1261, 32);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Bottom
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 772);
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1261, 8);
            // 
            // ServiceCharging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1261, 780);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ServiceCharging";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Service oprettelse";
            this.Load += new System.EventHandler(this.ServiceCharging_Load);
            this.Shown += new System.EventHandler(this.ServiceCharging_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCharging_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridServices)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ClientArea.PerformLayout();
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalGroupAndSub)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedtagTidligere)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
