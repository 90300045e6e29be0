/*
 * Fills and recalculates the editor for one subscription line, and loads the data that the
 * subscription window binds to. The line editor has three entry points. F5 on the product number
 * runs a search, leaving the product number runs a lookup, and committing a subscription type
 * applies that type's product. Each one resolves a product, prices it with the single debitor's
 * price code, and then fills the price, quantity, total, cost and text boxes, asking before it
 * overwrites values the user typed. Those handlers share two fields, accepted_product_no and
 * accepted_product_text, which are saved when a control gets focus and compared when it loses
 * focus. getdata loads the card, debitor, address, control and line tables in a fixed order and
 * chains binding sources through data relations, so the line grid follows the selected card.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.Loader;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Functions.EconomyFunctions.ImportEconomyFunctions;
using Infragistics.Win;

namespace Landaro.Shared_forms
{
    public partial class Subscriptions : Form
    {
        /// <summary>
        /// Handles keys in the product number box. Return and Tab end the handler at once and leave
        /// the lookup to the Leave handler. F5 opens a product search and, when a product is
        /// picked, fills the line the same way tbVareNummer_check_on_leave does, except that the
        /// discount is left as it is.
        /// </summary>
        private void tbVareNummer_KeyDown(object sender, KeyEventArgs ex)
        {
            if (ex.KeyCode == Keys.Return || ex.KeyCode == Keys.Return || ex.KeyCode == Keys.Tab)
            {
                return;
            }

            else if (ex.KeyCode == Keys.F5)
            {
                string strProductId = "";

                // The search runs only while the box has focus and can be edited, so a read-only
                // line can't be changed through F5.
                if (tbVareNummer.Focused && !tbVareNummer.ReadOnly)
                {
                    // A small wait form stays on screen while the product list loads. It is closed
                    // and disposed before the modal search dialog opens.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);

                    using (var dbf = new db_conn())
                    {
                        ProductTools.GetStaticProductsList(true);
                    }

                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult dialogResult = DialogResult.None;
                    // The search starts from the text already in the box. Its result is used only
                    // when the dialog returns OK and the text is not empty, so a cancelled search
                    // changes nothing.
                    string strRes = F5_search.search_of_products(tbVareNummer.Text, ref dialogResult, this.Name);

                    if (dialogResult == DialogResult.OK && strRes != "")
                    {
                        strProductId = strRes;
                    }

                    if (strProductId != "")
                    {
                        tbVareNummer.Text = strProductId;

                        var result = ProductTools.GetStaticProduct(tbVareNummer.Text);

                        if (result != null)
                        {
                            decimal lineprice_xx = 0.00M;
                            string salgspris_kode = "";

                            // The price code is taken from the debitor only when exactly one
                            // debitor row is loaded. Otherwise an empty code is passed, and the
                            // product is priced without a debitor price group.
                            if (_dtDebitorOne.Rows.Count == 1)
                            {
                                salgspris_kode = _dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                            }

                            lineprice_xx = InventoryFunctions.GetPrisVare(tbVareNummer.Text, salgspris_kode, "");

                            decimal d_stdKostPris = 0.00M;
                            // TryParse leaves zero behind for a missing or unparsable value, so a
                            // blank cost, price or quantity counts as 0 in the checks below.
                            decimal.TryParse(Convert.ToString(result.StdKost), out d_stdKostPris);

                            decimal d_pris = 0.0M;
                            decimal.TryParse(tbPris.Value.ToString(), out d_pris);

                            decimal d_antal = 0.0M;
                            decimal.TryParse(tbAntal.Value.ToString(), out d_antal);

                            // 19-03-2009 - Hvis pris på linjen er lig med 0 så skriv fra vare!
                            if (d_pris == 0.00M)
                            {
                                // A zero line price is treated as an empty line. It gets the
                                // product price, a quantity of 1, a total of 1 × price and the
                                // product's standard cost. For example, a product at 60 gives a
                                // total of 60.
                                tbPris.Value = lineprice_xx;
                                tbPris.Text = tbPris.Value.ToString();

                                tbAntal.Value = 1.00M;
                                tbAntal.Text = tbAntal.Value.ToString();

                                tbIalt.Value = (1.00M * lineprice_xx);
                                tbIalt.Text = tbIalt.Value.ToString();

                                tbCostPrice.Value = d_stdKostPris;
                                tbCostPrice.Text = tbCostPrice.Value.ToString();
                            }

                            else if (d_pris != 0.00M && lineprice_xx > 0.00M && lineprice_xx != d_pris && LandaroMessageBox.Show("Varepris:" + lineprice_xx.ToString("#,##0.00") + Environment.NewLine + "Prisen fra den valgte vare er forskellig fra prisen på denne linje" + Environment.NewLine + "Vil du skrifte prisen angivet på vare?", "Pristjek!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // This runs only when the line already has a price, the product
                                // price is positive, the two differ, and the user answers Yes. For
                                // example, a line at 50 with quantity 3 and a product at 60
                                // becomes 60, with a total of 180. No discount is applied to the
                                // total here.
                                tbPris.Value = lineprice_xx;
                                tbPris.Text = tbPris.Value.ToString();

                                tbAntal.Value = d_antal != 0 ? d_antal : 1m;
                                tbAntal.Text = tbAntal.Value.ToString();

                                // The total uses the shown quantity, so a zero quantity counts as 1.
                                tbIalt.Value = ((d_antal != 0 ? d_antal : 1m) * lineprice_xx);
                                tbIalt.Text = tbIalt.Value.ToString();

                                tbCostPrice.Value = d_stdKostPris;
                                tbCostPrice.Text = tbCostPrice.Value.ToString();
                            }

                            // FILL TEXT
                            if (tbTekst.Text == "")
                            {
                                // An empty line text takes the product name without asking. A
                                // different existing text is replaced only after the user
                                // confirms.
                                tbTekst.Text = result.Navn;
                            }

                            else if (tbTekst.Text != result.Navn && LandaroMessageBox.Show("Nuværende tekst er " + tbTekst.Text + Environment.NewLine + "Skal tekst ændres til" + Environment.NewLine + result.Navn, "Forskellige tekster", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                tbTekst.Text = result.Navn;
                            }

                            if (!(ex.KeyCode == Keys.Tab))
                            {
                                // Moves focus to the next control once the line has been filled.
                                SendKeys.Send("{TAB}");
                            }
                        }
                    }
                }
            }
        }

        private void tbVareNummer_ValueChanged(object sender, EventArgs e)
        {
             // The price-from-product checkbox can only be used once a product number is entered.
             // While it is checked, the lookup on leave is skipped.
             cbPriceFromVare.Enabled = !string.IsNullOrEmpty(tbVareNummer.Text);
        }

        private void tbVareNummer_Enter(object sender, EventArgs e)
        {
            // Remembers the product number at the moment focus arrives. The lookup on leave runs
            // only if the number is different by then, and it falls back to this value when the
            // product is unknown.
            accepted_product_no = tbVareNummer.Text;
        }

        private void tbVareNummer_Leave(object sender, EventArgs e)
        {
            // Passing null means no key caused the leave, so the lookup ends by sending Tab.
            tbVareNummer_check_on_leave(null);
        }

        // Change text field and line total
        private void tbVareNummer_check_on_leave(Keys? key_pressed)
        {
            // Nothing happens for an empty number, an unchanged number or a checked
            // price-from-product box. Because of this, tabbing in and out of the box without
            // editing it never reprices the line.
            if (!string.IsNullOrEmpty(tbVareNummer.Text) && accepted_product_no != tbVareNummer.Text && cbPriceFromVare.CheckState != CheckState.Checked)
            {
                var result = ProductTools.GetStaticProduct(tbVareNummer.Text);

                if (result == null)
                {
                    // An unknown number is rejected and the box goes back to the number it had
                    // when focus arrived, so the line keeps its earlier values.
                    LandaroMessageBox.Show("Varenummer " + tbVareNummer.Text + " findes ikke!", "");
                    tbVareNummer.Text = accepted_product_no;
                    return;
                }

                decimal lineprice_xx = 0.00M;
                string salgspris_kode = "";

                if (_dtDebitorOne.Rows.Count == 1)
                {
                    salgspris_kode = _dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                }

                lineprice_xx = InventoryFunctions.GetPrisVare(tbVareNummer.Text, salgspris_kode, "");

                decimal d_stdKostPris = 0.00M;
                decimal.TryParse(Convert.ToString(result.StdKost), out d_stdKostPris);

                decimal d_pris = 0.0M;
                decimal.TryParse(tbPris.Value.ToString(), out d_pris);

                decimal d_antal = 0.0M;
                decimal.TryParse(tbAntal.Value.ToString(), out d_antal);

                // 19-03-2009 - Hvis pris på linjen er lig med 0 så skriv fra vare!
                if (d_pris == 0.00M)
                {
                    tbPris.Value = lineprice_xx;
                    tbPris.Text = tbPris.Value.ToString();

                    tbAntal.Value = 1.00M;
                    tbAntal.Text = tbAntal.Value.ToString();

                    tbIalt.Value = (1.00M * lineprice_xx);
                    tbIalt.Text = tbIalt.Value.ToString();

                    // Unlike the F5 path, this path also resets the discount to 0 whenever it
                    // takes the product price. The shown total therefore needs no discount.
                    tbRabat.Value = 0.00M;
                    tbRabat.Text = tbRabat.Value.ToString();

                    tbCostPrice.Value = d_stdKostPris;
                    tbCostPrice.Text = tbCostPrice.Value.ToString();
                }

                else if (d_pris != 0.00M && lineprice_xx > 0.00M && lineprice_xx != d_pris && LandaroMessageBox.Show("Varepris:" + lineprice_xx.ToString("#,##0.00") + Environment.NewLine + "Prisen fra den valgte vare er forskellig fra prisen på denne linje" + Environment.NewLine + "Vil du skrifte prisen angivet på vare?", "Pristjek!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // This branch has the same conditions and the same prompt as the F5 path. A
                    // Yes takes the product price, resets the discount and recalculates the total
                    // from the existing quantity.
                    tbPris.Value = lineprice_xx;
                    tbPris.Text = tbPris.Value.ToString();

                    tbAntal.Value = d_antal != 0 ? d_antal : 1m;
                    tbAntal.Text = tbAntal.Value.ToString();

                    // As in the F5 path, a zero quantity shows as 1 and counts as 1 in the total.
                    tbIalt.Value = ((d_antal != 0 ? d_antal : 1m) * lineprice_xx);
                    tbIalt.Text = tbIalt.Value.ToString();

                    tbRabat.Value = 0.00M;
                    tbRabat.Text = tbRabat.Value.ToString();

                    tbCostPrice.Value = d_stdKostPris;
                    tbCostPrice.Text = tbCostPrice.Value.ToString();
                }

                // FILL TEXT
                if (tbTekst.Text == "")
                {
                    tbTekst.Text = result.Navn;
                }

                else if (tbTekst.Text != result.Navn && LandaroMessageBox.Show("Nuværende tekst er " + tbTekst.Text + Environment.NewLine + "Skal tekst ændres til" + Environment.NewLine + result.Navn, "Forskellige tekster", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tbTekst.Text = result.Navn;
                }

                // Sends Tab unless Tab itself triggered the call. A null key counts as "not Tab",
                // so a leave always moves focus on.
                if (key_pressed != Keys.Tab)
                {
                    SendKeys.Send("{TAB}");
                }
            }
        }

        // Change text field
        private void cbType_Enter(object sender, EventArgs e)
        {
            // Saves the line text when the type box gets focus. cbType_Commit redoes its work only
            // if the text has changed since then.
            accepted_product_text = tbTekst.Text;
        }

        // Change text field
        private void cbType_ValueChanged(object sender, EventArgs e)
        {
            // Clearing the saved text when the type changes makes the next commit reapply the
            // type's product, even if the line text has not changed.
            accepted_product_text = "";
        }


        /// <summary>
        /// Leave and SelectionChangeCommitted both go through cbType_Commit. The saved text decides
        /// whether the second call repeats the work.
        /// </summary>
        private void cbType_Leave(object sender, EventArgs e)
        {
            cbType_Commit();
        }


        private void cbType_SelectionChangeCommitted(object sender, EventArgs ec)
        {
            cbType_Commit();
        }

        /// <summary>
        /// Applies the selected subscription type to the line. It looks up the type's product
        /// number in _dtAbbTypes, prices that product with the debitor's price code, and always
        /// overwrites the line price, keeping the quantity and the discount.
        /// </summary>
        private void cbType_Commit()
        {
            // Change text field
            if (string.IsNullOrEmpty(tbTekst.Text) || accepted_product_text != tbTekst.Text)
            {
                // The type's product number is cleared first, so a type without a product, or no
                // type at all, leaves this box empty.
                tbTypeVareNr.Text = "";

                int type_id = 0;
                // A missing or non-numeric type value parses to 0 and is skipped by the check
                // below.
                int.TryParse(Convert.ToString(cbType.Value), out type_id);

                if (type_id > 0)
                {
                    // The loop scans every type row and compares the Id values as integers. The
                    // row whose Id matches supplies the product number.
                    foreach (DataRow dr in _dtAbbTypes.Rows)
                    {
                        int id = 0;
                        int.TryParse(dr["Id"].ToString(), out id);

                        if (type_id == id)
                        {
                            var type_varenr = dr["VareNr"].ToString();
                            tbTypeVareNr.Text = type_varenr;

                            if (tbTypeVareNr.Text != "")
                            {
                                // Check if numbers exists
                                var result = ProductTools.GetStaticProduct(type_varenr);

                                if (result != null)
                                {
                                    decimal lineprice_xx = 0.00M;
                                    string salgspris_kode = "";

                                    if (_dtDebitorOne.Rows.Count == 1)
                                    {
                                        salgspris_kode = _dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                                    }

                                    // Varepris ud fra standard debitorens prisgruppe
                                    lineprice_xx = InventoryFunctions.GetPrisVare(type_varenr, salgspris_kode, "");

                                    decimal lineTotalAmt_xx = 0.00M;
                                    decimal curlineprice_xx = 0.00M;
                                    decimal.TryParse(tbPris.Value.ToString(), out curlineprice_xx);

                                    decimal d_stdKostPris = 0.00M;
                                    decimal.TryParse(Convert.ToString(result.StdKost), out d_stdKostPris);

                                    decimal line_RabatPct = 0.00M;
                                    decimal.TryParse(tbRabat.Value.ToString(), out line_RabatPct);

                                    decimal d_antal = 0.0M;
                                    decimal.TryParse(tbAntal.Value.ToString(), out d_antal);

                                    // A zero quantity becomes 1, so the line gets a non-zero total
                                    // and the quantity box shows 1.
                                    if (d_antal == 0)
                                    {
                                        d_antal = 1.00M;
                                    }

                                    // The total is quantity × price minus the discount percentage
                                    // of that amount. For example, quantity 2 at 100 with a 10 %
                                    // discount gives 200 − 20 = 180.
                                    lineTotalAmt_xx = (d_antal * lineprice_xx) - ((d_antal * lineprice_xx) * line_RabatPct / 100M);

                                    tbPris.Value = lineprice_xx;
                                    tbPris.Text = tbPris.Value.ToString();

                                    tbAntal.Value = d_antal;
                                    tbAntal.Text = tbAntal.Value.ToString();

                                    tbRabat.Value = line_RabatPct;
                                    tbRabat.Text = tbRabat.Value.ToString();

                                    tbIalt.Value = lineTotalAmt_xx;
                                    tbIalt.Text = tbIalt.Value.ToString();

                                    tbCostPrice.Value = d_stdKostPris;
                                    tbCostPrice.Text = tbCostPrice.Value.ToString();

                                    // FILL TEXT
                                    if (tbTekst.Text == "")
                                    {
                                        tbTekst.Text = result.Navn;
                                    }
                                    else if (tbTekst.Text != result.Navn)
                                    {
                                        if (LandaroMessageBox.Show("Nuværende tekst er:" + Environment.NewLine + tbTekst.Text + Environment.NewLine + Environment.NewLine + "Skal tekst ændres til:" + Environment.NewLine + result.Navn, "Forskellige tekster", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            tbTekst.Text = result.Navn;
                                        }

                                        // After the prompt, the current text is saved as accepted.
                                        // A second commit then sees no change in the text and does
                                        // not ask again.
                                        accepted_product_text = tbTekst.Text;
                                    }
                                }

                                else
                                {
                                    // Shown when the type's product number does not resolve to a
                                    // product. The line values are left as they were.
                                    LandaroMessageBox.Show("Vare [" + type_varenr + "] på typen [" + cbType.Text + "]" + Environment.NewLine + "findes ikke eller er inaktiv.", "Type Varenummer", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void tbPris_AfterExitEditMode(object sender, EventArgs e)
        {
            // Recalculates the total once editing of the price ends.
            CalcLineTotal();
        }

        /// <summary>
        /// Reads quantity, price and discount from the box texts and writes the total as quantity ×
        /// price − quantity × price × discount / 100. For example, 3 × 50 with a 20 % discount
        /// gives 150 − 30 = 120.
        /// </summary>
        private void CalcLineTotal()
        {
            decimal lineTotalAmt = 0.00M;
            decimal quantity = 0.00M;
            decimal pris = 0.00M;
            decimal rabat = 0.00M;

            try
            {
                // The values are converted in order. If a text can't be converted, the catch
                // writes back the values parsed so far, writes 0 for the rest, and shows the total
                // as 0.
                quantity = Convert.ToDecimal(tbAntal.Text);
                pris = Convert.ToDecimal(tbPris.Text);
                rabat = Convert.ToDecimal(tbRabat.Text);

                lineTotalAmt = quantity * pris - quantity * pris * rabat / 100;

                tbAntal.Text = quantity.ToString();
                tbPris.Text = pris.ToString();
                tbRabat.Text = rabat.ToString();
                tbIalt.Text = lineTotalAmt.ToString();
            }
            catch
            {
                tbAntal.Text = quantity.ToString();
                tbPris.Text = pris.ToString();
                tbRabat.Text = rabat.ToString();
                tbIalt.Text = lineTotalAmt.ToString();
            }
        }

        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
       
        }

        private void val_Lines_Validating(object sender, ValidatingEventArgs e)
        {
        }

        private void cbPrintTextLine_CheckedChanged(object sender, EventArgs e)
        {
            // Each option that affects the printed line description redraws that description when
            // it changes.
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
        /// Sets up the dimension dropdown so it shows a single captioned column, and picking a cell
        /// selects the whole row.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _visiblePos = 0;

            // Set field propertues
            CbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            CbDimension.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            //Layout band
            UltraGridBand statusBand = e.Layout.Bands[0];

            // Every column is hidden first, so only the "Value" column made visible below appears,
            // whatever else the source table holds.
            for (int x = 0; x <= statusBand.Columns.Count - 1; x++)
            {
                statusBand.Columns[x].Hidden = true;
            }

            _visiblePos += 1;

            statusBand.Columns["Value"].Header.Caption = "Dimension";
            statusBand.Columns["Value"].Width = 180;
            statusBand.Columns["Value"].Header.VisiblePosition = _visiblePos;
            statusBand.Columns["Value"].Hidden = false;
            statusBand.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void btn_line_text_popup_Click(object sender, EventArgs e)
        {
            tbTekst.Text = Landaro.Functions.global.longtext_dialog_popup(tbTekst.Text);
        }

        /// <summary>
        /// Loads all data for the window on one connection. The order matters: GetMainListData
        /// fills the card, debitor and address tables, and GetControlData fills the type table.
        /// GetDetailData then copies those tables and builds relations between them, and finally
        /// restores the selected card and line by index.
        /// </summary>
        private void getdata(int AbbSelectedIndex, int AbbLineSelectedIndex)
        {
            using (var conn = new db_conn())
            {
                GetMainListData(conn);
                GetControlData(conn);
                GetDetailData(AbbSelectedIndex, AbbLineSelectedIndex, conn);
            }
        }

        private void GetMainListData(db_conn conn)
        {
            try
            {
                // A set debitor number limits the cards and debitors to that debitor. An empty
                // number loads every card, plus all customers whose active flag is 1, sorted by
                // debitor number.
                if (dNr != string.Empty)
                {
                    _dtAbbCard = db_abb_func.get_abb_kart_by_debitor(dNr, conn.da);
                }
                else
                {
                    _dtAbbCard = db_abb_func.get_all_abb_kart(conn.da);
                }

                if (dNr != string.Empty)
                {
                    _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(dNr, conn.da);
                }
                else
                {
                    _dtDebitor = ListConverter.ListConverter_ToDataTable<Debitor>(InMemoryLists.Customers(false).Where(w => w.is_active.GetValueOrDefault() == 1).OrderBy(ob => ob.DebitorNr).ToList(), "DEBITOR");
                }

                _dtDebKontakt = db_addresses_func.get_all_default_addresses("DEBITOR", conn.da);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the following load steps still run with
                // the tables as they were left. The log name is the current time text with slashes
                // and spaces turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs GetMainListData (#FULL)", ex, "");
            }
        }

        private void GetControlData(db_conn conn)
        {
            try
            {
                // Binds the status, interval, payment term and type lists. The type table is also
                // kept in _dtAbbTypes, where cbType_Commit looks up each type's product number.
                tbStatus.DataSource = SystemEnums.EnumToStringArray(_abbStatus, true);

                IntervalList = SystemEnumsData.SortIntervalAbo();
                cbInterval.DataSource = IntervalList;
                cbInterval.DisplayMember = "Description";
                cbInterval.ValueMember = "Id";

                DataTable dtPaymentTerms = db_payment_func.get_all_payment_terms(conn.da);
                cbBetaling.DataSource = dtPaymentTerms;
                cbBetaling.DisplayMember = "Tekst";
                cbBetaling.ValueMember = "Nr";

                _dtAbbTypes = db_abb_func.get_all_abb_types(conn.da);
                cbType.DataSource = _dtAbbTypes;
                cbType.DisplayMember = "TypeBeskrivelse";
                cbType.ValueMember = "Id";

                // The dimension and department lists are loaded only when the licence allows them.
                // Otherwise their labels and boxes are hidden.
                if (LicenseUtils.Dimensions)
                {
                    _dt_dimesions = DBDimensionerFunc.GetDimensioner();
                    CbDimension.DataSource = _dt_dimesions;
                    CbDimension.DisplayMember = "Value";
                    CbDimension.ValueMember = "id";
                }
                else
                {
                    LblDimension.Visible = false;
                    CbDimension.Visible = false;
                }

                if (LicenseUtils.Departments)
                {
                    using (var dbDirectories = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // Loads only the active company's departments, sorted by name. ToList
                        // reads them before the context is disposed.
                        list_department = dbDirectories.Departments.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(o => o.name).ToList();
                    }

                    Cb_departments.DataSource = list_department;
                    Cb_departments.DisplayMember = "name";
                    Cb_departments.ValueMember = "id";
                }
                else
                {
                    lblDepartments.Visible = false;
                    Cb_departments.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs GetControlData (#FULL)", ex, "");
            }
        }

        private void GetDetailData(int AbbSelectedIndex, int AbbLineSelectedIndex, db_conn conn)
        {
            try
            {
                // Lines are loaded sorted by line number and then by id, and that order is the
                // order the line grid shows.
                _dtAbbLine = db_abb_func.get_abb_lines(conn.da, "line_no, id");

                _dsAbbCard = new DataSet();
                _bsAbbCard = new BindingSource();
                _bsAbbLine = new BindingSource();
                _bsDebitor = new BindingSource();
                _bsDebKontakt = new BindingSource();

                // Both grids are detached before new binding sources are built, so they never
                // point at the old data set while it is being replaced.
                gridAbbList.DataSource = null;
                gridLinjer.DataSource = null;

                // Copies of the tables go into a new data set. Each table can belong to only one
                // data set, so copying avoids that restriction, and AcceptChanges then marks every
                // copied row as unchanged.
                _dsAbbCard.Tables.Add(_dtAbbCard.Copy());
                _dsAbbCard.Tables.Add(_dtAbbLine.Copy());
                _dsAbbCard.Tables.Add(_dtDebitor.Copy());
                _dsAbbCard.Tables.Add(_dtDebKontakt.Copy());
                _dsAbbCard.AcceptChanges();

                _bsAbbCard.DataSource = _dsAbbCard;
                _bsAbbCard.DataMember = "AbbKart";

                // The relations are created without constraints, so a line or debitor without a
                // matching card does not cause an error. Nested affects only how the data set is
                // written as XML.
                _AbbLineRelation = new DataRelation("Rel_AbbCard_AbbLine", _dsAbbCard.Tables["AbbKart"].Columns["AbbNr"], _dsAbbCard.Tables["AbbLines"].Columns["AbbNr"], false);
                _AbbLineRelation.Nested = true;
                _dsAbbCard.Relations.Add(_AbbLineRelation);

                // Using the relation name as the data member makes this source list only the lines
                // of the card that is current in _bsAbbCard.
                _bsAbbLine.DataSource = _bsAbbCard;
                _bsAbbLine.DataMember = "Rel_AbbCard_AbbLine";

                _debitorRelation = new DataRelation("Rel_AbbCard_Debitor", _dsAbbCard.Tables["AbbKart"].Columns["DebitorNr"], _dsAbbCard.Tables["DEBITOR"].Columns["DebitorNr"], false);
                _debitorRelation.Nested = true;
                _dsAbbCard.Relations.Add(_debitorRelation);

                // The debitor source follows the current card through its DebitorNr.
                _bsDebitor.DataSource = _bsAbbCard;
                _bsDebitor.DataMember = "Rel_AbbCard_Debitor";

                _debKontaktRelation = new DataRelation("Rel_Debitor_DebKontakt", _dsAbbCard.Tables["DEBITOR"].Columns["DebitorNr"], _dsAbbCard.Tables["Addresses"].Columns["owner_id"], false);
                _debKontaktRelation.Nested = true;
                _dsAbbCard.Relations.Add(_debKontaktRelation);

                // The contact binding source hangs off the debitor binding source, which hangs off
                // the card binding source, so the chain of current rows is card, then debitor,
                // then default address; with no card it is an empty list of addresses.
                RelationBinding.Chain(_bsDebKontakt, _bsDebitor, "Rel_Debitor_DebKontakt", _dsAbbCard.Tables["Addresses"].Clone());

                // The grids are bound to the binding sources, so a row selected in the card grid
                // moves the line grid to that card's lines.
                gridAbbList.SetDataBinding(_bsAbbCard, "");
                gridLinjer.SetDataBinding(_bsAbbLine, "");

                BindingAbbCard();
                BindingAbbLines();

                // Restoring the selection has its own try block. A bad index is logged under its
                // own tag and leaves the freshly bound data in place.
                try
                {
                    gridAbbList.Selected.Rows.Clear();
                    gridAbbList.ActiveRow = null;
                    GridFunction.select_row_from_index(gridAbbList, AbbSelectedIndex);

                    gridLinjer.Selected.Rows.Clear();
                    gridLinjer.ActiveRow = null;
                    GridFunction.select_row_from_index(gridLinjer, AbbLineSelectedIndex);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs GetDetailData (#ActivateRow)", ex, "");
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs GetDetailData (#FULL)", ex, "");
            }
        }
    }
}
