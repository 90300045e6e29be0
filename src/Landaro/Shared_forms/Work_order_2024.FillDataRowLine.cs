/*
 * Prepares work-order lines for the form. Two routines stamp a fresh line with the same default
 * values, one as a DataRow and one as an OPGLIN_TMP entity, and a third fills a line row from a
 * looked-up product. The defaults tie each line to the active company, the current voucher type
 * and number, the chosen dimension and the current temporary header, and can take the delivery
 * date from the last grid line. The product fill copies description, unit, cost, VAT, finance
 * accounts and prices, then applies customer profit and discount rules and recalculates the line
 * through BeregnLinje. The default routines do nothing without a current temporary header, and
 * they pass any exception to Log_files.Error_log_email with the last step reached instead of
 * rethrowing it.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Writes defaults into a row supplied by the caller and does not add the row to any table.
        /// Nothing is written when CurrentWo_TmpHeader is null, so the row keeps whatever it held.
        /// </summary>
        private void AddDataRowLine(DataRow _newRow, int new_line_no)
        {
            // Step marker for the error log. It starts at 0.0 and is raised to 1, 4, 5, 6 and 7 as
            // each group of columns is written, so a logged 5 means the failure came after the
            // delivery date and before the creation stamp.
            decimal num = new decimal(0, 0, 0, false, 1);
            try
            {
                using (new db_conn(this.Name))
                {
                    if (this.CurrentWo_TmpHeader != null)
                    {
                        num = Decimal.One;
                        _newRow["Company"] = GlobalVar.ActiveId;
                        _newRow["BilagsType"] = bilagstype;
                        _newRow["BilagsNr"] = BilagsNr;
                        _newRow["LinieNr"] = new_line_no;
                        _newRow["LinieType"] = 1;
                        _newRow["VareNr"] = "";
                        _newRow["Betegnelse"] = "";
                        // The decimal built from 100 with scale 2 is 1.00, so a new line starts
                        // with a quantity of one; the other scale-2 zeros give 0.00.
                        _newRow["Antal"] = new decimal(100, 0, 0, false, 2);
                        _newRow["Enhed"] = "";
                        _newRow["RabatPct"] = new decimal(0, 0, 0, false, 2);
                        _newRow["IaltRV"] = new decimal(0, 0, 0, false, 2);
                        // VAT code, group and the three finance accounts are left as DBNull.Value
                        // here; FillDataRowLine sets them once a product is chosen.
                        _newRow["VareMomsKode"] = DBNull.Value;
                        _newRow["VareGruppe"] = DBNull.Value;
                        _newRow["VareKøbsPris"] = new decimal(0, 0, 0, false, 2);
                        _newRow["VareSalgsFinansNr"] = DBNull.Value;
                        _newRow["VareForbrugFinansNr"] = DBNull.Value;
                        _newRow["LagerFinansNr"] = DBNull.Value;
                        num = new decimal(4);
                        // The delivery date is copied from the last grid line only when the grid
                        // has at least one row and set_new_line_date_from_line_over is on;
                        // otherwise it is today's date without the time.
                        if (GridLines.Rows.Count >= 1)
                        {
                            if (workorder_settings.set_new_line_date_from_line_over)
                            {
                                // Year 2000 acts as a no-date marker: a cell that fails TryParse
                                // is reset to the year-2000 value and then replaced by today,
                                // while a parsed date keeps only its date part.
                                DateTime result = new DateTime(2000, 1, 1);
                                if (!DateTime.TryParse(Convert.ToString(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value), out result))
                                    result = new DateTime(2000, 1, 1);
                                if (result.Year != 2000)
                                    _newRow["LeveringsDato"] = (object)result.Date;
                                else
                                    _newRow["LeveringsDato"] = (object)DateTime.Now.Date;
                            }
                            else
                                _newRow["LeveringsDato"] = (object)DateTime.Now.Date;
                        }
                        else
                            _newRow["LeveringsDato"] = (object)DateTime.Now.Date;
                        num = new decimal(5);
                        _newRow["VægtPrEnhed"] = new decimal(0, 0, 0, false, 2);
                        _newRow["LagerKode"] = DBNull.Value;
                        _newRow["Lokation"] = DBNull.Value;
                        _newRow["TransaktionsArt"] = "F";
                        _newRow["TransportMåde"] = DBNull.Value;
                        _newRow["Lager"] = "";
                        _newRow["BatchNr"] = "0";
                        _newRow["SnBnKode"] = 0;
                        _newRow["IntrastatLøbeNr"] = 0;
                        _newRow["Pris"] = 0;
                        _newRow["PrisRV"] = 0;
                        _newRow["Moms"] = 0;
                        _newRow["MomsRV"] = 0;
                        _newRow["Ialt"] = 0;
                        _newRow["IaltRV"] = 0;
                        _newRow["MomsPct"] = 0;
                        _newRow["list_price"] = 0;
                        _newRow["avance"] = 0;
                        _newRow["AfgiftPrEnhed"] = new decimal(0, 0, 0, false, 2);
                        _newRow["AfgiftPrEnhedRV"] = new decimal(0, 0, 0, false, 2);
                        _newRow["AfgiftPrLine"] = new decimal(0, 0, 0, false, 2);
                        _newRow["AfgiftPrLineRV"] = new decimal(0, 0, 0, false, 2);
                        _newRow["EkspNr"] = "";
                        _newRow["StrTab"] = 0;
                        _newRow["StrKod"] = 0;
                        _newRow["Varetype"] = 0;
                        _newRow["HovedVareNr"] = "";
                        _newRow["OrdreAntal"] = new decimal(0, 0, 0, false, 2);
                        _newRow["LevAntal"] = new decimal(0, 0, 0, false, 2);
                        _newRow["RestAntal"] = new decimal(0, 0, 0, false, 2);
                        _newRow["is_sendt_to_invoice"] = false;
                        num = new decimal(6);
                        _newRow["note"] = "";
                        _newRow["came_from"] = "";
                        _newRow["c_date"] = DateTime.Now;
                        _newRow["c_by"] = GlobalVar._CurrentUserId;
                        // Dim becomes an empty string when the dimension combo has no value, so
                        // this column is not left null.
                        string str = "";
                        if (this.CbDimension.Value != null)
                            str = Convert.ToString(this.CbDimension.Value);
                        _newRow["Dim"] = str;
                        // This links the line to the current temporary header; the null check
                        // above guarantees the header exists here.
                        _newRow["wo_head_id"] = CurrentWo_TmpHeader.Id;
                        _newRow["remark"] = "";
                        num = new decimal(7);
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller receives the row filled up to the failing column. The second argument
                // is the current time with '/' and spaces turned into '_' and ':' removed, and num
                // tells which step was reached.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs this.AddDataRowLine (#FULL)", ex, Environment.NewLine + "error_step: " + (object)num);
            }
        }

        /// <summary>
        /// Entity counterpart of AddDataRowLine, with the same defaults and step markers, using
        /// null nullable values where the row version writes DBNull.Value. It only fills the object
        /// passed in and skips everything when there is no current temporary header.
        /// </summary>
        private void AddNewLineData(Landaro.Utilities.EF.OPGLIN_TMP NewLine, short new_line_no)
        {
            decimal num = new decimal(0, 0, 0, false, 1);
            try
            {
                using (new db_conn(this.Name))
                {
                    if (this.CurrentWo_TmpHeader != null)
                    {
                        num = Decimal.One;
                        NewLine.Company = GlobalVar.ActiveId;
                        NewLine.BilagsType = bilagstype;
                        NewLine.BilagsNr = BilagsNr;
                        NewLine.LinieNr = new_line_no;
                        NewLine.LinieType = new short?((short)1);
                        NewLine.VareNr = "";
                        NewLine.Betegnelse = "";
                        NewLine.Antal = new decimal(100, 0, 0, false, 2);
                        NewLine.Enhed = "";
                        NewLine.RabatPct = new decimal(0, 0, 0, false, 2);
                        NewLine.IaltRV = new decimal(0, 0, 0, false, 2);
                        NewLine.VareMomsKode = new Int32?();
                        NewLine.VareGruppe = new Int32?();
                        NewLine.VareKøbsPris = new decimal(0, 0, 0, false, 2);
                        NewLine.VareSalgsFinansNr = (string)null;
                        NewLine.VareForbrugFinansNr = (string)null;
                        NewLine.LagerFinansNr = (string)null;
                        num = new decimal(4);
                        // This uses the same delivery-date rule as AddDataRowLine: the last grid
                        // row's date when the setting is on and the date parses to a year other
                        // than 2000, otherwise today.
                        if (GridLines.Rows.Count >= 1)
                        {
                            if (workorder_settings.set_new_line_date_from_line_over)
                            {
                                DateTime result = new DateTime(2000, 1, 1);
                                if (!DateTime.TryParse(Convert.ToString(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value), out result))
                                    result = new DateTime(2000, 1, 1);
                                if (result.Year != 2000)
                                    NewLine.LeveringsDato = new DateTime?(result.Date);
                                else
                                    NewLine.LeveringsDato = new DateTime?(DateTime.Now.Date);
                            }
                            else
                                NewLine.LeveringsDato = new DateTime?(DateTime.Now.Date);
                        }
                        else
                            NewLine.LeveringsDato = new DateTime?(DateTime.Now.Date);
                        num = new decimal(5);
                        NewLine.VægtPrEnhed = new decimal?(new decimal(0, 0, 0, false, 2));
                        NewLine.LagerKode = new Int32?();
                        NewLine.Lokation = (string)null;
                        NewLine.TransaktionsArt = "F";
                        NewLine.TransportMåde = (string)null;
                        NewLine.Lager = "";
                        NewLine.BatchNr = "0";
                        NewLine.SnBnKode = new short?((short)0);
                        // new decimal() is zero, so IntrastatLøbeNr starts as a non-null 0.
                        NewLine.IntrastatLøbeNr = new decimal?(new decimal());
                        NewLine.Pris = Decimal.Zero;
                        NewLine.PrisRV = Decimal.Zero;
                        NewLine.Moms = Decimal.Zero;
                        NewLine.MomsRV = Decimal.Zero;
                        NewLine.Ialt = Decimal.Zero;
                        NewLine.IaltRV = Decimal.Zero;
                        NewLine.MomsPct = Decimal.Zero;
                        NewLine.list_price = Decimal.Zero;
                        NewLine.avance = Decimal.Zero;
                        NewLine.AfgiftPrEnhed = new decimal?(new decimal(0, 0, 0, false, 2));
                        NewLine.AfgiftPrEnhedRV = new decimal?(new decimal(0, 0, 0, false, 2));
                        NewLine.AfgiftPrLine = new decimal?(new decimal(0, 0, 0, false, 2));
                        NewLine.AfgiftPrLineRV = new decimal?(new decimal(0, 0, 0, false, 2));
                        NewLine.EkspNr = "";
                        NewLine.StrTab = new short?((short)0);
                        NewLine.StrKod = new short?((short)0);
                        NewLine.Varetype = new short?((short)0);
                        NewLine.HovedVareNr = "";
                        NewLine.OrdreAntal = new decimal?(new decimal(0, 0, 0, false, 2));
                        NewLine.LevAntal = new decimal?(new decimal(0, 0, 0, false, 2));
                        NewLine.RestAntal = new decimal?(new decimal(0, 0, 0, false, 2));
                        NewLine.is_sendt_to_invoice = new bool?(false);
                        num = new decimal(6);
                        NewLine.note = "";
                        NewLine.came_from = "";
                        NewLine.c_date = new DateTime?(DateTime.Now);
                        NewLine.c_by = new int?(GlobalVar._CurrentUserId);
                        string str = "";
                        if (this.CbDimension.Value != null)
                            str = Convert.ToString(this.CbDimension.Value);
                        NewLine.Dim = str;
                        NewLine.wo_head_id = CurrentWo_TmpHeader.Id;
                        NewLine.remark = "";
                        num = new decimal(7);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the method name and step marker, and the caller gets no
                // exception.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs this.AddNewLineData (#FULL)", ex, Environment.NewLine + "error_step: " + (object)num);
            }
        }

        /// <summary>
        /// Fills a line row from the first row of a product table. Description, unit, cost and a
        /// first calculation happen only for a blank line or when _change_vare is set. Stock code,
        /// transport, VAT code, group, accounts and remark are written every time. Prices are
        /// fetched only when the row has no price yet or _change_vare is set. The method ends by
        /// recalculating the line with BeregnLinje.
        /// </summary>
        private void FillDataRowLine(DataRow _newRow, DataTable _product)
        {
            // An empty product table leaves the row untouched and skips the recalculation.
            if (_product.Rows.Count <= 0)
                return;
            using (db_conn dbConn = new db_conn(this.Name))
            {
                string str1 = _product.Rows[0]["VareNr"].ToString();
                string str2 = _product.Rows[0]["Navn"].ToString();
                bool result1;
                // The popup remark shows only when VisPopupBem parses as true; DBNull or any other
                // text gives false.
                bool.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out result1);
                string Product_remark = Convert.ToString(_product.Rows[0]["PopupBem"]);
                if (result1)
                    ShowLineRemarkPopup(str1, str2, Product_remark);
                // short.TryParse writes 0 when parsing fails, so a missing or non-numeric VareType
                // becomes 0 and not the -1 set here. The same holds for excise_tax below, which
                // becomes 0.
                short result2 = -1;
                short.TryParse(_product.Rows[0]["VareType"].ToString(), out result2);
                decimal result3 = new decimal(0, 0, 0, false, 2);
                decimal.TryParse(_product.Rows[0]["excise_tax"].ToString(), out result3);
                try
                {
                    // Errors in this block are swallowed by the empty catch. A failure, such as a
                    // null UseCalcLineProfit whose .Value throws, leaves the rest of the block
                    // unset, and the method continues with the stock fields below.
                    if (_newRow["Betegnelse"].ToString() == "" || this._change_vare)
                    {
                        int result4 = -1;
                        // int.TryParse gives 0 on failure, so a blank, non-numeric, zero or
                        // negative product location falls back to
                        // inventory_settings.default_location.
                        int.TryParse(_product.Rows[0]["Lokation"].ToString(), out result4);
                        if (result4 <= 0)
                            result4 = Landaro.Parameters.inventory_settings.default_location;
                        _newRow["InColli"] = 0;
                        _newRow["VareType"] = result2;
                        _newRow["Lokation"] = result4.ToString();
                        _newRow["Betegnelse"] = _product.Rows[0]["Navn"].ToString();
                        _newRow["Enhed"] = _product.Rows[0]["Enhedsalg"].ToString();
                        // StdKost becomes the cost price and StdKostDiscount becomes the list
                        // price, each 0.00 when DBNull. The unboxing cast expects the column to
                        // hold a decimal.
                        decimal num2 = _product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKost"] : new decimal(0, 0, 0, false, 2);
                        _newRow["VareKøbsPris"] = num2;
                        decimal num3 = _product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)_product.Rows[0]["StdKostDiscount"] : new decimal(0, 0, 0, false, 2);
                        _newRow["list_price"] = num3;
                        // When the header uses line profit, product types 0, 1, 4 and 5 each have
                        // their own flag and percent on the header. A matching type whose flag is
                        // set copies that percent into Avance and recalculates from profit. Any
                        // other type, or a cleared flag, recalculates from quantity. For example,
                        // type 1 with UseCalcLineProfitServices true and CalcLineProfitServices 30
                        // puts 30 in Avance and uses cal_to_avance.
                        if (this.CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                        {
                            bool flag = false;
                            switch (result2)
                            {
                                case 0:
                                    if (this.CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                    {
                                        _newRow["Avance"] = this.CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                        flag = true;
                                        break;
                                    }
                                    break;
                                case 1:
                                    if (this.CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                    {
                                        _newRow["Avance"] = this.CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                        flag = true;
                                        break;
                                    }
                                    break;
                                case 4:
                                    if (this.CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                    {
                                        _newRow["Avance"] = this.CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                        flag = true;
                                        break;
                                    }
                                    break;
                                case 5:
                                    if (this.CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                    {
                                        _newRow["Avance"] = this.CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                        flag = true;
                                        break;
                                    }
                                    break;
                            }
                            if (flag)
                                this.BeregnLinje(cal_line_approach.cal_to_avance, true);
                            else
                                this.BeregnLinje(cal_line_approach.cal_to_qty, true);
                        }
                        else
                            this.BeregnLinje(cal_line_approach.cal_to_qty, true);
                        // The F2 format has no effect on the already formatted string, so the box
                        // shows the cost as "#,##0.00" under the current culture; for example,
                        // 1234.5 shows as 1,234.50 with a comma group separator.
                        this.tbLinjeKostPris.Text = string.Format("{0:F2}", (object)num2.ToString("#,##0.00"));
                    }
                }
                catch (Exception)
                {
                }
                // These direct casts are outside any try, so a DBNull or a column of another type
                // here throws out of the method.
                _newRow["LagerKode"] = (int)_product.Rows[0]["Lagerkode"];
                _newRow["TransportMåde"] = (string)_product.Rows[0]["Transportmaade"];
                try
                {
                    DataTable dataTable1 = new DataTable();
                    int Item_group_id = 0;
                    // Each TryParse result becomes 1 or 0 and the two are combined with &, so the
                    // account lookup runs only when both the item group and the customer group
                    // parse as integers.
                    int num2 = int.TryParse(_product.Rows[0]["Gruppe"].ToString(), out Item_group_id) ? 1 : 0;
                    int result4 = 0;
                    // The customer is the one whose DebitorNr equals the header's FakKundeNr in
                    // InMemoryLists.Customers(false). When none matches, FirstOrDefault gives
                    // null, reading Gruppe throws, and the catch below puts fejlkonto on all three
                    // finance columns.
                    int num3 = int.TryParse(Convert.ToString(InMemoryLists.Customers(false).Where<Landaro.Utilities.EF.Debitor>((Func<Landaro.Utilities.EF.Debitor, bool>)(deb => deb.DebitorNr == this.CurrentWo_TmpHeader.FakKundeNr)).FirstOrDefault<Landaro.Utilities.EF.Debitor>().Gruppe), out result4) ? 1 : 0;
                    if ((num2 & num3) != 0)
                    {
                        dataTable1 = db_accounting_func.get_sales_accounting(Item_group_id, result4, dbConn.da);
                    }
                    // VAT code and group are written as 0 when the product column is DBNull; if an
                    // exception occurs before these lines, they stay as they were.
                    _newRow["VareMomsKode"] = _product.Rows[0]["Salgsmomskode"] != DBNull.Value ? (object)(int)_product.Rows[0]["Salgsmomskode"] : (object)0;
                    _newRow["VareGruppe"] = _product.Rows[0]["Gruppe"] != DBNull.Value ? (object)(int)_product.Rows[0]["Gruppe"] : (object)0;
                    // Each finance account comes from the lookup row, and any account that is
                    // empty falls back to fejlkonto on its own; with no lookup row, all three get
                    // fejlkonto.
                    if (dataTable1.Rows.Count > 0)
                    {
                        _newRow["VareSalgsFinansNr"] = dataTable1.Rows[0]["VareSalgFinansNr"];
                        _newRow["VareForbrugFinansNr"] = dataTable1.Rows[0]["VareForbrugFinansNr"];
                        _newRow["LagerFinansNr"] = dataTable1.Rows[0]["LagerFinansNr"];
                        if (Convert.ToString(dataTable1.Rows[0]["VareSalgFinansNr"]) == "")
                            _newRow["VareSalgsFinansNr"] = (object)this.fejlkonto;
                        if (Convert.ToString(dataTable1.Rows[0]["VareForbrugFinansNr"]) == "")
                            _newRow["VareForbrugFinansNr"] = (object)this.fejlkonto;
                        if (Convert.ToString(dataTable1.Rows[0]["LagerFinansNr"]) == "")
                            _newRow["LagerFinansNr"] = (object)this.fejlkonto;
                    }
                    else
                    {
                        _newRow["VareSalgsFinansNr"] = (object)this.fejlkonto;
                        _newRow["VareForbrugFinansNr"] = (object)this.fejlkonto;
                        _newRow["LagerFinansNr"] = (object)this.fejlkonto;
                    }
                }
                catch
                {
                    _newRow["VareSalgsFinansNr"] = (object)this.fejlkonto;
                    _newRow["VareForbrugFinansNr"] = (object)this.fejlkonto;
                    _newRow["LagerFinansNr"] = (object)this.fejlkonto;
                }
                _newRow["remark"] = (object)Product_remark;
                this.tbLinjeVareType.Text = "";
                // Type 0 shows as "Vare" and type 1 as "Ydelse"; every other value, including -1,
                // clears the text.
                switch (result2)
                {
                    case -1:
                        this.tbLinjeVareType.Text = "";
                        break;
                    case 0:
                        this.tbLinjeVareType.Text = "Vare";
                        break;
                    case 1:
                        this.tbLinjeVareType.Text = "Ydelse";
                        break;
                    default:
                        this.tbLinjeVareType.Text = "";
                        break;
                }
                decimal num4 = new decimal(0, 0, 0, false, 2);
                // PrisRV counts as unpriced when it is zero or does not parse. In that case, or
                // when the product was changed, VAT, price, excise, profit and discount are worked
                // out again.
                decimal.TryParse(_newRow["PrisRV"].ToString(), out num4);
                decimal num5 = new decimal(0, 0, 0, false, 2);
                if (num4 == new decimal(0, 0, 0, false, 2) || this._change_vare)
                {
                    int result4 = -1;
                    int.TryParse(_product.Rows[0]["Salgsmomskode"].ToString(), out result4);
                    decimal result5 = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(this.tbMomsPct.Text, out result5);
                    // VAT codes 0 and 1 take the percent typed in tbMomsPct, and any other code
                    // gives 0. An unparseable code parses to 0 and so also takes the typed
                    // percent. For example, code 1 with "25" in the box gives MomsPct 25, while
                    // code 2 gives 0.
                    decimal num2 = result4 != 0 ? (result4 != 1 ? new decimal(0, 0, 0, false, 2) : result5) : result5;
                    _newRow["MomsPct"] = num2;
                    string PricePolicy_code = this.cbPrisKode.Text;
                    decimal SalesPrice = new decimal(0, 0, 0, false, 2);
                    decimal num3 = new decimal(0, 0, 0, false, 2);
                    assemble_product_salesprice_method result6 = default(assemble_product_salesprice_method);
                    // Only product type 4 reads assemble_product_salesprice_method from the
                    // inventory settings; every other type uses the enum default. With
                    // show_assemble_price, the row gets zero prices and zero excise, and the
                    // profit and discount rules below are skipped.
                    if (result2 == 4)
                        result6 = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                    else
                        result6 = default(assemble_product_salesprice_method);
                    if (result6 != assemble_product_salesprice_method.show_assemble_price)
                    {
                        // GetPriceItem hands back the price through SalesPrice, which goes to
                        // PrisRV. Its return value is turned into text and parsed into Pris, and a
                        // return that does not parse makes Pris 0.
                        decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(str1, PricePolicy_code, this.CustomerCurrencyRate, this.CustomerCurrency, num2, out SalesPrice, _product, dbConn.da).ToString(), out num3);
                        _newRow["PrisRV"] = (object)SalesPrice;
                        _newRow["Pris"] = (object)num3;
                    }
                    else
                    {
                        SalesPrice = new decimal(0, 0, 0, false, 2);
                        num3 = new decimal(0, 0, 0, false, 2);
                        _newRow["Pris"] = (object)num3;
                        _newRow["PrisRV"] = (object)SalesPrice;
                    }
                    decimal result7 = new decimal(0, 0, 0, false, 2);
                    decimal TotalLine_Sales_price = new decimal(0, 0, 0, false, 2);
                    decimal num7 = new decimal(0, 0, 0, false, 2);
                    // Excise per unit is computed only for a customer currency other than the
                    // standard currency; otherwise result7 stays 0 and AfgiftPrEnhed is written as
                    // 0.
                    if (result6 != assemble_product_salesprice_method.show_assemble_price && this.CustomerCurrency != GlobalVar.ActiveStdValuta)
                    {
                        decimal Quantity = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_newRow["Antal"].ToString(), out Quantity);
                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(Quantity, result3, this.CustomerCurrencyRate, this.CustomerCurrency, ref result7, ref TotalLine_Sales_price, ref num7);
                    }
                    if (result6 != assemble_product_salesprice_method.show_assemble_price)
                        _newRow["AfgiftPrEnhed"] = (object)result7;
                    else
                    {
                        result7 = result3 = new decimal(0, 0, 0, false, 2);
                        _newRow["AfgiftPrEnhed"] = (object)result7;
                    }
                    if (result6 != assemble_product_salesprice_method.show_assemble_price)
                    {
                        // GetFromAvance returns a percent for this item, quantity and the active
                        // Grid_list row's FakKundeNr and Valuta, so an active row must exist. Any
                        // non-zero result replaces Avance, because the two branches together cover
                        // every case where it differs from the current value; a zero result keeps
                        // the current Avance. For example, current 10 and result 12 gives 12,
                        // while result 0 keeps 10.
                        if (LicenseUtils.Avance)
                        {
                            decimal Qty = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(_newRow["Antal"].ToString(), out Qty);
                            ItemCustAvance.GetFromAvance(_newRow["VareNr"].ToString(), this.Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), Qty, this.Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref num5, dbConn);
                            decimal currentAvance = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(_newRow["Avance"].ToString(), out currentAvance);
                            if (currentAvance == new decimal(0, 0, 0, false, 2) && num5 != new decimal(0, 0, 0, false, 2))
                                _newRow["Avance"] = (object)num5;
                            else if (currentAvance != new decimal(0, 0, 0, false, 2) && num5 != new decimal(0, 0, 0, false, 2) && num5 != currentAvance)
                                _newRow["Avance"] = (object)num5;
                            // With MasterStatus set, a message box shows the profit percent found.
                            if (GlobalVar.MasterInfo.MasterStatus)
                                LandaroMessageBox.Show("Efter avance = Procent:" + num5.ToString());
                        }
                        // The discount rule runs after the profit rule. A non-zero difference
                        // amount is subtracted from a positive current PrisRV, and then a non-zero
                        // unit price replaces PrisRV outright. For example, price 100 with
                        // difference 5 gives 95, and a unit price of 80 then gives 80. The
                        // discount percent is written only while RabatPct is still 0.
                        if (LicenseUtils.PriceDiscount)
                        {
                            decimal Unit_price = new decimal(0, 0, 0, false, 2);
                            decimal Differential_amt = new decimal(0, 0, 0, false, 2);
                            decimal Discount1 = new decimal(0, 0, 0, false, 2);
                            decimal discountQty = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(_newRow["Antal"].ToString(), out discountQty);
                            decimal currentPrice = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(_newRow["PrisRV"].ToString(), out currentPrice);
                            ItemCustDiscount.GetFromDiscount(_product.Rows[0]["VareNr"].ToString(), this.Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), discountQty, this.Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref Unit_price, ref Differential_amt, ref Discount1, dbConn.da);
                            if (Differential_amt != new decimal(0, 0, 0, false, 2) && currentPrice > new decimal(0, 0, 0, false, 2))
                                _newRow["PrisRV"] = (object)(currentPrice - Differential_amt);
                            if (Unit_price != new decimal(0, 0, 0, false, 2))
                                _newRow["PrisRV"] = (object)Unit_price;
                            decimal currentDiscount = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(_newRow["RabatPct"].ToString(), out currentDiscount);
                            if (currentDiscount == new decimal(0, 0, 0, false, 2) && Discount1 != new decimal(0, 0, 0, false, 2))
                                _newRow["RabatPct"] = (object)Discount1;
                            if (GlobalVar.MasterInfo.MasterStatus)
                                LandaroMessageBox.Show("Efterrabat = Pris:" + Unit_price.ToString() + " Beløb:" + Differential_amt.ToString() + " Procent:" + Discount1.ToString());
                        }
                    }
                }
                // num5 is non-zero only when the profit rule ran and found a percent. The final
                // recalculation therefore works from profit in that case and from quantity in all
                // others, including when pricing was skipped, so BeregnLinje can run twice in one
                // call.
                if (LicenseUtils.Avance && num5 != new decimal(0, 0, 0, false, 2))
                    this.BeregnLinje(cal_line_approach.cal_to_avance, true);
                else
                    this.BeregnLinje(cal_line_approach.cal_to_qty, true);
            }
        }
    }
}
