/*
 * Builds the financial summary for one group of bill-of-material lines and adds new lines to that
 * group. FinancialOnLines_InitializeLayout sets up an account grid that shows three columns.
 * CalcTotals can first walk every grid data row to move it into LineGroupId in FAKLIN_TMP,
 * recompute its estimated work hours through Calc_calculated_work_hours and build an hours-based
 * amount. It then reloads that group's FAKLIN_TMP rows from the database and writes the subtotal,
 * tax, total, cost, list price and margin into the form's text boxes. InsertNewLine appends a
 * prefilled row to the lines dataset, picks its delivery date from the settings, opens it for
 * editing and then calls CalcTotals(true), so state such as LineGroupId, _head_list and
 * _valuta_label is shared by all three.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Collections.Generic;

using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Parameters;
using LinieTypeMore = Landaro.Utilities.SalesLineTypes_more;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        /// <summary>
        /// Hides every column in band 0 and keeps it out of the column chooser, then shows only
        /// account_no, Beskrivelse and KontoType; show_fields is the running VisiblePosition, so
        /// they get positions 1, 2 and 3 in that order.
        /// </summary>
        private void FinancialOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];

            int show_fields = 0;

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            show_fields = show_fields + 1;
            band.Columns["account_no"].Header.Caption = "Konto";
            band.Columns["account_no"].Width = 80;
            band.Columns["account_no"].Header.VisiblePosition = show_fields;
            band.Columns["account_no"].Hidden = false;
            band.Columns["account_no"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
            band.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;

            show_fields = show_fields + 1;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = show_fields;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            show_fields = show_fields + 1;
            band.Columns["KontoType"].Header.Caption = "Konto type";
            band.Columns["KontoType"].Width = 100;
            band.Columns["KontoType"].Header.VisiblePosition = show_fields;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
            band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;



            // Clicking any cell selects its whole row, only one row can be selected at a time, and
            // row filtering is turned off even though each visible column has a filter operator
            // default.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            e.Layout.UseFixedHeaders = false;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }
        //------------------------------------------------
        private void CalcTotals(bool UpdEstimatedWorkHours)
        {
          int _hvd_id;

          // These two running totals are built only in the first pass and are shown only when
          // UpdEstimatedWorkHours is true.
          decimal calculated_work_hours = 0.00m;
          decimal value = 0.00m;

          decimal _calculated_work_hours;
          int _LinieType;
          SalesLineTypes LinieType;
          decimal current_cost = 0M;
          decimal CurrentCurrencyPrice = 0M;

          if (UpdEstimatedWorkHours == true)
          {
            // The row-update handlers are detached so that the row.Update() calls below do not
            // fire them for each row. BeginUpdate suspends grid painting while the cells change.
            GridLines.BeforeRowUpdate -= GridLines_BeforeRowUpdate;
            GridLines.AfterRowUpdate -= GridLines_AfterRowUpdate;


            this.GridLines.BeginUpdate();

            if (this.GridLines.Rows != null)
            {

              foreach (var row in this.GridLines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
              {


                // A row whose group_parent_id does not match LineGroupId, including one whose
                // value does not parse, is moved into the group both in FAKLIN_TMP and in its grid
                // cell.
                Guid.TryParse(Convert.ToString(row.Cells["group_parent_id"].Value), out Guid _guidParentId);

                if (_guidParentId != LineGroupId)
                {
                  // A new context is opened for each row that needs moving. The record is found by
                  // company, FakHvd_id and Id, and if none matches, the grid cell keeps its old
                  // value.
                  using (LandaroSalesOrdersEntities context = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                  {

                    int.TryParse(Convert.ToString(row.Cells["FakHvd_id"].Value), out int FakHvd_id);
                    int.TryParse(Convert.ToString(row.Cells["Id"].Value), out int Id);

                    var qFAKLIN_TMP = context.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == FakHvd_id && w.id == Id).FirstOrDefault();
                    if (qFAKLIN_TMP != null)
                    {
                      qFAKLIN_TMP.group_parent_id = new Guid(LineGroupId.ToString());
                      context.SaveChanges();

                      row.Cells["group_parent_id"].Value = new Guid(LineGroupId.ToString());

                    }
                  }

                }


                // Hours are recomputed for every row, whether or not it was moved. The result
                // feeds value below and is written back into the calculated_work_hours cell.
                _calculated_work_hours = Calc_calculated_work_hours(row);

                int.TryParse(Convert.ToString(row.Cells["LinieType"].Value), out _LinieType);
                LinieType = (SalesLineTypes)_LinieType;

                decimal outValue = 0.00m;

                // Each row adds to value according to its type: for Vare lines the product's
                // VareType decides, Tekst lines add Pris on its own, and every other line type
                // adds hours times Pris.
                if (LinieType == SalesLineTypes.Vare)
                {
                  ProductEnities.product_static_list BasisVareOplysninger = ProductTools.GetStaticProduct(row.Cells["Varenr"].Text);

                  string CurrencyName = _valuta_label;
                  // kurs is the rate for the form's currency, read from the in-memory currency
                  // list. It is divided by 100 below to convert estimated_hour_rate.
                  decimal.TryParse(Convert.ToString(InMemoryLists.Currencies().Where(w => w.Valuta == CurrencyName).FirstOrDefault().Kurs), out decimal kurs);

                  // If the product is not found, or its VareType matches no case, the row adds
                  // nothing to value, but its hours still count in calculated_work_hours.
                  if (BasisVareOplysninger != null)
                  {
                    switch (BasisVareOplysninger.VareType)
                    {
                      case (int)LagerVareTyper.IkkeLagerVare:
                        int.TryParse(Convert.ToString(row.Cells["line_type_more"].Value), out int line_type_more);
                        // For IkkeLagerVare, an Udlaeg line adds its Ialt text unchanged; any
                        // other line adds hours times the converted hour rate.
                        if (line_type_more == (int)LinieTypeMore.Udlaeg)
                        {
                          decimal.TryParse(Convert.ToString(row.Cells["Ialt"].Text), out outValue);
                          value = value + outValue;
                        }
                        else
                        {

                          // Example: estimated_hour_rate 500 and kurs 250 give 500 / 2.50 =
                          // 200.00, rounded half away from zero to two decimals, so 3 hours add
                          // 600.00 to value.
                          outValue = Math.Round(sales_settings.estimated_hour_rate / (kurs / 100.00m), 2, MidpointRounding.AwayFromZero);
                          value = value + (_calculated_work_hours * outValue);
                        }
                        break;

                      // Montagevare and Tegning use the same converted hour rate as the non-Udlaeg
                      // IkkeLagerVare branch.
                      case (int)LagerVareTyper.Montagevare:
                      case (int)LagerVareTyper.Tegning:

                        outValue = Math.Round(sales_settings.estimated_hour_rate / (kurs / 100.00m), 2, MidpointRounding.AwayFromZero);
                        value = value + (_calculated_work_hours * outValue);
                        break;

                      // LagerVare uses the line's own Pris times its hours, with no currency
                      // conversion.
                      case (int)LagerVareTyper.LagerVare:
                        decimal.TryParse(Convert.ToString(row.Cells["Pris"].Text), out outValue);
                        value = value + (_calculated_work_hours * outValue);

                        break;

                    }

                  }

                }
                else
                {
                  if (LinieType == SalesLineTypes.Tekst)
                  {
                    decimal.TryParse(Convert.ToString(row.Cells["Pris"].Text), out outValue);
                    value = value + outValue;
                  }
                  else
                  {
                    decimal.TryParse(Convert.ToString(row.Cells["Pris"].Text), out outValue);
                    value = value + (_calculated_work_hours * outValue);
                  }

                }
                calculated_work_hours = calculated_work_hours + _calculated_work_hours;

                // The hours are stored as text in the default decimal format. row.Update() commits
                // the change while the handlers are still detached.
                row.Cells["calculated_work_hours"].Value = _calculated_work_hours.ToString(GlobalVar.use_decimals_format_default);
                row.Update();
              }
            }

            this.GridLines.EndUpdate();

            // Removing each handler before adding it leaves exactly one subscription, even if one
            // was already attached.
            GridLines.AfterRowUpdate -= GridLines_AfterRowUpdate;
            GridLines.AfterRowUpdate += GridLines_AfterRowUpdate;

            GridLines.BeforeRowUpdate -= GridLines_BeforeRowUpdate;
            GridLines.BeforeRowUpdate += GridLines_BeforeRowUpdate;
          }

          // The second pass uses the first head in _head_list and its group lines, ordered by
          // BilagsNr and then LinieNr. If _head_list is empty, no text box is changed.
          using (LandaroSalesOrdersEntities context = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
          {

            if (_head_list.Any())
            {
              _hvd_id = _head_list[0].id;

              // A MomsPct that fails to parse becomes 0, which later forces Vatamount and
              // Momspligtigt to 0.
              decimal.TryParse(Convert.ToString(_head_list[0].MomsPct), out decimal MomsPct);

              List<FAKLIN_TMP> FAKLIN_Data = context.FAKLIN_TMP
                                .Where(w => w.Company == GlobalVar.ActiveId &&
                                       w.FakHvd_id == _hvd_id &&
                                       w.group_parent_id == LineGroupId).OrderBy(ob => ob.BilagsNr).ThenBy(tb => tb.LinieNr).ToList();


              if (FAKLIN_Data.Any())
              {

                decimal IaltPctSum = 0.00m;
                decimal IaltSumSubTotal = 0.00m;

                decimal AfgiftPrFakturaSubTotal = 0.00m;

                decimal IaltSubTotal = 0.00m;
                decimal IaltSubTotalMomsbeloeb = 0.00m;

                decimal AfgiftPrLineSubTotal = 0.00m;

                decimal Momspligtigt = 0.00m;
                decimal Vatamount = 0.00m;
                decimal Total = 0.00m;

                decimal IaltRVSumSubTotalMoms = 0.00m;

                decimal NetWeight = 0.00m;
                decimal GrossWeight = 0.00m;

                for (var i = 0; i <= FAKLIN_Data.Count() - 1; i++)
                {
                  int? iLinieType = FAKLIN_Data[i].LinieType;
                  // Lines with LinieType 0 are left out of every sum in this loop. A null
                  // LinieType is not equal to 0, so such lines are included.
                  if (iLinieType != 0)
                  {
                    if (FAKLIN_Data[i].calculated_work_hours_pct > 0)
                    {
                      IaltPctSum = IaltPctSum + (FAKLIN_Data[i].Ialt.Value * (FAKLIN_Data[i].calculated_work_hours_pct.Value / 100));
                    }

                    IaltSumSubTotal = IaltSumSubTotal + FAKLIN_Data[i].Ialt.Value;

                    AfgiftPrFakturaSubTotal = AfgiftPrFakturaSubTotal + FAKLIN_Data[i].AfgiftPrLine.Value;

                    // IaltSubTotal counts only lines with nonzero Moms and is what tbMomspligtigt
                    // shows; IaltSumSubTotal counts every included line.
                    if (FAKLIN_Data[i].Moms != 0)
                    {
                      IaltSubTotal = IaltSubTotal + FAKLIN_Data[i].Ialt.Value;
                    }
                    // The RV sums run alongside the plain sums and use IaltRV, AfgiftPrLineRV and
                    // MomsRV in the same pattern.
                    IaltSubTotalMomsbeloeb = IaltSubTotalMomsbeloeb + FAKLIN_Data[i].IaltRV.Value;

                    AfgiftPrLineSubTotal = AfgiftPrLineSubTotal + FAKLIN_Data[i].AfgiftPrLineRV.Value;

                    if (FAKLIN_Data[i].MomsRV != 0)
                    {
                      IaltRVSumSubTotalMoms = IaltRVSumSubTotalMoms + FAKLIN_Data[i].IaltRV.Value;
                    }

                    NetWeight = NetWeight + FAKLIN_Data[i].NetWeight.Value;

                    GrossWeight = GrossWeight + FAKLIN_Data[i].GrossWeight.Value;

                  }
                }

                // VAT is computed only when the header percentage is positive and some line
                // carries Moms. Example: IaltSubTotal 1000.00, AfgiftPrFakturaSubTotal 50.00 and
                // MomsPct 25 give 1050.00 × 25 / 100 = 262.50. Because IaltSubTotal grows by the
                // afgift sum here, tbMomspligtigt shows the base plus afgift when VAT applies and
                // the bare base otherwise.
                if ((MomsPct > 0) && (IaltSubTotal != 0))
                {
                  IaltSubTotal = IaltSubTotal + AfgiftPrFakturaSubTotal;

                  Vatamount = 0.00m;

                  Vatamount = Math.Round((IaltSubTotal * MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                  IaltRVSumSubTotalMoms = IaltRVSumSubTotalMoms + AfgiftPrLineSubTotal;

                  Momspligtigt = 0.00m;

                  Momspligtigt = Math.Round((IaltRVSumSubTotalMoms * MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                  Vatamount = 0.00m;
                  Momspligtigt = 0.00m;
                }

                // Example: IaltSumSubTotal 1200.00, AfgiftPrFakturaSubTotal 50.00 and Vatamount
                // 262.50 give a Total of 1512.50.
                Total = IaltSumSubTotal + AfgiftPrFakturaSubTotal + Vatamount;

                tbAfgiftPrFaktura.Text = AfgiftPrFakturaSubTotal.ToString(GlobalVar.use_decimals_format_default);
                tbSubtotal.Text = IaltSumSubTotal.ToString(GlobalVar.use_decimals_format_default);
                tbMomspligtigt.Text = IaltSubTotal.ToString(GlobalVar.use_decimals_format_default);
                tbMomsPct.Text = MomsPct.ToString(GlobalVar.use_decimals_format_default);
                tbMoms.Text = Vatamount.ToString(GlobalVar.use_decimals_format_default);
                tbTotal.Text = Total.ToString(GlobalVar.use_decimals_format_default);

                // Lines with a null VareKøbsPris are filtered out first, and Sum skips null
                // products. Unlike the loop above, these sums include lines whose LinieType is 0.
                decimal? _current_cost = FAKLIN_Data.Where(w => w.VareKøbsPris != null).Sum(s => s.VareKøbsPris * s.Antal);
                current_cost = _current_cost != null ? _current_cost.Value : 0.00m;

                decimal? _CurrentCurrencyPrice = FAKLIN_Data.Where(w => w.list_price != null).Sum(s => s.list_price * s.Antal);
                CurrentCurrencyPrice = _CurrentCurrencyPrice != null ? _CurrentCurrencyPrice.Value : 0.00m;

                // The settings control only whether the cost and list price boxes are visible. The
                // contribution margin below always uses current_cost.
                if (sales_settings.cost_price == true)
                {
                  LblCostPrice.Visible = true;
                  TbxCostPrice.Visible = true;
                  TbxCostPrice.Text = current_cost.ToString(GlobalVar.use_decimals_format_default);
                }
                else
                {
                  LblCostPrice.Visible = false;
                  TbxCostPrice.Visible = false;

                }
                if (sales_settings.list_price == true)
                {
                  LblListPrice.Visible = true;
                  TbxListPrice.Visible = true;
                  TbxListPrice.Text = CurrentCurrencyPrice.ToString(GlobalVar.use_decimals_format_default);
                }
                else
                {
                  LblListPrice.Visible = false;
                  TbxListPrice.Visible = false;

                }
                decimal ContributionMargin = IaltSumSubTotal - current_cost;
                // Example: a subtotal of 1200.00 and a cost of 900.00 give a margin of 300.00,
                // which is passed with the subtotal to sales_tools.calc_DG to get the ratio.
                decimal ContributionRatio = sales_tools.calc_DG(ContributionMargin, IaltSumSubTotal);



                TbxContributionMargin.Text = ContributionMargin.ToString(GlobalVar.use_decimals_format_default);
                TbxContributionRatio.Text = ContributionRatio.ToString(GlobalVar.use_decimals_format_default);

                // Hours and their percentage are refreshed only in first-pass mode, because
                // calculated_work_hours and value are built only then. The hours come from the
                // grid, while IaltSumSubTotal comes from the database.
                if (UpdEstimatedWorkHours == true)
                {
                  TbxEstWorkHours.Text = calculated_work_hours.ToString(GlobalVar.use_decimals_format_default);

                  decimal EstimatedWorkHoursPct = SalesFunctions.EstimatedWorkHoursPct_FromHoursAmountSum(_valuta_label, IaltSumSubTotal, value);
                  TbxEstWorkHoursPct.Text = EstimatedWorkHoursPct.ToString(GlobalVar.use_decimals_format_default);

                }
              }
              else
              {
                // With no group lines, every amount box is reset to a formatted zero except
                // tbMomsPct, which still shows the header percentage. TbxEstWorkHours and
                // TbxEstWorkHoursPct keep their previous text, and the visibility of the cost and
                // list price boxes is not changed.
                string zero = 0.00m.ToString(GlobalVar.use_decimals_format_default);
                tbAfgiftPrFaktura.Text = zero;
                tbSubtotal.Text = zero;
                tbMomspligtigt.Text = zero;
                tbMomsPct.Text = MomsPct.ToString(GlobalVar.use_decimals_format_default);
                tbMoms.Text = zero;
                tbTotal.Text = zero;
                TbxCostPrice.Text = zero;
                TbxListPrice.Text = zero;
                TbxContributionMargin.Text = zero;
                TbxContributionRatio.Text = zero;
              }
            }
          }
        }
        /// <summary>
        /// Reads the row's type, product number, quantity, price, discount, percentage, current
        /// hours, head id and group_id from the grid cells, with unparsable numbers becoming 0, and
        /// passes them to SalesFunctions.EstimatedWorkHours_FromPct to get the hours.
        /// calculated_work_hours_pct is passed by ref, but any change to it stays local and is not
        /// written back to the row; linieStyret is always passed as 0.
        /// </summary>
        private decimal Calc_calculated_work_hours(UltraGridRow row)
        {
          int.TryParse(Convert.ToString(row.Cells["LinieType"].Value), out int LinieType_i);
          int LinieType = LinieType_i;
          string SysNr = Convert.ToString(row.Cells["VareNr"].Text);
          string CurrencyName = _valuta_label;
          decimal.TryParse(Convert.ToString(row.Cells["Antal"].Text), out decimal Antal);
          decimal.TryParse(Convert.ToString(row.Cells["Pris"].Text), out decimal CurrencyPrice);
          decimal.TryParse(Convert.ToString((row.Cells["calculated_work_hours_pct"]).Text), out decimal calculated_work_hours_pct);
          decimal.TryParse(Convert.ToString((row.Cells["calculated_work_hours"]).Text), out decimal calculated_work_hours);
          int.TryParse(Convert.ToString(row.Cells["FakHvd_id"].Value), out int FakHvd_id);
          Guid group_id = new Guid();
          Guid.TryParse(Convert.ToString(row.Cells["group_id"].Value), out Guid _group_id);
          group_id = _group_id;
          int linieStyret = 0;
          decimal.TryParse(Convert.ToString(row.Cells["RabatPct"].Value), out decimal discount);


          calculated_work_hours = SalesFunctions.EstimatedWorkHours_FromPct((SalesLineTypes)LinieType, SysNr, CurrencyName, Antal, CurrencyPrice, discount, ref calculated_work_hours_pct, calculated_work_hours, FakHvd_id, group_id, linieStyret);

          return calculated_work_hours;
        }

        /// <summary>
        /// Removes any temporary line, accepts the pending dataset changes and appends a new row to
        /// the line table. Any exception is logged and swallowed, and the totals are recalculated
        /// afterwards whether or not the insert succeeded.
        /// </summary>
        private void InsertNewLine()
        {
            try
            {
                // The year-2000 value stands for "no date" throughout this method. The header's
                // LeveringsDato replaces it when one is present.
                DateTime _headDate = DateTime.Parse("01-01-2000");
                if (this._head_list != null) _headDate = this._head_list[0].LeveringsDato.HasValue ? this._head_list[0].LeveringsDato.Value : DateTime.Parse("01-01-2000");

                // AcceptChanges after RemoveTmpLine marks every remaining row as unchanged, so the
                // new row is the only one marked as added.
                RemoveTmpLine(true);
                
                _ds_lines.AcceptChanges();

                int linieNr;
                if (this.GridLines.Rows.Count > 0)
                {
                    // Example: if the last grid row has LinieNr 7, the new row gets 8; an empty
                    // grid gives 0.
                    int.TryParse(this.GridLines.Rows[this.GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out linieNr);
                    linieNr = linieNr + 1;
                }
                else
                {
                    linieNr = 0;
                }
                DataRow qDSrow = _ds_lines.Tables[_line_table_name].NewRow();
                // The assignments below run after NewRecord.InitNewRecord, so they win over any
                // values it set for the same columns.
                NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], qDSrow);
                qDSrow["Company"] = GlobalVar.ActiveId;
                qDSrow["BilagsType"] = (int)BilagsTyper.Ordrer;
                qDSrow["BilagsNr"] = _head_list[0].BilagsNr;
                qDSrow["LinieNr"] = linieNr;
                qDSrow["LinieType"] = sales_settings.sales_default_linetype;
                qDSrow["Antal"] = 1;
                qDSrow["LevAntal"] = 1;
                qDSrow["came_from"] = "";
                qDSrow["c_date"] = DateTime.Now;
                qDSrow["c_by"] =GlobalVar._CurrentUserId;
                qDSrow["m_date"] = DateTime.Now;
                qDSrow["m_by"] = GlobalVar._CurrentUserId;
                qDSrow["FakHvd_id"] = _head_list[0].id;
                qDSrow["TransaktionsArt"] = "F";
                qDSrow["BatchNr"] = "0";
                qDSrow["SnBnKode"] = 0;
                qDSrow["serial_number"] = "";
                qDSrow["batch_number"] = "";
                // Each new line gets its own group_id and is placed under LineGroupId, which is
                // the group CalcTotals reads. It starts with hidden set to true.
                qDSrow["group_id"] = Guid.NewGuid();
                qDSrow["group_parent_id"] = LineGroupId;
                qDSrow["hidden"] = true;
                


                if (this.GridLines.Rows.Count >= 1)
                {
                    DateTime linedate = DateTime.Parse("01-01-2000");
                    // A date that fails to parse falls back to the year 2000 and is treated as
                    // unset.
                    if (!DateTime.TryParse(this.GridLines.Rows[this.GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value.ToString(), out linedate)) linedate = DateTime.Parse("01-01-2000");

                    // With set_new_line_date_from_line_over on, the last grid row's LeveringsDato
                    // is copied when it is a real date. Otherwise, or when that setting is off,
                    // the header date is used if set_new_line_date_from_head is on and the header
                    // has a real date; failing both, today is used. Example: a last line with the
                    // year-2000 marker, a real header date and both settings on give the header
                    // date.
                    if (workorder_settings.set_new_line_date_from_line_over == true)
                    {
                        if (linedate.Year != 2000)
                        {
                            qDSrow["LeveringsDato"] = linedate.Date;
                        }
                        else
                        {
                            if (workorder_settings.set_new_line_date_from_head == true)
                            {
                                // The header date keeps its time part, while the line and today
                                // values are stored through .Date.
                                qDSrow["LeveringsDato"] = _headDate.Year != 2000 ? _headDate : DateTime.Now.Date;
                            }
                            else
                            {
                                qDSrow["LeveringsDato"] = DateTime.Now.Date;
                            }
                        }
                    }
                    else
                    {
                        if (workorder_settings.set_new_line_date_from_head == true)
                        {
                            qDSrow["LeveringsDato"] = _headDate.Year != 2000 ? _headDate : DateTime.Now.Date;
                        }
                        else
                        {
                            qDSrow["LeveringsDato"] = DateTime.Now.Date;
                        }
                    }
                }
                else
                {
                    if (workorder_settings.set_new_line_date_from_head == true)
                    {
                        qDSrow["LeveringsDato"] = _headDate.Year != 2000 ? _headDate : DateTime.Now.Date;
                    }
                    else
                    {
                        qDSrow["LeveringsDato"] = DateTime.Now.Date;
                    }

                }
                qDSrow["tax_code"] = _head_list[0].tax_code;
                // The new row also takes the header's tax_code and the default
                // calculated_work_hours_pct from sales_settings.
                qDSrow["calculated_work_hours_pct"] = sales_settings.calculated_work_hours_pct;

                this._ds_lines.Tables[_line_table_name].Rows.Add(qDSrow);

                // When the grid has rows, the last data row it enumerates is activated and
                // selected, the VareNr cell is made active through GridFunction and edit mode is
                // entered.
                if (this.GridLines.Rows.Count > 0)
                {
                    UltraGridRow line = this.GridLines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null).OfType<UltraGridRow>().Last();
                    line.Activate();
                    line.Selected = true;
                    if (line != null) GridFunction.active_row_select_cell(GridLines, null, "VareNr");
                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch (Exception ex)
            {
                // In the timestamp text, slashes and spaces are replaced by underscores and colons
                // are removed before it is passed to the log call.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs InsertNewLine(#FULL)", ex, "");
            }
            // Runs with UpdEstimatedWorkHours true, so after each insert every row is regrouped
            // and its hours recomputed.
            CalcTotals(true);
        }
    }
}
