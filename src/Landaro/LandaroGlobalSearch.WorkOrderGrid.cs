/*
 * Configures and drives the work-order result grid of the global search form. The layout handler
 * first hides every bound column, then adds unbound display columns and shows, orders, sizes and
 * captions a chosen set, and finally stores the resulting layout in grid_display_work_order for
 * the column chooser handler. InitializeRow depends on the unbound columns created there: it fills
 * StatusTxt, StatusSort, DayText and AnsvarligInit from the bound OpgStatus, OpgPlanStartDate and
 * OpgAnsvarlig values and assigns a status style resource. AfterRowActivate copies that style to
 * the band's row highlight. Double-clicking a single selected row opens one of two work order
 * forms depending on status, and LoadData trims the search text and runs each enabled search
 * category in turn.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using NorraRix;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Landaro
{
    public partial class LandaroGlobalSearch : Form
    {
        /// <summary>
        /// Builds the band 0 layout in a fixed sequence: hide and reset all bound columns,
        /// configure each displayed column with an increasing VisiblePosition, set captions, then
        /// apply grid overrides and capture and select the display layout.
        /// </summary>
        private void GridWorkOrder_InitializeLayout(object sender,
            InitializeLayoutEventArgs e)
        {
            // Position counter that is incremented before each column section, so StatusTxt gets
            // position 1, BilagsNr 2, BilagsDato 3, AnsvarligInit 4, OpgPlanStartDate 5 and so on
            // down to Locked; position 0 is never assigned here.
            int i = 0;

            UltraGridBand g = GridWorkOrder.DisplayLayout.Bands[0];

            // Keys listed here are kept out of the column chooser by the loop below, so the user
            // cannot toggle them there; every other bound column stays available in the chooser
            // while starting hidden.
            string[] arr = { "BilagsNr", "proj_no", "OpgPlanStartDate", "OpgPlanSlutDate",
                                        "BilagsDato", "FakKundeNr",
                                        "FakKundeNavn",
                                        "FakKundeAdr1",
                                        "FakKundePostNr",
                                        "FakKundeBy",
                                        "LeveringsDato",
                                        "OpgBeskrivelse",
                                        "OpgTitle",
                                        "OpgInternTxt",
                                        "Subtotal",
                                        "Locked",
                                        "LockedBy",
                                        "PDFEmail",
                                        "sync_to_mobil",
                                        "LevKundeNr",
                                        "LevKundeNavn",
                                        "LevKundeAtt",
                                        "LevKundeAdr1",
                                        "LevKundePostNr",
                                        "LevKundeBy",
                                        "KundeReference"
                                    };

            // Every bound column starts hidden with default filter settings, so only columns
            // explicitly set to Hidden = false further down are visible after this method; unbound
            // columns added later are not covered by this loop and get set_default individually.
            for (int index = 0; index <= g.Columns.Count - 1; index++)
            {
                g.Columns[index].Hidden = true;
                GridFilter.set_default(g.Columns[index]);
                g.Columns[index].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                // Passes Key.Equals as a method group, so a column is matched only when its key
                // equals an array entry exactly, case included.
                if (arr.Any(g.Columns[index].Key.Equals))
                {
                    g.Columns[index].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }
            }

            //status
            i++;
            // The existence check lets the layout be initialized again without adding a second
            // unbound column with the same key; the same pattern is used for every unbound column
            // below.
            if (!g.Columns.Exists("StatusTxt")) g.Columns.Add("StatusTxt");
            GridFilter.set_default(g.Columns["StatusTxt"]);
            g.Columns["StatusTxt"].Style = ColumnStyle.Default;
            g.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            g.Columns["StatusTxt"].DataType = typeof(string);
            g.Columns["StatusTxt"].Hidden = false;
            g.Columns["StatusTxt"].Header.VisiblePosition = i;
            // Width, MinWidth and MaxWidth are all 80, so the status column cannot be resized by
            // the user.
            g.Columns["StatusTxt"].Width = 80;
            g.Columns["StatusTxt"].MinWidth = 80;
            g.Columns["StatusTxt"].MaxWidth = 80;
            g.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Left;
            g.Columns["StatusTxt"].CellActivation = Activation.AllowEdit;
            // Hidden numeric companion to StatusTxt; InitializeRow writes a sort key into it for
            // each row, and it is excluded from the chooser so it never shows.
            if (!g.Columns.Exists("StatusSort")) g.Columns.Add("StatusSort");
            g.Columns["StatusSort"].DataType = typeof(short);
            g.Columns["StatusSort"].Hidden = true;
            g.Columns["StatusSort"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // bilagsnr
            i++;
            // BilagsNr is shown without the filter clear button and filter operator, and its text
            // is right-aligned like the other numeric and date columns.
            g.Columns["BilagsNr"].Width = 80;
            g.Columns["BilagsNr"].MinWidth = 80;
            g.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            g.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            g.Columns["BilagsNr"].Header.VisiblePosition = i;
            g.Columns["BilagsNr"].Hidden = false;
            g.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            //Dato oprettet
            i++;
            g.Columns["BilagsDato"].Width = 75;
            g.Columns["BilagsDato"].Header.VisiblePosition = i;
            // Given a position in the sequence but left hidden, so it can be shown from the column
            // chooser only if it is not in the excluded key list; BilagsDato is in that list.
            g.Columns["BilagsDato"].Hidden = true;
            g.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Right;
            g.Columns["BilagsDato"].CellActivation = Activation.AllowEdit;

            //Ansvarlig (Init)
            i++;
            // Unbound column that receives the responsible person's user name, looked up per row
            // in InitializeRow from the bound OpgAnsvarlig id.
            if (!g.Columns.Exists("AnsvarligInit")) g.Columns.Add("AnsvarligInit");
            GridFilter.set_default(g.Columns["AnsvarligInit"]);
            g.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            g.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            g.Columns["AnsvarligInit"].DataType = typeof(string);
            g.Columns["AnsvarligInit"].Hidden = false;
            g.Columns["AnsvarligInit"].Header.VisiblePosition = i;
            g.Columns["AnsvarligInit"].Width = 100;
            g.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Left;
            g.Columns["AnsvarligInit"].CellActivation = Activation.AllowEdit;

            //plan start
            i++;
            g.Columns["OpgPlanStartDate"].Width = 75;
            g.Columns["OpgPlanStartDate"].Header.VisiblePosition = i;
            g.Columns["OpgPlanStartDate"].Hidden = false;
            g.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Right;
            g.Columns["OpgPlanStartDate"].CellActivation = Activation.AllowEdit;

            //ugedag
            i++;
            // Unbound weekday column filled in InitializeRow from OpgPlanStartDate; it starts
            // hidden but is not in the excluded list, so it stays available in the chooser.
            if (!g.Columns.Exists("DayText")) g.Columns.Add("DayText");
            GridFilter.set_default(g.Columns["DayText"]);
            g.Columns["DayText"].Style = ColumnStyle.Default;
            g.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            g.Columns["DayText"].DataType = typeof(string);
            g.Columns["DayText"].Hidden = true;
            g.Columns["DayText"].Header.VisiblePosition = i;
            g.Columns["DayText"].Width = 100;
            g.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Right;
            g.Columns["DayText"].CellActivation = Activation.AllowEdit;

            //plan slut
            i++;
            g.Columns["OpgPlanSlutDate"].Width = 75;
            g.Columns["OpgPlanSlutDate"].Header.VisiblePosition = i;
            g.Columns["OpgPlanSlutDate"].Hidden = true;
            g.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = HAlign.Right;
            g.Columns["OpgPlanSlutDate"].CellActivation = Activation.AllowEdit;

            // Debitorno.
            i++;
            g.Columns["FakKundeNr"].Width = 75;
            g.Columns["FakKundeNr"].Header.VisiblePosition = i;
            g.Columns["FakKundeNr"].Hidden = false;
            g.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            // debitor navn
            i++;
            g.Columns["FakKundeNavn"].Width = 150;
            g.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            g.Columns["FakKundeNavn"].Hidden = false;
            g.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            // KundeReference
            i++;
            // KundeReference is visible by default and, being in the excluded key list, cannot be
            // hidden through the column chooser.
            g.Columns["KundeReference"].Width = 150;
            g.Columns["KundeReference"].Header.VisiblePosition = i;
            g.Columns["KundeReference"].Hidden = false;
            g.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            // The invoicing address, postal code and city columns are positioned but hidden, and
            // all three are excluded from the chooser by the key list.
            g.Columns["FakKundeAdr1"].Width = 150;
            g.Columns["FakKundeAdr1"].Header.VisiblePosition = i;
            g.Columns["FakKundeAdr1"].Hidden = true;
            g.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            g.Columns["FakKundePostNr"].Width = 60;
            g.Columns["FakKundePostNr"].Header.VisiblePosition = i;
            g.Columns["FakKundePostNr"].Hidden = true;
            g.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Right;

            i++;
            g.Columns["FakKundeBy"].Width = 150;
            g.Columns["FakKundeBy"].Header.VisiblePosition = i;
            g.Columns["FakKundeBy"].Hidden = true;
            g.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

            //beskrivelse
            i++;
            g.Columns["OpgBeskrivelse"].Width = 150;
            g.Columns["OpgBeskrivelse"].Header.VisiblePosition = i;
            g.Columns["OpgBeskrivelse"].Hidden = false;
            g.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            //intern tekst
            i++;
            g.Columns["OpgInternTxt"].Width = 150;
            g.Columns["OpgInternTxt"].Header.VisiblePosition = i;
            g.Columns["OpgInternTxt"].Hidden = false;
            g.Columns["OpgInternTxt"].CellAppearance.TextHAlign = HAlign.Left;

            //subtotal
            i++;
            g.Columns["Subtotal"].Width = 100;
            g.Columns["Subtotal"].Header.VisiblePosition = i;
            g.Columns["Subtotal"].Hidden = false;
            g.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // Groups digits in threes with exactly two decimals, so 1234567.5 displays as
            // 1,234,567.50 written with whatever group and decimal separators the FormatInfo from
            // tools.NumberFormat provides.
            g.Columns["Subtotal"].Format = "###,###,###,##0.00";
            g.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

            //Låst af
            i++;
            g.Columns["LockedBy"].Width = 75;
            g.Columns["LockedBy"].Header.VisiblePosition = i;
            g.Columns["LockedBy"].Hidden = false;
            g.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            //OpgType
            i++;
            // Unbound type text column; it is configured like StatusTxt but no value is written
            // into it within the row handler here.
            if (!g.Columns.Exists("TypeTxt")) g.Columns.Add("TypeTxt");
            GridFilter.set_default(g.Columns["TypeTxt"]);
            g.Columns["TypeTxt"].Style = ColumnStyle.Default;
            g.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            g.Columns["TypeTxt"].DataType = typeof(string);
            g.Columns["TypeTxt"].Hidden = false;
            g.Columns["TypeTxt"].Header.VisiblePosition = i;
            g.Columns["TypeTxt"].Width = 100;
            g.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
            g.Columns["TypeTxt"].CellActivation = Activation.AllowEdit;

            i++;
            g.Columns["PDFEmail"].Width = 150;
            g.Columns["PDFEmail"].Header.VisiblePosition = i;
            g.Columns["PDFEmail"].Hidden = true;
            g.Columns["PDFEmail"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            g.Columns["LeveringsDato"].Width = 75;
            g.Columns["LeveringsDato"].Header.VisiblePosition = i;
            g.Columns["LeveringsDato"].Hidden = true;
            g.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Right;

            i++;
            g.Columns["OpgTitle"].Width = 150;
            g.Columns["OpgTitle"].Header.VisiblePosition = i;
            g.Columns["OpgTitle"].Hidden = true;
            g.Columns["OpgTitle"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            // Bound department column accessed by indexer, so the data source must contain it; it
            // is always hidden and kept out of the chooser in favor of department_str.
            g.Columns["department"].Width = 100;
            g.Columns["department"].Header.VisiblePosition = i;
            g.Columns["department"].Hidden = true;
            g.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
            g.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            i++;
            // Unbound column captioned Afdeling; it is hidden in every case and is offered in the
            // column chooser only when the Departments license flag is set.
            if (!g.Columns.Exists("department_str")) g.Columns.Add("department_str");
            g.Columns["department_str"].Header.Caption = "Afdeling";
            g.Columns["department_str"].Width = 100;
            g.Columns["department_str"].Header.VisiblePosition = i;
            g.Columns["department_str"].Hidden = true;
            g.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
            g.Columns["department_str"].CellActivation = Activation.AllowEdit;
            g.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            // With the Departments license the column becomes selectable in the chooser but still
            // starts hidden, so the user must reveal it.
            if (LicenseUtils.Departments)
            {
                g.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                g.Columns["department_str"].Hidden = true;
            }

            i++;
            g.Columns["sync_to_mobil"].Width = 80;
            g.Columns["sync_to_mobil"].Header.VisiblePosition = i;
            g.Columns["sync_to_mobil"].Hidden = true;
            g.Columns["sync_to_mobil"].CellAppearance.TextHAlign = HAlign.Right;

            i++;
            g.Columns["Locked"].Width = 50;
            g.Columns["Locked"].Header.VisiblePosition = i;
            g.Columns["Locked"].Hidden = true;
            g.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Right;


            // Captions are set after positioning and include columns that remain hidden from the
            // initial loop, such as proj_no and the LevKunde columns, which keep their captions
            // but stay out of the chooser.
            g.Columns["BilagsNr"].Header.Caption = "BilagsNr.";
            g.Columns["proj_no"].Header.Caption = "ProjektNr.";
            g.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
            g.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
            g.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            g.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";
            g.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";
            g.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";
            g.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";
            g.Columns["FakKundeBy"].Header.Caption = "DebitorBy";
            g.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";
            g.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            g.Columns["OpgTitle"].Header.Caption = "Title";
            g.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";
            g.Columns["Subtotal"].Header.Caption = "Subtotal";
            g.Columns["Locked"].Header.Caption = "Låst";
            g.Columns["LockedBy"].Header.Caption = "Låst af";
            g.Columns["PDFEmail"].Header.Caption = "PDF Email";
            g.Columns["sync_to_mobil"].Header.Caption = "Mobil app";
            g.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";
            g.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";
            g.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";
            g.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";
            g.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";
            g.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";
            g.Columns["DayText"].Header.Caption = "Ugedag";
            g.Columns["StatusTxt"].Header.Caption = "Status";
            g.Columns["TypeTxt"].Header.Caption = "Type";
            g.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";

            //grid settings
            ultragrid.set_grid_override_settings(GridWorkOrder);

            //displaylayout
            grid_display_work_order = ultragrid.get_displaylayout(GridWorkOrder);
            // The layout is captured into grid_display_work_order after the overrides and before
            // sel_displaylayout runs with the form's Name, so the stored layout is the one built
            // by this method; BeforeColumnChooserDisplayed later passes this field on.
            ultragrid.sel_displaylayout(GridWorkOrder, Name);

        }

        /// <summary>
        /// Three independent try blocks fill the unbound cells, so a failure in one step is logged
        /// and does not stop the others; each catch reports through Log_files.Error_log_email with
        /// a timestamp whose slashes and spaces become underscores and whose colons are removed.
        /// </summary>
        private void GridWorkOrder_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //statustxt
            try
            {
                // An empty status skips the text; a non-numeric value makes int.Parse throw, which
                // is caught and logged below while StatusTxt stays unset.
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    OpgaveStatusTypes status = new OpgaveStatusTypes();

                    // The numeric status is cast to OpgaveStatusTypes and
                    // SystemEnums.GetDescription supplies the display text for StatusTxt.
                    status = (OpgaveStatusTypes)int.Parse(e.Row.Cells["OpgStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(status);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroGlobalSearch.cs gridBilag_InitializeRow (#_betaltypeStr)", ex, "");
            }

            //set color based on status & workday
            try
            {
                object val = e.Row.Cells["OpgStatus"].Value;
                // If OpgStatus is empty or not a number, TryParse leaves iStatus at 0, so such a
                // row is styled and sorted as status 0.
                int.TryParse(Convert.ToString(val), out var iStatus);
                //DayName
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value =
                        GlobalFunctions.GetDayNameThisDateDanish(planStart);
                //set color acc. to status
                switch (iStatus)
                {
                    // Each case writes the sort key and applies the same style resource to the
                    // status cell and the row selector; a status outside 0 to 6 leaves both
                    // unchanged.
                    case 0: //oprettet
                        e.Row.Cells["StatusSort"].Value = 0;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1"; //gray
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1"; //gray
                        break;
                    case 1: //Planlagt
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4"; //white
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4"; //white
                        break;
                    case 2: //Afsluttet
                        // The sort key swaps statuses 2 and 3: status 2 gets key 3 and status 3
                        // gets key 2, so sorting by StatusSort places Aktiv before Afsluttet,
                        // while statuses 0, 1 and 4 to 6 keep their own numbers.
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3"; //green
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3"; //green
                        break;
                    case 3: //Aktiv
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 5"; //yellow
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 5"; //yellow
                        break;
                    case 4:  //Lukket
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2"; //red
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 2"; //red
                        break;
                    case 5:  //Fakturaklar
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7"; //teal
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7"; //teal
                        break;
                    case 6:  //Faktureret
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8"; //mörk grønn
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8"; //mörk grønn
                        break;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroGlobalSearch.cs grid_list_InitializeRow (#OpgStatus color)", ex, "");
            }

            //GetMedarbejderUserNameFromId
            try
            {
                // An empty OpgAnsvarlig leaves AnsvarligInit unset; otherwise the id is parsed and
                // resolved to a user name, one lookup per initialized row.
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value =
                        GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroGlobalSearch.cs gridBilag_InitializeRow (#GetMedarbejderUserNameFromId)", ex, "");
            }

        }

        /// <summary>
        /// Opens the double-clicked work order only when the WorkOrder license is active and
        /// exactly one row is selected with an active row.
        /// </summary>
        private void GridWorkOrder_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (LicenseUtils.WorkOrder)
            {
                string debitor_id = "";
                string debitor_navn = "";
                int n_bilagsnr = 0;
                int n_opgstatus = 0;
                if (GridWorkOrder.ActiveRow != null && GridWorkOrder.Selected.Rows.Count == 1)
                {
                    debitor_id = GridWorkOrder.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    debitor_navn = GridWorkOrder.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    // If BilagsNr or OpgStatus cannot be parsed, TryParse leaves 0, so an
                    // unparsable status counts as below 6.
                    int.TryParse(GridWorkOrder.ActiveRow.Cells["BilagsNr"].Value.ToString(), out n_bilagsnr);
                    int.TryParse(GridWorkOrder.ActiveRow.Cells["OpgStatus"].Value.ToString(), out n_opgstatus);
                    // Status below 6 opens Work_order_2024 with the document number and debtor;
                    // status 6, described in InitializeRow as Faktureret, opens work_order
                    // instead; a higher status or an empty debtor number opens nothing. For
                    // example status 5 opens Work_order_2024.
                    if (debitor_id != "" && n_opgstatus < 6)
                    {
                        // The form is shown non-modally as a child of this form's MDI parent,
                        // titled with the debtor number and name.
                        Landaro.Shared_forms.Work_order_2024 f = new Landaro.Shared_forms.Work_order_2024(n_bilagsnr.ToString(), debitor_id, true)
                        {
                            Text = "Arbejdsordre (" + debitor_id + ") " + debitor_navn,
                            MdiParent = this.MdiParent,
                            StartPosition = FormStartPosition.CenterScreen,
                            Top = 0,
                            Left = 0
                        };
                        f.Show();
                    }
                    else if (debitor_id != "" && n_opgstatus == 6)
                    {
                        // The work_order constructor takes an empty first argument, with the
                        // document number and debtor passed in different positions than for
                        // Work_order_2024.
                        Shared_forms.work_order f = new Shared_forms.work_order("", n_bilagsnr.ToString(), true, debitor_id)
                        {
                            Text = "Arbejdsordre (" + debitor_id + ") " + debitor_navn,
                            MdiParent = this.MdiParent,
                            StartPosition = FormStartPosition.CenterScreen,
                            Top = 0,
                            Left = 0
                        };
                        f.Show();
                    }
                }
            }
        }

        private void GridWorkOrder_BeforeColumnChooserDisplayed(object sender,
            BeforeColumnChooserDisplayedEventArgs e)
        {
            // Relies on grid_display_work_order having been set by InitializeLayout, and passes
            // that same field in two argument positions.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_work_order, GridWorkOrder, this.Name, e, grid_display_work_order);
        }

        /// <summary>
        /// Copies the active row's status style to the band-wide selected and active row
        /// appearances, so the highlight color follows the status of whichever row was activated
        /// last.
        /// </summary>
        private void GridWorkOrder_AfterRowActivate(object sender, EventArgs e)
        {
            //sætter valgt rækkes farve efter status celle farve
            string sStyle = GridWorkOrder.ActiveRow.Cells["StatusTxt"].Appearance.StyleResourceName;
            GridWorkOrder.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = sStyle;
            GridWorkOrder.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = sStyle;
            GridWorkOrder.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = sStyle;
        }

        /// <summary>
        /// Stores the trimmed search box text in _searchText before any search runs, then runs each
        /// enabled category in the order finance, sales, purchases, work orders and documents, each
        /// guarded by its own flag.
        /// </summary>
        private void LoadData()
        {
            _searchText = TbxSearch.Text.Trim();
            // Get Finance Records
            if (_search_finances) { GetDataFinance(); }

            // Get Sales Order Records
            if (_search_sales) { GetDataSales(); }

            // Get Purchase Order Records
            if (_search_purchases) { GetDatadPurchase(); }

            // Get Work Order Records
            if (_search_work_orders) { GetDataWorkorder(); }

            // Get Doc Records
            if (_search_doc_records) { GetDataDoc(); }
        }
    }
}
