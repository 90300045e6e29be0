/*
 * Computes the line total that a work-order surcharge is based on, and fills a new work-order line
 * row with its default values. CalcSurchageSalesPrice reads the lines table it is given together
 * with the global product table GlobalVar._dtStaticVare. It sums the Ialt of item lines whose type
 * is in a set chosen by ProductType and whose product is not flagged ExcludeSurchargeWO.
 * AddDataRowLine writes into a row the caller has already created, taking the document keys,
 * dimension and header id from form state, and the delivery date from the last row of grid_lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.Features;
using Landaro.BusinessLogic.Infrastructure;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Salg;
using Landaro.Salg.Helpers;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.Common;
using Landaro.Utilities.Data_class.SALDO;
using Landaro.Utilities.Data_class.WO;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Opgaver.Helpers;
using Debitor = Landaro.Utilities.Data_class.WO.Debitor;
using LicenseInfo = Landaro.Utilities.Data_class.Common.LicenseInfo;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Returns the sum of both passes; a ProductType other than 0 or 1 leaves the type set
        /// empty, so the result is 0. Any exception inside the try is swallowed, and whatever had
        /// been added to the two totals before it is still returned.
        /// </summary>
        private decimal CalcSurchageSalesPrice(int ProductType, DataTable _dtOpgLinjer)
        {
            decimal total_lineP = 0;
            decimal total_lineS = 0;
            // Holds the Varetype codes that count for this ProductType; the same set is checked
            // against the line's type in the first pass and against the product master type in the
            // second.
            List<int> ServiceArray = new List<int>();

            try
            {
                if (ProductType == 0)
                {
                    ServiceArray.Add(0);//Products non inventory
                    ServiceArray.Add(3);//Tools
                    ServiceArray.Add(5);//Labor
                }
                else if (ProductType == 1)
                    ServiceArray.Add(1);//Services

                // The kit type 4 joins the set only when the inventory setting
                // assemble_product_type_on_lines equals ProductType, so kits count toward the
                // products total or the services total, never both.
                if (ServiceArray.Count > 0)
                {
                    //Everything from Lines
                    if (Landaro.Parameters.inventory_settings.assemble_product_type_on_lines == ProductType)
                        ServiceArray.Add(4);//KIT

                    // Only rows with LinieType 1 are summed; a null Varetype is read as 0, so such
                    // lines count as products non inventory when ProductType is 0.
                    var dt = _dtOpgLinjer.AsEnumerable().Where(w => w.Field<short>("LinieType") == 1 && ServiceArray.Contains(w.Field<short?>("Varetype") ?? 0))
                        .Select(s => new { VareNr = s.Field<string>("VareNr"), Total = s.Field<decimal>("Ialt") }).ToList();
                    foreach (var item in dt)
                    {
                        // Each line's item number is looked up in the global product table and the
                        // first match is taken. ExcludeSurchargeWO is false when the column is
                        // null, because a null converts to an empty string.
                        var pro = GlobalVar._dtStaticVare.AsEnumerable().Where(r => r.Field<string>("VareNr") == item.VareNr)
                        .Select(r => new { VareNr = r.Field<string>("VareNr"), Navn = r.Field<string>("Navn"), VareType = r.Field<int>("VareType"), ExcludeSurchargeWO = (!string.IsNullOrEmpty(Convert.ToString(r.Field<Nullable<bool>>("ExcludeSurchargeWO"))) ? r.Field<bool>("ExcludeSurchargeWO") : false) }).FirstOrDefault();
                        // With no matching product, pro is null, so this check throws and control
                        // goes to the catch with the totals reached so far.
                        if (!pro.ExcludeSurchargeWO)
                            total_lineP += item.Total;
                    }

                    //Tool only from Lines
                    var dt1 = _dtOpgLinjer.AsEnumerable().Where(w => w.Field<short>("LinieType") == 1 && w.Field<short?>("Varetype") == 10).Select(s => new { VareNr = s.Field<string>("VareNr"), Total = s.Field<decimal>("Ialt") }).ToList();
                    // Lines of type 10 are judged by the product's own VareType from the product
                    // table rather than by the line's Varetype. For example, with ProductType 0 a
                    // type-10 line whose product has VareType 3 and Ialt 200 adds 200 to
                    // total_lineS, while one whose product has VareType 1 adds nothing.
                    foreach (var item in dt1)
                    {
                        var pro = GlobalVar._dtStaticVare.AsEnumerable().Where(r => r.Field<string>("VareNr") == item.VareNr)
                        .Select(r => new { VareNr = r.Field<string>("VareNr"), Navn = r.Field<string>("Navn"), VareType = r.Field<int>("VareType"), ExcludeSurchargeWO = (!string.IsNullOrEmpty(Convert.ToString(r.Field<Nullable<bool>>("ExcludeSurchargeWO"))) ? r.Field<bool>("ExcludeSurchargeWO") : false) }).FirstOrDefault();
                        if (!pro.ExcludeSurchargeWO)
                        {
                            int n;
                            // VareType is already an int, so the string round trip leaves n equal
                            // to it.
                            int.TryParse(Convert.ToString(pro.VareType), out n);
                            if (ServiceArray.Contains(n))
                            total_lineS += item.Total;
                        }
                    }
                }
            }
            catch (Exception) { }

            // Example: first-pass lines of 100 and 50 plus a second-pass line of 200 return 350.
            decimal total = total_lineP + total_lineS;
            return total;
        }

        /// <summary>
        /// Fills _newRow with the defaults for a new item line numbered new_line_no; nothing is
        /// written when CurrentWo_TmpHeader is null. The row is not added to any table here, so
        /// inserting it is left to the caller. Any exception shows its message to the user, and the
        /// fields set before it stay on the row.
        /// </summary>
        private void AddDataRowLine(DataRow _newRow, int new_line_no)
        {
            // ActionNo steps through 1, 4, 5, 6 and 7 as each block of fields is written.
            decimal ActionNo = 0;

            try
            {
                using (db_conn conn = new db_conn(this.Name))
                {

                    if (CurrentWo_TmpHeader != null)
                    {
                        ActionNo = 1;
                        // Company, BilagsType and BilagsNr, together with wo_head_id further down,
                        // tie the line to the active company and the open work order.
                        _newRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        _newRow["BilagsType"] = bilagstype;
                        _newRow["BilagsNr"] = BilagsNr;
                        _newRow["LinieNr"] = new_line_no;
                        _newRow["LinieType"] = 1;
                        _newRow["VareNr"] = "";
                        _newRow["Betegnelse"] = "";
                        _newRow["Antal"] = 1.00M;
                        _newRow["Enhed"] = "";
                        _newRow["RabatPct"] = 0.00M;
                        _newRow["IaltRV"] = 0.00M;
                        _newRow["VareMomsKode"] = System.DBNull.Value;
                        _newRow["VareGruppe"] = System.DBNull.Value;
                        _newRow["VareKøbsPris"] = 0.00M;
                        _newRow["VareSalgsFinansNr"] = System.DBNull.Value;
                        _newRow["VareForbrugFinansNr"] = System.DBNull.Value;
                        _newRow["LagerFinansNr"] = System.DBNull.Value;
                        ActionNo = 4;

                        // The date source is always the last row of grid_lines, whatever
                        // new_line_no is; an empty grid gives today's date.
                        if (grid_lines.Rows.Count >= 1)
                        {
                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over == true)
                            {
                                DateTime date = new DateTime(2000, 1, 1);
                                var dato = grid_lines.Rows[grid_lines.Rows.Count-1].Cells["LeveringsDato"].Value;
                                // On a failed parse the 2000 default is set again, so the row gets
                                // today's date below.
                                if (!DateTime.TryParse(Convert.ToString(dato),out date))
                                    date = new DateTime(2000, 1, 1);
                                // Year 2000 marks a missing date, so a date that parses to any day
                                // in that year also gives today's date instead.
                                if (date.Year != 2000)
                                    _newRow["LeveringsDato"] = date.Date;
                                else
                                    _newRow["LeveringsDato"] = DateTime.Now.Date;
                            }
                            else
                                _newRow["LeveringsDato"] = DateTime.Now.Date;
                        }
                        else
                            _newRow["LeveringsDato"] = DateTime.Now.Date;

                        ActionNo = 5;
                        _newRow["VægtPrEnhed"] = 0.00M;
                        _newRow["LagerKode"] = System.DBNull.Value;
                        _newRow["Lokation"] = System.DBNull.Value;
                        _newRow["TransaktionsArt"] = "F";
                        _newRow["TransportMåde"] = System.DBNull.Value;
                        _newRow["Lager"] = "";
                        _newRow["BatchNr"] = "0";
                        _newRow["SnBnKode"] = 0;
                        _newRow["IntrastatLøbeNr"] = 0;
                        // All price, VAT and total fields start at zero, so a new line adds
                        // nothing to totals such as CalcSurchageSalesPrice's until these fields
                        // are set.
                        _newRow["Pris"] = 0;
                        _newRow["PrisRV"] = 0;
                        _newRow["Moms"] = 0;
                        _newRow["MomsRV"] = 0;
                        _newRow["Ialt"] = 0;
                        _newRow["IaltRV"] = 0;
                        _newRow["MomsPct"] = 0;
                        _newRow["list_price"] = 0;
                        _newRow["avance"] = 0;
                        _newRow["AfgiftPrEnhed"] = 0.00M;
                        _newRow["AfgiftPrEnhedRV"] = 0.00M;
                        _newRow["AfgiftPrLine"] = 0.00M;
                        _newRow["AfgiftPrLineRV"] = 0.00M;
                        _newRow["EkspNr"] = "";
                        _newRow["StrTab"] = 0;
                        _newRow["StrKod"] = 0;
                        _newRow["Varetype"] = 0;
                        _newRow["HovedVareNr"] = "";
                        _newRow["OrdreAntal"] = 0.00M;
                        _newRow["LevAntal"] = 0.00M;
                        _newRow["RestAntal"] = 0.00M;
                        _newRow["is_sendt_to_invoice"] = false;
                        ActionNo = 6;
                        _newRow["note"] = "";
                        _newRow["came_from"] = "";
                        // c_date keeps the time of day, unlike LeveringsDato, which holds only the
                        // date.
                        _newRow["c_date"] = DateTime.Now;
                        _newRow["c_by"] = GlobalVar._CurrentUserId;
                        string dimension_value = "";
                        // With no dimension selected, Dim is stored as an empty string rather than
                        // DBNull.
                        if (CbDimension.Value != null)
                            dimension_value = CbDimension.Value.ToString();
                        _newRow["Dim"] = dimension_value;
                        _newRow["wo_head_id"] = CurrentWo_TmpHeader.Id;
                        _newRow["remark"] = "";
                        ActionNo = 7;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.show_information(ex.Message);
            }
        }


        #region "Grid" + UDEV Initialize Layout "grid_lines"

        #endregion

    }
}
