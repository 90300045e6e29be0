/*
 * Sets up the drop-down grids and row actions of the employee journal form, and books single
 * journal lines. cbValgAfProjekt_InitializeLayout picks the visible columns from the value of
 * cbLineInvoiceTypes (0, 1 or 2). For value 2 it also adds the StatusTxt and AnsvarligInit
 * columns, which cbValgAfProjekt_InitializeRow fills for each row from the _dtMedarbejdere table
 * and the OpgaveStatusTypes descriptions. InitializeRow only writes those cells when the columns
 * exist, so it depends on the layout step having added them. Booking from the context menu runs
 * book_single_row, writes the row back inside an SqlTracking transaction, and reloads the journal
 * through GetData.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using ToolLib;

using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    public partial class MedarbejderKladde : Form
    {
        #region combobox



        /// <summary>
        /// Runs when the project combo's grid layout is initialized. Every column is hidden first,
        /// and then only the columns of the current line type are shown again, each at the next
        /// visible position.
        /// </summary>
        private void cbValgAfProjekt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // kvSort is incremented before each column is configured, so the first column gets
            // VisiblePosition 1. In mode 1 this runs BilagsNr 1 through LockedBy 12. In mode 2 it
            // runs BilagsNr 1 through LockedBy 16, or NAME 17 when that column is licensed.
            int kvSort = 0;
            cbValgAfProjekt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbValgAfProjekt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            //grid properties
            UltraGridBand band = e.Layout.Bands[0];
            // Hiding every column here means any column the data source adds, and any column not
            // named below, stays invisible. Each column is also assigned in turn to
            // GridFilter.@default.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // Only the values 0, 1 and 2 are handled. Any other value leaves all columns hidden
            // while row selection is still configured at the end.
            if ((int)this.cbLineInvoiceTypes.Value == 0) // linjer
            {
                kvSort++;
                // In mode 0 a single column is shown, sorted ascending and disabled so its cells
                // cannot be edited.
                band.Columns["TypeText"].Header.Caption = "Type";
                band.Columns["TypeText"].Width = 150;
                band.Columns["TypeText"].Header.VisiblePosition = kvSort;
                band.Columns["TypeText"].Hidden = false;
                band.Columns["TypeText"].SortIndicator = SortIndicator.Ascending;
                band.Columns["TypeText"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["TypeText"].CellActivation = Activation.Disabled;
            }
            else if ((int)this.cbLineInvoiceTypes.Value == 1) // ordretilbud
            {
                kvSort++;
                // Mode 1 shows voucher, customer, delivery, order-text and lock columns. All of
                // them are visible, and they are positioned 1 to 12 in the order they are
                // configured here.
                band.Columns["BilagsNr"].Header.Caption = "Bilag";
                band.Columns["BilagsNr"].Width = 50;
                // Setting MinWidth equal to Width keeps the voucher column from being dragged
                // narrower than 50.
                band.Columns["BilagsNr"].MinWidth = 50;
                // The filter row for this column shows no clear button, and it places the operator
                // together with the operand.
                band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
                band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                band.Columns["BilagsNr"].Header.VisiblePosition = kvSort;
                band.Columns["BilagsNr"].Hidden = false;
                band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;


                kvSort++;
                band.Columns["BilagsDato"].Header.Caption = "Dato";
                band.Columns["BilagsDato"].Width = 75;
                band.Columns["BilagsDato"].Header.VisiblePosition = kvSort;
                band.Columns["BilagsDato"].Hidden = false;
                band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;

                kvSort++;
                band.Columns["OrdreStatus"].Header.Caption = "Status";
                band.Columns["OrdreStatus"].Width = 100;
                band.Columns["OrdreStatus"].Header.VisiblePosition = kvSort;
                band.Columns["OrdreStatus"].Hidden = false;
                band.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Left;

                kvSort++;
                band.Columns["FakKundeNr"].Header.Caption = "Kunde";
                band.Columns["FakKundeNr"].Width = 75;
                band.Columns["FakKundeNr"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundeNr"].Hidden = false;
                band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;



                kvSort++;
                band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
                band.Columns["FakKundeNavn"].Width = 150;
                band.Columns["FakKundeNavn"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundeNavn"].Hidden = false;
                band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

                kvSort++;
                band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
                band.Columns["FakKundeAdr1"].Width = 150;
                band.Columns["FakKundeAdr1"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundeAdr1"].Hidden = false;
                band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

                kvSort++;
                band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
                band.Columns["FakKundePostNr"].Width = 60;
                band.Columns["FakKundePostNr"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundePostNr"].Hidden = false;
                band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

                kvSort++;
                band.Columns["FakKundeBy"].Header.Caption = "By";
                band.Columns["FakKundeBy"].Width = 150;
                band.Columns["FakKundeBy"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundeBy"].Hidden = false;
                band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

                kvSort++;
                band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
                band.Columns["LeveringsDato"].Width = 75;
                band.Columns["LeveringsDato"].Header.VisiblePosition = kvSort;
                band.Columns["LeveringsDato"].Hidden = false;
                band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

                kvSort++;
                // Alfa1 is shown under the caption Ordretekst in this mode only. Mode 2 shows
                // OpgBeskrivelse and OpgInternTxt in its place.
                band.Columns["Alfa1"].Header.Caption = "Ordretekst";
                band.Columns["Alfa1"].Width = 150;
                band.Columns["Alfa1"].Header.VisiblePosition = kvSort;
                band.Columns["Alfa1"].Hidden = false;
                band.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;


                kvSort++;
                // The lock state and the user holding the lock always come last in modes 1 and 2,
                // apart from the licensed NAME column in mode 2.
                band.Columns["Locked"].Header.Caption = "Låst";
                band.Columns["Locked"].Width = 50;
                band.Columns["Locked"].Header.VisiblePosition = kvSort;
                band.Columns["Locked"].Hidden = false;
                band.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;

                kvSort++;
                band.Columns["LockedBy"].Header.Caption = "Låst af";
                band.Columns["LockedBy"].Width = 75;
                band.Columns["LockedBy"].Header.VisiblePosition = kvSort;
                band.Columns["LockedBy"].Hidden = false;
                band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;


            }
            else if ((int)this.cbLineInvoiceTypes.Value == 2) // opgaver
            {
                kvSort++;
                // Mode 2 uses a wider voucher column of 80 instead of 50, with the same filter
                // settings as mode 1.
                band.Columns["BilagsNr"].Header.Caption = "Bilag";
                band.Columns["BilagsNr"].Width = 80;
                band.Columns["BilagsNr"].MinWidth = 80;
                band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
                band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                band.Columns["BilagsNr"].Header.VisiblePosition = kvSort;
                band.Columns["BilagsNr"].Hidden = false;
                band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

                kvSort++;
                band.Columns["OpgPlanStartDate"].Header.Caption = "Plan.S.dato";
                band.Columns["OpgPlanStartDate"].Width = 75;
                band.Columns["OpgPlanStartDate"].Header.VisiblePosition = kvSort;
                band.Columns["OpgPlanStartDate"].Hidden = false;
                band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Center;
                // Disabled activation stops the cell from being entered or edited, so the planned
                // start date is read-only here.
                band.Columns["OpgPlanStartDate"].CellActivation = Activation.Disabled;

                kvSort++;
                band.Columns["BilagsDato"].Header.Caption = "Dato";
                band.Columns["BilagsDato"].Width = 75;
                band.Columns["BilagsDato"].Header.VisiblePosition = kvSort;
                // BilagsDato is hidden in this mode but still uses up position 3. The next visible
                // column, StatusTxt, therefore gets position 4, not 3.
                band.Columns["BilagsDato"].Hidden = true;
                band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["BilagsDato"].CellActivation = Activation.Disabled;


                kvSort++;
                // StatusTxt is not a data column and is created as a string column when it is
                // absent. The Exists check prevents adding it a second time when the layout is
                // initialized again. Its text is filled per row in cbValgAfProjekt_InitializeRow.
                if (!band.Columns.Exists("StatusTxt")) band.Columns.Add("StatusTxt");
                band.Columns["StatusTxt"].Style = ColumnStyle.Default;
                band.Columns["StatusTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                band.Columns["StatusTxt"].DataType = typeof(string);
                band.Columns["StatusTxt"].Hidden = false;
                band.Columns["StatusTxt"].Header.VisiblePosition = kvSort;
                band.Columns["StatusTxt"].Header.Caption = "Status";
                band.Columns["StatusTxt"].Width = 100;
                band.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["StatusTxt"].CellActivation = Activation.Disabled;

                kvSort++;
                // AnsvarligInit is created the same way. It receives the username looked up from
                // the numeric OpgAnsvarlig cell of each row.
                if (!band.Columns.Exists("AnsvarligInit")) band.Columns.Add("AnsvarligInit");
                band.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
                band.Columns["AnsvarligInit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                band.Columns["AnsvarligInit"].DataType = typeof(string);
                band.Columns["AnsvarligInit"].Hidden = false;
                band.Columns["AnsvarligInit"].Header.VisiblePosition = kvSort;
                band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
                band.Columns["AnsvarligInit"].Width = 100;
                band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["AnsvarligInit"].CellActivation = Activation.Disabled;

                kvSort++;
                band.Columns["FakKundeNr"].Header.Caption = "Kunde";
                band.Columns["FakKundeNr"].Width = 75;
                band.Columns["FakKundeNr"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundeNr"].Hidden = false;
                band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;



                kvSort++;
                band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
                band.Columns["FakKundeNavn"].Width = 150;
                band.Columns["FakKundeNavn"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundeNavn"].Hidden = false;
                band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

                kvSort++;
                band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
                band.Columns["FakKundeAdr1"].Width = 150;
                band.Columns["FakKundeAdr1"].Header.VisiblePosition = kvSort;
                // The address, postcode, city and delivery date columns keep their captions and
                // positions in mode 2 but stay hidden. Only the customer number and name of the
                // customer block are visible.
                band.Columns["FakKundeAdr1"].Hidden = true;
                band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

                kvSort++;
                band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
                band.Columns["FakKundePostNr"].Width = 60;
                band.Columns["FakKundePostNr"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundePostNr"].Hidden = true;
                band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

                kvSort++;
                band.Columns["FakKundeBy"].Header.Caption = "By";
                band.Columns["FakKundeBy"].Width = 150;
                band.Columns["FakKundeBy"].Header.VisiblePosition = kvSort;
                band.Columns["FakKundeBy"].Hidden = true;
                band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

                kvSort++;
                band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
                band.Columns["LeveringsDato"].Width = 75;
                band.Columns["LeveringsDato"].Header.VisiblePosition = kvSort;
                band.Columns["LeveringsDato"].Hidden = true;
                band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

                kvSort++;
                band.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
                band.Columns["OpgBeskrivelse"].Width = 150;
                band.Columns["OpgBeskrivelse"].Header.VisiblePosition = kvSort;
                band.Columns["OpgBeskrivelse"].Hidden = false;
                band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

                kvSort++;
                band.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";
                band.Columns["OpgInternTxt"].Width = 150;
                band.Columns["OpgInternTxt"].Header.VisiblePosition = kvSort;
                band.Columns["OpgInternTxt"].Hidden = false;
                band.Columns["OpgInternTxt"].CellAppearance.TextHAlign = HAlign.Left;




                kvSort++;
                // Subtotal is displayed as a net amount under the caption Netto.
                band.Columns["Subtotal"].Header.Caption = "Netto";
                band.Columns["Subtotal"].Width = 100;
                band.Columns["Subtotal"].Header.VisiblePosition = kvSort;
                band.Columns["Subtotal"].Hidden = false;
                band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right; ;
                // The pattern "#,##0.00" shows two decimals with thousands grouping, so 1234.5 is
                // shown with the digits 1,234.50. The actual group and decimal symbols come from
                // the provider returned by tools.NumberFormat(true).
                band.Columns["Subtotal"].Format = "#,##0.00";
                band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

                kvSort++;
                band.Columns["Locked"].Header.Caption = "Låst";
                band.Columns["Locked"].Width = 50;
                band.Columns["Locked"].Header.VisiblePosition = kvSort;
                band.Columns["Locked"].Hidden = false;
                band.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;

                kvSort++;
                band.Columns["LockedBy"].Header.Caption = "Låst af";
                band.Columns["LockedBy"].Width = 75;
                band.Columns["LockedBy"].Header.VisiblePosition = kvSort;
                band.Columns["LockedBy"].Hidden = false;
                band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

                // The NAME column is configured only when LicenseUtils.ModDataBetweenCompanies is
                // true. It then takes position 17, after LockedBy.
                if (LicenseUtils.ModDataBetweenCompanies)
                {
                    kvSort++;
                    band.Columns["NAME"].Header.Caption = "Regnskab";
                    band.Columns["NAME"].Width = 100;
                    band.Columns["NAME"].Header.VisiblePosition = kvSort;
                    band.Columns["NAME"].Hidden = false;
                    band.Columns["NAME"].CellAppearance.TextHAlign = HAlign.Left;
                }





            }
            // These settings apply to every mode: one row can be selected at a time, and clicking
            // any cell selects its whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Looks up an employee's display name by id in _dtMedarbejdere. It returns "" when no row
        /// matches or when the lookup throws. If several rows share the id, the first match wins.
        /// </summary>
        private string GetMedarbejderNameFromId(int _medarbejderId)
        {
            string _medarbejderName = "";
            try
            {
                // The filter is built by concatenating an int, so the expression is always a plain
                // numeric comparison such as Id=42.
                DataRow[] _dtMedarbejderInfo = _dtMedarbejdere.Select("Id=" + _medarbejderId);
                if (_dtMedarbejderInfo.Length > 0)
                {
                    _medarbejderName = _dtMedarbejderInfo[0]["Name"].ToString();
                }
            }
            catch
            {
                _medarbejderName = "";
            }
            return _medarbejderName;
        }
        /// <summary>
        /// Same lookup as GetMedarbejderNameFromId, but it returns the Username field. It also
        /// falls back to "" when there is no match or on any exception.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string _medarbejderUserName = "";
            try
            {
                DataRow[] _dtMedarbejderInfo = _dtMedarbejdere.Select("Id=" + _medarbejderId);
                if (_dtMedarbejderInfo.Length > 0)
                {
                    _medarbejderUserName = _dtMedarbejderInfo[0]["Username"].ToString();
                }
            }
            catch
            {
                _medarbejderUserName = "";
            }
            return _medarbejderUserName;
        }

        /// <summary>
        /// Runs for each row of the project combo. Only mode 2 derives cell values; modes 0 and 1
        /// leave rows untouched.
        /// </summary>
        private void cbValgAfProjekt_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if ((int)this.cbLineInvoiceTypes.Value == 0)
            { }
            else if ((int)this.cbLineInvoiceTypes.Value == 1)
            {

            }
            else if ((int)this.cbLineInvoiceTypes.Value == 2)
            {
                try
                {
                    // A DBNull responsible value gives "" from ToString, so that row is skipped. A
                    // non-numeric value makes int.Parse throw, and that exception is caught and
                    // logged below.
                    if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "" && e.Row.Cells.Exists("AnsvarligInit"))
                    {
                        // An id with no employee row yields "", so the cell is then shown empty
                        // instead of keeping a stale name.
                        e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString()));
                    }
                }
                catch (Exception ex)
                {
                    // The second argument is the current time as text, formatted by the current
                    // culture, with slashes and spaces turned into underscores and colons removed.
                    // The third argument names the method and the failing step.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MedarbejderKladde.cs cbValgAfProjekt_InitializeRow (#AnsvarligInit)", ex, "");
                }

                // The status text is handled in its own try block, so a failure in the responsible
                // lookup above does not stop the status from being filled, and a failure here does
                // not undo it.
                try
                {
                    if (e.Row.Cells["OpgStatus"].Value.ToString() != "" && e.Row.Cells.Exists("StatusTxt"))
                    {
                        Landaro.Utilities.OpgaveStatusTypes _betaltypeStr = OpgaveStatusTypes.Oprettet;
                        // The stored status number is parsed and cast to OpgaveStatusTypes, and
                        // the description of that enum value becomes the row's status text.
                        _betaltypeStr = (Landaro.Utilities.OpgaveStatusTypes)int.Parse(e.Row.Cells["OpgStatus"].Value.ToString());
                        e.Row.Cells["StatusTxt"].Value = Landaro.Utilities.SystemEnums.GetDescription(_betaltypeStr);
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MedarbejderKladde.cs cbValgAfProjekt_InitializeRow (#_betaltypeStr)", ex, "");
                }


            }
        }

  



        #endregion combobox




        #region control values changed


        /// <summary>
        /// Reloads the journal from the first row whenever the checkbox changes, using the current
        /// date range. Both branches pass true only for Checked, so the Indeterminate state is
        /// treated the same as Unchecked.
        /// </summary>
        private void cbShowBookedLines_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.cbShowBookedLines.CheckState == CheckState.Checked)
            {
                bool _isChecked = (cbShowBookedLines.CheckState == CheckState.Checked);
                GetData(0, _startDate, _endDate, _isChecked);
            }
            else if (this.cbShowBookedLines.CheckState == CheckState.Unchecked || this.cbShowBookedLines.CheckState == CheckState.Indeterminate)
            {
                bool _isChecked = (cbShowBookedLines.CheckState == CheckState.Checked);
                GetData(0, _startDate, _endDate, _isChecked);
            }
        }
        #endregion control values changed




        #region grid events

        private void gridKladde_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.I)
            {
                if (this.gridKladde.ActiveRow != null)
                {
                    if ((int)this.gridKladde.ActiveRow.Cells["line_invoiceType"].Value != 0)
                    {
                        // Both SelectedTab and ActiveTab are set, so the tab is shown and also
                        // receives focus as the active tab.
                        this.tcLinjeInfo.SelectedTab = this.tcLinjeInfo.Tabs[2];
                        this.tcLinjeInfo.ActiveTab = this.tcLinjeInfo.Tabs[2];
                    }
                }
            }
        }

        #endregion grid events

        /// <summary>
        /// Configures the item-number combo in the same way as the project combo. All columns are
        /// hidden, and then VareNr (position 1, width 150) and Navn (position 2, width 250) are
        /// shown.
        /// </summary>
        private void cbVareNr_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int kvSort = 0;
            cbVareNr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbVareNr.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // FormattedText is set on the combo's own layout override before the band columns are
            // adjusted, so it applies to every column of this combo.
            cbVareNr.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            //grid properties
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            kvSort++;
            band.Columns["VareNr"].Header.Caption = "Varenr.";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = kvSort;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;

            kvSort++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 250;
            band.Columns["Navn"].Header.VisiblePosition = kvSort;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }


        #region Gridkladde mouse

        /// <summary>
        /// A right click selects the data row under the pointer, so the context-menu actions work
        /// on the row that was clicked and not on the previous selection. Group-by and header rows
        /// are ignored by the IsDataRow check.
        /// </summary>
        private void gridKladde_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Select the row at the given mouse location (if any)
                UltraGridRow row;
                UIElement mouseElem = gridKladde.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                row = mouseElem.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if ((row != null) && row.IsDataRow)
                {
                    row.Selected = true;
                    // Rows whose activation is NoEdit are selected but not made active, so the
                    // active row only moves to rows that allow editing.
                    if (row.Activation != Infragistics.Win.UltraWinGrid.Activation.NoEdit) row.Activated = true;
                }
            }
        }


        #endregion Gridkladde mouse

        #region menucontext

        /// <summary>
        /// Books the current journal line from the context menu. book_single_row reports the result
        /// through its ref flags. The row is then written back through DoUpdateTA inside a tracked
        /// transaction, and the user is told whether the line was booked.
        /// </summary>
        private void item_book_line_Click(object sender, EventArgs e)
        {
            // The line is taken from the binding source's current item, not from the grid
            // selection. The right-click handler above keeps the two aligned by activating the
            // clicked row.
            DataRow _dRow = ((DataRowView)this._bsMedarbejderKladde.Current).Row;
            // The row's position in Work_task_lines_Temp is the index handed to DoUpdateTA to
            // locate the row to write.
            int _idx = this._dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows.IndexOf(_dRow);

            bool _isBooked = false;
            bool _rowError = false;
            string _fehlertext = "";

            // book_single_row sets _isBooked, _rowError and _fehlertext. _fehlertext is the
            // message shown when booking did not succeed.
            book_single_row(_dRow, ref _isBooked, ref _rowError, ref _fehlertext);




            if (!_isBooked) MessageBoxLandaro.Show("Bogfør medarbejdekladde", _fehlertext, MessageBoxButtons.OK, MessageBoxIcon.Information);

            try
            {

                SqlTracking.StartTracking();

                // This write-back runs whether or not booking succeeded, so a line that failed to
                // book is still written to the database together with any changes book_single_row
                // made to it.
                DbFunctionsAll.DoUpdateTA(this._dsMedarbejderKladde.Tables["Work_task_lines_Temp"], _idx, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                // The commit happens only after DoUpdateTA returns without an exception.
                // StartTracking and CommitTransAction must stay paired around the update.
                SqlTracking.CommitTransAction();
            }
            catch (Exception ex)
            {
                // Any exception rolls the tracked transaction back and is logged, and the line
                // is then reported below as not booked.
                SqlTracking.RollBackTracking();
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MedarbejderKladde.cs item_book_line_Click (#DoUpdateTA)", ex, "");
                // A failed write-back turns an earlier successful booking into a reported failure.
                _isBooked = false;
            }

            if (_isBooked)
            {
                MessageBox.Show("Linjen er bogført!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                bool _isChk = (cbShowBookedLines.CheckState == CheckState.Checked);
                // After a successful booking the journal is reloaded with the index of the active
                // grid row rather than 0, and with the current booked-lines filter.
                GetData(this.gridKladde.ActiveRow.Index, _startDate, _endDate, _isChk);
            }
            else
            {
                MessageBox.Show("Linjen kunne ikke bogføres!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }







        #endregion menucontext

        /// <summary>
        /// Copies the selected project's id into Tb_hvd_id. With no active row, or an id that does
        /// not parse as an integer, TryParse leaves 0, so the text box shows "0".
        /// </summary>
        private void cbValgAfProjekt_ValueChanged(object sender, EventArgs e)
        {
            int _casenrStr = 0;
            if (this.cbValgAfProjekt.ActiveRow != null) int.TryParse(this.cbValgAfProjekt.ActiveRow.Cells["id"].Value.ToString(), out _casenrStr);
            Tb_hvd_id.Text = _casenrStr.ToString();
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only when disposing is true, and the base
            // form is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
