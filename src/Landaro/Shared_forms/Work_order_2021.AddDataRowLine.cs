/*
 * Computes the base amounts used for work-order surcharges and fills default values into new
 * work-order lines. Each job has two forms: one works over DataTable rows and one over OPGLIN_TMP
 * entities. The surcharge methods pick a set of line types from the requested product type. They
 * sum the line totals Ialt and IaltRV in two passes, checking each line's product in the register
 * for its exclusion flag and registered type. The line-default methods write only while
 * CurrentWo_TmpHeader is set, and take the delivery date from the grid's last row or today. All
 * four methods catch exceptions and pass them to Log_files.Error_log_email rather than rethrowing,
 * so a failure can leave partial sums or a partly filled line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.DalMethods;
using static Landaro.Utilities.ProductEnities;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        //<+-----------------------------------------------------------------------------+
        private void CalcSurchageSalesPrice(int ProductType, DataTable _dtOpgLinjer, out decimal sales_priceVAL, out decimal sales_priceRV)
        {
            // Both outputs are zeroed first, so they are defined even when no line types are
            // chosen or the body throws. VAL and RV are kept as two parallel sums throughout.
            sales_priceVAL = 0; sales_priceRV = 0;
            // These hold the second pass's sums apart from the outputs. They are added after the
            // try/catch, so whatever they collected reaches the outputs even if a later step
            // throws.
            decimal CountIncludeSurchargeWO_VAL = 0;
            decimal CountIncludeSurchargeWO_RV = 0;
            List<int> ServiceArray = new List<int>();
            try
            {
                // ProductType 0 gives the set {0, 3, 5} and 1 gives {1}. Any other value leaves
                // the set empty, both passes are skipped and both outputs stay 0.
                if (ProductType == 0) { ServiceArray.Add(0); ServiceArray.Add(3); ServiceArray.Add(5); }
                else if (ProductType == 1) { ServiceArray.Add(1); }
                if (ServiceArray.Count > 0)
                {
                    // Type 4 joins the set only for the product type named by the inventory
                    // setting. For example, with the setting at 1 and ProductType 1, the set
                    // becomes {1, 4}.
                    if (Landaro.Parameters.inventory_settings.assemble_product_type_on_lines == ProductType) { ServiceArray.Add(4); }
                    // A null varetype is read as 0 here, so such lines count when ProductType is
                    // 0. Ialt and IaltRV are read as non-null decimals, so a DBNull in either
                    // throws and ends in the catch.
                    var WoSurchagersNo_Temp = _dtOpgLinjer.AsEnumerable().Where(p => ServiceArray.Contains(p.Field<Int32?>("varetype") ?? 0)).Select(p => new { ProductNo = p.Field<string>("VareNr"), TotalVAL = p.Field<decimal>("Ialt"), TotalRV = p.Field<decimal>("IaltRV") }).ToList();
                    foreach (var Wo_line in WoSurchagersNo_Temp)
                    {
                        // Looks up the line's product by number and keeps only the first match. An
                        // unknown number yields null.
                        var objVareTemp = ProductTools.GetStaticProductToList(Wo_line.ProductNo).Select(s => new
                        {
                            vareNr = s.ProductNo,
                            VareType = s.ProductType,
                            ExcludeSurchargeWO = s.ExcludeSurchargeWO,
                        }).FirstOrDefault();
                        // A line is left out only when its product is found and flagged
                        // ExcludeSurchargeWO. A null flag counts as not excluded, and lines whose
                        // product is not in the register are still summed.
                        if (objVareTemp == null || !objVareTemp.ExcludeSurchargeWO.GetValueOrDefault()) { sales_priceVAL += Wo_line.TotalVAL; sales_priceRV += Wo_line.TotalRV; }
                    }

                    // This pass filters on the line's own type being 0, when the first pass has not
                    // already counted it. The test against the set below uses the product's
                    // registered type, not the line's type.
                    var WoSurchagers_Temp = _dtOpgLinjer.AsEnumerable().Where(p => p.Field<Int32?>("varetype") == 0 && !ServiceArray.Contains(p.Field<Int32?>("varetype") ?? 0)).Select(p => new { ProductNo = p.Field<string>("VareNr"), TotalVAL = p.Field<decimal>("Ialt"), TotalRV = p.Field<decimal>("IaltRV") }).ToList(); // standard
                    // When ProductType is 0 the set contains 0, so this filter matches nothing.
                    // Lines get through only when ProductType is 1, with the set {1} or {1, 4}.
                    foreach (var Wo_line in WoSurchagers_Temp)
                    {
                        var objVareTemp = ProductTools.GetStaticProductToList(Wo_line.ProductNo).Select(s => new
                        {
                            vareNr = s.ProductNo,
                            VareType = s.ProductType,
                            ExcludeSurchargeWO = s.ExcludeSurchargeWO,
                        }).FirstOrDefault();
                        // Unlike the first pass, a line whose product cannot be found is skipped
                        // here.
                        if (objVareTemp != null && !objVareTemp.ExcludeSurchargeWO.GetValueOrDefault())
                        {
                            int vareType = 0;
                            // A null registered type becomes an empty string and fails to parse,
                            // leaving 0, which is never in the set at this point. Example:
                            // ProductType 1 gives the set {1, 4}, so a type-0 line whose product
                            // is registered as 4 with Ialt 50 adds 50 here.
                            int.TryParse(Convert.ToString(objVareTemp.VareType), out vareType);
                            // Service, 
                            if (ServiceArray.Contains(vareType))
                            {
                                CountIncludeSurchargeWO_VAL += Wo_line.TotalVAL;
                                CountIncludeSurchargeWO_RV += Wo_line.TotalRV;
                            }
                        }
                    }
                }
            }
            catch (Exception EX)
            {
                // The exception is logged with the ProductType appended and then swallowed. The
                // timestamp text has slashes and spaces replaced by underscores and colons
                // removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.CalcSurchageSalesPrice (#FULL)", EX, Environment.NewLine + "ProductType: " + ProductType);
            }
            // Joins the second-pass sums to the first. For example, 100 counted in pass one plus
            // 50 here returns 150.
            sales_priceVAL += CountIncludeSurchargeWO_VAL;
            sales_priceRV += CountIncludeSurchargeWO_RV;
        }
        //<+-----------------------------------------------------------------------------+
        private void CalcSurchageSalesPrice(int ProductType, List<OPGLIN_TMP> WoLines, out decimal sales_priceVAL, out decimal sales_priceRV)
        {
            // Same two-pass algorithm and rules as the DataTable overload, run over OPGLIN_TMP
            // entities whose Varetype is a nullable short.
            sales_priceVAL = 0; sales_priceRV = 0;
            decimal CountIncludeSurchargeWO_VAL = 0;
            decimal CountIncludeSurchargeWO_RV = 0;
            List<short> ServiceArray = new List<short>();
            try
            {
                if (ProductType == 0) { ServiceArray.Add(0); ServiceArray.Add(3); ServiceArray.Add(5); }
                else if (ProductType == 1) { ServiceArray.Add(1); }
                if (ServiceArray.Count > 0)
                {
                    if (Landaro.Parameters.inventory_settings.assemble_product_type_on_lines == ProductType) { ServiceArray.Add(4); }
                    // `Varetype ?? 0` would have type int, which List<short>.Contains does not
                    // accept; this typed zero keeps the result a short.
                    short ShortZero = 0;
                    var WoSurchagersNo_Temp = WoLines.Where(p => ServiceArray.Contains(p.Varetype ?? ShortZero)).Select(p => new { ProductNo = p.VareNr, TotalVAL = p.Ialt, TotalRV = p.IaltRV }).ToList();
                    foreach (var Wo_line in WoSurchagersNo_Temp)
                    {
                        var objVareTemp = ProductTools.GetStaticProductToList(Wo_line.ProductNo).Select(s => new
                        {
                            vareNr = s.ProductNo,
                            VareType = s.ProductType,
                            ExcludeSurchargeWO = s.ExcludeSurchargeWO,
                        }).FirstOrDefault();
                        // Same rule as the DataTable overload: unknown products are summed and
                        // flagged ones are not.
                        if (objVareTemp == null || !objVareTemp.ExcludeSurchargeWO.GetValueOrDefault()) { sales_priceVAL += Wo_line.TotalVAL; sales_priceRV += Wo_line.TotalRV; }
                    }
                    // As in the DataTable overload, this pass selects lines whose own Varetype is
                    // 0 and not already counted above. A null Varetype does not match here.
                    var WoSurchagers_Temp = WoLines.Where(p => p.Varetype == 0 && !ServiceArray.Contains(p.Varetype ?? ShortZero)).Select(p => new { ProductNo = p.VareNr, TotalVAL = p.Ialt, TotalRV = p.IaltRV }).ToList(); // standard
                    foreach (var Wo_line in WoSurchagers_Temp)
                    {
                        var objVareTemp = ProductTools.GetStaticProductToList(Wo_line.ProductNo).Select(s => new
                        {
                            vareNr = s.ProductNo,
                            VareType = s.ProductType,
                            ExcludeSurchargeWO = s.ExcludeSurchargeWO,
                        }).FirstOrDefault();
                        // Lines whose product is missing from the register are skipped in this
                        // pass.
                        if (objVareTemp != null && !objVareTemp.ExcludeSurchargeWO.GetValueOrDefault())
                        {
                            short vareType = 0;
                            // A registered type outside the range of short also fails to parse and
                            // leaves 0, so that line is not counted.
                            short.TryParse(Convert.ToString(objVareTemp.VareType), out vareType);
                            // Service, 
                            if (ServiceArray.Contains(vareType))
                            {
                                CountIncludeSurchargeWO_VAL += Wo_line.TotalVAL;
                                CountIncludeSurchargeWO_RV += Wo_line.TotalRV;
                            }
                        }
                    }
                }
            }
            catch (Exception EX)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.CalcSurchageSalesPrice (#FULL)", EX, Environment.NewLine + "ProductType: " + ProductType);
            }
            // The second-pass sums are added even after a caught failure.
            sales_priceVAL += CountIncludeSurchargeWO_VAL;
            sales_priceRV += CountIncludeSurchargeWO_RV;
        }
        //<+-----------------------------------------------------------------------------+
        private void AddDataRowLine(DataRow _newRow, int new_line_no)
        {
            // error_step records the last block reached (1, 4, 5, 6 or 7) and is written into the
            // error log, pointing to the group of assignments that threw.
            decimal error_step = 0;
            try
            {
                // The db_conn built from the form's Name is disposed once the defaults are set,
                // even if an assignment throws.
                using (new db_conn(this.Name))
                {
                    // Without a current header nothing is written, and the row keeps whatever
                    // values it already had.
                    if (CurrentWo_TmpHeader != null)
                    {
                        error_step = 1;
                        // The line takes its company, voucher type and voucher number from the
                        // form's state and its number from the caller. It starts as line type 1
                        // with quantity 1 and no product.
                        _newRow["Company"] = GlobalVar.ActiveId;
                        _newRow["BilagsType"] = bilagstype;
                        _newRow["BilagsNr"] = BilagsNr;
                        _newRow["LinieNr"] = new_line_no;
                        _newRow["LinieType"] = 1;
                        _newRow["VareNr"] = "";
                        _newRow["Betegnelse"] = "";
                        _newRow["Antal"] = 1.00;
                        _newRow["Enhed"] = "";
                        _newRow["RabatPct"] = 0.00; ;
                        _newRow["IaltRV"] = 0.00; ;
                        _newRow["VareMomsKode"] = DBNull.Value;
                        _newRow["VareGruppe"] = DBNull.Value;
                        _newRow["VareKøbsPris"] = 0.00;
                        _newRow["VareSalgsFinansNr"] = DBNull.Value;
                        _newRow["VareForbrugFinansNr"] = DBNull.Value;
                        _newRow["LagerFinansNr"] = DBNull.Value;
                        error_step = 4;
                        string Dim = "";
                        // The date comes from the last row shown in GridLines, not from the
                        // DataTable. With an empty grid or the setting off, today's date without a
                        // time part is used.
                        if (GridLines.Rows.Count >= 1)
                        {
                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                            {
                                // Year 2000 serves as the "no usable date" marker. If the last
                                // row's LeveringsDato is empty or does not parse, the marker is
                                // kept, the year check fails, and today is used instead.
                                // A real date falling in year 2000 is also replaced by today.
                                DateTime _dt = new DateTime(2000, 1, 1);
                                // Convert.ToString turns a null cell into an empty string, which
                                // fails to parse. Parsing follows the current culture's date
                                // format.
                                if (!DateTime.TryParse(Convert.ToString(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value), out _dt)) _dt = new DateTime(2000, 1, 1);
                                if (_dt.Year != 2000) { _newRow["LeveringsDato"] = _dt.Date; } else { _newRow["LeveringsDato"] = DateTime.Now.Date; }
                            }
                            else { _newRow["LeveringsDato"] = DateTime.Now.Date; }
                        }
                        else { _newRow["LeveringsDato"] = DateTime.Now.Date; }
                        error_step = 5;
                        _newRow["VægtPrEnhed"] = 0.00;
                        _newRow["LagerKode"] = DBNull.Value;
                        _newRow["Lokation"] = DBNull.Value;
                        // The remaining fields get fixed starting values: transaction kind "F",
                        // batch "0", and every price, VAT, charge, quantity and total at 0.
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
                        _newRow["AfgiftPrEnhed"] = 0.00;
                        _newRow["AfgiftPrEnhedRV"] = 0.00;
                        _newRow["AfgiftPrLine"] = 0.00;
                        _newRow["AfgiftPrLineRV"] = 0.00;
                        _newRow["EkspNr"] = "";
                        _newRow["StrTab"] = 0;
                        _newRow["StrKod"] = 0;
                        // With Varetype 0, a fresh line falls into CalcSurchageSalesPrice's first
                        // pass when ProductType is 0.
                        _newRow["Varetype"] = 0;
                        _newRow["HovedVareNr"] = "";
                        _newRow["OrdreAntal"] = 0.00;
                        _newRow["LevAntal"] = 0.00;
                        _newRow["RestAntal"] = 0.00;
                        _newRow["is_sendt_to_invoice"] = false;
                        error_step = 6;
                        _newRow["note"] = "";
                        _newRow["came_from"] = "";
                        // The creation stamp keeps the full current time, unlike the date-only
                        // delivery date; the creator is the current user id.
                        _newRow["c_date"] = DateTime.Now;
                        _newRow["c_by"] = GlobalVar._CurrentUserId;
                        Dim = "";
                        // The dimension is copied as text from CbDimension, and an empty box gives
                        // an empty string.
                        if (CbDimension.Value != null) { Dim = CbDimension.Value.ToString(); }
                        _newRow["Dim"] = Dim;
                        // Links the line to the current header's Id, which is why the header check
                        // above must pass first.
                        _newRow["wo_head_id"] = CurrentWo_TmpHeader.Id;
                        _newRow["remark"] = "";
                        error_step = 7;
                    }
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.AddDataRowLine (#FULL)", ex, Environment.NewLine + "error_step: " + error_step); }
        }
        //<+-----------------------------------------------------------------------------+
        private void AddNewLineData(OPGLIN_TMP NewLine, short new_line_no)
        {
            // Mirrors AddDataRowLine on an OPGLIN_TMP entity, with the same header check, defaults
            // and delivery-date rule, using null in place of DBNull. A default changed in one
            // method must be changed in the other to keep both line forms alike.
            decimal error_step = 0;
            try
            {
                using (new db_conn(this.Name))
                {
                    // With no current header the entity is left unchanged, including its line
                    // number.
                    if (CurrentWo_TmpHeader != null)
                    {
                        error_step = 1;
                        NewLine.Company = GlobalVar.ActiveId;
                        NewLine.BilagsType = bilagstype;
                        NewLine.BilagsNr = BilagsNr;
                        // The line number arrives as a short here, matching the entity's field,
                        // where AddDataRowLine takes an int.
                        NewLine.LinieNr = new_line_no;
                        NewLine.LinieType = 1;
                        NewLine.VareNr = "";
                        NewLine.Betegnelse = "";
                        NewLine.Antal = 1.00m;
                        NewLine.Enhed = "";
                        NewLine.RabatPct = 0.00m;
                        NewLine.IaltRV = 0.00m;
                        NewLine.VareMomsKode = null;
                        NewLine.VareGruppe = null;
                        NewLine.VareKøbsPris = 0.00m;
                        NewLine.VareSalgsFinansNr = null;
                        NewLine.VareForbrugFinansNr = null;
                        NewLine.LagerFinansNr = null;
                        error_step = 4;
                        string Dim = "";
                        if (GridLines.Rows.Count >= 1)
                        {
                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                            {
                                DateTime _dt = new DateTime(2000, 1, 1);
                                // As in AddDataRowLine, year 2000 marks an empty or unparsable
                                // cell, and today is used instead.
                                if (!DateTime.TryParse(Convert.ToString(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value), out _dt)) _dt = new DateTime(2000, 1, 1);
                                if (_dt.Year != 2000) { NewLine.LeveringsDato = _dt.Date; } else { NewLine.LeveringsDato = DateTime.Now.Date; }
                            }
                            else { NewLine.LeveringsDato = DateTime.Now.Date; }
                        }
                        else { NewLine.LeveringsDato = DateTime.Now.Date; }
                        error_step = 5;
                        NewLine.VægtPrEnhed = 0.00m;
                        NewLine.LagerKode = null;
                        NewLine.Lokation = null;
                        NewLine.TransaktionsArt = "F";
                        NewLine.TransportMåde = null;
                        NewLine.Lager = "";
                        NewLine.BatchNr = "0";
                        NewLine.SnBnKode = 0;
                        NewLine.IntrastatLøbeNr = 0;
                        NewLine.Pris = 0;
                        NewLine.PrisRV = 0;
                        NewLine.Moms = 0;
                        NewLine.MomsRV = 0;
                        NewLine.Ialt = 0;
                        NewLine.IaltRV = 0;
                        NewLine.MomsPct = 0;
                        NewLine.list_price = 0;
                        NewLine.avance = 0;
                        NewLine.AfgiftPrEnhed = 0.00m;
                        NewLine.AfgiftPrEnhedRV = 0.00m;
                        NewLine.AfgiftPrLine = 0.00m;
                        NewLine.AfgiftPrLineRV = 0.00m;
                        NewLine.EkspNr = "";
                        NewLine.StrTab = 0;
                        NewLine.StrKod = 0;
                        NewLine.Varetype = 0;
                        NewLine.HovedVareNr = "";
                        NewLine.OrdreAntal = 0.00m;
                        NewLine.LevAntal = 0.00m;
                        NewLine.RestAntal = 0.00m;
                        NewLine.is_sendt_to_invoice = false;
                        error_step = 6;
                        NewLine.note = "";
                        NewLine.came_from = "";
                        NewLine.c_date = DateTime.Now;
                        NewLine.c_by = GlobalVar._CurrentUserId;
                        Dim = "";
                        if (CbDimension.Value != null) { Dim = CbDimension.Value.ToString(); }
                        NewLine.Dim = Dim;
                        // Ties the entity to the current header's Id, so the line belongs to the
                        // work order loaded on the form.
                        NewLine.wo_head_id = CurrentWo_TmpHeader.Id;
                        NewLine.remark = "";
                        error_step = 7;
                    }
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.AddNewLineData (#FULL)", ex, Environment.NewLine + "error_step: " + error_step); }
        }
        //<+-----------------------------------------------------------------------------+
    }
}
