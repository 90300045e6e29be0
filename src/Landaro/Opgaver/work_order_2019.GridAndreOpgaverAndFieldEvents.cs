/*
 * Lays out several Infragistics grids and drop-downs on the work-order form and fills computed
 * cells in them. It also keeps two date pickers in sync, changes the debitor through a modal
 * dialog, and merges stored order lines with assembly lines into one table with new totals. Each
 * layout handler first hides every bound column, then shows a chosen few, giving each a
 * VisiblePosition from a counter that goes up by one before each column. The task grid's layout
 * handler adds unbound columns that gridAndreOpgaver_InitializeRow later fills for each row.
 * SamleLinjer reads two tables and runs calculate_line_total on each merged group.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using System.Data.SqlClient;
using Infragistics.Win.UltraWinEditors;
using System.Data.Linq;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.Denmark;
using Landaro.Parameters;

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : Form
    {
        /// <summary>
        /// Builds the task grid's layout and adds the unbound DayText, StatusTxt and AnsvarligInit
        /// columns. gridAndreOpgaver_InitializeRow writes into these columns, so they must exist
        /// before rows are initialized; if they were missing, those writes would throw and only be
        /// logged.
        /// </summary>
        private void gridAndreOpgaver_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

            // The counter goes up before each column block, so positions run BilagsNr 1, DayText
            // 2, OpgPlanStartDate 3, and so on to LockedBy 16. Hidden columns such as BilagsDato
            // and FakKundeAdr1 still use up a position.
            int display_order = 0;///** disse 2 linier er vigtige, de tilføjer **/
            //** en ny tom kolonne i starten af layoutet - helt ok **/
            this.gridAndreOpgaver.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAndreOpgaver.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Default;

            UltraGridBand band = e.Layout.Bands[0];

            // Hides every bound column except the one at index 23, which stays visible at width 20
            // with caption "...". If the band has fewer than 24 columns, all of them are hidden.
            // The named blocks below show the columns they need again. The columns added below are
            // created after this loop, so it does not touch them.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                if (i == 23)
                {
                    band.Columns[i].Hidden = false;
                    band.Columns[i].Width = 20;
                    band.Columns[i].Header.Caption = "...";
                }
                else
                {
                    band.Columns[i].Hidden = true;
                    GridFilter.@default = band.Columns[i];
                }

            }

            //fakBilag
            display_order = display_order + 1;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 60;
            band.Columns["BilagsNr"].Header.VisiblePosition = display_order;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            display_order = display_order + 1;
            // Unbound column. Its cells stay empty until gridAndreOpgaver_InitializeRow derives a
            // weekday name from OpgPlanStartDate.
            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithTime;
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["DayText"].DataType = System.Type.GetType("System.String");
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = display_order;
            band.Columns["DayText"].Header.Caption = Translate.GetString("UGEDAG");
            band.Columns["DayText"].Width = 100;
            band.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            display_order = display_order + 1;
            band.Columns["OpgPlanStartDate"].Header.Caption = Translate.GetString("PLAN.S.DATO");
            band.Columns["OpgPlanStartDate"].Width = 75;
            band.Columns["OpgPlanStartDate"].Header.VisiblePosition = display_order;
            band.Columns["OpgPlanStartDate"].Hidden = false;
            band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Disabled activation means the user can neither enter nor edit these cells, although
            // they stay visible.
            band.Columns["OpgPlanStartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;


            display_order = display_order + 1;
            band.Columns["BilagsDato"].Header.Caption = Translate.GetString("DATO");
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = display_order;
            band.Columns["BilagsDato"].Hidden = true;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["BilagsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            display_order = display_order + 1;
            // Unbound column for the text of each row's status. gridAndreOpgaver_InitializeRow
            // fills it and colours it by the OpgStatus value.
            band.Columns.Add("StatusTxt");
            band.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithTime;
            band.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["StatusTxt"].DataType = System.Type.GetType("System.String");
            band.Columns["StatusTxt"].Hidden = false;
            band.Columns["StatusTxt"].Header.VisiblePosition = display_order;
            band.Columns["StatusTxt"].Header.Caption = "Status";
            band.Columns["StatusTxt"].Width = 100;
            band.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["StatusTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            display_order = display_order + 1;
            // Unbound column for the responsible employee's user name, which
            // gridAndreOpgaver_InitializeRow looks up from the id in OpgAnsvarlig.
            band.Columns.Add("AnsvarligInit");
            band.Columns["AnsvarligInit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithTime;
            band.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["AnsvarligInit"].DataType = System.Type.GetType("System.String");
            band.Columns["AnsvarligInit"].Hidden = false;
            band.Columns["AnsvarligInit"].Header.VisiblePosition = display_order;
            band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            band.Columns["AnsvarligInit"].Width = 150;
            band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["AnsvarligInit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            display_order = display_order + 1;
            band.Columns["FakKundeNr"].Header.Caption = Translate.GetString("KUNDE");
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = display_order;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            display_order = display_order + 1;
            band.Columns["FakKundeNavn"].Header.Caption = Translate.GetString("KUNDENAVN");
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = display_order;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["FakKundeNavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            display_order = display_order + 1;
            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = display_order;
            band.Columns["FakKundeAdr1"].Hidden = true;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            display_order = display_order + 1;
            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = display_order;
            band.Columns["FakKundePostNr"].Hidden = true;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            display_order = display_order + 1;
            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = display_order;
            band.Columns["FakKundeBy"].Hidden = true;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            display_order = display_order + 1;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = display_order;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            display_order = display_order + 1;
            band.Columns["OpgBeskrivelse"].Header.Caption = Translate.GetString("BESKRIVELSE");
            band.Columns["OpgBeskrivelse"].Width = 600;
            band.Columns["OpgBeskrivelse"].Header.VisiblePosition = display_order;
            band.Columns["OpgBeskrivelse"].Hidden = false;
            band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            display_order = display_order + 1;
            band.Columns["Subtotal"].Header.Caption = Translate.GetString("SUBTOTAL");
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = display_order;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The display pattern is built by joining Digit_separator.Value four times with
            // commas, then a period and dec_amount.Value. FormatInfo from tools.NumberFormat(true)
            // supplies the number symbols used to render it.
            band.Columns["Subtotal"].Format = Digit_separator.Value + "," + Digit_separator.Value + "," + Digit_separator.Value + "," + Digit_separator.Value + "." + dec_amount.Value;
            band.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            display_order = display_order + 1;
            band.Columns["Locked"].Header.Caption = "Låst";
            band.Columns["Locked"].Width = 50;
            band.Columns["Locked"].Header.VisiblePosition = display_order;
            band.Columns["Locked"].Hidden = false;
            band.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            display_order = display_order + 1;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 100;
            band.Columns["LockedBy"].Header.VisiblePosition = display_order;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            // Together with RowSelect as the click action, clicking any cell selects that whole
            // row, with one row selectable at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


            // Runs after all the per-column settings above, so anything it sets is applied last.
            ultragrid.set_grid_override_settings(gridAndreOpgaver);
        }
        /// <summary>
        /// Fills the computed cells for one row in three separate try blocks. A failure in one
        /// block, such as a status that is not a number, is logged and does not stop the weekday or
        /// responsible-user steps. Each log call turns DateTime.Now.ToString() into a name-like
        /// string by replacing '/' and spaces with '_' and removing ':'.
        /// </summary>
        private void gridAndreOpgaver_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {

            try
            {
                // A DBNull status gives an empty string and is skipped. A null Value would throw
                // on ToString and be caught below. For a status of 3, int.Parse gives 3, which is
                // cast to OpgaveStatusTypes, and the description attribute text of that member is
                // written to StatusTxt.
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    OpgaveStatusTypes opg_st = new OpgaveStatusTypes();
                    opg_st = (OpgaveStatusTypes)(int.Parse(e.Row.Cells["OpgStatus"].Value.ToString()));
                    e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(opg_st);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs gridAndreOpgaver_InitializeRow (#_betaltypeStr)", ex, "is_archive: " + is_archive.ToString());
            }

            // The weekday is set before the colour checks, so an invalid cast in those checks
            // cannot stop DayText from being filled.
            try
            {
                // A missing or unparsable plan start date leaves the weekday as it is; the row
                // still gets its status colour.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = Landaro.Functions.GlobalFunctions.GetDayNameThisDateDanish(planStart);
                // The unboxing cast (int) needs the cell to hold a boxed int. A DBNull or a value
                // of another type throws InvalidCastException, which is caught below, and the row
                // gets no status colour. A status not listed in these branches keeps the default
                // appearance.
                if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Sat_på_pause)
                {
                    // Only the StatusTxt cell is styled, not the whole row. Each status maps to
                    // one named style resource.
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 01 White";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Kunde_retter_til)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 02 Red";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Klar_til_montør)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Montør_er_på_opgaven)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 08 Blue";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Opgaven_er_færdig)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 09 Light Blue";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == (int)OpgaveStatusTypes.Færdig__klar_til_fakturering)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs gridAndreOpgaver_InitializeRow (#Images)", ex, "is_archive: " + is_archive.ToString());
            }
            try
            {
                // An empty OpgAnsvarlig leaves AnsvarligInit blank. A value that is not a number
                // makes int.Parse throw FormatException, which is logged, and the cell stays
                // blank.
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs gridAndreOpgaver_InitializeRow (#GetMedarbejderUserNameFromId)", ex, "");
            }

        }
        /// <summary>
        /// Fills the city when the focus leaves the postcode box. An empty postcode leaves the
        /// current city text as it is, while a postcode of only spaces is still looked up.
        /// </summary>
        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
            }
        }
        /// <summary>
        /// Only runs when the work order is not archived and the form was not opened for one fixed
        /// debitor (_debitor_no is empty); otherwise it only shows an information message. Pending
        /// line edits are saved before the dialog opens: the temporary line is removed first, then
        /// the change set is captured and submitted, so the removal is included in what gets saved.
        /// </summary>
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            // skift debitor  =>
            if ((is_archive == false) && (_debitor_no == string.Empty))
            {
                Remove_tmp_line();
                // GetChangeSet is the LINQ to SQL DataContext call that lists pending inserts,
                // updates and deletes. It is captured here, before submit_changes runs.
                cs_context_detail = wo_detail.GetChangeSet();
                submit_changes(wo_detail);
                int bilagsnr;
                bilagsnr = 0;
                // A blank or non-numeric document number leaves bilagsnr at 0, which is what the
                // dialog receives.
                int.TryParse(tbBilagsNr.Text, out bilagsnr);
                Landaro.Functions.ChangeDebitor chg_dir = new Landaro.Functions.ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, bilagsnr, 0, tbOpgBeskrivelse.Text, "Arbejdsordre", current_wo_tmp_header.Valuta, grid_lines.Rows.Count, "work_order_2019");
                chg_dir.Text = "Skift Debitor";
                DialogResult retur_val = chg_dir.ShowDialog();
                // Only OK triggers a refresh. When exactly one list row is selected and a row is
                // active, the list refresh uses the true flags and the header total is
                // recalculated; any other selection refreshes with the false flags and skips the
                // total.
                if (retur_val == DialogResult.OK)
                {
                    if ((grid_list.ActiveRow != null) && (grid_list.Selected.Rows.Count == 1))
                    {
                        refresh_wo_listview(true, true, "btn_change_debitor_Click 01", true);
                        Calc_and_upd_header_total();
                    }
                    else
                    {
                        refresh_wo_listview(false, false, "btn_change_debitor_Click 01", true);
                    }
                    MessageBoxLandaroUtil.Show("Information", "Debitor er blevet ændret til: " + chg_dir.new_debitor, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here after new_debitor has been read.
                chg_dir.Dispose();
            }
            else
            {
                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }
        /// <summary>
        /// Shared ValueChanged handler for two calendar combos. It tells them apart by control Name
        /// and copies the new value into the other combo. Setting the other combo's Value can raise
        /// this handler again for that combo, which then writes the same value back. The cast
        /// throws InvalidCastException if the sender is not an UltraCalendarCombo.
        /// </summary>
        private void cbBilagsDato_ValueChanged(object sender, EventArgs e)
        {
            UltraCalendarCombo compo = (UltraCalendarCombo)sender;

            if (compo.Name == "cbBilagsDato_info")
                cbBilagsDato.Value = compo.Value;

            else if (compo.Name == "cbBilagsDato")
                cbBilagsDato_info.Value = compo.Value;


        }
        /// <summary>
        /// Returns the discounted line total rounded to 2 decimals and passes the VAT back through
        /// the ref parameters. For example, amount 2, price 150 and discount 10 give 300 - 3 * 10 =
        /// 270. A discount of 0 or less is ignored. If an exception such as a decimal overflow
        /// occurs, it is swallowed and the method returns the total reached so far (0 if the
        /// multiplication failed), with vat unchanged.
        /// </summary>
        private decimal calculate_line_total(decimal amount, decimal price, decimal discount_pct, int vat_code, ref decimal vat_pct, ref decimal vat)
        {
            decimal line_total = 0;
            try
            {
                if (discount_pct > 0)
                    line_total = amount * price - (amount * price / 100) * discount_pct;
                else
                    line_total = amount * price;

                // The VAT below is worked out from this rounded total. Away-from-zero rounding
                // turns 12.345 into 12.35 and -12.345 into -12.35.
                line_total = Math.Round(line_total, 2, MidpointRounding.AwayFromZero);

                // Outgoing VAT is added on top of the total: 270 at 25 % gives a vat of 67.50.
                if (vat_code == (int)DAL.db_deb_cred_vat_values.VAT_Udgående)
                {
                    Decimal vat_t = (line_total * vat_pct / 100);
                    vat = Math.Round(vat_t, 2, MidpointRounding.AwayFromZero);
                }
                // This code treats the total as already including VAT and takes out the VAT share:
                // 270 - 270 / 1.25 = 54.00.
                if (vat_code == (int)DAL.db_deb_cred_vat_values.VAT_Fritaget_moms)
                {
                    Decimal vat_t = line_total - line_total / (1 + vat_pct / 100);

                    vat = Math.Round(vat_t, 2, MidpointRounding.AwayFromZero);
                }
                // With no VAT, both ref values are reset to zero. Any other VAT code leaves
                // vat_pct and vat exactly as the caller passed them in.
                if (vat_code == (int)DAL.db_deb_cred_vat_values.VAT_None)
                {
                    vat_pct = 0.00M;
                    vat = 0.00M;
                }
            }
            catch { }
            return line_total;
        }
        /// <summary>
        /// Sets up the project-type drop-down so that only the "text" column shows, captioned
        /// "Art". Every bound column is first disabled, hidden and set to no sort indicator; "text"
        /// is then shown and sorted ascending, and the grid caption is hidden. With NextCell tab
        /// navigation, Tab moves between cells instead of leaving the control.
        /// </summary>
        private void cbProjArter_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = e.Layout;
            int display_order = 0;///** disse 2 linier er vigtige, de tilføjer **/
            cbProjArter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            //** en ny tom kolonne i starten af layoutet - helt ok **/
            cbProjArter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbProjArter.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbProjArter.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            UltraGridBand band = layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
            display_order = display_order + 1;
            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = display_order;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // EmptyString stores an empty string when the cell is cleared instead of a null.
            // NullText shows a single space for values that are already null.
            band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;


            layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

        }
        /// <summary>
        /// Same single "Art" column setup as cbProjArter, used for the line-level project-type
        /// drop-down. Here the column headers are hidden, and clicking any cell selects the row.
        /// The caption and tab navigation are not changed here.
        /// </summary>
        private void cbProjArterLinjer_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            ///** disse 2 linier er vigtige, de tilføjer **/
            int display_order = 0;

            //** en ny tom kolonne i starten af layoutet - helt ok **/
            this.cbProjArterLinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbProjArterLinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;


            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
            display_order = display_order + 1;
            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = display_order;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;

        }
        /// <summary>
        /// Merges the stored order lines of one work-order header with its assembly lines, using
        /// summed quantities. The connection object is disposed by the using block once the primary
        /// lines have been read. If there are no assembly lines, the primary table is returned
        /// exactly as loaded. Otherwise the result holds only the groups built from assembly lines;
        /// primary rows that match no assembly line are dropped.
        /// </summary>
        private DataTable SamleLinjer(int wo_head_id)
        {
            // Henter først de primære data
            DataTable wo_samle_table = new DataTable();
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
            {

                wo_samle_table = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_head_id, false, conn.da);
            }
            //Dernæst hentes de sekundære data
            DataTable wo_sekundære = Landaro.DAL.DBOpgavebilagFunc.Task_assembly_lines((int)Task_assembly_session.work_order, wo_head_id);
            if (wo_sekundære.Rows.Count > 0)
            {
                // Samler linier
                DataTable wo_samle_table2 = wo_samle_table.Clone();

                // Clone copies only the columns, so the result table starts empty and gets one row
                // for each assembly line that produces a non-zero group. Two identical assembly
                // lines each add their own copy of the same group.
                for (int i = 0; i < wo_sekundære.Rows.Count; i++)
                {
                    // Assembly lines whose Pris is DBNull are skipped, so no merged row is made
                    // for them.
                    if (wo_sekundære.Rows[i]["Pris"] != System.DBNull.Value)
                    {
                        DataView vuetest = new DataView(wo_samle_table);

                        // Values are built into a DataView filter expression as quoted literals.
                        // Text values have their single quotes doubled; Pris and RabatPct are
                        // inserted exactly as they stand.
                        string filter = "(VareNr = '" + Convert.ToString(wo_sekundære.Rows[i]["VareNr"]).Replace("'", "''") + "') " +
                            "AND (Betegnelse = '" + wo_sekundære.Rows[i]["Betegnelse"].ToString().Replace("'", "''") + "')" +
                            "AND (Pris = '" + wo_sekundære.Rows[i]["Pris"] + "')" +
                            "AND (RabatPct = '" + wo_sekundære.Rows[i]["RabatPct"] + "')" +
                            "AND " + (string.IsNullOrEmpty(Convert.ToString(wo_sekundære.Rows[i]["Lokation"])) ? "(Lokation = '" + wo_sekundære.Rows[i]["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + Convert.ToString(wo_sekundære.Rows[i]["Lokation"]).Replace("'", "''") + "') ") +
                            "AND " + (string.IsNullOrEmpty(Convert.ToString(wo_sekundære.Rows[i]["Dim"])) ? "(Dim = '" + wo_sekundære.Rows[i]["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + Convert.ToString(wo_sekundære.Rows[i]["Dim"]).Replace("'", "''") + "') ") +
                            "AND (EkspNr = '" + Convert.ToString(wo_sekundære.Rows[i]["EkspNr"]).Replace("'", "''") + "')";

                        // Matches primary rows on item number, description, price, discount,
                        // location, dimension and EkspNr. An empty Lokation or Dim on the assembly
                        // line also matches NULL in the primary row. Quotes in the text values are
                        // doubled, so an item number of A'1 becomes 'A''1' in the filter.
                        vuetest.RowFilter = filter;

                        // ToTable copies the matching rows into a new table, so the changes made
                        // to dr below do not reach wo_samle_table.
                        DataTable dt_tmp = vuetest.ToTable();
                        // Adds up Antal over all matching rows; a value that cannot be parsed
                        // counts as 0. Matches with 2, 3 and 1 give 6.
                        decimal tmp_antal = 0;
                        //Samler antal i temp_wo_linie 
                        foreach (DataRow dr in dt_tmp.Rows)
                        {
                            decimal temp_antal = 0;
                            decimal.TryParse(dr["Antal"].ToString(), out temp_antal);
                            tmp_antal = tmp_antal + temp_antal;
                        }
                        // A sum of zero, either from no matches or from quantities that cancel out
                        // such as 2 and -2, adds nothing to the result.
                        if (tmp_antal != 0)
                        {
                            // Only the first matching row is used to build the merged line; the
                            // other matches only add to the quantity.
                            bool f = true;
                            foreach (DataRow dr in dt_tmp.Rows)
                            {
                                if (f)
                                {
                                    dr["Antal"] = tmp_antal;
                                    decimal vare_kost_pris = 0;
                                    // Cost, list price, price, discount and the VAT inputs come
                                    // from the assembly line, not the primary row. Any value that
                                    // cannot be parsed becomes 0.
                                    decimal.TryParse(wo_sekundære.Rows[i]["VareKøbsPris"].ToString(), out vare_kost_pris);
                                    dr["VareKøbsPris"] = vare_kost_pris;

                                    decimal list_price = 0;
                                    decimal.TryParse(wo_sekundære.Rows[i]["list_price"].ToString(), out list_price);
                                    dr["list_price"] = list_price;

                                    decimal line_price = 0;
                                    decimal.TryParse(wo_sekundære.Rows[i]["Pris"].ToString(), out line_price);

                                    decimal discount = 0;
                                    decimal.TryParse(wo_sekundære.Rows[i]["RabatPct"].ToString(), out discount);

                                    int vat_code = 0;
                                    int.TryParse(wo_sekundære.Rows[i]["VareMomsKode"].ToString(), out vat_code);

                                    decimal vat_pct = 0;
                                    decimal.TryParse(wo_sekundære.Rows[i]["MomsPct"].ToString(), out vat_pct);

                                    decimal vat = 0;
                                    decimal.TryParse(wo_sekundære.Rows[i]["Moms"].ToString(), out vat);

                                    // Worked example: a quantity of 6, Pris 100, RabatPct 0, the
                                    // outgoing VAT code and MomsPct 25 give ialt 600 and Moms 150.
                                    // For a VAT code not handled in calculate_line_total, Moms
                                    // keeps the value parsed from the assembly line.
                                    dr["ialt"] = calculate_line_total(tmp_antal, line_price, discount, vat_code, ref vat_pct, ref vat);

                                    dr["Moms"] = vat;
                                    decimal Cost_profit_price = 0;

                                    // The markup base is the cost price or the list price,
                                    // depending on the sales setting. Any other setting leaves the
                                    // base at 0, which gives a markup of 0.
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                        Cost_profit_price = vare_kost_pris;
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                        Cost_profit_price = list_price;

                                    // The markup uses the unit price before discount: a price of
                                    // 125 against a base of 100 gives (1.25 - 1) * 100 = 25.
                                    if (Cost_profit_price != 0)
                                        dr["avance"] = ((line_price / Cost_profit_price) - 1) * 100;
                                    else
                                        dr["avance"] = 0;
                                    // dr belongs to dt_tmp, and a DataRow cannot be added to a
                                    // second table, so its values are copied in through ItemArray.
                                    // This works because wo_samle_table2 has the same columns in
                                    // the same order.
                                    wo_samle_table2.Rows.Add(dr.ItemArray);
                                    f = false;
                                }
                            }
                        }
                    }
                }
                wo_samle_table = wo_samle_table2;
            }

            return wo_samle_table;
        }

        private void deativate_for_archive()
        {
        }

        private void tbx_opg_title_ValueChanged(object sender, EventArgs e)
        {
        }

        private void tbx_opg_title_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Sets up the stock-location drop-down so that only LocationName shows, captioned
        /// "Lagersted" and sorted ascending. Column headers are hidden, and clicking any cell
        /// selects that single row. As in the other drop-downs, every bound column is first
        /// disabled, hidden and set to no sort indicator.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

            int display_order = 0;///** disse 2 linier er vigtige, de tilføjer **/
            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
            display_order = display_order + 1;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = display_order;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            // Null locations are shown as a single space, and a cleared cell is stored as an empty
            // string rather than a null.
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;

        }

    }
}
