/*
 * Part of the work order form: it lays out and fills the grid of other tasks, keeps paired
 * controls in step, looks up cities from zip codes and opens the debitor-change and booked-invoice
 * forms. It also prices lines and merges temporary lines against assembly lines. The layout
 * handler adds three unbound columns (DayText, StatusTxt, AnsvarligInit), and the row handler
 * fills them from the bound OpgPlanStartDate, OpgStatus and OpgAnsvarlig values. SamleLinjer
 * reprices each merged line through Calculate_line_total. Several handlers read or write the
 * shared CurrentWo_TmpHeader object.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Functions; using Landaro.DAL; using Landaro.Parameters; using Landaro.Reports; using Landaro.Utilities;
#pragma warning disable 1591

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Hides every bound column first and then reveals only the chosen ones, so any column not
        /// named below stays hidden. The unbound DayText, StatusTxt and AnsvarligInit columns are
        /// added here and are only filled later, by GridAndreOpgaver_InitializeRow.
        /// </summary>
        private void GridAndreOpgaver_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int num = 0;
            gridAndreOpgaver.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridAndreOpgaver.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            var band = e.Layout.Bands[0];
            // Each bound column is hidden and then assigned to GridFilter.@default. The unbound
            // columns are added after this loop, so it does not touch them.
            for (int index = 0; index <= band.Columns.Count - 1; ++index)
            {
                var column = band.Columns[index];
                column.Hidden = true;
                GridFilter.@default = column;
            }

            // Visible positions start at 1 and rise by one per configured column, giving BilagsNr
            // 1, DayText 2 and so on up to LockedBy 16. Hidden columns such as BilagsDato (4) and
            // the address fields (9 to 11) still use up a position.
            int num1 = num + 1;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 60;
            band.Columns["BilagsNr"].Header.VisiblePosition = num1;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            int num2 = num1 + 1;
            // Unbound text column for the weekday, filled per row from OpgPlanStartDate. It is
            // read-only because its value is derived.
            band.Columns.Add("DayText");
            band.Columns["DayText"].Style = ColumnStyle.Default;
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["DayText"].DataType = typeof(string);
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = num2;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 100;
            band.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["DayText"].CellActivation = Activation.NoEdit;
            int num3 = num2 + 1;
            band.Columns["OpgPlanStartDate"].Header.Caption = "Plan.S.dato";
            band.Columns["OpgPlanStartDate"].Width = 75;
            band.Columns["OpgPlanStartDate"].Header.VisiblePosition = num3;
            band.Columns["OpgPlanStartDate"].Hidden = false;
            band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;
            int num4 = num3 + 1;
            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = num4;
            // BilagsDato is fully configured but left hidden, so showing it only needs this flag
            // changed.
            band.Columns["BilagsDato"].Hidden = true;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["BilagsDato"].CellActivation = Activation.NoEdit;
            int num5 = num4 + 1;
            // Unbound column that shows the description of the numeric OpgStatus and carries the
            // status colour style set per row.
            band.Columns.Add("StatusTxt");
            band.Columns["StatusTxt"].Style = ColumnStyle.Default;
            band.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["StatusTxt"].DataType = typeof(string);
            band.Columns["StatusTxt"].Hidden = false;
            band.Columns["StatusTxt"].Header.VisiblePosition = num5;
            band.Columns["StatusTxt"].Header.Caption = "Status";
            band.Columns["StatusTxt"].Width = 100;
            band.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["StatusTxt"].CellActivation = Activation.NoEdit;
            int num6 = num5 + 1;
            // Unbound column for the user name of the responsible employee, looked up per row from
            // the OpgAnsvarlig id.
            band.Columns.Add("AnsvarligInit");
            band.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            band.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["AnsvarligInit"].DataType = typeof(string);
            band.Columns["AnsvarligInit"].Hidden = false;
            band.Columns["AnsvarligInit"].Header.VisiblePosition = num6;
            band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            band.Columns["AnsvarligInit"].Width = 100;
            band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit;
            int num7 = num6 + 1;
            band.Columns["FakKundeNr"].Header.Caption = "Kunde";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = num7;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            int num8 = num7 + 1;
            band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = num8;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            int num9 = num8 + 1;
            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = num9;
            // The address, postal code, city and delivery date columns keep captions and widths
            // but start hidden.
            band.Columns["FakKundeAdr1"].Hidden = true;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            int num10 = num9 + 1;
            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = num10;
            band.Columns["FakKundePostNr"].Hidden = true;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            int num11 = num10 + 1;
            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = num11;
            band.Columns["FakKundeBy"].Hidden = true;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            int num12 = num11 + 1;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = num12;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            int num13 = num12 + 1;
            band.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["OpgBeskrivelse"].Width = 150;
            band.Columns["OpgBeskrivelse"].Header.VisiblePosition = num13;
            band.Columns["OpgBeskrivelse"].Hidden = false;
            band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            int num14 = num13 + 1;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = num14;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The pattern shows at least one integer digit, digit grouping and exactly two
            // decimals, so 1234.5 is shown as 1,234.50. The actual separator characters come from
            // the FormatInfo set on the next line.
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);
            int num15 = num14 + 1;
            band.Columns["Locked"].Header.Caption = "Låst";
            band.Columns["Locked"].Width = 50;
            band.Columns["Locked"].Header.VisiblePosition = num15;
            band.Columns["Locked"].Hidden = false;
            band.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            int num16 = num15 + 1;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = num16;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Only one row can be selected, and clicking any cell selects its whole row. The
            // shared ultragrid override settings are applied after these.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(gridAndreOpgaver, true);
        }

        /// <summary>
        /// Runs three independent try blocks, so a failure in the status text, the weekday and
        /// colour, or the employee lookup does not stop the others. Each failure is logged with a
        /// timestamp in which slashes and spaces become underscores and colons are removed.
        /// </summary>
        private void GridAndreOpgaver_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // A DBNull status yields an empty string and is skipped. A non-numeric value makes
                // int.Parse throw, and that is caught and logged.
                if (e.Row.Cells["OpgStatus"].Value.ToString() != "")
                {
                    var opgaveStatusTypes = OpgaveStatusTypes.NotStarted;
                    // Any integer is cast to the enum, including numbers it does not define. The
                    // description text comes from SystemEnums.GetDescription.
                    opgaveStatusTypes = (OpgaveStatusTypes) int.Parse(e.Row.Cells["OpgStatus"].Value.ToString());
                    e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(opgaveStatusTypes);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs gridAndreOpgaver_InitializeRow (#_betaltypeStr)", ex);
            }

            try
            {
                // The weekday is taken from the planned start date; if that date is empty or
                // unparseable, DayText stays empty and the status colouring still runs.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(planStart);
                // The direct (int) cast needs the cell to hold a boxed int; any other type throws
                // and ends this block, after DayText has already been set. ReadyForInvoicing and
                // InvoiceSent share the "GridStatus 7" style, the partly-ready status uses its
                // light variant, and statuses not listed get no style.
                if ((int) e.Row.Cells["OpgStatus"].Value == (int) OpgaveStatusTypes.NotStarted)
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                else if ((int) e.Row.Cells["OpgStatus"].Value == (int) OpgaveStatusTypes.WorkInProcess)
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                else if ((int) e.Row.Cells["OpgStatus"].Value == (int) OpgaveStatusTypes.WaitingOnCustomer)
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                else if ((int) e.Row.Cells["OpgStatus"].Value == (int) OpgaveStatusTypes.ReadyForInvoicing)
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                else if ((int) e.Row.Cells["OpgStatus"].Value == (int) OpgaveStatusTypes.ReadyForInvoicingPartly)
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7 Light";
                else if ((int) e.Row.Cells["OpgStatus"].Value == (int) OpgaveStatusTypes.InvoiceSent)
                    e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                else
                {
                    var num = (int) e.Row.Cells["OpgStatus"].Value;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs gridAndreOpgaver_InitializeRow (#Images)", ex);
            }

            try
            {
                // This is the last block, so returning here only skips the employee lookup for a
                // row with no responsible employee.
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() == "") return;
                e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs gridAndreOpgaver_InitializeRow (#GetMedarbejderUserNameFromId)", ex);
            }
        }

        /// <summary>
        /// An empty zip code leaves the city field as it is; otherwise the city is replaced by the
        /// lookup result.
        /// </summary>
        private void TbFakPostNr_Leave(object sender, EventArgs e)
        {
            if (tbFakPostNr.Text != string.Empty)
                tbFakBy.Text = GlobalFunctionsFunc.GetCityByZipCode(tbFakPostNr.Text);
        }

        /// <summary>
        /// Removes the temporary line and saves the work order before the dialog opens. A
        /// non-numeric voucher number is passed as 0.
        /// </summary>
        private void Btn_change_debitor_Click(object sender, EventArgs e)
        {
            RemoveTmpLine(false);
            SaveWorkOrderContext();
            int result;
            int.TryParse(tbBilagsNr.Text, out result);
            var _form = new ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, result, CurrentWo_TmpHeader.Id, tbOpgBeskrivelse.Text, "Arbejdsordre", CurrentWo_TmpHeader.Valuta, GridLines.Rows.Count, "Work_order_2024") {Text = "Skift Debitor"};
            // After a successful change, the list is refreshed. The header total is recalculated
            // only when exactly one row is selected and active; otherwise the other refresh
            // overload runs. The dialog is disposed whichever result it returns.
            if (_form.ShowDialog() == DialogResult.OK)
            {
                if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
                {
                    Refresh_wo_listview("btn_change_debitor_Click 01");
                    Calc_and_upd_header_total("btn_change_debitor_Click");
                }
                else
                    Refresh_wo_listview(false, false, "btn_change_debitor_Click 01");

                LandaroMessageBox.Show("Debitor er blevet ændret til: " + _form.new_debitor, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            _form.Dispose();
        }

        /// <summary>
        /// Shared handler for two calendar combos. Each one copies its value into the other, so the
        /// date on the main tab and the info tab stay equal.
        /// </summary>
        private void CbBilagsDato_ValueChanged(object sender, EventArgs e)
        {
            var ultraCalendarCombo = (UltraCalendarCombo) sender;
            if (ultraCalendarCombo.Name == "cbBilagsDato_info")
                cbBilagsDato.Value = ultraCalendarCombo.Value;
            else if (ultraCalendarCombo.Name == "cbBilagsDato")
                cbBilagsDato_info.Value = ultraCalendarCombo.Value;
        }

        /// <summary>
        /// Applies the discount percentage (only when it is above zero) and rounds to two decimals
        /// away from zero; that amount is what the method returns for every VAT code. The code then
        /// sets vat by reference: code 0 adds VAT on top, code 1 takes the VAT out of a price that
        /// includes it, and code 2 sets both vat and vat_pct to zero. Any other code leaves both
        /// ref values as they came. If an exception occurs, it returns whatever total had been
        /// reached, which may be 0.
        /// </summary>
        private decimal Calculate_line_total(decimal amount, decimal price, decimal discount_pct, int vat_code, ref decimal vat_pct, ref decimal vat)
        {
            decimal total_with_vat = 0.0M;
            try
            {
                // Example: amount 3, price 100, discount 10 gives 300 minus 30, so 270.
                if (discount_pct > 0M)
                    total_with_vat = amount * price - amount * price / 100M * discount_pct;
                else
                    total_with_vat = amount * price;

                total_with_vat = Math.Round(total_with_vat, 2, MidpointRounding.AwayFromZero);
                // With code 0 and vat_pct 25, the VAT on 270 is 270 × 25 / 100 = 67.50.
                if (vat_code == 0)
                {
                    vat = total_with_vat * vat_pct / 100M;

                    vat = Math.Round(vat, 2, MidpointRounding.AwayFromZero);
                }
                else if (vat_code == 1)
                {
                    vat = total_with_vat - total_with_vat / (1M + vat_pct / 100M);

                    vat = Math.Round(vat, 2, MidpointRounding.AwayFromZero);
                }
                else if (vat_code == 2)
                {
                    vat_pct = 0.00m;
                    vat = 0.00m;
                }
            }
            catch
            {
            }

            return total_with_vat;
        }

        /// <summary>
        /// Merges the temporary lines of a work order header by assembly line. If there are no
        /// assembly lines, the temporary lines are returned unchanged. Otherwise the result has the
        /// same schema and holds one repriced row per assembly line whose matching temporary rows
        /// have a non-zero total quantity. Temporary rows that match no assembly line are left out
        /// of the result.
        /// </summary>
        private DataTable SamleLinjer(int wo_head_id)
        {
            DataTable source;
            // The connection is only needed to load the temporary lines and is disposed straight
            // after.
            using (var dbConn = new db_conn(this.Name))
                source = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_head_id, false, dbConn.da);

            var dataSource = DBOpgavebilagFunc.Task_assembly_lines(0, wo_head_id);
            if (dataSource.Rows.Count == 0) return source;

            var table1 = source.Clone();
            foreach (DataRow dataRow1 in dataSource.Rows)
            {
                // Assembly lines with no PrisRV value cannot be matched on price and are skipped.
                if (dataRow1["PrisRV"] == DBNull.Value) continue;

                var dataView = new DataView(source);
                // Single quotes in text values are doubled so they stay inside the RowFilter
                // string literals. A row must match item number, description, price and discount
                // to join the group.
                string str = "(VareNr = '" + Convert.ToString(dataRow1["VareNr"]).Replace("'", "''") + "') AND (Betegnelse = '" + dataRow1["Betegnelse"].ToString().Replace("'", "''") + "') AND (PrisRV = '" + dataRow1["PrisRV"] + "') AND (RabatPct = '" + dataRow1["RabatPct"] + "') ";
                // With the warehouse feature on, location must also match; an empty location
                // matches rows whose location is empty or NULL. The dimension test below follows
                // the same rule.
                if (LicenseUtils.Warehouses)
                    str += "AND " + (string.IsNullOrEmpty(Convert.ToString(dataRow1["Lokation"])) ? "(Lokation = '" + dataRow1["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + Convert.ToString(dataRow1["Lokation"]).Replace("'", "''") + "') ");

                if (LicenseUtils.Dimensions)
                    str += "AND " + (string.IsNullOrEmpty(Convert.ToString(dataRow1["Dim"])) ? "(Dim = '" + dataRow1["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + Convert.ToString(dataRow1["Dim"]).Replace("'", "''") + "') ");

                // The EkspNr condition always closes the filter, so every group is also split by
                // EkspNr.
                string rowFilter = str + "AND (EkspNr = '" + Convert.ToString(dataRow1["EkspNr"]).Replace("'", "''") + "')";
                dataView.RowFilter = rowFilter;
                DataTable table2 = dataView.ToTable();
                // Sums the quantities of the matching rows, counting unparseable values as 0. For
                // example, rows of 2 and 3 give 5.
                decimal num = 0.0M;
                foreach (DataRow row in table2.Rows)
                {
                    decimal result = 0.0M;
                    row["Antal"].ToString();
                    decimal.TryParse(row["Antal"].ToString(), out result);
                    num += result;
                }

                // A zero sum, for example 2 and −2, produces no merged row for this assembly line.
                if (num == 0.0M)
                    continue;

                // The flag means only the first matching row is used, so each assembly line adds
                // at most one row. That row takes the summed quantity and the cost and list prices
                // of the assembly line.
                bool flag = true;
                foreach (DataRow row in table2.Rows)
                {
                    if (!flag) continue;

                    row["Antal"] = num;
                    decimal result1 = 0.0M;
                    decimal.TryParse(dataRow1["VareKøbsPris"].ToString(), out result1);
                    row["VareKøbsPris"] = result1;
                    decimal result2 = 0.0M;
                    decimal.TryParse(dataRow1["list_price"].ToString(), out result2);
                    row["list_price"] = result2;
                    decimal result3 = 0.0M;
                    decimal.TryParse(dataRow1["PrisRV"].ToString(), out result3);
                    decimal result4 = 0.0M;
                    decimal.TryParse(dataRow1["RabatPct"].ToString(), out result4);
                    int result5 = 0;
                    int.TryParse(dataRow1["VareMomsKode"].ToString(), out result5);
                    decimal result6 = 0.0M;
                    decimal.TryParse(dataRow1["MomsPct"].ToString(), out result6);
                    decimal result7 = 0.0M;
                    decimal.TryParse(dataRow1["MomsRV"].ToString(), out result7);
                    decimal result8 = 0.0M;
                    decimal.TryParse(dataRow1["IaltRV"].ToString(), out result8);
                    // The total is recalculated from the summed quantity with the assembly line's
                    // price, discount and VAT code. MomsRV receives the VAT written back by
                    // reference, which keeps the parsed MomsRV value when the VAT code is not 0, 1
                    // or 2.
                    row["IaltRV"] = Calculate_line_total(num, result3, result4, result5, ref result6, ref result7);
                    row["MomsRV"] = result7;
                    // Margin percentage is the sale price over a base price, minus 1, times 100;
                    // the base is the cost or list price, as sales_settings.cal_avance_from
                    // selects. For example, price 125 over cost 100 gives 25. A zero base or any
                    // other setting gives 0.
                    decimal num2 = 0.0M;
                    if (sales_settings.cal_avance_from == "cost_price")
                        num2 = result1;
                    else if (sales_settings.cal_avance_from == "list_price")
                        num2 = result2;

                    if (num2 != 0.0M)
                        row["avance"] = (result3 / num2 - 1M) * 100M;
                    else
                        row["avance"] = 0;

                    // The row belongs to the table filled by ToTable, so its values are copied
                    // into the result table instead of adding the row itself.
                    table1.Rows.Add(row.ItemArray);
                    flag = false;
                }
            }

            return table1;
        }

        private void Deativate_for_archive()
        {
        }

        private void Tbx_opg_title_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the folder controls are not read-only and a customer folder exists, the folder name
        /// is rebuilt and checked for changes. After that, for a work order whose ParentNo is above
        /// 0, it looks for a type-4 line in the active company. That line must have BilagsNr equal
        /// to ParentNo and VareNr equal to this order's number as text. If found, its description
        /// is set to the current title, changes are saved and the work order context is saved.
        /// </summary>
        private void Tbx_opg_title_Leave(object sender, EventArgs e)
        {
            var callerName = "";
            if (!FolderControlReadOnlyStatus(ref callerName))
            {
                var customerfolderName = GetCustomerfolder();
                if (!string.IsNullOrEmpty(customerfolderName))
                {
                    BuildFolderName(customerfolderName);
                    CheckIfFolderChanged();
                }
            }

            int result;
            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.ParentNo), out result);
            // A missing or non-numeric ParentNo parses to 0 and ends the method here.
            if (result <= 0)
                return;

            using (var landaroStdDirectoriesEntities = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                string num = Convert.ToString(CurrentWo_TmpHeader.BilagsNr);
                var opglinTmp = landaroStdDirectoriesEntities.OPGLIN_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && (int?) w.LinieType == 4 && w.VareNr == num && w.BilagsNr == result);
                if (opglinTmp == null)
                    return;

                opglinTmp.Betegnelse = CurrentWo_TmpHeader.OpgTitle;
                landaroStdDirectoriesEntities.SaveChanges();
                SaveWorkOrderContext();
            }
        }

        /// <summary>
        /// Makes every column read-only and hidden with a descending sort indicator, then shows
        /// only LocationName without a sort indicator or column headers.
        /// </summary>
        private void Cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int num = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            var band = e.Layout.Bands[0];
            for (int index = 0; index <= band.Columns.Count - 1; ++index)
            {
                band.Columns[index].CellActivation = Activation.NoEdit;
                Infragistics.Win.UltraWinGrid.UltraGridColumn column = band.Columns[index];
                column.Hidden = true;
                GridFilter.@default = column;
                band.Columns[index].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            }

            int num1 = num + 1;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = num1;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // An empty location is stored as an empty string, and a null location is shown as a
            // single space.
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Keeps the header's payment terms text and number in step with the combo. A value that is
        /// non-numeric or outside the short range stores 0.
        /// </summary>
        private void cbBetaling_ValueChanged(object sender, EventArgs e)
        {
            CurrentWo_TmpHeader.BetalBetTxt = cbBetaling.Text;
            short result;
            short.TryParse(Convert.ToString(cbBetaling.Value), out result);
            CurrentWo_TmpHeader.BetalBetNr = result;
        }

        /// <summary>
        /// This handler and the next one copy the customer reference between two text boxes in both
        /// directions, so editing either one updates the other.
        /// </summary>
        private void TbKundeRef_fp_ValueChanged(object sender, EventArgs e)
        {
            tbKundeRef.Text = tbKundeRef_fp.Text;
        }

        private void TbKundeRef_ValueChanged(object sender, EventArgs e)
        {
            tbKundeRef_fp.Text = tbKundeRef.Text;
        }

        /// <summary>
        /// Same lookup as for the invoice zip code: the delivery city is only replaced when a zip
        /// code is entered.
        /// </summary>
        private void TbLevPostNr_Leave(object sender, EventArgs e)
        {
            string zipCode = tbLevPostNr.Text;
            if (zipCode == string.Empty)
                return;

            string cityByZipCode = GlobalFunctionsFunc.GetCityByZipCode(zipCode);
            tbLevBy.Text = cityByZipCode;
        }

        /// <summary>
        /// Opens the booked sales form for the active invoice row as an MDI child at the top-left
        /// corner. An unparseable invoice number is passed as 0.
        /// </summary>
        private void Goto_invoice_Click(object sender, EventArgs e)
        {
            if (gridInvoices.ActiveRow == null)
                return;

            int result;
            int.TryParse(Convert.ToString(gridInvoices.ActiveRow.Cells["invBilagNr"].Value), out result);
            new Sales.BookedSales(cbFakKundeNr.Text, result) {Text = "(SALG) Bogførte Salgsbilag", MdiParent = MdiParent, StartPosition = FormStartPosition.Manual, Top = 0, Left = 0}.Show();
        }

        /// <summary>
        /// Ctrl+F is caught and the key press suppressed so no character reaches the box. The text
        /// from Ctrl_F replaces the description only when it is not empty. The two handlers below
        /// do the same for the solution and internal text boxes.
        /// </summary>
        private void TbOpgBeskrivelse_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Control || e.KeyCode != Keys.F)
                return;

            e.SuppressKeyPress = true;
            string text = Ctrl_F();
            if (!string.IsNullOrEmpty(text))
                tbOpgBeskrivelse.Text = text;
        }

        private void TbOpgLoesning_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Control || e.KeyCode != Keys.F)
                return;

            e.SuppressKeyPress = true;
            string text = Ctrl_F();
            if (!string.IsNullOrEmpty(text))
                tbOpgLoesning.Text = text;
        }

        private void TbOpgInternTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Control || e.KeyCode != Keys.F)
                return;

            e.SuppressKeyPress = true;
            string text = Ctrl_F();
            if (!string.IsNullOrEmpty(text))
                tbOpgInternTxt.Text = text;
        }
    }
}
