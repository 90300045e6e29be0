/*
 * Provides part of the sales order form: column setup for the price-group and location dropdowns,
 * renumbering an invoice's lines by delivery date, adding a new line on double click, and the
 * one-line invoice mode. In that mode the user enters the amount the invoice should total, and a
 * single difference line brings the itemised subtotal to that figure. Header data comes from the
 * active gridBilag row and the FAKHVD_TMP row behind _bs_heads. Lines live in FAKLIN_TMP in
 * _dsLines and are shown in gridLines. The difference line is marked with line_type_more = 1 and
 * is added as the last row. The radio toggle and the button both look at the last grid row for
 * that mark and delete it before changing anything, so a second run replaces the line instead of
 * adding another.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using SplashScreen;
using Trans = Infragistics.Win.UltraWinGrid.Activation;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.Reports;
using System.Linq;
using ToolLib;
using FastReport;
using Landaro.Parameters;
using Landaro.EDI.PriceEnvelopeFunctions;
using Landaro.Functions;
using System.Data.OleDb;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : Form
    {
        private void cbPrisKode_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Counts visible positions; after the increment below, the only shown column sits at
            // position 1.
            int _col = 0;

            this.cbPrisKode.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.cbPrisKode.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
          

            // Hides every column of the price-group dropdown first, so only PrisKode stays visible
            // whatever columns its data source brings.
            UltraGridBand _band0 = e.Layout.Bands[0];

            for (int i = 0; i <= _band0.Columns.Count - 1; i++)
            {
                _band0.Columns[i].Hidden = true;
            }

            _col = _col + 1;
            _band0.Columns["PrisKode"].Header.Caption = "Prisgruppe";
            _band0.Columns["PrisKode"].Width = 180;
            _band0.Columns["PrisKode"].Header.VisiblePosition = _col;
            _band0.Columns["PrisKode"].Hidden = false;
            _band0.Columns["PrisKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                
            // Together with the row-select click action below, a click anywhere in a row selects
            // that whole row, and only one row can be selected.
            this.cbPrisKode.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            this.cbPrisKode.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        private void sort_lines_date_Click(object sender, EventArgs e)
        {
            bool _linetype = false;

            // Converts Checked to text and back, so _linetype is true exactly when the one-line
            // invoice option is selected; renumbering is offered only for itemised invoices.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out _linetype);

            if (_linetype == false)
            {

                if (MessageBoxLandaro.Show("Ønsker du at sortere linjerne efter dato?", "Sorter linjer efter dato", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (db_conn conn = new db_conn())
                    {

                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                        string strQr1 = "With cte As ( SELECT *, ROW_NUMBER() OVER (ORDER BY LeveringsDato, LinieNr) AS RN FROM FAKLIN_TMP WHERE (FakHvd_id = @FakHvd_id) AND (Company = @Company) )" +
                                    "UPDATE cte SET LinieNr = RN;";

                        conn.da.UpdateCommand = conn.cn.CreateCommand();
                        conn.da.UpdateCommand.CommandText = strQr1;
                        // Requires an active row in gridBilag; its id scopes the update to the
                        // lines of that invoice head, and Company limits it further to the active
                        // company.
                        conn.da.UpdateCommand.Parameters.AddWithValue("@FakHvd_id", gridBilag.ActiveRow.Cells["id"].Value);
                        conn.da.UpdateCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

                        try
                        {
                            conn.da.UpdateCommand.ExecuteNonQuery();
                        }
                        catch
                        {

                        }

                        _runWaitForm.settext1("Opdater.. [ Visning ]..");

                        // Reloads the form from the database using the list position of the active
                        // head row, so the grid shows the new LinieNr order.
                        GetData(gridBilag.ActiveRow.ListIndex);

                        _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                }
            }
            else
            {
                MessageBox.Show("Sortering af linjer, kan ikke ændres på en (enkelt linje faktura)");
            }

        }

        private void gridLines_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Same check as in the sort handler: double click only adds lines while the
                // invoice is itemised.
                bool _linetype = false;

                bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out _linetype);

                if (_linetype == false)
                {
                    System.Windows.Forms.SendKeys.Send("{TAB}");

                    // A new row is added only when the current lines pass Validate_InvoiceLines;
                    // the save button is clicked first so the current line is stored before
                    // another is started.
                    if (Validate_InvoiceLines() == true)
                    {
                        buSave.PerformClick();

                        // Skips the add when the active row is already the grid's add-row, so
                        // repeated double clicks on an empty new line do not open more of them.
                        if (!gridLines.ActiveRow.IsAddRow)
                        {
                            addedRow = this.gridLines.DisplayLayout.Bands[0].AddNew();


                            // AddNew places the row last, so activating and selecting the last row
                            // targets the line just created.
                            this.gridLines.Rows[this.gridLines.Rows.Count - 1].Activate();

                            gridLines.Rows[gridLines.Rows.Count-1].Selected = true;
                          
                            gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                            // New lines default to today's date as delivery date.
                            gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;

                            // The sales setting decides where typing starts: the line type cell
                            // when it is part of the tab path, otherwise the item number cell.
                            if (sales_settings.linetype_field_tab == true)
                                gridLines.ActiveRow.Cells["LinieType"].Activate();
                            else
                                gridLines.ActiveRow.Cells["VareNr"].Activate();

                            gridLines.PerformAction(UltraGridAction.EnterEditMode); 
                        }
                    }
                }
            }
            catch
            {

            }

        }

        private void rbNotDetailInvoice_CheckStateChanged(object sender, EventArgs e)
        {
            // Reacts only while the tab at index 1 is active, so changes to the radio made
            // elsewhere do not touch lines or header data.
            if (mcTab.ActiveTab.Index == 1)
            {
                if (gridLines.Rows.Count > 0)
                {

                    if (rbNotDetailInvoice.Checked == true)
                    {
                        decimal _totalAmount = 0.00M;
                        // TryParse leaves 0 when a text box is empty or not a number, so an empty
                        // invoice amount counts as zero here.
                        decimal.TryParse(tbSubtotal.Text, out _totalAmount);

                        decimal _invoiceTotalAmount = 0.00M;
                        decimal.TryParse(tb_invoice_amount.Text, out _invoiceTotalAmount);

                        // Prefills the target amount with the current subtotal only when none was
                        // entered. Example: subtotal 1250 and an empty amount give 1250; an amount
                        // of 1000 that is already set is kept.
                        if (_invoiceTotalAmount == 0.00M)
                        {
                            tb_invoice_amount.Value = _totalAmount;
                        }

                        l_not_detail_invoice.Visible = true;

                        tb_invoice_text.Enabled = true;
                        buMakeOneLineInvoice.Enabled = true;

                        tb_invoice_amount.Enabled = true;
                        tb_invoice_amount.Focus();
                    }
                    else if (rbNotDetailInvoice.Checked == false)
                    {
                        if (gridLines.Rows.Count > 0)
                        {

                            // Switching back to an itemised invoice clears the one-line text and
                            // amount and disables those fields and the create button.
                            tb_invoice_text.Text = "";

                            tb_invoice_text.Enabled = false;
                            tb_invoice_amount.Enabled = false;

                            buMakeOneLineInvoice.Enabled = false;

                            tb_invoice_amount.Value = 0.00M;

                            l_not_detail_invoice.Visible = false;

                            // Finds the FAKHVD_TMP row behind the current head in _bs_heads and
                            // resets its three one-line fields.
                            DataRow _drhd = ((DataRowView)_bs_heads.Current).Row;
                            int _indrhd = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(_drhd);
                            _dsBilag.Tables["FAKHVD_TMP"].Rows[_indrhd]["is_not_detail_invoice"] = false;
                            _dsBilag.Tables["FAKHVD_TMP"].Rows[_indrhd]["not_detail_line_text"] = "";
                            _dsBilag.Tables["FAKHVD_TMP"].Rows[_indrhd]["not_detail_line_amount"] = 0.00M;
                            _dsBilag.EndInit();
                            // AcceptChanges marks the edited header row Unchanged; the row is then
                            // handed to DoUpdate by its index in FAKHVD_TMP.
                            _dsBilag.AcceptChanges();

                            int res = DbFunctionsAll.DoUpdate(_dsBilag.Tables["FAKHVD_TMP"], _indrhd, 1, true, "Id");

                            // The difference line is always appended last, so only the last grid
                            // row is checked for the line_type_more = 1 mark.
                            gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                            gridLines.ActiveRow.Selected = true;

                            int _linetop = 0;
                            int.TryParse(gridLines.ActiveRow.Cells["line_type_more"].Value.ToString(), out _linetop);

                            if (_linetop == 1)
                            {
                                // Removes that difference line, because an itemised invoice must
                                // total its own lines.
                                DeleteKey_Pressed(false);
                            }

                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                            _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);
                            // Reloads the view while the small wait form shows progress; the wait
                            // form is closed and disposed afterwards.
                            GetData(gridBilag.ActiveRow.ListIndex);

                            _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            decimal _totalpays, _totalpayRV;

                            string _oret_subtotal, _oret_grossTotal, _oret_total, _oret_amounts, _oret_taxAmounts, _oret_rv_oreAmounts;

                            _totalpays = 0.00M;
                            _totalpayRV = 0.00M;

                            _oret_subtotal = "";
                            _oret_grossTotal = "";
                            _oret_total = "";
                            _oret_amounts = "";
                            _oret_taxAmounts = "";
                            _oret_rv_oreAmounts = "";

                            decimal discountPrc;

                            discountPrc = 0.00M;

                            // Uses the footer discount percentage, or 0 when the text is not a
                            // number, when the header totals are recomputed.
                            decimal.TryParse(tbBundRabatPct.Text, out discountPrc);

                            // Recomputes the head totals from the lines in _dsLines. Five of the
                            // returned strings are written into the footer boxes: subtotal,
                            // discount amount, total, VAT base and VAT.
                            Landaro.Functions.sales_tools.Upd_head_data(false, true, out _totalpays, out _totalpayRV, _bs_heads, ref _dsBilag, _dsLines, discountPrc, out _oret_subtotal, out _oret_grossTotal, out _oret_total,
                                                                      out _oret_amounts, out _oret_taxAmounts, out _oret_rv_oreAmounts, null);

                            tbSubtotal.Text = _oret_subtotal;
                            tbRabatblb.Text = _oret_grossTotal;
                            tbTotal.Text = _oret_total;
                            tbMomspligtigt.Text = _oret_amounts;
                            tbMoms.Text = _oret_taxAmounts;

                        }
                    }

                }
                else
                {
                    // Toggling the mode on an invoice with no lines only shows this error and
                    // changes no data.
                    MessageBoxLandaro.Show("Fejl", "Faktura skal indeholde mindst en linje, for at denne funktion kan udføres");
                }
            }
        }

        /// <summary>
        /// Builds and saves one FAKLIN_TMP line for item _vareNr with quantity _antal and price
        /// _priceVAL, marked line_type_more = 1. Returns true only when the item is found, the row
        /// is added and the save call returns without an exception. An empty item number, an
        /// unknown item or any exception gives false. The incoming _priceRV is always replaced
        /// below.
        /// </summary>
        private bool Insert_one_line_invoice_diff_line(string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV)
        {

            bool _ok = false;

            // Derives the local-currency price. When the invoice currency differs from the
            // standard currency, the price is multiplied by the rate and rounded to 2 decimals
            // away from zero; otherwise it is copied. Example: price 10 at rate 7.4567 gives
            // 74.567, stored as 74.57.
            if (_valuta_label != GlobalVar.ActiveStdValuta)
            {
                _priceRV = Math.Round(_priceVAL * _valuta_KursDecimal, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                _priceRV = _priceVAL;
            }

            try
            {

                if (!string.IsNullOrEmpty(_vareNr))
                {

                    DataTable dt = new DataTable();

                    // Looks the item number up with GetFinanskonto; the first returned row
                    // supplies the VAT code text and the line description.
                    dt = DBFinansKontiFunc.GetFinanskonto(_vareNr);

                    if (dt.Rows.Count != 0)
                    {

                        int FakHVD_Id = 0;
                        // Head values come from the active gridBilag row. Any value that cannot be
                        // parsed becomes 0.
                        int.TryParse(gridBilag.ActiveRow.Cells["Id"].Value.ToString(), out FakHVD_Id);


                        // Delivery date is the current moment, including the time of day.
                        DateTime _leveringsDato = DateTime.Now;

                        int _bilagsnr = 0;
                        int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _bilagsnr);

                        int _bilagstype = 0;
                        int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out _bilagstype);


                        string _kundenr = gridBilag.ActiveRow.Cells["DebPrisKode"].Value.ToString();
                        string _hoved_kundenr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        decimal _momsPct = 0.00M;
                        decimal.TryParse(gridBilag.ActiveRow.Cells["MomsPct"].Value.ToString(), out _momsPct);

                        int _momskode2 = 0;
                        int.TryParse(gridBilag.ActiveRow.Cells["MomsKode"].Value.ToString(), out _momskode2);

                        int _prisgruppe = -1;
                        int.TryParse(gridBilag.ActiveRow.Cells["FakKundeGruppe"].Value.ToString(), out _prisgruppe);

                        int _linieNr = 0;

                        if (gridLines.Rows.Count > 0)
                        {
                            int _lineNo = 0;
                            int.TryParse(this.gridLines.Rows[this.gridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _lineNo);
                            _linieNr = _lineNo + 1;
                        }
                        else
                        {
                            _linieNr = 0;
                        }

                        decimal _varemomsPerc = 0.00M;
                        int _varemomskode = 0;
                        string _vareslagsmoms = dt.Rows[0]["Momskode"].ToString();

                        // Maps the VAT code text, compared in lower case. Text containing
                        // "(salgsmoms)" gives code 0 at the head's VAT rate, and "(købsmoms)"
                        // gives code 1 at that rate. Any other text with "moms" gives code 2 at 0
                        // %, and text without "moms" also gives code 2 with the rate left at 0.
                        // Example: "Moms (salgsmoms)" with head MomsPct 25 gives code 0 and 25 %.
                        if (_vareslagsmoms.ToLower().Contains("moms"))
                        {
                            if (_vareslagsmoms.ToLower().Contains("(salgsmoms)"))
                            {
                                _varemomskode = 0;
                                _varemomsPerc = _momsPct;
                            }
                            else if (_vareslagsmoms.ToLower().Contains("(købsmoms)"))
                            {
                                _varemomskode = 1;
                                _varemomsPerc = _momsPct;
                            }
                            else
                            {
                                _varemomskode = 2;
                                _varemomsPerc = 0.00M;
                            }
                        }
                        else
                        {
                            _varemomskode = 2;
                        }

                        int _varegruppe= 0;
                        decimal _varekostpris = 0.00M, _varesalgspris=0.00M;

                        // Item type, item group, cost price and list price all start at 0 for this
                        // line.
                        LagerVareTyper _varetype = 0;
                        int _varetypenr = 0;

                        _varetype = (LagerVareTyper)_varetypenr;

                        decimal _ialt = 0.00M;
                        decimal _ialtRV = 0.00M;

                        // Computes the line totals in both currencies from quantity and price,
                        // with a discount argument of 0.
                        GlobalFunctionsFunc.CalcTotalLine(_antal, _priceVAL, _priceRV, 0.00M, ref _ialt, ref _ialtRV);


                        decimal _moms, _momsRV;
                        decimal _billDiscount, _additionalDiscount;


                        _moms = 0.00M;
                        _momsRV = 0.00M;
                        _billDiscount = 0.00M;
                        _additionalDiscount = 0.00M;

                        // Computes VAT for the line totals from the VAT code and rate found above;
                        // both discount arguments are 0.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(_ialt, _ialtRV, 0.00M, 0.00M, _varemomskode, _varemomsPerc, ref _moms, ref _momsRV, ref _billDiscount, ref _additionalDiscount);

                        decimal _avance = 0.00M;
                        string _vareEkspNr = "";

                        decimal _rabatPct = 0.00M;

                        if (_avance == decimal.Zero)
                        {

                            decimal _avance_perc_cal = 0.00M;

                            // Markup is the price's percentage above the chosen base. Example: a
                            // local price of 125 over a base of 100 gives (125 / 100 - 1) * 100 =
                            // 25. It is computed only when the base selected by the sales setting
                            // is above 0; otherwise it stays 0.
                            if (sales_settings.cal_avance_from == "cost_price"  && _varekostpris > 0.00M)
                            {
                                if (_varekostpris > 0) _avance_perc_cal = ((_priceRV / _varekostpris) - 1) * 100; else _avance_perc_cal = 100.00M;
                            }
                            else if (sales_settings.cal_avance_from == "list_price" && _varesalgspris  > 0.00M)
                            {
                                if (_varesalgspris > 0) _avance_perc_cal = ((_priceRV / _varesalgspris) - 1) * 100; else _avance_perc_cal = 100.00M;
                            }

                            _avance = _avance_perc_cal;
                            _rabatPct = 0;
                        }


                        DataRow drLines = _dsLines.Tables["FAKLIN_TMP"].NewRow();

                        // InitRecord prepares the new row before the fields below are set.
                        DbFunctionsAll.InitRecord(_dsLines.Tables["FAKLIN_TMP"], drLines);

                        drLines["Company"] = GlobalVar.ActiveId;
                        drLines["BilagsType"] = _bilagstype;
                        drLines["BilagsNr"] = _bilagsnr;
                        drLines["LinieNr"] = _linieNr;
                        // Stored as line type 2 and stamped as coming from "SO"; the stock,
                        // intrastat and fee fields get empty or zero values because this line does
                        // not move goods.
                        drLines["LinieType"] = 2;
                        drLines["LeveringsDato"] = _leveringsDato;    

                        drLines["VareNr"] = _vareNr;
                        drLines["Betegnelse"] = dt.Rows[0]["Beskrivelse"].ToString();

                        drLines["VareMomsKode"] = _varemomskode;
                        drLines["VareGruppe"] = _varegruppe;

                        drLines["LagerKode"] = 0;
                        drLines["Varetype"] = _varetypenr;

                        string _salgsfinans, _forbrugfinans, _lagerfinans;
                        _salgsfinans = "";
                        _forbrugfinans = "";
                        _lagerfinans = "";


                        
                        drLines["VareSalgsFinansNr"] = _salgsfinans;
                        drLines["VareForbrugFinansNr"] = _forbrugfinans;
                        drLines["LagerFinansNr"] = _lagerfinans;

                        drLines["Antal"] = _antal;
                        drLines["LevAntal"] = _antal;

                        drLines["Pris"] = _priceVAL;

                        drLines["PrisRV"] = _priceRV;
                        drLines["list_price"] = _varesalgspris;
                        

                        drLines["VareKøbsPris"] = _varekostpris;
                        drLines["Avance"] = _avance;

                        drLines["RabatPct"] = _rabatPct;
                        drLines["ialt"] = _ialt;
                        drLines["ialtRV"] = _ialtRV;
                        drLines["Moms"] = _moms;
                        drLines["MomsRV"] = _momsRV;
                        drLines["MomsPct"] = _varemomsPerc;

                        drLines["Enhed"] = "";
                        drLines["VægtPrEnhed"] = 0.00M;
                        drLines["Lokation"] = "";
                        drLines["TransaktionsArt"] = "F";
                        drLines["TransportMåde"] = "";
                        drLines["Lager"] = "";
                        drLines["BatchNr"] = 0;
                        drLines["SnBnKode"] = 0;
                        drLines["IntrastatLøbeNr"] = 0;
                        drLines["AfgiftPrEnhed"] = 0.00M;
                        drLines["AfgiftPrEnhedRV"] = 0.00M;
                        drLines["AfgiftPrLine"] = 0.00M;
                        drLines["AfgiftPrLineRV"] = 0.00M;

                        drLines["EkspNr"] = _vareEkspNr;
                        drLines["StrTab"] = 0;
                        drLines["StrKod"] = 0;
                        drLines["HovedVareNr"] = "";

                        drLines["FakHvd_id"] = FakHVD_Id;

                        drLines["came_from"] = "SO";


                        drLines["c_date"] = DateTime.Now;
                        drLines["c_by"] = GlobalVar._CurrentUserId;

                        drLines["m_date"] = DateTime.Now;
                        drLines["m_by"] = GlobalVar._CurrentUserId;

                        // This mark lets the toggle and the create button find and delete the
                        // difference line later; they look for it only on the last grid row.
                        drLines["line_type_more"] = 1;

                        _dsLines.Tables["FAKLIN_TMP"].Rows.Add(drLines);

                        // Rows.Count is one past the last index; the binding source clamps it, so
                        // the last row becomes current before the save call.
                        _bsLines.Position = _dsLines.Tables["FAKLIN_TMP"].Rows.Count;

                        // Saves the current line through DoInsertUpdateCancel and keeps its result
                        // in _currentrecord.
                        _currentrecord = DbFunctionsAll.DoInsertUpdateCancel("save", _bsLines, _dsLines, "FAKLIN_TMP", 1, true, "Id");


                        gridLines.Refresh();
                        _ok = true;

                    }
                    else
                    {
                        _ok = false;
                    }

                }
            }
            catch
            {
                _ok = false;
            }

            return _ok;
        }

        private void buMakeOneLineInvoice_Click(object sender, EventArgs e)
        {
            // The button needs at least one itemised line; otherwise it only shows an error.
            if (gridLines.Rows.Count > 0)
            {
                gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                gridLines.ActiveRow.Selected = true;

                int _linetop = 0;
                int.TryParse(gridLines.ActiveRow.Cells["line_type_more"].Value.ToString(), out _linetop);

                // Deletes a difference line left by an earlier run, so a new target amount
                // replaces the old line instead of adding a second one.
                if (_linetop == 1)
                {
                    DeleteKey_Pressed(false);
                }


                // Nothing further happens unless the detail_print_item_no setting is filled in;
                // the difference line itself uses the detail_diff_item_no item.
                if (sales_settings.detail_print_item_no != "")
                {

                    decimal _totalAmount = 0.00M;
                    decimal.TryParse(tbSubtotal.Text, out _totalAmount);

                    decimal _invoiceTotalAmount = 0.00M;
                    decimal.TryParse(tb_invoice_amount.Text, out _invoiceTotalAmount);

                    decimal _diffTotalAmount = 0.00M;
                    // The difference is the target amount minus the subtotal. Example: subtotal
                    // 1000 and target 1200 give 200; a target of 900 gives -100.
                    _diffTotalAmount = _invoiceTotalAmount - _totalAmount;

                    // Flags the current head as a one-line invoice and stores its text and target
                    // amount. This header update is saved even when the difference turns out to be
                    // zero.
                    DataRow _drhd = ((DataRowView)_bs_heads.Current).Row;
                    int _indrhd = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(_drhd);
                    _dsBilag.Tables["FAKHVD_TMP"].Rows[_indrhd]["is_not_detail_invoice"] = true;
                    _dsBilag.Tables["FAKHVD_TMP"].Rows[_indrhd]["not_detail_line_text"] = tb_invoice_text.Text;
                    _dsBilag.Tables["FAKHVD_TMP"].Rows[_indrhd]["not_detail_line_amount"] = _invoiceTotalAmount;
                    _dsBilag.EndInit();
                    _dsBilag.AcceptChanges();

                    int _resHeader = DbFunctionsAll.DoUpdate(_dsBilag.Tables["FAKHVD_TMP"], _indrhd, 1, true, "Id");


                    decimal _totalpays, _totalpayRV;

                    string _oret_subtotal, _oret_grossTotal, _oret_total, _oret_amounts, _oret_taxAmounts, _oret_rv_oreAmounts;

                    _totalpays = 0.00M;
                    _totalpayRV = 0.00M;

                    _oret_subtotal = "";
                    _oret_grossTotal = "";
                    _oret_total = "";
                    _oret_amounts = "";
                    _oret_taxAmounts = "";
                    _oret_rv_oreAmounts = "";

                    decimal discountPrc;

                    discountPrc = 0.00M;

                    decimal.TryParse(tbBundRabatPct.Text, out discountPrc);

                    // A zero difference needs no extra line, and no wait form or grid refresh
                    // follows.
                    if (_diffTotalAmount != 0.00M)
                    {


                        if (_diffTotalAmount > 0)
                        {

                            // A positive difference becomes one unit at the difference as price.
                            // Example: difference 200 gives quantity 1 at 200.
                            if (Insert_one_line_invoice_diff_line(sales_settings.detail_diff_item_no, 1.00M, _diffTotalAmount, 0.00M) == true)
                            {

                                // Only when the line was inserted: the lines are recalculated with
                                // the total approach, and the head totals and footer boxes are
                                // refreshed from them.
                                CalculateLine(cal_line_approach.total);

                                _totalpays = 0.00M;
                                _totalpayRV = 0.00M;

                                _oret_subtotal = "";
                                _oret_grossTotal = "";
                                _oret_total = "";
                                _oret_amounts = "";
                                _oret_taxAmounts = "";
                                _oret_rv_oreAmounts = "";

                                discountPrc = 0.00M;

                                decimal.TryParse(tbBundRabatPct.Text, out discountPrc);

                                Landaro.Functions.sales_tools.Upd_head_data(false, true, out _totalpays, out _totalpayRV, _bs_heads, ref _dsBilag, _dsLines, discountPrc, out _oret_subtotal, out _oret_grossTotal, out _oret_total,
                                                                          out _oret_amounts, out _oret_taxAmounts, out _oret_rv_oreAmounts, null);


                                tbSubtotal.Text = _oret_subtotal;
                                tbRabatblb.Text = _oret_grossTotal;
                                tbTotal.Text = _oret_total;
                                tbMomspligtigt.Text = _oret_amounts;
                                tbMoms.Text = _oret_taxAmounts;
                            }
                        }
                        else if (_diffTotalAmount < 0)
                        {

                            // A negative difference keeps the price positive and puts the sign on
                            // the quantity. Example: -100 gives quantity -1 at price 100.
                            if (Insert_one_line_invoice_diff_line(sales_settings.detail_diff_item_no, -1.00M, (_diffTotalAmount * -1), 0.00M) == true)
                            {

                                CalculateLine(cal_line_approach.total);

                                _totalpays = 0.00M;
                                _totalpayRV = 0.00M;

                                _oret_subtotal = "";
                                _oret_grossTotal = "";
                                _oret_total = "";
                                _oret_amounts = "";
                                _oret_taxAmounts = "";
                                _oret_rv_oreAmounts = "";

                                discountPrc = 0.00M;

                                decimal.TryParse(tbBundRabatPct.Text, out discountPrc);

                                Landaro.Functions.sales_tools.Upd_head_data(false, true, out _totalpays, out _totalpayRV, _bs_heads, ref _dsBilag, _dsLines, discountPrc, out _oret_subtotal, out _oret_grossTotal, out _oret_total,
                                                                          out _oret_amounts, out _oret_taxAmounts, out _oret_rv_oreAmounts, null);


                                tbSubtotal.Text = _oret_subtotal;
                                tbRabatblb.Text = _oret_grossTotal;
                                tbTotal.Text = _oret_total;
                                tbMomspligtigt.Text = _oret_amounts;
                                tbMoms.Text = _oret_taxAmounts;
                            }
                        }

                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                        _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);

                        // Redraws the grid rows to show the new line and totals while the wait
                        // form is shown.
                        this.gridLines.Rows.Refresh(RefreshRow.RefreshDisplay);

                        _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                }
            }
            else
            {
                MessageBoxLandaro.Show("Fejl", "Faktura skal indeholde mindst en linje, for at denne funktion kan udføres");
            }
         
        }

        private void tb_invoice_amount_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Enter are the same key code, so one press of the key moves focus from the
            // amount to the invoice text.
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                tb_invoice_text.Focus();
            }
        }

        private void cbLokation_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _col = 0;

            this.cbLokation.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cbLokation.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // As with the price-group dropdown, every column is hidden first and only LocationName
            // is shown.
            UltraGridBand _band0 = e.Layout.Bands[0];

            for (int i = 0; i <= _band0.Columns.Count - 1; i++)
            {
                _band0.Columns[i].Hidden = true;
            }

            _col = _col + 1;
            _band0.Columns["LocationName"].Header.Caption = "Lagersted";
            _band0.Columns["LocationName"].Width = 80;
            _band0.Columns["LocationName"].Header.VisiblePosition = _col;
            _band0.Columns["LocationName"].Hidden = false;
            _band0.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
   
            this.cbLokation.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            this.cbLokation.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // With a single visible column, the header row is hidden as well.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        private void cbLokation_Enter(object sender, EventArgs e)
        {
            // Does nothing unless the line grid has both an active row and an active cell.
            if (gridLines.ActiveRow == null || gridLines.ActiveCell == null) return;
            
                // Activates the Lokation cell of the active line when the location dropdown gets
                // focus, so the choice belongs to that cell.
                gridLines.ActiveRow.Cells["Lokation"].Activate();
        }

        private void cbLokation_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Enter moves on as Tab would, F3 moves focus to the save button without clicking
                // it, and Escape clicks cancel.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                buSave.Focus();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

    }
}
