using System;
using System.Windows.Forms;

namespace Landaro.Kob
{
    partial class buy_order
	{
        /// <summary>
        /// Calculate the line where the cells has been changed.
        /// </summary>
        /// <param name="_approach">The calculation approach.</param>
		private void CalculateLine(cal_line_approach _approach)
		{
			double CostPriceLine = 0;
			double avance = 0;

			double listprice = 0;

			double Antal = 0;
			double Pris = 0;
			double Rabatpct = 0;
			double VareMomsPct = 0;
            double RabatBelobpct = 0;

            double Varekost = 0;
            string avanceToCalFrom = "";
            double newPrice = 0;
            double newAvance = 0;
            double total = 0;
            double totalAfterPctDiscount = 0;
            double TotalAfterMoms = 0;
            int debNo = -1;

			try
			{
                // Vare
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
					// variable from template, if template is shown
					if (rowEditTemplateLine.IsShown)
					{
						Antal = Convert.ToDouble(tbAntal_line.Value);
						Pris = Convert.ToDouble(tbPris_line.Value);
						Rabatpct = Convert.ToDouble(tbRabatPct_line.Value);
						VareMomsPct = 0;
						double.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out VareMomsPct);

						debNo = -1;
						int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out debNo);

						avance = 0;
						double.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);

                        listprice = Convert.ToDouble(tblistprice_line.Value);

						RabatBelobpct = 0;
					}
					else // variable from grid
					{
						Antal = 0;
						double.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out Antal);
						Pris = 0;
						double.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out Pris);
						Rabatpct = 0;
						double.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out Rabatpct);
						VareMomsPct = 0;
						double.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out VareMomsPct);

						debNo = -1;
						int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out debNo);

						avance = 0;
						double.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);

                        listprice = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out listprice);
						
                        RabatBelobpct = 0;
					}

                    // Makes no sense to calculate totals if there is no quantity
                    if (Antal != 0
                        && Pris >= 0
                        && _approach == cal_line_approach.qtyXprice
                        || Antal != 0 
                            && avance != 0
                            && _approach == cal_line_approach.avance)
                    {
						// Get cost price from depends on paramter setting
                        Varekost = 0;
                        avanceToCalFrom = "";
                        if (Parameters.sales_settings.cal_avance_from == "cost_price")
                        {
                            avanceToCalFrom = "Kostpris";
                            // The line's cost price is the item cost held in ItemPrics.
                            double.TryParse(gridLines.ActiveRow.Cells["ItemPrics"].Value.ToString(), out CostPriceLine);
                            Varekost = CostPriceLine;
                        }
						else if (Parameters.sales_settings.cal_avance_from == "list_price")
                        {
                            avanceToCalFrom = "Listepris";
                            Varekost = listprice;
						}

                        newPrice = 0;
                        newAvance = 0;

                        if (Varekost != (double)0)
                        {
                            newPrice = Math.Round(Varekost * ((double)1 + (avance / 100)), 2, MidpointRounding.AwayFromZero);
                            newAvance = (Pris / Varekost - (double)1) * (double)100;

                            if (_approach == cal_line_approach.avance)
                            {
                                gridLines.ActiveRow.Cells["Pris"].Value = newPrice;
                                Pris = newPrice;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                gridLines.ActiveRow.Cells["Avance"].Value = newAvance;
                            }
                        }
                        else
                        {
							if (_approach == cal_line_approach.avance && avance != 0.0)
								MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + avanceToCalFrom + " er 0,00", "Landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gridLines.ActiveRow.Cells["Avance"].Value = 0.00m;
                        }

                        // Calculate total before line discount
                        total = Math.Round(Antal * Pris, 2, MidpointRounding.AwayFromZero);
                        totalAfterPctDiscount = total;

                        if (Rabatpct > (double)0)
                        {
                            RabatBelobpct = Math.Round((total / (double)100) * (double)Rabatpct, 2, MidpointRounding.AwayFromZero);
                            total = Math.Round(total - RabatBelobpct, 2, MidpointRounding.AwayFromZero);
                        }

                        // Calculate Total incl. VAT
                        TotalAfterMoms = 0;
                        if (VareMomsPct > (double)0 && debNo >= 0 && total != (double)0)
                        {
                            if (debNo == 0) // Normal moms
                            {
                                TotalAfterMoms = total * ((double)VareMomsPct / 100);
                            }
                            else if (debNo == 1) // Normal and special moms
                            {
                                TotalAfterMoms = total * ((double)VareMomsPct / 100);
                            }
                            else if (debNo == 2) // 0 moms
                            {
                                TotalAfterMoms = 0;
                            }
                        }
                        else
                        {
                            TotalAfterMoms = 0;
                        }

                        double TotalBeforeLineDisount_tmp = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out TotalBeforeLineDisount_tmp);
                        double momsBelob = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["Moms"].Value.ToString(), out momsBelob);
                        
                        if (total != TotalBeforeLineDisount_tmp || Math.Round(TotalAfterMoms, 2, MidpointRounding.AwayFromZero) != momsBelob)
                        {
                            tbIalt_line.Value = total;

                            gridLines.ActiveRow.Cells["Ialt"].Value = total;
                            gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(TotalAfterMoms, 2, MidpointRounding.AwayFromZero);
                        }

                        tbLinjeRabatBelob.Text = String.Format("{0:F2}", RabatBelobpct.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", total.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", VareMomsPct.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", TotalAfterMoms.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (total + TotalAfterMoms).ToString("#,##0.00"));
                    } // Antal > 0
                } // Vare
                else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // variable from template
                    if (rowEditTemplateLine.IsShown)
                    {
                        Antal = Convert.ToDouble(tbAntal_line.Value);
                        Pris = Convert.ToDouble(tbPris_line.Value);
                        Rabatpct = Convert.ToDouble(tbRabatPct_line.Value);
                        VareMomsPct = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out VareMomsPct);

                        debNo = -1;
                        int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out debNo);

                        avance = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);

                        listprice = Convert.ToDouble(tblistprice_line.Value);

                        RabatBelobpct = 0;
                    }
                    else // variable from grid
                    {
                        Antal = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out Antal);
                        Pris = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out Pris);
                        Rabatpct = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out Rabatpct);
                        VareMomsPct = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out VareMomsPct);

                        debNo = -1;
                        int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out debNo);

                        avance = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);

                        listprice = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out listprice);

                        RabatBelobpct = 0;
                    }

                        // Makes no sense to calculate totals if there is no quantity
                    if (Antal != 0
                        && Pris >= 0
                        && _approach == cal_line_approach.qtyXprice
                        || Antal != 0
                            && avance != 0
                            && _approach == cal_line_approach.avance)
                    {
                        // Get cost price from depends on paramter setting
                        Varekost = 0;
                        avanceToCalFrom = "";
                        if (Parameters.sales_settings.cal_avance_from == "cost_price")
                        {
                            avanceToCalFrom = "Kostpris";
                            // The line's cost price is the item cost held in ItemPrics.
                            double.TryParse(gridLines.ActiveRow.Cells["ItemPrics"].Value.ToString(), out CostPriceLine);
                            Varekost = CostPriceLine;
                        }
						else if (Parameters.sales_settings.cal_avance_from == "list_price")
                        {
                            avanceToCalFrom = "Listepris";
                            Varekost = listprice;
						}

                        newPrice = 0;
                        newAvance = 0;

                        if (Varekost != (double)0)
                        {
                            newPrice = Math.Round(Varekost * ((double)1 + (avance / 100)), 2, MidpointRounding.AwayFromZero);
                            newAvance = (Pris / Varekost - (double)1) * (double)100;

                            if (_approach == cal_line_approach.avance)
                            {
                                gridLines.ActiveRow.Cells["Pris"].Value = newPrice;
                                Pris = newPrice;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                gridLines.ActiveRow.Cells["Avance"].Value = newAvance;
                            }
                        }
                        else
                        {
							if (_approach == cal_line_approach.avance && avance != 0.0)
								MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + avanceToCalFrom + " er 0,00", "Landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gridLines.ActiveRow.Cells["Avance"].Value = 0.00m;
                        }

                        // Calculate total before line discount
                        total = Math.Round(Antal * Pris, 2, MidpointRounding.AwayFromZero);
                        totalAfterPctDiscount = total;

                        if (Rabatpct > (double)0)
                        {
                            RabatBelobpct = Math.Round((total / (double)100) * (double)Rabatpct, 2, MidpointRounding.AwayFromZero);
                            total = Math.Round(total - RabatBelobpct, 2, MidpointRounding.AwayFromZero);
                        }

                        // Calculate Total incl. VAT
                        TotalAfterMoms = 0;
                        if (VareMomsPct > (double)0 && debNo >= 0 && total != (double)0)
                        {
                            if (debNo == 0) // Normal moms
                            {
                                TotalAfterMoms = total * ((double)VareMomsPct / 100);
                            }
                            else if (debNo == 1) // Normal and special moms
                            {
                                TotalAfterMoms = total * ((double)VareMomsPct / 100);
                            }
                            else if (debNo == 2) // 0 moms
                            {
                                TotalAfterMoms = 0;
                            }
                        }
                        else
                        {
                            TotalAfterMoms = 0;
                        }

                        double TotalBeforeLineDisount_tmp = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["Ialt"].Value.ToString(), out TotalBeforeLineDisount_tmp);
                        double momsBelob = 0;
                        double.TryParse(gridLines.ActiveRow.Cells["Moms"].Value.ToString(), out momsBelob);

                        if (total != TotalBeforeLineDisount_tmp || Math.Round(TotalAfterMoms, 2, MidpointRounding.AwayFromZero) != momsBelob)
                        {
                            tbIalt_line.Value = total;

                            gridLines.ActiveRow.Cells["Ialt"].Value = total;
                            gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(TotalAfterMoms, 2, MidpointRounding.AwayFromZero);
                        }

                        tbLinjeRabatBelob.Text = String.Format("{0:F2}", RabatBelobpct.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", total.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", VareMomsPct.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", TotalAfterMoms.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (total + TotalAfterMoms).ToString("#,##0.00"));
                    } // Antal > 0
                } // Finans
                else
                {
                    tbLinjeRabatBelob.Text = String.Format("{0:F2}", RabatBelobpct.ToString("#,##0.00"));
                    tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", total.ToString("#,##0.00"));
                    tbLinjeMomsProcent.Text = String.Format("{0:F2}", VareMomsPct.ToString("#,##0.00"));
                    tbLinjeMomsBelob.Text = String.Format("{0:F2}", TotalAfterMoms.ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (total + TotalAfterMoms).ToString("#,##0.00"));
                }
			}
			catch
			{
			}
		}

        /// <summary>
        /// Calculate the line where the cells has been changed.
        /// </summary>
        /// <param name="_approach">The calculation approach.</param>
        private void CalculateLine_OLD(cal_line_approach _approach)
        {
            decimal avance = 0;
            decimal newPrice = 0;
            decimal CostPriceLine = 0;
            decimal newAvance = 0;

            try
            {
                // Vare
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    decimal Antal = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out Antal);

                    decimal Pris = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out Pris);

                    decimal Rabatpct = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out Rabatpct);

                    decimal MomsPct = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out MomsPct);

                    int VareMomsKode = -1;
                    int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out VareMomsKode);

                    decimal.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);

                    decimal listprice = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out listprice);

                    decimal rabatBelob = decimal.Zero;

                    if (Antal != 0
                        && Pris != (decimal)0
                        && _approach == cal_line_approach.qtyXprice
                        || Antal != 0
                            && avance != 0
                            && _approach == cal_line_approach.avance)
                    {
                        // Get cost price from depends on paramter setting
                        decimal Varekost = (decimal)0;
                        string avanceToCalFrom = "";
                        if (Parameters.sales_settings.cal_avance_from == "cost_price")
                        {
                            avanceToCalFrom = "Kostpris";
                            Varekost = CostPriceLine;
                        }
                        else if (Parameters.sales_settings.cal_avance_from == "list_price")
                        {
                            avanceToCalFrom = "Listepris";
                            Varekost = listprice;
                        }

                        if (Varekost != (decimal)0)
                        {
                            newPrice = Math.Round(Varekost * ((decimal)1 + (avance / 100)), 2, MidpointRounding.AwayFromZero);
                            newAvance = (Pris / Varekost - (decimal)1) * (decimal)100;

                            if (_approach == cal_line_approach.avance)
                            {
                                gridLines.ActiveRow.Cells["Pris"].Value = newPrice;
                                Pris = newPrice;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                gridLines.ActiveRow.Cells["Avance"].Value = newAvance;
                            }
                        }
                        else
                        {
							if (_approach == cal_line_approach.avance && avance != (decimal)0)
								MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + avanceToCalFrom + " er 0,00", "Landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gridLines.ActiveRow.Cells["Avance"].Value = 0;
                        }

                        ultraCalculator1.Clear();
                        ultraCalculator1.ParseString(Antal.ToString() + "*" + Pris.ToString());
                        ultraCalculator1.PushButton("=");
                        //checks wheter the result is negative....if so, the result is multiplied by -1 because the parsestring removes the negative sign, for some reason
                        if (Antal < (decimal)0)
                        {
                            ultraCalculator1.PushButton("+/-");
                        }
                        string TotalBeforeLineDiscount = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                        decimal TotalBeforeLineDisount_out = (decimal)0;
                        decimal.TryParse(TotalBeforeLineDiscount, out TotalBeforeLineDisount_out);
                        
                        gridLines.ActiveRow.Cells["Ialt"].Value = TotalBeforeLineDisount_out;

                        decimal TotalAfterPctDiscount = TotalBeforeLineDisount_out;

                        if (Rabatpct > (decimal)0)
                        {
                            ultraCalculator1.Clear();
                            ultraCalculator1.ParseString(TotalBeforeLineDiscount + "-" + Rabatpct.ToString());
                            ultraCalculator1.PushButton("%");
                            string RabatBelob_result = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                            ultraCalculator1.PushButton("=");
                            //checks wheter the result is negative....if so, the result is multiplied by -1 because the parsestring removes the negative sign, for some reason
                            if (Antal < (decimal)0)
                            {
                                ultraCalculator1.PushButton("+/-");
                            }
                            
                            TotalBeforeLineDiscount = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                            TotalBeforeLineDisount_out = (decimal)0;
                            decimal.TryParse(TotalBeforeLineDiscount, out TotalBeforeLineDisount_out);
                            gridLines.ActiveRow.Cells["Ialt"].Value = TotalBeforeLineDisount_out;

                            rabatBelob = (TotalAfterPctDiscount / (decimal)100) * Rabatpct;
                        }

                        decimal momsBelob_out = decimal.Zero;

                        if (MomsPct > decimal.Zero
                            && VareMomsKode >= 0
                            && TotalBeforeLineDisount_out != decimal.Zero)
                        {

                            if (VareMomsKode == 0) // Normal moms
                            {
                                momsBelob_out = TotalBeforeLineDisount_out * (MomsPct / 100);
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(momsBelob_out, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (VareMomsKode == 1) // Normal and special moms
                            {
                                momsBelob_out = TotalBeforeLineDisount_out * (MomsPct / 100);
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(momsBelob_out, 2, MidpointRounding.AwayFromZero);
                                
                            }
                            else if (VareMomsKode == 2) // 0 moms
                            {
                                gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                            }
                        }
                        else
                        {
                            gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                        }

                        tbLinjeRabatBelob.Text = String.Format("{0:F2}", rabatBelob.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", TotalBeforeLineDisount_out.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", MomsPct.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", momsBelob_out.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (TotalBeforeLineDisount_out + momsBelob_out).ToString("#,##0.00"));
                    } // Antal > 0
                    ultraCalculator1.Clear();
                } // Vare
                else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    decimal Antal = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out Antal);

                    decimal Pris = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out Pris);

                    decimal Rabatpct = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out Rabatpct);

                    decimal MomsPct = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out MomsPct);

                    int VareMomsKode = -1;
                    int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out VareMomsKode);

                    decimal.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out avance);

                    decimal listprice = 0;
                    decimal.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out listprice);

                    decimal rabatBelob = decimal.Zero;

                    if (Antal != 0
                        && Pris != (decimal)0
                        && _approach == cal_line_approach.qtyXprice
                        || Antal != 0
                            && avance != 0
                            && _approach == cal_line_approach.avance)
                    {
                        // Get cost price from depends on paramter setting
                        decimal Varekost = (decimal)0;
                        string avanceToCalFrom = "";
                        if (Parameters.sales_settings.cal_avance_from == "cost_price")
                        {
                            avanceToCalFrom = "Kostpris";
                            Varekost = CostPriceLine;
                        }
                        else if (Parameters.sales_settings.cal_avance_from == "list_price")
                        {
                            avanceToCalFrom = "Listepris";
                            Varekost = listprice;
                        }

                        if (Varekost != (decimal)0)
                        {
                            newPrice = Math.Round(Varekost * ((decimal)1 + (avance / 100)), 2, MidpointRounding.AwayFromZero);
                            newAvance = (Pris / Varekost - (decimal)1) * (decimal)100;

                            if (_approach == cal_line_approach.avance)
                            {
                                gridLines.ActiveRow.Cells["Pris"].Value = newPrice;
                                Pris = newPrice;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                gridLines.ActiveRow.Cells["Avance"].Value = newAvance;
                            }
                        }
                        else
                        {
                            if (_approach == cal_line_approach.avance && avance != (decimal)0)
                                MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + avanceToCalFrom + " er 0,00", "Landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gridLines.ActiveRow.Cells["Avance"].Value = 0;
                        }

                        ultraCalculator1.Clear();
                        ultraCalculator1.ParseString(Pris.ToString() + "*" + Antal.ToString());
                        ultraCalculator1.PushButton("=");
                        string TotalBeforeLineDiscount = Convert.ToDouble(Antal * Pris).ToString();
                        if (Antal < (decimal)0 || Pris < (decimal)0)
                        {
                            ultraCalculator1.PushButton("+/-");
                        }
                        string BeforeLineDiscount = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                        decimal BeforeLineDisount_out = (decimal)0;
                        decimal.TryParse(BeforeLineDiscount, out BeforeLineDisount_out);
                        gridLines.ActiveRow.Cells["Ialt"].Value = BeforeLineDisount_out;

                        decimal TotalAfterPctDiscount = BeforeLineDisount_out;

                        if (Rabatpct > (decimal)0)
                        {
                            ultraCalculator1.Clear();
                            ultraCalculator1.ParseString(BeforeLineDiscount + "-" + Rabatpct.ToString());
                            ultraCalculator1.PushButton("%");
                            string RabatBelob_result = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                            ultraCalculator1.PushButton("=");
                            if (Antal < (decimal)0)
                            {
                                ultraCalculator1.PushButton("+/-");
                            }

                            TotalBeforeLineDiscount = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                            BeforeLineDisount_out = (decimal)0;
                            decimal.TryParse(TotalBeforeLineDiscount, out BeforeLineDisount_out);
                            gridLines.ActiveRow.Cells["Ialt"].Value = BeforeLineDisount_out;

                            rabatBelob = (TotalAfterPctDiscount / (decimal)100) * Rabatpct;
                        }

                        decimal momsBelob_out = decimal.Zero;

                        if (MomsPct > decimal.Zero
                            && VareMomsKode >= 0
                            && BeforeLineDisount_out != decimal.Zero)
                        {

                            if (VareMomsKode == 0) // Normal moms
                            {
                                momsBelob_out = BeforeLineDisount_out * (MomsPct / 100);
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(momsBelob_out, 2, MidpointRounding.AwayFromZero);
                            }
                            if (VareMomsKode == 1) // Normal and special moms
                            {
                                momsBelob_out = BeforeLineDisount_out * (MomsPct / 100);
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(momsBelob_out, 2, MidpointRounding.AwayFromZero);
                            }
                            if (VareMomsKode == 2) // 0 moms
                            {
                                gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                            }
                        }
                        else
                        {
                            gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                        }

                        tbLinjeRabatBelob.Text = String.Format("{0:F2}", rabatBelob.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", BeforeLineDisount_out.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = String.Format("{0:F2}", MomsPct.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = String.Format("{0:F2}", momsBelob_out.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (BeforeLineDisount_out + momsBelob_out).ToString("#,##0.00"));
                    } // Antal > 0
                    ultraCalculator1.Clear();
                }
            } catch
            {
            }
        }
       
        /// <summary>
        /// Gets the data row of the creditor from a data table
        /// Used instead seek to ease the programming
        /// </summary>
        /// <param name="_dtKre">The data table</param>
        /// <param name="_kreNo">The creditor no.</param>
        /// <returns>DataRow</returns>
        private System.Data.DataRow GetKreFromDataTableByDebNo(System.Data.DataTable _dtKre, string _kreNo)
        {
            System.Data.DataRow returnRow = null;

            try
            {
                System.Data.DataRow[] rows = _dtKre.Select("KreditorNr='" + (_kreNo ?? "").Replace("'", "''") + "'");

                if (rows.Length > 0)
                {
                    returnRow = rows[0];
                }
                else
                {
                    returnRow = null;
                }
            }
            catch
            {
                returnRow = null;
            }

            return returnRow;
        }
    }
}
