/*
 * Event handlers for an employee work-journal form built on Infragistics grids. They decorate each
 * journal row as it is bound, refresh totals and the detail panel when a row becomes active, and
 * keep the item or hours input panel in step with the chosen line type. InitializeRow turns raw
 * columns (start_datetime, line_invoiceType, line_type, work_order_id, hvd_id, employee_id) into
 * display columns and colours, querying the data layer per row for the linked internal type, work
 * order or invoice. AfterRowActivate reads the same columns from the active row and sums quantity
 * over the form's Work_task_lines_Temp table for that day and week. The item combo, price,
 * quantity and amount boxes are recalculated from each other on close-up and whenever the price or
 * quantity box loses focus.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;


namespace Landaro.Functions
{
    public partial class MedarbejderKladde : Form
    {
        /// <summary>
        /// Fills the derived display cells of one journal row and picks its styles in layers, so a
        /// later rule wins: base white, then the invoice-type colour, then red when the line
        /// belongs to another employee, then amber day text, blue line type and a black registered
        /// cell. Each row with a work_order_id runs one or two data-layer queries and overwrites
        /// the shared _dtWorkOrdersOne field, which afterwards holds only the last lookup.
        /// </summary>
        private void gridKladde_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The base style is reset first, so a row initialized again does not keep colours from
            // an earlier pass.
            e.Row.Appearance.StyleResourceName = "Rainbow 01 White";
            e.Row.Cells["PType"].Appearance.StyleResourceName = "Rainbow 01 White";
            e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 01 White";
            // DatoStart is filled first because the week number below is read back from it.
            e.Row.Cells["DatoStart"].Value = e.Row.Cells["start_datetime"].Value;

            int weekNo = ToolLib.DatesClass.WeekNum(Convert.ToDateTime(e.Row.Cells["DatoStart"].Value.ToString()));
            e.Row.Cells["WeekNo"].Value = weekNo.ToString();

            // The direct casts unbox the cell values, so line_invoiceType and line_type must hold
            // boxed int values; a DBNull or other type throws InvalidCastException and stops the
            // row. The enum descriptions become the PType and LType texts.
            Landaro.Utilities.MedarbejderInvoceLineTypes invType = (Landaro.Utilities.MedarbejderInvoceLineTypes)e.Row.Cells["line_invoiceType"].Value;
            e.Row.Cells["PType"].Value = Utilities.SystemEnums.GetDescription(invType);

            Landaro.Utilities.MedarbejderLineTypes medType = (Landaro.Utilities.MedarbejderLineTypes)e.Row.Cells["line_type"].Value;
            e.Row.Cells["LType"].Value = Utilities.SystemEnums.GetDescription(medType);

            e.Row.Cells["DayText"].Value = ToolLib.DatesClass.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["start_datetime"].Value.ToString()));

            // Only these three invoice types get a colour and a lookup; any other value keeps the
            // white base style, and this method leaves PName, PStatus and KName untouched for it.
            if ((int)e.Row.Cells["line_invoiceType"].Value == (int)Landaro.Utilities.MedarbejderInvoceLineTypes.INTERN)
            {
                e.Row.Appearance.StyleResourceName = "color gray light 1";
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "color gray light 1";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "color gray dark 1";
                // An empty work_order_id string skips the lookup; when it is non-empty the cell
                // must unbox to int, and a missing internal type leaves PName unchanged.
                if (e.Row.Cells["work_order_id"].Value.ToString() != "")
                {
                    _dtWorkOrdersOne = DAL.DBMedarbejderFunc.GetMedarbInternTypeById((int)e.Row.Cells["work_order_id"].Value);
                    if (_dtWorkOrdersOne.Rows.Count > 0)
                    {
                        e.Row.Cells["PName"].Value = _dtWorkOrdersOne.Rows[0]["TypeText"].ToString();
                        e.Row.Cells["PStatus"].Value = "";
                    }
                }
            }
            else if ((int)e.Row.Cells["line_invoiceType"].Value == (int)Landaro.Utilities.MedarbejderInvoceLineTypes.OPGAVE)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                if (e.Row.Cells["work_order_id"].Value.ToString() != "")
                {
                    // With the cross-company module on, a numeric hvd_company selects the
                    // three-argument query scoped to that company; zero, null or non-numeric text
                    // leaves comp at 0 and falls back to the same two-argument query used without
                    // the module. Example: "7" gives comp 7 and the company-scoped call, while ""
                    // gives 0 and the plain call.
                    if (Utilities.LicenseUtils.ModDataBetweenCompanies)
                    {
                        object fetchLastOpgavebilag = e.Row.Cells["hvd_company"].Value;
                        int comp = 0;
                        Int32.TryParse(Convert.ToString(fetchLastOpgavebilag), out comp);
                        if (comp != 0)
                            _dtWorkOrdersOne = DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(comp, 0, (int)e.Row.Cells["work_order_id"].Value);
                        else
                            _dtWorkOrdersOne = DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, (int)e.Row.Cells["work_order_id"].Value);
                    }
                    else
                        _dtWorkOrdersOne = DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, (int)e.Row.Cells["work_order_id"].Value);
                    // The live work-order table is tried first; when it has no row, the archive
                    // query below is tried with the same company rule, and an archived hit is
                    // marked by a leading "* " in PName.
                    if (_dtWorkOrdersOne.Rows.Count > 0)
                    {
                        e.Row.Cells["PName"].Value = _dtWorkOrdersOne.Rows[0]["BilagsNr"].ToString() + " - " + _dtWorkOrdersOne.Rows[0]["OpgBeskrivelse"].ToString();
                        Landaro.Utilities.OpgaveStatusTypes _opgType = Landaro.Utilities.OpgaveStatusTypes.AKTIV;
                        // OpgStatus must be an integer string; int.Parse throws on empty or
                        // non-numeric text, so the AKTIV initial value is always replaced and
                        // never serves as a fallback.
                        _opgType = (Landaro.Utilities.OpgaveStatusTypes)int.Parse(_dtWorkOrdersOne.Rows[0]["OpgStatus"].ToString());
                        e.Row.Cells["PStatus"].Value = Utilities.SystemEnums.GetDescription(_opgType);
                        e.Row.Cells["KName"].Value = _dtWorkOrdersOne.Rows[0]["FakKundeNavn"].ToString() + " - " + _dtWorkOrdersOne.Rows[0]["FakKundeNr"].ToString();
                    }
                    else
                    {
                        if (Utilities.LicenseUtils.ModDataBetweenCompanies)
                        {
                            using (DAL.db_conn conn = new DAL.db_conn(this.Name))
                            {
                                object fetchLastOpgavebilag = e.Row.Cells["hvd_company"].Value;
                                int comp = 0;
                                Int32.TryParse(Convert.ToString(fetchLastOpgavebilag), out comp);
                                if(comp != 0)
                                    _dtWorkOrdersOne = DAL.DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(comp, 0, (int)e.Row.Cells["work_order_id"].Value);
                                else
                                    _dtWorkOrdersOne = DAL.DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, (int)e.Row.Cells["work_order_id"].Value);
                            }
                        }
                        else
                            _dtWorkOrdersOne = DAL.DBOpgavebilagFunc.GetAllOpgaveArkivbilagHovederByType(0, (int)e.Row.Cells["work_order_id"].Value);
                        if (_dtWorkOrdersOne.Rows.Count > 0)
                        {
                            e.Row.Cells["PName"].Value = "* " + _dtWorkOrdersOne.Rows[0]["BilagsNr"].ToString() + " - " + _dtWorkOrdersOne.Rows[0]["OpgBeskrivelse"].ToString();
                            Landaro.Utilities.OpgaveStatusTypes _opgType = Landaro.Utilities.OpgaveStatusTypes.AKTIV;
                            _opgType = (Landaro.Utilities.OpgaveStatusTypes)int.Parse(_dtWorkOrdersOne.Rows[0]["OpgStatus"].ToString());
                            e.Row.Cells["PStatus"].Value = Utilities.SystemEnums.GetDescription(_opgType);
                            e.Row.Cells["KName"].Value = _dtWorkOrdersOne.Rows[0]["FakKundeNavn"].ToString() + " - " + _dtWorkOrdersOne.Rows[0]["FakKundeNr"].ToString();
                        }
                        else
                        {
                            // Neither a live nor an archived work order exists, so the row gets
                            // fixed placeholder texts and an empty customer name instead of stale
                            // values.
                            e.Row.Cells["PName"].Value = "Arbejdsordre findes ikke!";
                            e.Row.Cells["PStatus"].Value = "Slettet";
                            e.Row.Cells["KName"].Value = "";
                        }
                    }
                }
            }
            else if ((int)e.Row.Cells["line_invoiceType"].Value == (int)Landaro.Utilities.MedarbejderInvoceLineTypes.HOVED)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "Rainbow 12 Green";

                // The guard tests work_order_id, but both invoice lookups below key on hvd_id,
                // which must unbox to int. The temporary invoice table is read before the final
                // one, and only a final-table hit gets the "* " prefix.
                if (e.Row.Cells["work_order_id"].Value.ToString() != "")
                {
                    _dtWorkOrdersOne = DAL.DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id((int)e.Row.Cells["hvd_id"].Value);
                    if (_dtWorkOrdersOne.Rows.Count > 0)
                    {
                        e.Row.Cells["PName"].Value = _dtWorkOrdersOne.Rows[0]["BilagsNr"].ToString() + " - " + _dtWorkOrdersOne.Rows[0]["Alfa1"].ToString();
                        // An empty OrdreStatus shows the fixed "Ingen status" text instead of a
                        // blank cell.
                        e.Row.Cells["PStatus"].Value = _dtWorkOrdersOne.Rows[0]["OrdreStatus"].ToString() != "" ? _dtWorkOrdersOne.Rows[0]["OrdreStatus"].ToString() : "Ingen status";
                        e.Row.Cells["KName"].Value = _dtWorkOrdersOne.Rows[0]["FakKundeNavn"].ToString() + " - " + _dtWorkOrdersOne.Rows[0]["FakKundeNr"].ToString();
                    }
                    else
                    {
                        _dtWorkOrdersOne = DAL.DBSalgsbilagFunc.get_all_fakhvd_by_id((int)e.Row.Cells["hvd_id"].Value);
                        if (_dtWorkOrdersOne.Rows.Count > 0)
                        {
                            e.Row.Cells["PName"].Value = "* " + _dtWorkOrdersOne.Rows[0]["BilagsNr"].ToString() + " - " + _dtWorkOrdersOne.Rows[0]["Alfa1"].ToString();
                            e.Row.Cells["PStatus"].Value = _dtWorkOrdersOne.Rows[0]["OrdreStatus"].ToString() != "" ? _dtWorkOrdersOne.Rows[0]["OrdreStatus"].ToString() : "Ingen status";
                            e.Row.Cells["KName"].Value = _dtWorkOrdersOne.Rows[0]["FakKundeNavn"].ToString() + " - " + _dtWorkOrdersOne.Rows[0]["FakKundeNr"].ToString();
                        }
                        else
                        {
                            e.Row.Cells["PName"].Value = "Faktura findes ikke!";
                            e.Row.Cells["PStatus"].Value = "Ingen status";
                            e.Row.Cells["KName"].Value = "";
                        }
                    }
                }
            }

            // Checked after the invoice-type block, so a line owned by an employee other than
            // _currentMedarbId turns red whatever its type; DayText is not restyled here and keeps
            // the type colour.
            if ((int)e.Row.Cells["employee_id"].Value != _currentMedarbId)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                e.Row.Cells["PType"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
            }

            // Runs after the type and owner styles, so day texts containing the letter ø get amber
            // styling whatever colour the row has.
            if (e.Row.Cells["DayText"].Value.ToString().Contains("ø"))
            {
                e.Row.Cells["DayText"].Appearance.StyleResourceName = "Rainbow 16 Amber";
            }
            if ((int)e.Row.Cells["line_type"].Value == (int)Landaro.Utilities.MedarbejderLineTypes.VARELINJE)
            {
                e.Row.Cells["LType"].Appearance.StyleResourceName = "Rainbow 08 Blue";
            }

            // registered must hold a boxed bool; only true paints the cell black, and a false row
            // keeps its default back colour.
            if ((bool)e.Row.Cells["registered"].Value)
            {
                e.Row.Cells["registered"].Appearance.BackColor = Color.Black;
            }

        }

        /// <summary>
        /// Refreshes the day and week totals and the detail panel for the newly active row; the
        /// outer catch shows any failure to the user, except when there is no ActiveRow.
        /// </summary>
        private void gridKladde_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                // Only a real data row drives the totals. Both the day window and the week window
                // are half-open: the start is included and the end is excluded.
                if (gridKladde.ActiveRow.Index >= 0)
                {
                    DateTime _selDay = (DateTime)gridKladde.ActiveRow.Cells["start_datetime"].Value;
                    lTimerSelectedDay.Text = _selDay.ToShortDateString();
                    // Example: a selected line at 14:30 gives a day window from 00:00 that day up
                    // to, but not including, 00:00 the next day, so every line of that day counts
                    // once.
                    DateTime _dStartTimer = _selDay.Date;
                    DateTime _dEndTimer = _selDay.Date.AddDays(1);
                    // DataTable filter expressions read #...# date literals in invariant format,
                    // so both bounds are formatted with the invariant culture rather than the
                    // user's. Only rows with line_type 3 are summed.
                    tbPeriodeTotalDag.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=3 AND start_datetime>=#" + _dStartTimer.ToString(CultureInfo.InvariantCulture.DateTimeFormat) + "# AND start_datetime<#" + _dEndTimer.ToString(CultureInfo.InvariantCulture.DateTimeFormat) + "#");

                    int _weekNumber = ToolLib.DatesClass.WeekNum(_selDay);
                    DateTime Week_first_day, Week_last_day;
                    ToolLib.DatesClass.GetStartAndEndOfWeek(_selDay, _selDay.Year, _weekNumber, out Week_first_day, out Week_last_day);
                    // One day is added to the week's last day so that the exclusive upper bound
                    // still includes lines on that last day up to midnight.
                    Week_last_day = Week_last_day.AddDays(1);
                    tbPeriodeTotalUge.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=3 AND start_datetime>=#" + Week_first_day.ToString(CultureInfo.InvariantCulture.DateTimeFormat) + "# AND start_datetime<#" + Week_last_day.ToString(CultureInfo.InvariantCulture.DateTimeFormat) + "#");
                    lTimerSelectedWeek.Text = "Uge " + _weekNumber.ToString();

                    // The project combo is rebound to the list matching the row's invoice type,
                    // and the invoice customer fields are cleared; the invoice tab is disabled
                    // only for internal lines.
                    if ((int)this.gridKladde.ActiveRow.Cells["line_invoiceType"].Value == (int)Utilities.MedarbejderInvoceLineTypes.INTERN)
                    {
                        cbValgAfProjekt.DataSource = _dtInternTyper;
                        cbValgAfProjekt.DisplayMember = "TypeText";
                        cbValgAfProjekt.ValueMember = "Id";

                        cbFakKundeNr.Text = "";
                        tbFakNavn.Text = "";
                        tbFakAtt.Text = "";
                        tbFakAdr1.Text = "";
                        tbFakAdr2.Text = "";
                        tbFakPostNr.Text = "";
                        tbFakBy.Text = "";
                        tcLinjeInfo.Tabs[2].Enabled = false;
                    }
                    else if ((int)this.gridKladde.ActiveRow.Cells["line_invoiceType"].Value == (int)Utilities.MedarbejderInvoceLineTypes.OPGAVE)
                    {
                        cbValgAfProjekt.DataSource = _dtArbejdsOrdre;
                        cbValgAfProjekt.DisplayMember = "OpgBeskrivelse";
                        cbValgAfProjekt.ValueMember = "BilagsNr";

                        cbFakKundeNr.Text = "";
                        tbFakNavn.Text = "";
                        tbFakAtt.Text = "";
                        tbFakAdr1.Text = "";
                        tbFakAdr2.Text = "";
                        tbFakPostNr.Text = "";
                        tbFakBy.Text = "";
                        tcLinjeInfo.Tabs[2].Enabled = true;
                    }
                    else if ((int)this.gridKladde.ActiveRow.Cells["line_invoiceType"].Value == (int)Utilities.MedarbejderInvoceLineTypes.HOVED)
                    {
                        cbValgAfProjekt.DataSource = _dtFakturaOrdre;
                        cbValgAfProjekt.DisplayMember = "FakKundeNavn";
                        cbValgAfProjekt.ValueMember = "BilagsNr";

                        cbFakKundeNr.Text = "";
                        tbFakNavn.Text = "";
                        tbFakAtt.Text = "";
                        tbFakAdr1.Text = "";
                        tbFakAdr2.Text = "";
                        tbFakPostNr.Text = "";
                        tbFakBy.Text = "";
                        tcLinjeInfo.Tabs[2].Enabled = true;
                    }

                    // Linje type
                    if ((int)this.gridKladde.ActiveRow.Cells["line_type"].Value == (int)Utilities.MedarbejderLineTypes.TIMER)
                    {
                        // The target tab is enabled before it is selected, and the other tab is
                        // disabled only afterwards, so the tab being selected is never disabled.
                        tcLinjeInfoType.Tabs[0].Enabled = true;
                        tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[0];
                        tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[0];
                        tcLinjeInfoType.Tabs[1].Enabled = false;
                    }
                    else if ((int)this.gridKladde.ActiveRow.Cells["line_type"].Value == (int)Utilities.MedarbejderLineTypes.VARELINJE)
                    {
                        // The item list is loaded lazily on first need; if the query returns no
                        // rows, it is queried again on every later activation. _dtVare must
                        // already be a non-null table.
                        if (_dtVare.Rows.Count == 0)
                        {
                            _dtVare = DAL.DBVareFunc.GetVareNewList(Utilities.active_status.ALLE);
                        }
                        cbVareNr.DataSource = _dtVare;

                        cbVareNr.DisplayMember = "VareNr";
                        cbVareNr.ValueMember = "VareNr";

                        tcLinjeInfoType.Tabs[1].Enabled = true;
                        tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[1];
                        tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[1];
                        tcLinjeInfoType.Tabs[0].Enabled = false;
                        try
                        {
                            // Reformats price and quantity and recomputes the amount. Any parse
                            // failure is swallowed and stops at the first box that does not parse,
                            // which can leave the price reformatted but the amount unchanged.
                            tbVarePris.Text = string.Format("{0:#,##0.00}", double.Parse(tbVarePris.Text));
                            tbAntal.Text = string.Format("{0:#,##0.00}", double.Parse(tbAntal.Text));

                            decimal _intPris = System.Convert.ToDecimal(tbVarePris.Text);
                            decimal _intAntal = System.Convert.ToDecimal(tbAntal.Text);
                            tbVareBeløb.Text = string.Format("{0:#,##0.00}", double.Parse((_intAntal * _intPris).ToString()));                           
                        }
                        catch
                        { }
                    }
                }
            }
            catch (Exception ex)
            {
                if (gridKladde.ActiveRow != null)
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbLineTypes_AfterCloseUp(object sender, EventArgs e)
        {
            // The unboxing cast needs a boxed int in Value; only 3 and 1 change the panel, and any
            // other value does nothing. For 3 the hours group gets the "enable" argument and the
            // item group the other one, then the hours tab is shown and focus moves to the text
            // box.
            if ((int)cbLineTypes.Value == 3)
            {
                // The switch happens only when another tab is showing, so choosing the same type
                // again keeps focus and typed values.
                if (tcLinjeInfoType.SelectedTab.Index != 0)
                {
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineRes, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineVare, "");
                    tcLinjeInfoType.Tabs[1].Enabled = false;
                    tcLinjeInfoType.Tabs[0].Enabled = true;
                    tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[0];
                    tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[0];
                    tbText.Focus();
                }
            }
            else if ((int)cbLineTypes.Value == 1)
            {
                // Unlike the hours branch, the item list is bound on every close-up with value 1,
                // even when the item tab is already showing.
                if (_dtVare.Rows.Count == 0)
                {
                    _dtVare = DAL.DBVareFunc.GetVareNewList(Utilities.active_status.ALLE);
                }
                cbVareNr.DataSource = _dtVare;

                cbVareNr.DisplayMember = "VareNr";
                cbVareNr.ValueMember = "VareNr";

                if (tcLinjeInfoType.SelectedTab.Index != 1)
                {
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineRes, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineVare, "enable");
                    tcLinjeInfoType.Tabs[0].Enabled = false;
                    tcLinjeInfoType.Tabs[1].Enabled = true;
                    tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[1];
                    tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[1];
                    cbVareNr.Focus();
                }
            }
            
        }

        private void cbVareNr_AfterCloseUp(object sender, EventArgs e)
        {
            // A close-up with no chosen item leaves the boxes untouched. Otherwise the item's
            // StdSalg becomes the price, the quantity resets to one, and the amount equals the
            // price.
            if (this.cbVareNr.ActiveRow != null)
            {
                tbVareBeskrivelse.Text = this.cbVareNr.ActiveRow.Cells["Navn"].Value.ToString();
                tbVarePris.Text = System.Convert.ToDecimal(this.cbVareNr.ActiveRow.Cells["StdSalg"].Value.ToString()).ToString("0.00");
                // The literal uses a comma as decimal separator; under a culture with a dot
                // decimal separator, the Leave handlers take that comma as a group separator
                // instead.
                tbAntal.Text = "1,00";
                decimal _intPris = System.Convert.ToDecimal(this.cbVareNr.ActiveRow.Cells["StdSalg"].Value.ToString());
                decimal _intAntal = (decimal)1.00;
                // Formatted with "0.00", without the grouping the Leave handlers add. Under a
                // culture with comma decimals and dot grouping, a price of 1234.5 shows here as
                // 1234,50 and becomes 1.234,50 once a box loses focus.
                tbVareBeløb.Text = (_intAntal * _intPris).ToString("0.00");
            }
        }


        private void gridKladde_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Requires a real data row; a double-click while the first info tab is showing jumps
            // to the second tab, and any other tab is left as it is.
            if ((this.gridKladde.ActiveRow != null && this.gridKladde.ActiveRow.Index != -1))
            {
                if (tcLinjeInfo.SelectedTab.Index == 0)
                {
                    tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[1];
                    tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[1];
                }
            }
        }

        /// <summary>
        /// Normalises both boxes and recomputes the amount whenever the quantity box loses focus,
        /// parsing with the current culture. Example, with comma decimals and dot grouping: price
        /// 1234,5 and quantity 2 become 1.234,50 and 2,00, and the amount becomes 2.469,00.
        /// Failures are swallowed, so bad input stays in the box where parsing stopped.
        /// </summary>
        private void tbAntal_Leave(object sender, EventArgs e)
        {
            try
            {
                tbVarePris.Text = string.Format("{0:#,##0.00}", double.Parse(tbVarePris.Text));
                tbAntal.Text = string.Format("{0:#,##0.00}", double.Parse(tbAntal.Text));

                // Convert.ToDecimal reads back the grouped text just written, so it parses with
                // the same culture that produced the grouping; the product then passes through
                // double before the final format.
                decimal _intPris = System.Convert.ToDecimal(tbVarePris.Text);
                decimal _intAntal = System.Convert.ToDecimal(tbAntal.Text);
                tbVareBeløb.Text = string.Format("{0:#,##0.00}", double.Parse((_intAntal * _intPris).ToString()));
            }
            catch
            { }
        }

        /// <summary>
        /// Same steps as tbAntal_Leave, run when the price box loses focus, so the amount follows
        /// whichever of the two boxes was edited last.
        /// </summary>
        private void tbVarePris_Leave(object sender, EventArgs e)
        {
            try
            {
                tbVarePris.Text = string.Format("{0:#,##0.00}", double.Parse(tbVarePris.Text));
                tbAntal.Text = string.Format("{0:#,##0.00}", double.Parse(tbAntal.Text));

                decimal _intPris = System.Convert.ToDecimal(tbVarePris.Text);
                decimal _intAntal = System.Convert.ToDecimal(tbAntal.Text);
                tbVareBeløb.Text = string.Format("{0:#,##0.00}", double.Parse((_intAntal * _intPris).ToString()));
            }
            catch
            { }
        }


        private void cbLineInvoiceTypes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter is incremented before each shown column, so ID gets visible position 1
            // and Description position 2.
            int _colVisPos = 0;

            // Set the row selectors style without theme
            cbLineInvoiceTypes.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLineInvoiceTypes.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbLineInvoiceTypes.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            //BEGIN: Grid Formatting
            UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden and passed to HideColumnFilter first, so any extra column in
            // the bound source stays out of view. The band must contain columns keyed ID and
            // Description for the lines below.
            for (int cn = 0; cn <= band.Columns.Count - 1; cn++)
            {
                band.Columns[cn].Hidden = true;
                Utilities.GridFilter.HideColumnFilter(band.Columns[cn]);
            }

            _colVisPos++;
            band.Columns["ID"].Header.Caption = "Id";
            band.Columns["ID"].Width = 50;
            band.Columns["ID"].Header.VisiblePosition = _colVisPos;
            band.Columns["ID"].Hidden = false;
            band.Columns["ID"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _colVisPos++;
            band.Columns["Description"].Header.Caption = "Type";
            band.Columns["Description"].Width = 150;
            band.Columns["Description"].Header.VisiblePosition = _colVisPos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //BEGIN: Grid Interaction
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Single row selection, with clicks selecting the whole row, so the drop-down acts as
            // a pick list rather than an editable grid.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }


        /// <summary>
        /// Same layout steps as cbLineInvoiceTypes_InitializeLayout, applied to the line-type combo
        /// whose Value the close-up handler above compares with 3 and 1.
        /// </summary>
        private void cbLineTypes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _colVisPos = 0;

            // Set the row selectors style without theme
            cbLineTypes.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLineTypes.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbLineTypes.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            //BEGIN: Grid Formatting
            UltraGridBand band = e.Layout.Bands[0];
            for (int cn = 0; cn <= band.Columns.Count - 1; cn++)
            {
                band.Columns[cn].Hidden = true;
                Utilities.GridFilter.HideColumnFilter(band.Columns[cn]);
            }

            _colVisPos++;
            band.Columns["ID"].Header.Caption = "Id";
            band.Columns["ID"].Width = 50;
            band.Columns["ID"].Header.VisiblePosition = _colVisPos;
            band.Columns["ID"].Hidden = false;
            band.Columns["ID"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _colVisPos++;
            band.Columns["Description"].Header.Caption = "Type";
            band.Columns["Description"].Width = 150;
            band.Columns["Description"].Header.VisiblePosition = _colVisPos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //BEGIN: Grid Interaction
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
    }
}
