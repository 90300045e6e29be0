/*
 * Code for the subscription card form that loads subscription cards, their lines, debtors and
 * default contact addresses into one DataSet and chains BindingSources so the line grid, debtor
 * fields and contact fields follow the active card. getdata reads from the database, wires the
 * relations and binding sources, then calls BindingAbbCard and BindingAbbLines to bind the detail
 * controls, and finally picks a grid row. refresh reruns getdata so the current row stays active.
 * Edit events on the line controls call paint_line_description, which rebuilds a preview of the
 * invoice line text from the current values and the sales settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Landaro;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Parameters;

using ToolLib;
using MenuToolLib;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Landaro.ABB
{
    public partial class AbbKart : System.Windows.Forms.Form
    {
        /// <summary>
        /// Recomputes the line total as quantity times price minus the discount percentage of that
        /// product, and writes all four values back as normalised decimal text. For example,
        /// quantity 2, price 100 and discount 10 give 200 - 20 = 180. If any Convert.ToDecimal
        /// throws, the catch writes back whatever was parsed up to that point, so the failing field
        /// and every field after it show 0 and the total shows 0.
        /// </summary>
        private void tbPris_AfterExitEditMode(object sender, EventArgs e)
        {
            // All four start at zero so the catch block has defined values to write back when
            // parsing stops early.
            decimal ialt = 0.00M;
            decimal antal = 0.00M;
            decimal pris = 0.00M;
            decimal rabat = 0.00M;

            try
            {
                antal = System.Convert.ToDecimal(tbAntal.Text);
                pris = System.Convert.ToDecimal(tbPris.Text);
                rabat = System.Convert.ToDecimal(tbRabat.Text);

                // The discount is read as a percentage of the gross amount, not as a fixed amount.
                ialt = antal * pris - ((antal * pris) * rabat / 100);

                tbAntal.Text = antal.ToString();
                tbPris.Text = pris.ToString();
                tbRabat.Text = rabat.ToString();
                tbIalt.Text = ialt.ToString();
            }
            catch
            {
                tbAntal.Text = antal.ToString();
                tbPris.Text = pris.ToString();
                tbRabat.Text = rabat.ToString();
                tbIalt.Text = ialt.ToString();
            }
        }
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
        }
        private void val_Lines_Validating(object sender, ValidatingEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "cbType":
                    break;
                case "cbInterval":
                    break;
            }
            bool isValid = e.IsValid;
        }
        /// <summary>
        /// This handler and the six below it redraw the line description preview whenever a value
        /// it depends on changes.
        /// </summary>
        private void cbPrintTextLine_CheckedChanged(object sender, EventArgs e)
        {
            paint_line_description();
        }
        private void cbPrintTypeText_CheckedChanged(object sender, EventArgs e)
        {
            paint_line_description();
        }
        private void cbPrintPeriodText_CheckedChanged(object sender, EventArgs e)
        {
            paint_line_description();
        }
        private void cbInterval_ValueChanged(object sender, EventArgs e)
        {
            paint_line_description();
        }
        private void tbStart_ValueChanged(object sender, EventArgs e)
        {
            paint_line_description();
        }
        private void tbSlut_ValueChanged(object sender, EventArgs e)
        {
            paint_line_description();
        }
        private void rdo_period_direction_ValueChanged(object sender, EventArgs e)
        {
            paint_line_description();
        }

        /// <summary>
        /// Styles the dimension dropdown so it shows a single "Dimension" column with row
        /// selectors, and a click selects the whole row.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int j = 0;

            cbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbDimension.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            // Every column from the data source is hidden first, so only the column made visible
            // below appears, whatever else the dimension table holds.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
                band.Columns[i].Hidden = true;
            // j is incremented once, so the Value column gets visible position 1.
            j++;

            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 180;
            band.Columns["Value"].Header.VisiblePosition = j;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Replaces the line text with the result of the long-text dialog, which is given the
        /// current text as its starting value.
        /// </summary>
        private void btn_line_text_popup_Click(object sender, EventArgs e)
        {
            tbTekst.Text = Functions.@global.longtext_dialog_popup(tbTekst.Text);
        }

        /// <summary>
        /// Reloads every table and binding the form uses and then activates a row in the card grid.
        /// A negative _selectSpecifikRow selects the first row. An index below the last row selects
        /// that row, and the last index or any higher one selects the last row through
        /// GridFunction.select_last_row. When dNr is set, only that debtor's cards and debtor
        /// record are loaded. Otherwise all cards and all debtors are loaded.
        /// </summary>
        private void getdata(int _selectSpecifikRow)
        {
            // The db_conn is disposed when the using block ends. Every query below shares its data
            // adapter.
            using (db_conn _db = new db_conn())
            {
                if (this.dNr != String.Empty)
                    _dtAbbCard = db_abb_func.get_abb_kart_by_debitor(dNr, _db.da);
                else
                    _dtAbbCard = db_abb_func.get_all_abb_kart(_db.da);

                // The status combo lists the enum names, and BindingAbbCard binds its
                // SelectedIndex to Status, so the stored status is the position in this array.
                tbStatus.DataSource = SystemEnums.EnumToStringArray(_abbStatus);

                IntervalList = SystemEnumsData.SortIntervalAbo();
                cbInterval.DataSource = IntervalList;
                cbInterval.DisplayMember = "Description";
                cbInterval.ValueMember = "Id";

                DataTable _dtPriceTerms = new DataTable();
                _dtPriceTerms = db_payment_func.get_all_payment_terms(_db.da);
                cbBetaling.DataSource = _dtPriceTerms;
                cbBetaling.DisplayMember = "Tekst";
                cbBetaling.ValueMember = "Nr";

                this._dtAbbTypes = db_abb_func.get_all_abb_types(_db.da);
                cbType.DataSource = _dtAbbTypes;
                cbType.DisplayMember = "TypeBeskrivelse";
                cbType.ValueMember = "Id";

                // The dimension table is always fetched, but it becomes the dropdown source only
                // when the dimension module is licensed.
                _dt_dimesions = DBDimensionerFunc.GetDimensioner();
                if (LicenseUtils.ModDim)
                {
                    cbDimension.DataSource = _dt_dimesions;
                    cbDimension.DisplayMember = "Value";
                    cbDimension.ValueMember = "id";
                }

                // The lines are loaded ordered by line_no and then id, so the child grid shows
                // them in that order.
                this._dtAbbLine = db_abb_func.get_abb_lines(_db.da, "line_no, id");

                if (this.dNr != String.Empty)
                    _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(dNr, _db.da);
                else
                    _dtDebitor = db_debitor_func.get_all_debitor(active_status.Alle, "DebitorNr", _db.da);

                // Only default addresses with the "DEBITOR" owner type are loaded. They feed the
                // contact name through the debtor relation.
                this._dtDebKontakt = db_addresses_func.get_all_default_addresses("DEBITOR", _db.da);

                // New DataSet and BindingSource objects are made on each call, so bindings from an
                // earlier call are not reused.
                this._dsAbbCard = new DataSet();
                this._bsAbbCard = new BindingSource();
                this._bsAbbLine = new BindingSource();
                this._bsDebitor = new BindingSource();
                this._bsDebKontakt = new BindingSource();

                // The grids are detached before the new DataSet is built, so they do not keep
                // showing or reacting to the old binding sources.
                gridAbbList.DataSource = null;
                gridLinjer.DataSource = null;

                // The relations below look up tables by the names "AbbKart", "AbbLines", "DEBITOR"
                // and "Addresses", so the data functions must return tables with exactly those
                // names.
                this._dsAbbCard.Tables.Add(_dtAbbCard);
                this._dsAbbCard.Tables.Add(_dtAbbLine);
                this._dsAbbCard.Tables.Add(_dtDebitor);
                this._dsAbbCard.Tables.Add(_dtDebKontakt);
                // AcceptChanges marks every loaded row as unchanged, so later edits are the only
                // pending changes.
                this._dsAbbCard.AcceptChanges();

                this._bsAbbCard.DataSource = this._dsAbbCard;
                this._bsAbbCard.DataMember = "AbbKart";

                // The last argument false creates no constraints, so a line whose AbbNr has no
                // matching card does not raise an error.
                _AbbLineRelation = new DataRelation("Rel_AbbCard_AbbLine",
                this._dsAbbCard.Tables["AbbKart"].Columns["AbbNr"],
                this._dsAbbCard.Tables["AbbLines"].Columns["AbbNr"], false);
                _AbbLineRelation.Nested = true;
                this._dsAbbCard.Relations.Add(_AbbLineRelation);

                // Binding to the relation name through the card BindingSource makes this source
                // show only the lines of the card that is current.
                this._bsAbbLine.DataSource = this._bsAbbCard;
                this._bsAbbLine.DataMember = "Rel_AbbCard_AbbLine";

                _debitorRelation = new DataRelation("Rel_AbbCard_Debitor",
                this._dsAbbCard.Tables["AbbKart"].Columns["DebitorNr"],
                this._dsAbbCard.Tables["DEBITOR"].Columns["DebitorNr"], false);
                _debitorRelation.Nested = true;
                this._dsAbbCard.Relations.Add(_debitorRelation);

                // The debtor source follows the current card through DebitorNr, and the contact
                // source below follows the current debtor through owner_id. That gives a
                // three-level chain: card to debtor to contact.
                this._bsDebitor.DataSource = this._bsAbbCard;
                this._bsDebitor.DataMember = "Rel_AbbCard_Debitor";

                _debKontaktRelation = new DataRelation("Rel_Debitor_DebKontakt", 
                this._dsAbbCard.Tables["DEBITOR"].Columns["DebitorNr"], 
                this._dsAbbCard.Tables["Addresses"].Columns["owner_id"],false);
                _debKontaktRelation.Nested = true;
                this._dsAbbCard.Relations.Add(_debKontaktRelation);

                this._bsDebKontakt.DataSource = this._bsDebitor;
                this._bsDebKontakt.DataMember = "Rel_Debitor_DebKontakt";

                // The grids are bound only after all relations exist, because the line
                // BindingSource needs the relation to resolve its DataMember.
                gridAbbList.SetDataBinding(_bsAbbCard, "");
                gridLinjer.SetDataBinding(_bsAbbLine, "");

                // The detail controls are bound after the grids, so they share the same
                // BindingSource currency as the grids.
                BindingAbbCard();
                BindingAbbLines();


                #region select row

                try
                {
                    // Selection and the active row are cleared first, so the only row left
                    // selected is the one chosen below.
                    this.gridAbbList.Selected.Rows.Clear();
                    this.gridAbbList.ActiveRow = null;

                    if (_selectSpecifikRow >= 0 && this.gridAbbList.Rows.Count > 0)
                    {
                        if (_selectSpecifikRow < this.gridAbbList.Rows.Count - 1)
                        {
                            this.gridAbbList.Rows[_selectSpecifikRow].Activate();
                            this.gridAbbList.Rows[_selectSpecifikRow].Selected = true;
                        }
                        else
                            GridFunction.select_last_row(this.gridAbbList);
                    }
                    else
                    {
                        if (this.gridAbbList.Rows.Count > 0)
                        {
                            this.gridAbbList.Rows[0].Activate();
                            this.gridAbbList.Rows[0].Selected = true;
                        }
                    }
                }
                catch (Exception _ex)
                {
                    // Failures while selecting a row are logged, not rethrown, so the form still
                    // shows the loaded data. The log name is the current time with "/", spaces and
                    // ":" replaced or removed.
                    Log_files.Error_log_email("TryCatch", (System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")), "AbbKart.cs GetData (#ActivateRow)", _ex);
                }
                #endregion

                // When one debtor was given and exactly one card was found, the second tab opens
                // directly.
                if (this.dNr != String.Empty && this._dsAbbCard.Tables["AbbKart"].Rows.Count == 1)
                {
                    this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                    this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                }
            }
        }
        /// <summary>
        /// Binds the card and debtor detail controls to the card, debtor and contact
        /// BindingSources.
        /// </summary>
        private void BindingAbbCard()
        {
            // Existing bindings are removed first, because WinForms throws when a second binding
            // is added to the same control property, and getdata calls this on every reload.
            DbFunctionsAll.ClearBindingInControl(gbAbbCard);
            DbFunctionsAll.ClearBindingInControl(Gb_DebitorStamdata);

            // ReadValue pushes the current row value into the control right away instead of
            // waiting for the next currency change.
            tbAbbNr.DataBindings.Add("text", this._bsAbbCard, "AbbNr").ReadValue();
            tbDebitorNr.DataBindings.Add("text", this._bsAbbCard, "DebitorNr").ReadValue();
            tbStatus.DataBindings.Add("SelectedIndex", this._bsAbbCard, "Status").ReadValue();
            tbOprettet.DataBindings.Add("value", this._bsAbbCard, "Oprettet").ReadValue();
            tbRettet.DataBindings.Add("value", this._bsAbbCard, "Rettet").ReadValue();
            tbOprettetAf.DataBindings.Add("text", this._bsAbbCard, "OprettetAf").ReadValue();
            tbRettetAf.DataBindings.Add("text", this._bsAbbCard, "RettetAf").ReadValue();
            // cbDimension binds its Value to Dim, which holds the dimension id set as ValueMember
            // in getdata.
            cbDimension.DataBindings.Add("Value", this._bsAbbCard, "Dim").ReadValue();

            // The debtor name and contact name come from the child sources, so they change when
            // the active card changes.
            tbDebNavn.DataBindings.Add("text", this._bsDebitor, "Navn").ReadValue();
            tbDebKontaktNavn.DataBindings.Add("text", this._bsDebKontakt, "Att").ReadValue();
        }
        /// <summary>
        /// Binds every line detail control to the line BindingSource, so the fields show the
        /// current line of the current card.
        /// </summary>
        private void BindingAbbLines()
        {
            // Bindings in all three group boxes are cleared first, for the same reason as in
            // BindingAbbCard.
            DbFunctionsAll.ClearBindingInControl(gbAbbLine);
            DbFunctionsAll.ClearBindingInControl(gb_line);
            DbFunctionsAll.ClearBindingInControl(gb_extra);
            tbLAbbNr.DataBindings.Add("text", this._bsAbbLine, "AbbNr").ReadValue();
            cbType.DataBindings.Add("Value", this._bsAbbLine, "AbbType").ReadValue();
            tbTekst.DataBindings.Add("text", this._bsAbbLine, "Tekst").ReadValue();
            tbDesc.DataBindings.Add("text", this._bsAbbLine, "Beskrivelse").ReadValue();
            tbAntal.DataBindings.Add("text", this._bsAbbLine, "Antal").ReadValue();
            tbPris.DataBindings.Add("text", this._bsAbbLine, "Pris").ReadValue();
            tbCostPrice.DataBindings.Add("text", this._bsAbbLine, "CostPrice").ReadValue();
            tbRabat.DataBindings.Add("text", this._bsAbbLine, "Rabat").ReadValue();
            tbIalt.DataBindings.Add("text", this._bsAbbLine, "Ialt").ReadValue();
            tbLOprettet.DataBindings.Add("Value", this._bsAbbLine, "Oprettet").ReadValue();
            tbLOprettetAf.DataBindings.Add("text", this._bsAbbLine, "OprettetAf").ReadValue();
            tbLRettet.DataBindings.Add("Value", this._bsAbbLine, "Rettet").ReadValue();
            tbLRettetAf.DataBindings.Add("text", this._bsAbbLine, "RettetAf").ReadValue();
            tbStart.DataBindings.Add("Value", this._bsAbbLine, "StartDato").ReadValue();
            tbSlut.DataBindings.Add("Value", this._bsAbbLine, "SlutDato").ReadValue();
            cbInterval.DataBindings.Add("Value", this._bsAbbLine, "Interval").ReadValue();
            // Payment terms bind by SelectedIndex, so Betaling stores the list position in the
            // payment terms table, not its Nr value.
            cbBetaling.DataBindings.Add("SelectedIndex", this._bsAbbLine, "Betaling").ReadValue();
            tbLastInvoice.DataBindings.Add("Value", this._bsAbbLine, "SidsteFaktura").ReadValue();
            tbNextInvoice.DataBindings.Add("Value", this._bsAbbLine, "NextFaktura").ReadValue();
            tbSaldo.DataBindings.Add("text", this._bsAbbLine, "Saldo").ReadValue();
            tbVareNummer.DataBindings.Add("text", this._bsAbbLine, "VareNr").ReadValue();
            // The check boxes use formatting with OnValidation, so the row is updated when the
            // control validates, not on every click.
            cbPriceFromVare.DataBindings.Add("Checked", this._bsAbbLine, "PriceFromVare", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cbPrintTextLine.DataBindings.Add("Checked", this._bsAbbLine, "PrintTextLine", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cbPrintTypeText.DataBindings.Add("Checked", this._bsAbbLine, "PrintTypeText", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cbPrintPeriodText.DataBindings.Add("Checked", this._bsAbbLine, "PrintPeriodText", true, DataSourceUpdateMode.OnValidation).ReadValue();

            // rdo_period_direction supplies the "backward" value that paint_line_description reads
            // to choose how the period is computed.
            rdo_period_direction.DataBindings.Add("Value", this._bsAbbLine, "period_direction").ReadValue();

        }
        /// <summary>
        /// Builds the preview of the invoice line text in tbx_line_description from the line text,
        /// type text, period text and extra description. The sales setting abb_desc_as_text_line
        /// sets the order. When the setting is false, the line text comes first and the description
        /// last. When it is true, the description and then the line text follow the type and period
        /// text. Empty texts show bracketed placeholders. Any exception is logged and the preview
        /// is left as it was.
        /// </summary>
        private void paint_line_description()
        {
            try
            {
                // The settings are reloaded on every repaint, so a changed setting shows up the
                // next time the preview is redrawn.
                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                bool settings_ckeckbox = Parameters.sales_settings.abb_desc_as_text_line;

                string txt = "";

                if (settings_ckeckbox == false)
                {
                    if (!string.IsNullOrEmpty(tbTekst.Text))
                        txt = txt + tbTekst.Text + Environment.NewLine;
                    else
                        txt = txt + "[Evt. Varelinje tekst]" + Environment.NewLine;
                }

                // Type text and period text are added only when cbPrintTextLine is checked. Each
                // then also needs its own check box.
                if (cbPrintTextLine.Checked == true)
                {
                    object _value = this.cbInterval.Value;
                    int _int = 0;
                    // A missing or non-numeric interval value leaves _int at 0, which is handled
                    // as the monthly interval below.
                    int.TryParse(System.Convert.ToString(_value), out _int);

                    if (cbPrintTypeText.Checked)
                    {
                        string _txt = "";
                        // Interval ids 0 to 10 each have a sentence. Any other id leaves _txt
                        // empty, and no type line is added.
                        switch (_int)
                        {
                            case 0:
                                _txt = "Måneds abonnement.";
                                break;

                            case 1:
                                _txt = "Kvartalsvis abonnement.";
                                break;

                            case 2:
                                _txt = "Halvårligt abonnement.";
                                break;

                            case 3:
                                _txt = "Årligt abonnement.";
                                break;

                            case 4:
                                _txt = "1 uges abonnement.";
                                break;

                            case 5:
                                _txt = "2 ugers abonnement.";
                                break;

                            case 6:
                                _txt = "3 ugers abonnement.";
                                break;

                            case 7:
                                _txt = "2 måneders abonnement.";
                                break;

                            case 8:
                                _txt = "4 måneders abonnement.";
                                break;

                            case 9:
                                _txt = "2 års abonnement.";
                                break;

                            case 10:
                                _txt = "3 års abonnement.";
                                break;
                        }

                        if (!string.IsNullOrEmpty(_txt))
                            txt = txt + _txt + Environment.NewLine;
                    }

                    if (cbPrintPeriodText.Checked)
                    {
                        // Both dates default to today and are overwritten with tbStart's value
                        // when it is set. The period is derived only from tbStart and the
                        // interval.
                        System.DateTime _start = System.DateTime.Now.Date;
                        System.DateTime _end = System.DateTime.Now.Date;
                        string _txt = "";

                        // In backward mode tbStart is the period end, and the start is moved back
                        // by one interval plus one day. A monthly interval with a start on the
                        // 10th gives a period from the 11th of the previous month to the 10th.
                        if (this.rdo_period_direction.Value != null && System.Convert.ToString(this.rdo_period_direction.Value) == "backward")
                        {
                            if (this.tbStart.Value != null)
                            {
                                System.DateTime.TryParse(this.tbStart.Value.ToString(), out _start);
                                System.DateTime.TryParse(this.tbStart.Value.ToString(), out _end);
                            }

                            switch (_int)
                            {
                                case 0:
                                    _start = _start.AddMonths(-1);
                                    _start = _start.AddDays(1);
                                    break;

                                case 1:
                                    _start = _start.AddMonths(-3);
                                    _start = _start.AddDays(1);
                                    break;

                                case 2:
                                    _start = _start.AddMonths(-6);
                                    _start = _start.AddDays(1);
                                    break;

                                case 3:
                                    _start = _start.AddYears(-1);
                                    _start = _start.AddDays(1);
                                    break;

                                case 4:
                                    _start = _start.AddDays(-7);
                                    _start = _start.AddDays(1);
                                    break;

                                case 5:
                                    _start = _start.AddDays(-14);
                                    _start = _start.AddDays(1);
                                    break;

                                case 6:
                                    _start = _start.AddDays(-21);
                                    _start = _start.AddDays(1);
                                    break;

                                case 7:
                                    _start = _start.AddMonths(-2);
                                    _start = _start.AddDays(1);
                                    break;

                                case 8:
                                    _start = _start.AddMonths(-4);
                                    _start = _start.AddDays(1);
                                    break;

                                case 9:
                                    _start = _start.AddYears(-2);
                                    _start = _start.AddDays(1);
                                    break;

                                case 10:
                                    _start = _start.AddYears(-3);
                                    _start = _start.AddDays(1);
                                    break;
                            }
                        }
                        else
                        {
                            // In forward mode tbStart is the period start, and the end is moved
                            // forward by one interval minus one day. A quarterly interval with a
                            // start on the 1st gives an end on the last day of the third month.
                            if (this.tbStart.Value != null)
                            {
                                System.DateTime.TryParse(this.tbStart.Value.ToString(), out _start);
                                System.DateTime.TryParse(this.tbStart.Value.ToString(), out _end);
                            }

                            switch (_int)
                            {
                                case 0:
                                    _end = _end.AddMonths(1);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 1:
                                    _end = _end.AddMonths(3);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 2:
                                    _end = _end.AddMonths(6);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 3:
                                    _end = _end.AddYears(1);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 4:
                                    _end = _end.AddDays(7);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 5:
                                    _end = _end.AddDays(14);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 6:
                                    _end = _end.AddDays(21);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 7:
                                    _end = _end.AddMonths(2);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 8:
                                    _end = _end.AddMonths(4);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 9:
                                    _end = _end.AddYears(2);
                                    _end = _end.AddDays(-1);
                                    break;

                                case 10:
                                    _end = _end.AddYears(3);
                                    _end = _end.AddDays(-1);
                                    break;
                            }
                        }

                        // An unknown interval leaves both dates equal, and then no period line is
                        // printed. Hyphens in the short date format are shown as dots.
                        if (_start.ToShortDateString() != _end.ToShortDateString())
                            _txt = "Perioden " + _start.ToShortDateString().Replace("-", ".") + " - " + _end.ToShortDateString().Replace("-", ".");
                        else
                            _txt = "";

                        if (!string.IsNullOrEmpty(_txt))
                            txt = txt + _txt + Environment.NewLine;
                    }
                }

                // The else-if branch holds exactly when the setting is false, so exactly one of
                // the two branches runs.
                if (settings_ckeckbox == true)
                {
                    if (!string.IsNullOrEmpty(tbDesc.Text))
                        txt = txt + tbDesc.Text + Environment.NewLine;
                    else
                        txt = txt + "[Evt. Ekstra beskrivelse]" + Environment.NewLine;

                    if (!string.IsNullOrEmpty(tbTekst.Text))
                        txt = txt + tbTekst.Text + Environment.NewLine;
                    else
                        txt = txt + "[Evt. Varelinje tekst]" + Environment.NewLine;
                }
                else if (settings_ckeckbox == false)
                {
                    if (!string.IsNullOrEmpty(tbDesc.Text))
                        txt = txt + tbDesc.Text + Environment.NewLine;
                    else
                        txt = txt + "[Evt. Ekstra beskrivelse]" + Environment.NewLine;
                }

                tbx_line_description.Text = txt;
            }
            catch (Exception _ex)
            {
                // The whole preview build is wrapped, so a failure in settings or date handling is
                // logged and never reaches the user.
                Log_files.Error_log_email("TryCatch", (System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")), "AbbKart.cs paint_line_description (#FULL)", _ex);
            }
        }
        /// <summary>
        /// Reloads the data and keeps the active card row when exactly one row is selected.
        /// Otherwise it passes -1, so getdata selects the first row.
        /// </summary>
        private void refresh()
        {
            if (this.gridAbbList.ActiveRow != null && this.gridAbbList.Selected.Rows.Count == 1)
                this.getdata(this.gridAbbList.ActiveRow.ListIndex);
            else
                this.getdata(-1);
        }
    }
}
