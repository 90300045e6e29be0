/*
 * Validates edits to cells of the work-order line grid and opens lookup dialogs for the active
 * cell. ValidateDataCellInGrid checks a cell only when its column key matches current_cell_key and
 * its value or text differs from current_cell_value. It then branches on the column: it completes
 * partly typed delivery dates, looks up product numbers and fills in cost, checks finance
 * accounts, recomputes markup and bounds the discount percentage. If a product is not found and
 * the user agrees, it calls ShowActiveCellValueList, which for finance lines calls
 * ValidateDataCellInGrid again on the chosen account. The remaining methods show modal dialogs for
 * fixed texts, the long line description and the line note, and return the chosen text to the
 * caller.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;

namespace Landaro.Opgaver
{
   public partial class work_order_2021 : System.Windows.Forms.Form
   {
      // Project id that the cached dt_proj_arter table was loaded for.
      private int dt_proj_arter_loaded_hvd_id = -1;

      /// <summary>
      /// Returns true unless a check fails, and writes errormessage only on failing paths or to
      /// clear it when the user chooses to search. A null cell returns true. Any exception is
      /// logged and swallowed, so the result is whatever retur_value held when it was thrown, which
      /// is true if no check had failed yet.
      /// </summary>
      private bool ValidateDataCellInGrid(Infragistics.Win.UltraWinGrid.UltraGridCell _cell, ref string errormessage)
      {
         bool retur_value = true;
         try
         {
            if (_cell != null)
            {
               // Only the column recorded in current_cell_key is validated; a cell from any other
               // column returns true without checks.
               if (current_cell_key == _cell.Column.Key.ToString())
               {
                  // Validation continues when either the stored Value or the displayed Text
                  // differs from current_cell_value, so an untouched cell is skipped.
                  if (current_cell_value != _cell.Value.ToString() || current_cell_value != _cell.Text.ToString())
                  {
                     if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
                     {
                        string FinansKonto_Name = "";
                        string FinansKonto_Type = "";
                        // The key is compared in lower case, so mixed-case column keys such as
                        // VareNr and VareKøbsPris reach their lower-case cases.
                        switch (_current_cell.Column.Key.ToLower())
                        {
                           case "leveringsdato":
                              try
                              {
                                 // d1 holds the stored cell value; if that value does not parse,
                                 // TryParse leaves d1 at DateTime.MinValue.
                                 DateTime d1 = new DateTime();
                                 DateTime.TryParse(grid_lines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out d1);

                                 string textDate = grid_lines.ActiveRow.Cells["LeveringsDato"].Text;
                                 DateTime textDateConverted;
                                 // A masked entry with blanks is completed from Addrow_date. The
                                 // year is filled first, then the month, then the day. The day
                                 // pattern "__-" would also match the month blanks inside
                                 // "__-__-____", so running it first would put the day into the
                                 // month position.
                                 if (!DateTime.TryParse(textDate, out textDateConverted))
                                 {
                                    textDate = textDate.Replace("-____", "-" + Addrow_date.Year);
                                    textDate = textDate.Replace("-__-", "-" + Addrow_date.Month + "-");
                                    textDate = textDate.Replace("__-", Addrow_date.Day + "-");
                                 }
                                 // If the completed text still does not parse, the line falls back
                                 // to Addrow_date itself.
                                 if (!DateTime.TryParse(textDate, out textDateConverted))
                                    textDateConverted = Addrow_date;

                                 // The cell is written back only when the parsed date differs from
                                 // the stored one, which avoids a needless value change on the
                                 // row.
                                 if (d1 != textDateConverted)
                                    grid_lines.ActiveRow.Cells["LeveringsDato"].Value = textDateConverted;
                              }
                              catch
                              {
                                 // This catch covers only the date case, so only a failure here
                                 // produces the illegal-date message; other exceptions reach the
                                 // outer catch.
                                 retur_value = false;
                                 errormessage = "Den tastede dato er ikke lovlig!";
                              }
                              break;

                           case "varenr":
                              if (retur_value)
                              {
                                 if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                 {
                                    if (!string.IsNullOrEmpty(grid_lines.ActiveRow.Cells["VareNr"].Text))
                                    {
                                       // The database lookup runs only for product lines with a
                                       // non-empty number whose active cell reports DataChanged.
                                       if (grid_lines.ActiveCell.DataChanged)
                                       {
                                       
                                          System.Data.DataTable dt_solitt_vare = new System.Data.DataTable();
                                          // The connection is disposed right after
                                          // get_product_by_no returns; the filled DataTable stays
                                          // usable after that.
                                          using (Landaro.DAL.db_conn cc = new db_conn(this.Name))
                                          {
                                             dt_solitt_vare = Landaro.DAL.db_products_func.get_product_by_no(grid_lines.ActiveRow.Cells["VareNr"].Text,
                                                Landaro.Parameters.inventory_settings.product_active_if_not_active,
                                                cc.da, cc.cn);
                                          }

                                          // An empty result table means the number is unknown and
                                          // leads to the search prompt below.
                                          if (dt_solitt_vare.Rows.Count != 0)
                                          {
                                             decimal Line_Cost = 0.00m, Prod_Cost = 0.00m;
                                             decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out Line_Cost);

                                             // The number is replaced by the form stored in the
                                             // product row, so the cell holds the database's
                                             // spelling of the product number.
                                             grid_lines.ActiveRow.Cells["VareNr"].Value = dt_solitt_vare.Rows[0]["VareNr"].ToString();
                                             // Cost is filled from StdKost only when the line cost
                                             // is 0 or did not parse, so a cost entered earlier is
                                             // kept.
                                             if (Line_Cost == 0.00m)
                                             {
                                                // A DBNull StdKost counts as 0.
                                                Prod_Cost = dt_solitt_vare.Rows[0]["StdKost"] != System.DBNull.Value
                                                   ? (decimal)dt_solitt_vare.Rows[0]["StdKost"] : 0.00m;

                                                grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = Prod_Cost;
                                                // ToString("#,##0.00") applies thousands grouping
                                                // and two decimals in the current culture; the outer
                                                // {0:F2} receives a string and passes it through
                                                // unchanged.
                                                tbLinjeKostPris.Text = String.Format("{0:F2}", Prod_Cost.ToString("#,##0.00"));
                                             }

                                             // The line is recalculated after the cost may have
                                             // changed, before the type label is refreshed.
                                             BeregnLinje(cal_line_approach.recalc);
                                             tbLinjeVareType.Text = "";
                                             short varetype = -1;
                                             // A Varetype that does not parse becomes -1. The
                                             // switch below maps 0 to "Vare" and 1 to "Ydelse",
                                             // and shows blank for -1 or any other value.
                                             if (!short.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out varetype))
                                                varetype = -1;
                                             switch (varetype)
                                             {
                                                case -1:
                                                   tbLinjeVareType.Text = "";
                                                   break;
                                                case 0:
                                                   tbLinjeVareType.Text = "Vare";
                                                   break;
                                                case 1:
                                                   tbLinjeVareType.Text = "Ydelse";
                                                   break;
                                                default:
                                                   tbLinjeVareType.Text = "";
                                                   break;
                                             }
                                          }
                                          else
                                          {
                                             // When the product is missing, the user is asked
                                             // whether to search. Yes clears the error, returns
                                             // true and opens the product search, which can
                                             // overwrite VareNr with the chosen number. No returns
                                             // false and leaves errormessage as it was.
                                             if (System.Windows.Forms.MessageBox.Show("Vare findes ikke!" + 
                                                Environment.NewLine + "Vil du søge i varekartotek?",
                                                "www.landaro.dk",
                                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                                System.Windows.Forms.MessageBoxIcon.Question) ==
                                                System.Windows.Forms.DialogResult.Yes)
                                             {
                                                retur_value = true;
                                                errormessage = "";
                                                ShowActiveCellValueList();
                                             }
                                             else 
                                                retur_value = false;
                                          }
                                       }
                                    }
                                 }
                                 else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                                 {
                                    // Finance lines go through three checks in order: the account
                                    // has a name, its type is "Konto", and it is not blocked. Each
                                    // check runs only if the one before passed, so the first
                                    // failure's message is the one reported.
                                    FinansKonto_Name = "";
                                    FinansKonto_Name = GetFinanskontoNavn(_cell.Text.ToString());
                                    if (FinansKonto_Name == "")
                                    {
                                       retur_value = false;
                                       errormessage = "Konto findes ikke, eller kontonummer mangler ";
                                    }

                                    FinansKonto_Type = "";
                                    if (retur_value)
                                    {
                                       FinansKonto_Type = GetFinanskontoKontoType(_cell.Text.ToString());
                                       if (FinansKonto_Type != "Konto")
                                       {
                                          retur_value = false;
                                          errormessage = "Bogføring ikke tilladt på konti af typen " + FinansKonto_Type;
                                       }
                                    }

                                    if (retur_value)
                                    {
                                       if (GetFinanskontoBlocked(_cell.Text.ToString()))
                                       {
                                          retur_value = false;
                                          errormessage = "Direkte bogføring ikke tilladt på konto [Spærret] ";
                                       }
                                    }
                                 }
                                 else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                                 {
                                 }
                              }
                              break;

                           case "varekøbspris":
                           case "list_price":
                           case "avance":
                              // Price and markup edits are handled only for product and finance
                              // lines; other line types leave the result true.
                              if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare" ||
                                 grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                              {
                                 if (!string.IsNullOrEmpty(_cell.Text))
                                 {
                                    if (_cell.DataChanged)
                                    {
                                       decimal Avance = 0.00m, Ny_Avance = 0.00m, Calc_Avance = 0.00m, Prisrv = 0.00m, VKP_Price = 0.00m,
                                          List_Price = 0.00m, Customer_Avance = 0.00m, Aktuel_Antal = 0.00m;
                                       bool use_customer_avance = false;

                                       // if Wo.UseCalcLineProfit == 1:
                                       if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                       {
                                          // With calculated line profit turned on, BeregnLinje in
                                          // edited mode does all the recalculation and the manual
                                          // markup logic is skipped.
                                          BeregnLinje(cal_line_approach.edited);
                                       }
                                       else   // manual calculation
                                       {
                                          // The manual path depends on the ModAvance license flag;
                                          // without it, nothing is recalculated for these columns.
                                          if (Landaro.Utilities.LicenseUtils.ModAvance)
                                          {
                                             if (_cell.Column.Key == "VareKøbsPris" || _cell.Column.Key == "list_price")
                                             {
                                                // Unparseable values become 0. Avance is read from
                                                // the displayed Text, while the other values come
                                                // from the stored Value.
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out Prisrv);
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out VKP_Price);
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Value.ToString(), out List_Price);
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["avance"].Text, out Avance);
                                                
                                                // Get customer markup
                                                if (Landaro.Utilities.LicenseUtils.ModAvance)
                                                {
                                                   // This connection serves only the customer-markup
                                                   // lookup; the line quantity is read inside the block
                                                   // because GetFromAvance needs it.
                                                   using (Landaro.DAL.db_conn optC = new db_conn(this.Name))
                                                   {
                                                      decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out Aktuel_Antal);

                                                      // GetFromAvance returns the customer markup through
                                                      // the ref parameter, based on product number,
                                                      // invoicing customer, quantity and currency; 0 means
                                                      // no customer markup applies.
                                                      Landaro.Functions.ItemCustAvance.GetFromAvance
                                                         (grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                         CurrentWo_TmpHeader.FakKundeNr,
                                                         Aktuel_Antal,
                                                         CurrentWo_TmpHeader.Valuta,
                                                         ref Customer_Avance,
                                                         optC.cn, optC.da);
                                                   }
                                                   // A nonzero customer markup marks the line as
                                                   // customer-priced. It replaces the line's markup
                                                   // only when it is larger, so a higher manually
                                                   // entered markup is kept.
                                                   if (Customer_Avance != 0.00m)
                                                   {
                                                      if (Customer_Avance > Avance)
                                                      {
                                                         // The markup is rounded to 5 decimals with midpoints
                                                         // away from zero.
                                                         grid_lines.ActiveRow.Cells["Avance"].Value = Math.Round(
                                                            Customer_Avance, 5, MidpointRounding.AwayFromZero);
                                                      }
                                                      use_customer_avance = true;
                                                   }
                                                   // With MasterStatus set, a diagnostic message box
                                                   // shows the customer markup value.
                                                   if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                   {
                                                      System.Windows.Forms.MessageBox.Show("Efter avance = Procent:" + Customer_Avance.ToString());
                                                   }
                                                }

                                                if (use_customer_avance)
                                                {
                                                   // With a customer markup, the line is recalculated
                                                   // only when the edited column matches
                                                   // cal_avance_from. Otherwise nothing is recalculated
                                                   // here.
                                                   if (_cell.Column.Key == "VareKøbsPris" && Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                      BeregnLinje(cal_line_approach.edited);
                                                   else if (_cell.Column.Key == "list_price" && Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                      BeregnLinje(cal_line_approach.edited);
                                                }
                                                else if (!use_customer_avance)
                                                {
                                                   if (_cell.Column.Key == "VareKøbsPris" && Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                   {
                                                      if (Avance == 0)
                                                      {
                                                         // With no markup entered, the markup is derived from
                                                         // the sales price and the cost. For example, PrisRV
                                                         // 150 and cost 100 give (1.5 - 1) * 100 = 50.00000.
                                                         // A cost of 0 or below gives 100. A nonzero markup
                                                         // already on the line is kept as it is.
                                                         if (VKP_Price > 0.00m)
                                                            Ny_Avance = Math.Round(((Prisrv / VKP_Price) - 1m) * 100, 5, MidpointRounding.AwayFromZero);
                                                         else
                                                            Ny_Avance = 100.0000m;
                                                         Avance = Ny_Avance;
                                                      }
                                                      else
                                                      {
                                                         Ny_Avance = Avance;
                                                      }
                                                      // The derived or kept markup is written to the
                                                      // Avance cell before the recalculation at the end of
                                                      // this block.
                                                      grid_lines.ActiveRow.Cells["Avance"].Value = Ny_Avance;
                                                   }
                                                   else if (_cell.Column.Key == "list_price" && Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                   {
                                                      if (Avance == 0)
                                                      {
                                                         // Same derivation against the list price: for
                                                         // example, PrisRV 120 and list price 100 give
                                                         // 20.00000, and a list price of 0 or below gives
                                                         // 100.
                                                         if (List_Price > 0.00m)
                                                            Ny_Avance = Math.Round(((Prisrv / List_Price) - 1m) * 100, 5, MidpointRounding.AwayFromZero);
                                                         else
                                                            Ny_Avance = 100.0000m;
                                                         Avance = Ny_Avance;
                                                      }
                                                      else
                                                      {
                                                         Ny_Avance = Avance;
                                                      }
                                                      grid_lines.ActiveRow.Cells["Avance"].Value = Ny_Avance;
                                                   }
                                                   // This recalculation runs for every cost or
                                                   // list-price edit without a customer markup, even
                                                   // when neither column condition above matched.
                                                   BeregnLinje(cal_line_approach.recalc);
                                                }
                                             }
                                             else if (_cell.Column.Key == "avance")
                                             {
                                                // Udregning er ved: Avance (pct) = (priRV / kostpris - 1) * 100
                                                BeregnLinje(cal_line_approach.edited);
                                             }
                                          }
                                       }
                                    }
                                 }
                              }
                              break;

                           case "rabatpct":
                              // Text that does not parse counts as 0 and passes. The allowed range
                              // is 0 to 100 inclusive, so 100.01 or -1 fails.
                              decimal Rabatpct = 0.00m;
                              decimal.TryParse(_cell.Text, out Rabatpct);
                              if (Rabatpct > 100.00m || Rabatpct < 0.00m)
                              {
                                 retur_value = false;
                                 errormessage = "Angivet rabat skal være >= 0,00 eller <= 100,00!";
                              }
                              else
                              {
                                 retur_value = true;
                              }
                              break;

                           default:
                              // Columns without a case of their own always pass.
                              retur_value = true;
                              break;
                        }
                     }
                     else
                     {
                        // Without both an active row and an active cell, the change is accepted
                        // unchecked.
                        retur_value = true;
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            // The exception is logged with a timestamp made file-name friendly by removing
            // slashes, spaces and colons, and it is not rethrown.
            Landaro.Utilities.Log_files.Error_log_email(
                "TryCatch",
                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "work_order_2021.cs ValidateDataCellInGrid (#FULL)",
                ex,
                get_error_detail(""));
         }
         return retur_value;
      }

      /// <summary>
      /// Opens a lookup for the active cell, chosen by its column key and the row's line type, and
      /// writes the selection back into the grid. Product and text lines reload the product list on
      /// every call before the product search. Finance lines load the account table only once. An
      /// art_id cell chooses from the project's budget types. Lokation, LinieType and Dim cells
      /// only leave edit mode.
      /// </summary>
      private void ShowActiveCellValueList()
      {
         string _value = "", _separate_field_name = "";

         if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
         {
            Infragistics.Win.UltraWinGrid.UltraGridCell ActiveCell1 = grid_lines.ActiveCell;
            if (ActiveCell1.Column.Key == "VareNr" || ActiveCell1.Column.Key == "Betegnelse")
            {
               // Søg i Professionelle varekartotek
               if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare" ||
                  grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
               {

                  #region Opret Form indhold og vis Wait form
                  // The wait form is kept in the _runWaitForm field, which every branch and Ctrl_F
                  // reuse; each branch disposes it once loading ends, before the search dialog
                  // opens.
                  _runWaitForm = new SplashScreen.CWaitFormSmall();
                  _runWaitForm.Show();
                  _runWaitForm.Apptext(
                     System.Windows.Forms.Application.ProductName,
                     "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                  _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                  #endregion Opret Form indhold og vis Wait form

                  #region Fyld kartotekstabeller
                  using (Landaro.DAL.db_conn cn = new db_conn())
                  {
                     // The static product list is refreshed from the database on every search,
                     // passing true and active_status.all.
                     Landaro.Utilities.ProductTools.GetStaticProductsList(true, Landaro.Utilities.active_status.all, cn.da);
                  }
                  #endregion Fyld kartotekstabeller

                  #region Luk WaitForm kaldt
                  _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                  _runWaitForm.CloseWaitForm(200);
                  _runWaitForm.Dispose();
                  #endregion Luk WaitForm kaldt

                  System.Windows.Forms.DialogResult diares = System.Windows.Forms.DialogResult.None;
                  // The search starts from the current VareNr text; the dialog result comes back
                  // through diares.
                  string _selectedvalue = Landaro.Functions.F5_search.search_of_products(grid_lines.ActiveRow.Cells["VareNr"].Text, ref diares, Name);
                  if (diares == DialogResult.OK)
                  {
                     _value = _selectedvalue;
                  }
                  // The value is written only when the user confirmed a non-empty selection.
                  // VareNr is activated either way, so focus returns to the product number even
                  // when the search began from Betegnelse.
                  if (_value != "")
                  {
                     // Activating first makes VareNr the active cell before its value is set.
                     grid_lines.ActiveRow.Cells["VareNr"].Activate();
                     grid_lines.ActiveRow.Cells["VareNr"].Value = _value;
                  }
                  else
                     grid_lines.ActiveRow.Cells["VareNr"].Activate();
               }
               // Søg i Finanskonti
               else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
               {

                  #region Opret Form indhold og vis Wait form
                  _runWaitForm = new SplashScreen.CWaitFormSmall();
                  _runWaitForm.Show();
                  _runWaitForm.Apptext(
                     System.Windows.Forms.Application.ProductName,
                     "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                  _runWaitForm.settext1("Indlæser.. [ Finanskonti ]..", 500);
                  #endregion Opret Form indhold og vis Wait form

                  #region Fyld kartotekstabeller
                  // The account table is loaded only while it is empty; later searches reuse it.
                  if (dt_finans.Rows.Count == 0)
                     dt_finans = DBFinansKontiFunc.GetAllFianskonti();
                  #endregion Fyld kartotekstabeller

                  #region Luk WaitForm kaldt
                  _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                  _runWaitForm.CloseWaitForm(200);
                  _runWaitForm.Dispose();
                  #endregion Luk WaitForm kaldt
                  System.Windows.Forms.DialogResult diares = System.Windows.Forms.DialogResult.None;
                  // Accounts are searched by KontoNr with an empty start text, regardless of what
                  // the cell holds.
                  string _selectedvalue = Landaro.Functions.F5_search.search_of_accounts(dt_finans, "", ref diares, "KontoNr");
                  if (diares == DialogResult.OK)
                  {
                     if (_selectedvalue != "")
                        _value = _selectedvalue;
                  }
                  if (_value != "")
                  {
                     grid_lines.ActiveRow.Cells["VareNr"].Activate();
                     grid_lines.ActiveRow.Cells["VareNr"].Value = _value;

                     // The chosen account is checked right away through the finance branch of
                     // ValidateDataCellInGrid, subject to that method's column-key and change
                     // guards at its start. A failure shows the message. Success sends Tab to move
                     // on to the next cell.
                     if (!ValidateDataCellInGrid(grid_lines.ActiveCell, ref _separate_field_name))
                     {
                        if (!string.IsNullOrEmpty(_separate_field_name))
                           System.Windows.Forms.MessageBox.Show(_separate_field_name + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                     }
                     else
                     {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                     }
                  }
               }
            }
            // Vælg Art fra Projektbudget
            else if (ActiveCell1.Column.Key == "art_id")
            {
               int iProj_Hvd_Id = 0;
               // proj_hvd_id goes through a string, so a null or non-numeric value ends as 0.
               int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_hvd_id), out iProj_Hvd_Id);

               #region Opret Form indhold og vis Wait form
               _runWaitForm = new SplashScreen.CWaitFormSmall();
               _runWaitForm.Show();
               _runWaitForm.Apptext(
                  System.Windows.Forms.Application.ProductName,
                  "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
               _runWaitForm.settext1("Indlæser.. [ Arter ]..", 500);
               #endregion Opret Form indhold og vis Wait form

               #region Fyld kartotekstabeller
               // The budget types are cached per project and reloaded when the order's project
               // changes.
               if (dt_proj_arter.Rows.Count == 0 || dt_proj_arter_loaded_hvd_id != iProj_Hvd_Id)
               {
                  dt_proj_arter = DBProjbilagFunc.Get_ProjBudget_ByHvdId(iProj_Hvd_Id);
                  dt_proj_arter_loaded_hvd_id = iProj_Hvd_Id;
               }
               #endregion Fyld kartotekstabeller

               #region Luk WaitForm kaldt
               _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
               _runWaitForm.CloseWaitForm(200);
               _runWaitForm.Dispose();
               #endregion Luk WaitForm kaldt

               // The dialog shows four columns, id, text, quantity and amount, and only id and
               // text are searchable.
               GlobalFormLib.SelectSearchFromGridForm_3 showdialog = new GlobalFormLib.SelectSearchFromGridForm_3();
               // DataTable.Copy hands the dialog a separate table, so changes the dialog makes to
               // its rows do not reach the cached dt_proj_arter.
               showdialog._dtValgFra = dt_proj_arter.Copy();
               showdialog._field1_name = "id";
               showdialog._field1_title = "ArtID";
               showdialog._field1_search = true;
               showdialog._field1_width = 50;
               showdialog._field2_name = "text";
               showdialog._field2_title = "Art";
               showdialog._field2_search = true;
               showdialog._field2_width = 250;
               showdialog._field3_name = "quantity";
               showdialog._field3_title = "Antal";
               showdialog._field3_search = false;
               showdialog._field3_width = 80;
               showdialog._field4_name = "amount";
               showdialog._field4_title = "Beløb";
               showdialog._field4_search = false;
               showdialog._field4_width = 150;

               // The search box is prefilled with the line's current art_id.
               showdialog.tbx_search_col1.Text = grid_lines.ActiveRow.Cells["art_id"].Text.ToString();
               showdialog.tbSearchText.Focus();
               showdialog.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
               showdialog.empty_grid = false;
               showdialog.form_width = 443;
               showdialog.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;

               DialogResult diares = showdialog.ShowDialog();
               if (diares == DialogResult.OK)
               {
                  // On OK, the id is taken from the dialog grid's active row.
                  _value = showdialog.gridValgFrom.ActiveRow.Cells["id"].Value.ToString();
               }
               showdialog.Dispose();

               // An empty value, from cancel or a blank id, leaves art_id unchanged.
               if (_value != "")
               {
                  grid_lines.ActiveRow.Cells["art_id"].Activate();
                  grid_lines.ActiveRow.Cells["art_id"].Value = _value;
               }
               showdialog.Dispose();
            }
            // Vælg Lokation
            else if (ActiveCell1.Column.Key == "Lokation" || ActiveCell1.Column.Key == "LinieType" ||
               ActiveCell1.Column.Key == "Dim")
            {
               // These columns get no lookup; the grid only leaves edit mode.
               grid_lines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            }
         }
      }

      /// <summary>
      /// Loads the fixed texts of type note_and_passepartout and lets the user pick one. It returns
      /// the chosen text on OK, otherwise an empty string. The connection stays open for the whole
      /// search dialog.
      /// </summary>
      private string Ctrl_F()
      {
         string _value = "";
         using (Landaro.DAL.db_conn cc = new db_conn(this.Name))
         {
            #region Opret Form indhold og vis Wait form
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(
               System.Windows.Forms.Application.ProductName,
               "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);
            #endregion Opret Form indhold og vis Wait form
            System.Data.DataTable dt_faste_tekster = Landaro.DAL.db_text_archiv_func.Get_form_fixed_texts
               (Landaro.Utilities.type_fixed_text.note_and_passepartout, cc.da);

            #region Luk WaitForm kaldt
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            #endregion Luk WaitForm kaldt
            System.Windows.Forms.DialogResult diares = System.Windows.Forms.DialogResult.None;
            // The fixed texts are searched on their Text column with an empty start text.
            string _selectedvalue = Landaro.Functions.F5_search.search_of_fixed_text
               (dt_faste_tekster, "", ref diares, "Text");
            if (diares == DialogResult.OK)
               _value = _selectedvalue;
         }
         return _value;
      }

      /// <summary>
      /// Edits the line's Betegnelse in a NotatForm. On OK, the text is stored on CurrentWo_TmpLine
      /// rather than in the grid cell. Cancel on a text line sets LinieType to 1 and selects that
      /// cell. The return value is empty unless update_line fills it through its ref parameter.
      /// </summary>
      private string longtext_dialog_popup()
      {
         string retur_value = "";

         Landaro.Functions.NotatForm NotatForm2 = new Landaro.Functions.NotatForm(Landaro.Utilities.fixed_texts.note_and_passepartout);
         NotatForm2.tbNotat.Text = grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString();
         // The caret is placed at the start of the text with nothing selected.
         NotatForm2.tbNotat.Select(0, 0);

         DialogResult val = NotatForm2.ShowDialog();
         if (val == System.Windows.Forms.DialogResult.OK)
         {
            CurrentWo_TmpLine.Betegnelse = NotatForm2.tbNotat.Text;
            if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
            {
               // Only modified and added entries are counted, and SaveChanges runs only when at
               // least one exists. This persists the new Betegnelse before update_line runs.
               var trackChange_updated = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();
               var trackChange_added = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
               if (trackChange_updated.Count != 0 || trackChange_added.Count != 0)
                  WorkOrdersContext.SaveChanges();
               // update_line is called with Keys.Down and the LeveringsDato column, and it can
               // write a text into retur_value.
               this.update_line(System.Windows.Forms.Keys.Down, ref retur_value, "LeveringsDato");
            }
         }
         else
         {
            if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
            {
               grid_lines.ActiveRow.Cells["LinieType"].Value = 1; // Kommentar
               // GridFunction.select_cell is called on the LinieType cell with false.
               Landaro.Utilities.GridFunction.select_cell(grid_lines, grid_lines.ActiveRow.Cells["LinieType"], false);
            }
         }

         // The form is disposed only after its text has been read.
         NotatForm2.Dispose();
         return retur_value;
      }

      /// <summary>
      /// Edits the line's note in a NotatForm and writes the text back into the grid's note cell
      /// only on OK. It always returns an empty string.
      /// </summary>
      private string line_note_dialog_popup()
      {
         string retur_value = "";
         Landaro.Functions.NotatForm NotatForm2 = new Landaro.Functions.NotatForm(Landaro.Utilities.fixed_texts.note_and_passepartout);
         NotatForm2.tbNotat.Text = grid_lines.ActiveRow.Cells["note"].Value.ToString();
         NotatForm2.tbNotat.Select(0, 0);

         DialogResult val = NotatForm2.ShowDialog();
         if (val == System.Windows.Forms.DialogResult.OK)
         {
            grid_lines.ActiveRow.Cells["note"].Value = NotatForm2.tbNotat.Text;
         }

         NotatForm2.Dispose();
         return retur_value;
      }

   }
}
