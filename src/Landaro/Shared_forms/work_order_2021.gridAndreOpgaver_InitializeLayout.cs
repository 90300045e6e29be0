/*
 * Sets up and handles events for a work-order form: the other-tasks grid, a location drop-down,
 * text fields and toolbar buttons. For the other-tasks grid, the layout event hides every column,
 * shows a chosen set in a fixed order and adds three unbound text columns. The row event then
 * fills those columns from each row's bound status, plan start date and owner id. The line-merging
 * method loads the temporary lines for a header and merges matching ones into one row with a
 * summed quantity. It recalculates each merged row's total and VAT through the line-total method.
 * Paired fields such as the customer reference boxes and the two date combos copy their value to
 * each other, and the postal-code fields fill in the city when focus leaves them.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.Functions;
using Landaro.Functions.arStemplerCsharpFile;
using Landaro.Parameters;
using Landaro.PayingAgents;
using Landaro.Setting_forms;
using Landaro.Shared_forms.Sales;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Portal_integration.PmiApi;
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Shared_forms.work_order_2021;
using DALp = Landaro.DAL;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {

        #region UltraWinGrid Events
        /// <summary>
        /// Hides every column first, then unhides a chosen set one by one. Each shown column gets
        /// the next visible position from the counter, so the screen order is the order of the
        /// blocks below. DayText, StatusTxt and AnsvarligInit are unbound columns created here and
        /// filled per row by gridAndreOpgaver_InitializeRow.
        /// </summary>
        private void gridAndreOpgaver_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Incremented before each block, so the first column gets position 1. Columns that
            // stay hidden, such as BilagsDato, still use up a position.
            int visiblepos = 0;

            gridAndreOpgaver.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridAndreOpgaver.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            // This runs before the unbound columns are added, so only the bound columns get the
            // GridFilter defaults.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.set_default(band.Columns[i]);
            }

            visiblepos += 1;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 60;
            band.Columns["BilagsNr"].Header.VisiblePosition = visiblepos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            visiblepos += 1;
            // Unbound column with no data behind it. Its text is written per row from
            // OpgPlanStartDate, and NoEdit stops users from typing into it.
            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = ColumnStyle.Default;
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["DayText"].DataType = typeof(string);
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = visiblepos;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 100;
            band.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DayText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            visiblepos += 1;
            band.Columns["OpgPlanStartDate"].Header.Caption = "Plan.S.dato";
            band.Columns["OpgPlanStartDate"].Width = 75;
            band.Columns["OpgPlanStartDate"].Header.VisiblePosition = visiblepos;
            band.Columns["OpgPlanStartDate"].Hidden = false;
            band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["OpgPlanStartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            visiblepos += 1;
            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = visiblepos;
            // Takes position 4 in the order but stays hidden, like the customer address, postal
            // code, city and delivery date columns below.
            band.Columns["BilagsDato"].Hidden = true;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            visiblepos += 1;
            // Filled per row with the description of the OpgStatus value, and styled per row by
            // status code.
            band.Columns.Add("StatusTxt");
            band.Columns["StatusTxt"].Style = ColumnStyle.Default;
            band.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["StatusTxt"].DataType = typeof(string);
            band.Columns["StatusTxt"].Hidden = false;
            band.Columns["StatusTxt"].Header.VisiblePosition = visiblepos;
            band.Columns["StatusTxt"].Header.Caption = "Status";
            band.Columns["StatusTxt"].Width = 100;
            band.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["StatusTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            visiblepos += 1;
            // Filled per row with the user name looked up from the OpgAnsvarlig id.
            band.Columns.Add("AnsvarligInit");
            band.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            band.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["AnsvarligInit"].DataType = typeof(string);
            band.Columns["AnsvarligInit"].Hidden = false;
            band.Columns["AnsvarligInit"].Header.VisiblePosition = visiblepos;
            band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            band.Columns["AnsvarligInit"].Width = 100;
            band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["AnsvarligInit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            visiblepos += 1;
            band.Columns["FakKundeNr"].Header.Caption = "Kunde";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Center;

            visiblepos += 1;
            band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Center;

            visiblepos += 1;
            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundeAdr1"].Hidden = true;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Center;

            visiblepos += 1;
            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundePostNr"].Hidden = true;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Left;

            visiblepos += 1;
            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundeBy"].Hidden = true;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Center;

            visiblepos += 1;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = visiblepos;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Left;

            visiblepos += 1;
            band.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["OpgBeskrivelse"].Width = 150;
            band.Columns["OpgBeskrivelse"].Header.VisiblePosition = visiblepos;
            band.Columns["OpgBeskrivelse"].Hidden = false;
            band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Center;

            visiblepos += 1;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = visiblepos;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Center;
            // Grouped integer part with at least one digit and exactly two decimals. A value of
            // 1234567.5 shows as 1 234 567 and .50, grouped, with the group and decimal symbols
            // taken from the FormatInfo returned by tools.NumberFormat.
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = Utilities.tools.NumberFormat(true);

            visiblepos += 1;
            band.Columns["Locked"].Header.Caption = "Låst";
            band.Columns["Locked"].Width = 50;
            band.Columns["Locked"].Header.VisiblePosition = visiblepos;
            band.Columns["Locked"].Hidden = false;
            band.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;

            visiblepos += 1;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = visiblepos;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            // Only one row can be selected at a time, and a click selects the cell rather than
            // entering edit mode.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;

            // Header clicks, the filter row and the status bar are switched on through the shared
            // helper. The auto-fit and click-action arguments are passed as null.
            ultragrid.set_grid_override_settings(
               grid: gridAndreOpgaver,
               headerClickAction: true,
               filterRow: true,
               statusbar: true,
               autoFit: null,
               AutoFitStyle: null,
               UltraWinGrid_clickAction: null);
        }
        /// <summary>
        /// Runs once per grid row and writes the three unbound columns from the row's bound cells:
        /// StatusTxt text and style from OpgStatus, DayText from OpgPlanStartDate, and
        /// AnsvarligInit from OpgAnsvarlig.
        /// </summary>
        private void gridAndreOpgaver_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            #region _betaltypeStr
            // Each part of the row setup has its own try block. A bad status or owner value is
            // logged, an unreadable date leaves the weekday blank, and none of them stops the
            // other cells from being filled.
            try
            {
                // A database null gives an empty string from ToString, so such rows keep a blank
                // status text. A text that is not an integer makes int.Parse throw, and the catch
                // logs it.
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    OpgaveStatusTypes _val = 0;
                    // The integer is cast straight to the enum, and the text shown comes from
                    // GetDescription on that value.
                    _val = (OpgaveStatusTypes)(int.Parse(e.Row.Cells["OpgStatus"].Value.ToString()));
                    e.Row.Cells["StatusTxt"].Value = _val.GetDescription();
                }
            }
            catch (Exception oErr)
            {
                // The second argument is the current time as text, with slashes and spaces turned
                // into underscores and colons removed. The third names the method and region, so
                // the log shows which block failed.
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs gridAndreOpgaver_InitializeRow (#_betaltypeStr)",
                    oErr, "");
            }
            #endregion

            #region Images
            try
            {
                // A null or unparsable date gives an empty string or fails TryParse, so DayText
                // stays blank and nothing throws.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(planStart);

                // The unboxing cast needs the cell to hold a boxed int. Any other value throws
                // into the catch, but DayText has already been set above. Codes 3 and 5 share a
                // style, 4 gets the light variant, and 6 or any other code gets no style. For
                // example, status 2 gets "GridStatus 4".
                if ((int)e.Row.Cells["OpgStatus"].Value == 0)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 1)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 2)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 3)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 4)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7 Light";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 5)
                {
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                }
                else if ((int)e.Row.Cells["OpgStatus"].Value == 6)
                {
                }
            }
            catch (Exception oErr)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs gridAndreOpgaver_InitializeRow (#Images)",
                    oErr, "");
            }
            #endregion

            #region GetMedarbejderUserNameFromId
            try
            {
                // An empty owner id leaves AnsvarligInit blank. A non-numeric id throws from
                // int.Parse and is logged.
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                }
            }
            catch (Exception oErr)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs gridAndreOpgaver_InitializeRow (#GetMedarbejderUserNameFromId)",
                    oErr, "");
            }
            #endregion
        }
        #endregion

        #region UltraWinEditors Events
        /// <summary>
        /// Fills the invoice city from the postal code when focus leaves the field. An empty field
        /// leaves the city text as it was.
        /// </summary>
        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = GlobalFunctionsFunc.GetCityByZipCode(tbFakPostNr.Text);
            }
        }
        #endregion

        #region UltraWinToolbar Events

        #region btn_change_debitor_Click
        /// <summary>
        /// Only allowed when _debitor_no is empty; otherwise an information message is shown. The
        /// temporary line is removed and the work order is saved before the dialog opens.
        /// </summary>
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            if (_debitor_no == string.Empty)
            {
                RemoveTmpLine(false);
                SaveWorkOrderContext();

                int id = 0;
                // An unparsable document number leaves id at 0, and that is passed as doc_no.
                int.TryParse(tbBilagsNr.Text, out id);

                var frm = new ChangeDebitor(
                    old_debitor_no: cbFakKundeNr.Text,
                    old_debitor_name: tbFakNavn.Text,
                    doc_no: id,
                    doc_id: CurrentWo_TmpHeader.Id,
                    doc_text: tbOpgBeskrivelse.Text,
                    doc_type: "Arbejdsordre",
                    currency: CurrentWo_TmpHeader.Valuta,
                    line_count: grid_lines.Rows.Count,
                    called_from: "work_order_2021")
                {
                    Text = "Skift Debitor"
                };
                // The dialog is modal. On OK, the full refresh and the header total recalculation
                // run only when there is an active row and exactly one selected row in the list.
                // Otherwise the list refreshes with both flags false. Any other result just closes
                // the dialog.
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                    {
                        refresh_wo_listview(true, true, "btn_change_debitor_Click 01", true);
                        Calc_and_upd_header_total("btn_change_debitor_Click");
                    }
                    else refresh_wo_listview(false, false, "btn_change_debitor_Click 01", true);

                    MessageBoxLandaroUtil.Show("Information", "Debitor er blevet ændret til: " + frm.new_debitor, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Disposed whatever the dialog result was, after new_debitor has been read.
                frm.Dispose();
            }
            else
            {
                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion        

        #region cbBilagsDato_ValueChanged
        /// <summary>
        /// Both calendar combos share this handler. The sender's name decides the direction, and
        /// the value is copied to the other combo so the two stay equal.
        /// </summary>
        private void cbBilagsDato_ValueChanged(object sender, EventArgs e)
        {
            UltraCalendarCombo cal = (UltraCalendarCombo)sender;
            if (cal.Name == "cbBilagsDato_info")
            {
                cbBilagsDato.Value = cal.Value;
            }
            else if (cal.Name == "cbBilagsDato")
            {
                cbBilagsDato_info.Value = cal.Value;
            }
        }
        #endregion      

        #endregion            

        #region calculate_line_total
        /// <summary>
        /// Applies the discount percentage, rounds to two decimals with midpoints away from zero,
        /// and then derives VAT through the ref parameters. Example: amount 3, price 100 and
        /// discount 10 give 300 − 30 = 270. With vat_pct 25, code 0 gives VAT 67.50 on top. Code 1
        /// treats 270 as VAT-inclusive and gives 270 − 216 = 54.00. Code 2 sets both vat_pct and
        /// vat to 0. Any other code leaves vat unchanged, and the returned total is never changed
        /// by the VAT code.
        /// </summary>
        private decimal calculate_line_total(decimal amount, decimal price, decimal discount_pct, int vat_code, ref decimal vat_pct, ref decimal vat)
        {
            decimal _LineTotal = 0;
            try
            {
                // Only a positive discount is applied; zero or a negative value uses the plain
                // amount × price.
                if (discount_pct > 0)
                {
                    _LineTotal = amount * price - ((amount * price / 100) * discount_pct);
                }
                else
                    _LineTotal = amount * price;

                // tilføj rounding ved linje subtotal
                _LineTotal = decimal.Round(_LineTotal, 2, MidpointRounding.AwayFromZero);

                // The code checks are separate ifs, but the values are different, so at most one
                // branch runs.
                if (vat_code == 0)
                {
                    decimal _var = _LineTotal * vat_pct / 100;
                    vat = decimal.Round(_var, 2, MidpointRounding.AwayFromZero);
                }
                // Momssats ved Salg (Inkl.) 
                if (vat_code == 1)
                {
                    decimal _var = _LineTotal - (_LineTotal / (1 + ((vat_pct) / 100)));
                    vat = decimal.Round(_var, 2, MidpointRounding.AwayFromZero);
                }
                // fritaget for moms 
                if (vat_code == 2)
                {
                    vat_pct = 0.00M;
                    vat = 0.00M;
                }
            }
            catch
            {
            }
            // If an exception such as decimal overflow occurs, the catch swallows it and the value
            // reached so far is returned: 0 or the unrounded or rounded total.
            return _LineTotal;
        }
        #endregion

        #region SamleLinjer
        /// <summary>
        /// Metode der samler linjen i nyt output med grupperet BilagTypeLinjeTable (identiske varelinjer lagt sammen)
        /// </summary>
        /// <param name="wo_head_id"></param>
        /// <returns></returns>
        private DataTable SamleLinjer(int wo_head_id)
        {
            // Returns the header's temporary lines unchanged when the grouped task query has no
            // rows. Otherwise it returns a new table with the same columns, holding one merged row
            // per grouped row whose matching lines have a nonzero total quantity.
            DataTable _temp = new DataTable();

            using (DALp.db_conn dbconn = new DALp.db_conn(Name))
            {
                _temp = DALp.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_head_id, false, dbconn.da);
            }

            DataTable _TabTask = new DataTable();
            _TabTask = DALp.DBOpgavebilagFunc.Task_assembly_lines(0, wo_head_id);

            if (_TabTask.Rows.Count != 0)
            {
                // Clone copies only the schema, so output starts empty and holds just the merged
                // rows.
                DataTable output = _temp.Clone();
                foreach (DataRow rowTask in _TabTask.Rows)
                {
                    // Grouped rows with a null PrisRV are skipped and add nothing to the output.
                    if (rowTask["PrisRV"] != DBNull.Value)
                    {
                        DataView dv = new DataView(_temp);

                        // Single quotes in text values are doubled so they stay inside the filter
                        // literal; for example, O'Brien becomes 'O''Brien'.
                        string strDvFilter = "(VareNr = '" + Convert.ToString(rowTask["VareNr"]).Replace("'", "''") + "') AND " +
                        "(Betegnelse = '" + rowTask["Betegnelse"].ToString().Replace("'", "''") + "') AND " +
                        "(PrisRV = '" + rowTask["PrisRV"] + "') AND " +
                        "(RabatPct = '" + rowTask["RabatPct"] + "') ";

                        // With the multi-store license, an empty location also matches lines whose
                        // Lokation is NULL, so empty and missing locations group together.
                        if (LicenseUtils.ModMultiStore)
                            strDvFilter += "AND " + (string.IsNullOrEmpty(Convert.ToString(rowTask["Lokation"])) ? "(Lokation = '" + rowTask["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + Convert.ToString(rowTask["Lokation"]).Replace("'", "''") + "') ");

                        // The same rule as for Lokation applies to Dim when the dimension license
                        // is on.
                        if (LicenseUtils.ModDim)
                            strDvFilter += "AND " + (string.IsNullOrEmpty(Convert.ToString(rowTask["Dim"])) ? "(Dim = '" + rowTask["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + Convert.ToString(rowTask["Dim"]).Replace("'", "''") + "') ");

                        strDvFilter += "AND " + "(EkspNr = '" + Convert.ToString(rowTask["EkspNr"]).Replace("'", "''") + "')";
                        dv.RowFilter = strDvFilter;

                        // ToTable copies the matching rows, so the values written below do not
                        // change _temp.
                        DataTable dt = dv.ToTable();
                        decimal antal_old = 0;
                        //kig igennem alle linjer og find matchende linjer (med filter)
                        foreach (DataRow dataRow in dt.Rows)
                        {
                            decimal _linantal = 0;
                            string antal_str = dataRow["Antal"].ToString();
                            // An unparsable quantity counts as 0. Example: matches with Antal 2
                            // and 3 give antal_old = 5.
                            decimal.TryParse(dataRow["Antal"].ToString(), out _linantal);
                            antal_old += _linantal;
                        }

                        // A zero sum, for example +2 and −2, leaves the group out of the output
                        // entirely.
                        if (antal_old != 0)
                        {
                            //kør den anden linje
                            bool lin_added = false;
                            // Only the first matching row is reused as the merged line; lin_added
                            // skips the rest.
                            foreach (DataRow dataRowNy in dt.Rows)
                            {
                                if (!lin_added)
                                {
                                    dataRowNy["Antal"] = antal_old; //ændre til ny værdi sum af gamle

                                    decimal _l = 0;
                                    // The purchase price and list price are taken from the grouped
                                    // row, not from the temporary line.
                                    decimal.TryParse(rowTask["VareKøbsPris"].ToString(), out _l);
                                    dataRowNy["VareKøbsPris"] = _l;

                                    decimal _59 = 0;
                                    decimal.TryParse(rowTask["list_price"].ToString(), out _59);
                                    dataRowNy["list_price"] = _59;

                                    decimal _17 = 0;
                                    decimal.TryParse(rowTask["PrisRV"].ToString(), out _17);

                                    decimal _18 = 0;
                                    decimal.TryParse(rowTask["RabatPct"].ToString(), out _18);

                                    int _22 = 0;
                                    int.TryParse(rowTask["VareMomsKode"].ToString(), out _22);

                                    decimal _23 = 0;
                                    decimal.TryParse(rowTask["MomsPct"].ToString(), out _23);

                                    decimal _62 = 0;
                                    decimal.TryParse(rowTask["MomsRV"].ToString(), out _62);

                                    decimal _24 = 0;
                                    decimal.TryParse(rowTask["IaltRV"].ToString(), out _24);

                                    // The total is recalculated for the summed quantity. _62
                                    // starts as the grouped row's MomsRV and is replaced by the
                                    // computed VAT for codes 0–2; for code 2 it becomes 0.
                                    dataRowNy["IaltRV"] = calculate_line_total(antal_old, _17, _18, _22, ref _23, ref _62);

                                    dataRowNy["MomsRV"] = _62;

                                    // The margin base depends on sales_settings.cal_avance_from.
                                    // Example: PrisRV 125 over a base of 100 gives ((125/100) − 1)
                                    // × 100 = 25. A zero base, or a setting other than the two
                                    // checked, stores 0.
                                    decimal cost_list_price = 0;
                                    if (sales_settings.cal_avance_from == "cost_price") cost_list_price = _l; //costprice
                                    else if (sales_settings.cal_avance_from == "list_price") cost_list_price = _59; //listprice
                                    if (cost_list_price != 0)
                                        dataRowNy["avance"] = ((_17 / cost_list_price) - 1) * 100;
                                    else dataRowNy["avance"] = 0;

                                    // A DataRow can belong to only one table, so its values are
                                    // copied into a new row in output.
                                    output.Rows.Add(dataRowNy.ItemArray);

                                    lin_added = true;
                                }
                            }
                        }
                    }
                }
                // The merged table replaces the loaded lines only in this branch.
                _temp = output;
            }
            return _temp;
        }
        #endregion

        private void deativate_for_archive()
        {
        }

        #region tbx_opg_title
        private void tbx_opg_title_ValueChanged(object sender, EventArgs e)
        {

        }

        private void tbx_opg_title_Leave(object sender, EventArgs e)
        {
            string new_text = tbx_opg_title.Text;
            if (CurrentWo_TmpHeader != null)
            {
                var old_text = CurrentWo_TmpHeader.OpgTitle;
            }
        }
        #endregion

        /// <summary>
        /// Every column is read-only, hidden, filter-defaulted and unsorted. Only LocationName is
        /// then shown, sorted ascending, with the column headers hidden.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblepos = 0;

            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


                band.Columns[i].Hidden = true;
                GridFilter.set_default(band.Columns[i]);
                band.Columns[i].SortIndicator = SortIndicator.None;
            }

            visiblepos += 1;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = visiblepos;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            // Empty values are stored as an empty string and shown as a single space.
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// The tbKundeRef_fp and tbKundeRef handlers copy the text each way, so the two boxes show
        /// the same customer reference.
        /// </summary>
        private void tbKundeRef_fp_ValueChanged(object sender, EventArgs e)
        {
            tbKundeRef.Text = tbKundeRef_fp.Text;
        }

        #region tbKundeRef
        private void tbKundeRef_ValueChanged(object sender, EventArgs e)
        {
            tbKundeRef_fp.Text = tbKundeRef.Text;
        }
        #endregion

        #region tbLevPostNr
        /// <summary>
        /// Same rule as the invoice postal code: on leaving a non-empty delivery postal code, the
        /// delivery city is overwritten with the looked-up name.
        /// </summary>
        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            string _post = tbLevPostNr.Text;
            if (_post != string.Empty)
            {
                string _city = GlobalFunctionsFunc.GetCityByZipCode(_post);
                tbLevBy.Text = _city;
            }
        }
        #endregion

        /// <summary>
        /// Opens the booked-sales form for the active invoice row, as a non-modal MDI child at the
        /// top-left corner, filtered by the current customer number. A missing or non-numeric
        /// document number is passed as 0, and with no active row nothing happens.
        /// </summary>
        private void Goto_invoice_Click(object sender, EventArgs e)
        {
            if (gridInvoices.ActiveRow != null)
            {
                var val = gridInvoices.ActiveRow.Cells["invBilagNr"].Value;
                int id = 0;
                int.TryParse(Convert.ToString(val), out id);

                var frm = new BookedSales(cbFakKundeNr.Text, id)
                {
                    Text = "(SALG) Bogførte Salgsbilag",
                    MdiParent = MdiParent,
                    StartPosition = FormStartPosition.Manual,
                    Top = 0,
                    Left = 0
                };
                frm.Show();
            }
        }

        #region Ctrl_F
        /// <summary>
        /// Ctrl+F suppresses the key press so the control does not handle it. A non-empty result
        /// from Ctrl_F replaces the whole field, and an empty or null result leaves it as it was.
        /// </summary>
        private void tbOpgBeskrivelse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string result = Ctrl_F();
                if (!string.IsNullOrEmpty(result))
                    tbOpgBeskrivelse.Value = result;
            }
        }

        /// <summary>
        /// Same Ctrl+F handling as the description field, writing into tbOpgLoesning.
        /// </summary>
        private void tbOpgLoesning_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string result = Ctrl_F();
                if (!string.IsNullOrEmpty(result))
                    tbOpgLoesning.Value = result;
            }
        }

        /// <summary>
        /// Same Ctrl+F handling, writing into tbOpgInternTxt.
        /// </summary>
        private void tbOpgInternTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string result = Ctrl_F();
                if (!string.IsNullOrEmpty(result))
                    tbOpgInternTxt.Value = result;
            }
        }
        #endregion
    }
}
