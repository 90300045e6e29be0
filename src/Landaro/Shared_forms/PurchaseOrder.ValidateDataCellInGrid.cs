/*
 * Validates and prepares lines in the purchase-order line grid, and saves the order's changes and
 * product prices. ValidateDataCellInGrid branches on the edited cell's column key. It may write
 * corrected values back into the active row and reports failure through its return value and ref
 * message. SetLineFromLineType uses SetCellSettings to set which cells of the active row can be
 * edited and which are tab stops, and clears line fields when the line type changes. check_total
 * compares the header total with a typed control amount. SavePurchaseOrderContext and
 * UpdateProductPrice write nothing while IsArchive is set. The methods share the active row of
 * GridLines, bsLineItem, PurchaseOrderContext, IsArchive and the creditor_settings flags.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities.EF;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    using Vare = Landaro.Utilities.EF.Vare;
    public partial class PurchaseOrder : Form
    {
        #region Events

        /// <summary>
        /// Returns true unless a column rule rejects the value. Columns with no rule, and column
        /// keys no case matches, pass unchanged. errormessage is set only by some failures: a
        /// rejected price on a Text line, or a declined product search, returns false and leaves
        /// the message as it was. When showNotificationPopup is false, no message box opens, so an
        /// unknown product number and a zero price both pass.
        /// </summary>
        private bool ValidateDataCellInGrid(Infragistics.Win.UltraWinGrid.UltraGridCell _cell, ref string errormessage, bool showNotificationPopup)
        {
            bool retval = true;

            try
            {
                // With no active cell, no rule runs and the method returns true. The rules mix the
                // passed cell with cells of the active row and with bsLineItem.
                if (GridLines.ActiveCell != null)
                {
                    String sAccountName = "";
                    String kontoType = "";

                    // Keys are lowered before matching, so a column key "LeveringsDato" reaches
                    // the "leveringsdato" case.
                    switch (_cell.Column.Key.ToLower())
                    {
                        case "leveringsdato":
                            try
                            {
                                // A failed parse of the stored delivery date leaves dtOrg at
                                // DateTime.MinValue, so any valid typed date then differs from it
                                // and gets written.
                                DateTime dtOrg = new DateTime();
                                DateTime.TryParse(Convert.ToString(bsLineItem.LeveringsDato), out dtOrg);
                                DateTime d;
                                string txt_value = GridLines.ActiveRow.Cells["LeveringsDato"].Text;
                                // Masked input can leave underscores in day, month or year. Each
                                // gap is filled from the same part of Addrow_date, without zero
                                // padding.
                                if (!DateTime.TryParse(txt_value, out d))
                                {
                                    // The year is filled first and the day last because "__-" also
                                    // matches the month gap. Trace "__-__-____": after the year
                                    // step it is "__-__-Y", after the month step "__-M-Y", after
                                    // the day step "D-M-Y". Running the day step first would put
                                    // the day into the month position as well.
                                    txt_value = txt_value.Replace("-____", "-" + Addrow_date.Year);
                                    txt_value = txt_value.Replace("-__-", "-" + Addrow_date.Month + "-");
                                    txt_value = txt_value.Replace("__-", Addrow_date.Day + "-");
                                }

                                // Text that still does not parse, such as an empty cell, falls
                                // back to Addrow_date, so this case never leaves the cell without
                                // a date.
                                if (!DateTime.TryParse(txt_value, out d))
                                    d = Addrow_date;

                                // The cell is written only when the date differs from the stored
                                // one, so an unchanged row is left alone.
                                if(dtOrg != d)
                                    GridLines.ActiveRow.Cells["LeveringsDato"].Value = d;
                            }
                            catch
                            {
                                // Any exception while parsing or writing the cell rejects it with
                                // an invalid-date message.
                                retval = false;
                                errormessage = "Den tastede dato er ikke lovlig!";
                            }
                            break;
                        // No rule applies to the line type column here; type changes are handled
                        // by SetLineFromLineType.
                        case "linietype":
                            break;
                        case "varenr":



                            if (retval)  // no errors before
                            {
                                // The typed item number is copied into bsLineItem before any
                                // lookup, so the product query and CalculateLine see what the user
                                // typed.
                                if (bsLineItem.VareNr != GridLines.ActiveRow.Cells["VareNr"].Text)
                                    bsLineItem.VareNr = GridLines.ActiveRow.Cells["VareNr"].Text;

                                if (bsLineItem.LinieType == (int)linedisptype.Product)
                                {
                                    // An empty item number on a product line skips the lookup and
                                    // passes.
                                    if (!String.IsNullOrEmpty(bsLineItem.VareNr))
                                    {
                                        DataTable vareDT = new DataTable();
                                        // The connection is disposed right after the query; vareDT
                                        // keeps the rows that were read.
                                        using (DAL.db_conn conn = new DAL.db_conn(this.Name))
                                        {
                                            vareDT = DAL.db_products_func.get_product_by_no(bsLineItem.VareNr, inventory_settings.product_active_if_not_active, conn.da, conn.cn);
                                        }
                                        // A matching product recalculates the line with the
                                        // cell_text approach of CalculateLine. Only an unknown
                                        // number goes on to the prompt below.
                                        if(vareDT.Rows.Count > 0)
                                            CalculateLine(cal_line_approach.use_cell_text);
                                        else
                                        {
                                            // Without a popup, an unknown product passes with
                                            // true. With a popup, Yes clears the message, opens
                                            // GridLine_F5_Vare and returns true. No returns false.
                                            if (showNotificationPopup)
                                            {
                                                if (MessageBox.Show("Vare findes ikke!" + Environment.NewLine + "Vil du søge i varekartotek?", "www.order-desk.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    retval = true;
                                                    errormessage = "";
                                                    GridLine_F5_Vare();
                                                }
                                                else
                                                {
                                                    retval = false;
                                                }
                                            }
                                            else
                                            {
                                                //Skip                                         
                                            }


                                        }
                                    }
                                }
                                else if (bsLineItem.LinieType == (int)linedisptype.Account)
                                {
                                    // Account checks run in a fixed order, and each runs only if
                                    // the one before passed, so errormessage names the first
                                    // failure: the account has no name, the account type is not
                                    // exactly "Konto", or the account is blocked. The account
                                    // number is read from the passed cell's text, not from the
                                    // VareNr cell of the active row.
                                    sAccountName = GetFinanskontoNavn(_cell.Text.ToString());
                                    if (sAccountName == "")
                                    {
                                        retval = false;
                                        errormessage = "Konto findes ikke, eller kontonummer mangler ";
                                    }
                                    if (retval == true)
                                    {
                                        kontoType = GetFinanskontoKontoType(_cell.Text.ToString());
                                        // The comparison is exact and case-sensitive, so any other
                                        // type string is rejected and quoted in the message.
                                        if (kontoType != "Konto")
                                        {
                                            retval = false;
                                            errormessage = "Bogføring ikke tilladt på konti af typen " + kontoType;

                                        }
                                    }
                                    if (retval == true)
                                    {
                                        if (GetFinanskontoBlocked(_cell.Text.ToString()))
                                        {
                                            retval = false;
                                            errormessage = "Direkte bogføring ikke tilladt på konto [Spærret] ";
                                        }
                                    }

                                }
                            }



                            break;
                        case "betegnelse":
                            break;
                        case "antal":
                            {
                                // Quantity rules are applied to every line type except Text, whose
                                // quantity cell is locked.
                                if (bsLineItem.LinieType != (int)linedisptype.Text)
                                {
                                    // Text that does not parse gives 0, so non-numeric quantity
                                    // text is rejected by the zero rule below.
                                    Decimal d;
                                    decimal.TryParse(_cell.Text, out d);

                                    // org holds the cell's stored Value from before the edit and
                                    // is used to put the quantity back when it is rejected.
                                    Decimal org;
                                    decimal.TryParse(Convert.ToString(_cell.Value), out org);

                                    // The batch/serial rule applies only when
                                    // GlobalVar.BatchSerie_new_way is set. A line with a batch or
                                    // serial number and a typed quantity of -2 is rejected and
                                    // restored. The same -2 on a line without one passes here.
                                    if (GlobalVar.BatchSerie_new_way)
                                    {
                                        if (d <= 0 && (!String.IsNullOrEmpty(bsLineItem.batch_number) || !String.IsNullOrEmpty(bsLineItem.serial_number)) && GlobalVar.BatchSerie_new_way)
                                        {
                                            errormessage = "Antal på linjer med batch/serie -nr. skal være større end 0.";
                                            GridLines.ActiveRow.Cells["Antal"].Value = org;
                                            retval = false;
                                        }
                                        else
                                        {
                                            retval = true;
                                        }
                                    }

                                    if (retval)
                                    {
                                        // The zero rule applies whether or not the batch flag is
                                        // set. Negative quantities other than the batch case are
                                        // not rejected here.
                                        if (d == 0)
                                            retval = false;

                                        if (!retval)
                                        {
                                            // The message uses the column key, so it reads "Antal
                                            // kan ikke være 0".
                                            errormessage = _cell.Column.Key + " kan ikke være 0";
                                            GridLines.ActiveRow.Cells["Antal"].Value = org;
                                        }
                                    }
                                }
                            }

                            break;
                        case "lokation":
                            break;
                        case "dim":
                            break;
                        // On non-Text lines, a price must be numeric and not negative. A zero
                        // price asks for confirmation only when popups are on, and passes silently
                        // otherwise. Text lines accept only a numeric zero.
                        case "pris":
                            {
                                if (bsLineItem.LinieType != (int)linedisptype.Text)
                                {
                                    if (ToolLib.ToolCase.IsNumeric(_cell.Text))
                                    {
                                        // Convert.ToDecimal parses with the current culture.
                                        if (Convert.ToDecimal(_cell.Text) < 0)
                                        {
                                            retval = false;
                                            errormessage = _cell.Column.Key + " skal være et positivt tal";
                                        }
                                        else if (Convert.ToDecimal(_cell.Text) == 0)
                                        {
                                            if (showNotificationPopup)
                                            {
                                                if (MessageBox.Show(_cell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.order-desk.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                    retval = true;
                                                else
                                                    retval = false;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        retval = false;
                                        errormessage = _cell.Column.Key + " skal være et tal større end eller lig med 0";
                                    }
                                }
                                else if (bsLineItem.LinieType == (int)linedisptype.Text)
                                {
                                    if (ToolLib.ToolCase.IsNumeric(_cell.Text))
                                    {
                                        // This key comparison is exact and case-sensitive, unlike
                                        // the lowered switch key. A rejection here sets no
                                        // message.
                                        if (_cell.Column.Key == "Pris" && Convert.ToDecimal(_cell.Text) != 0)
                                        {
                                            retval = false;
                                        }
                                    }
                                    else
                                    {
                                        retval = false;
                                    }

                                }
                            }
                            break;
                        // The remaining columns have no rule and keep retval true.
                        case "rabatpct":
                            break;
                        case "ialt":
                            break;
                        case "arbj_proj_type":
                            break;
                        case "proj_hvd_id":
                            break;
                        case "art_id":
                            break;
                        case "sales_price":
                            break;
                        case "employee_id":
                            break;
                        case "list_price":
                            break;


                        case "enhed":

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the cell is rejected.
                retval = false;
                // The timestamp argument is DateTime.Now as text with slashes and spaces turned
                // into underscores and colons removed.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ValidateDataCellInGrid (#FULL)", ex, get_error_detail(""));

            }
            // The result is true unless a rule or an exception set it to false.
            return retval;
        }

        /// <summary>
        /// Compares the header total with the typed control amount only while the check box is
        /// ticked, and clears the previous difference text first. Unparseable or null values count
        /// as 0. The header is the one the screen shows (bound while the header's bindings are added):
        /// the posted order's in the archive.
        /// </summary>
        private bool check_total()
        {
            bool retval = true;
            tbx_total_check_error.Text = "";
            if (cb_use_total_check.CheckState == CheckState.Checked)
            {
                Decimal salgsværdi;
                // IsArchive selects the archive header. Convert.ToString of null gives an empty
                // string, which fails to parse and leaves 0.
                decimal.TryParse(Convert.ToString(IsArchive ? OrderDetailArchive.Ialt : OrderDetail.Ialt), out salgsværdi);
                Decimal i_alt;
                decimal.TryParse(Convert.ToString(IsArchive ? OrderDetailArchive.total_check_value : OrderDetail.total_check_value), out i_alt);

                // The comparison uses unrounded values while the text shows two decimals. A total
                // of 1000 against a control of 1000.125 fails and shows "Difference: 0.13"
                // (midpoint rounded away from zero). A gap of 0.001 fails and shows 0.00. A
                // positive difference means the control amount is higher.
                if (salgsværdi != i_alt)
                {
                    tbx_total_check_error.Text = "Difference: " + Math.Round((i_alt - salgsværdi), 2, MidpointRounding.AwayFromZero).ToString();
                    retval = false;
                }
            }
            return retval;

        }


        /// <summary>
        /// Saves every pending change in PurchaseOrderContext and returns the count SaveChanges
        /// reports. An archived order is never saved and gives 0.
        /// </summary>
        private int SavePurchaseOrderContext(bool HeaderChanged = false)
        {
            var entities = PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
            var entities1 = PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();

            int retval = 0;
            if (!IsArchive)
                retval = PurchaseOrderContext.SaveChanges();
            return retval;
        }



        /// <summary>
        /// Returns true only when a product line's master product record was changed and saved. It
        /// returns false on an archived order, for other line types, for an unknown number, when no
        /// value changed and after an exception. ChangeType selects which one price field may be
        /// copied from the line to the product.
        /// </summary>
        private bool UpdateProductPrice(TypesOfPrices ChangeType = TypesOfPrices.KostPris)
        {
            bool retval = false;

            if (!IsArchive)
            {
                try
                {

                    // Only line type 1 updates product prices.
                    if (bsLineItem.LinieType == 1) //Vare
                    {
                        // A separate context, with its own connection string from
                        // EF_Tools.ChangeConnStr, is used so that the purchase-order context is
                        // not saved here.
                        using (LandaroStdDirectoriesEntities context = new LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            // The first product whose VareNr matches is used; when none matches,
                            // nothing is written and false is returned.
                            Vare vare = context.Vare.Where(w => w.VareNr == bsLineItem.VareNr).FirstOrDefault();
                            if (vare != null)
                            {
                                switch (ChangeType)
                                {
                                    case TypesOfPrices.KostPris:
                                        int number = 0;
                                        // KostPrisModel goes through a string into an int. A value
                                        // that does not parse becomes 0 before the cast to
                                        // VareKostPrisModel.
                                        int.TryParse(Convert.ToString(vare.KostPrisModel), out number);
                                        VareKostPrisModel m = (VareKostPrisModel)number;

                                        // The cost price is written only under the F_Kostpris
                                        // model, with the setting on, and when the value differs.
                                        // Equal values are skipped so that SaveChanges reports 0
                                        // and nothing is refreshed.
                                        if (m == VareKostPrisModel.F_Kostpris && creditor_settings.buy_product_lines_upd_cost_prices && vare.StdKost != bsLineItem.Pris)
                                            vare.StdKost = bsLineItem.Pris;
                                        break;
                                    case TypesOfPrices.ListPris:
                                        if (creditor_settings.buy_product_lines_upd_list_prices && vare.StdKostDiscount != bsLineItem.list_price)
                                            vare.StdKostDiscount = bsLineItem.list_price;

                                        break;
                                    case TypesOfPrices.SalesPris:
                                        {
                                            if (creditor_settings.buy_product_lines_upd_sales_prices && vare.StdSalg != bsLineItem.sales_price)
                                                vare.StdSalg = bsLineItem.sales_price;
                                        }
                                        break;
                                }

                                if (!IsArchive)
                                {
                                    // Only a save that changed rows refreshes the static product
                                    // list for this item number and returns true.
                                    if (context.SaveChanges() > 0)
                                    {
                                        using (var conn = new DAL.db_conn(this.Name))
                                        {
                                            Landaro.Utilities.ProductTools.AddUpdStaticProductsToList(bsLineItem.VareNr, false);
                                        }
                                        retval = true;
                                    }

                                }
                            }
                        }
                    }


                }
                catch (Exception ex)
                {
                    // Exceptions are logged and the method returns false.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs UpdateProductPrice (#FULL)", ex, "");
                }
            }
            return retval;
        }

        #endregion



      


        /// <summary>
        /// Sets the cell's activation and turns the bool into the grid's three-state tab-stop
        /// value.
        /// </summary>
        private void SetCellSettings(Infragistics.Win.UltraWinGrid.UltraGridCell Cell, Infragistics.Win.UltraWinGrid.Activation activation, bool TabStop)
        {
            Cell.Activation = activation;

            if (TabStop)
            {
                Cell.TabStop = Infragistics.Win.DefaultableBoolean.True;
            }
            else
            {
                Cell.TabStop = Infragistics.Win.DefaultableBoolean.False;
            }

        }

        /// <summary>
        /// Every call first makes the line's value cells editable, with tab stops from
        /// creditor_settings. It then fixes the computed and display cells. Line fields are cleared
        /// only when the stored line is missing or its type differs from bsLineItem, so revisiting
        /// an unchanged line keeps its data.
        /// </summary>
        private void SetLineFromLineType()
        {
            if (GridLines.ActiveRow != null)
            {
                // Unlocking everything first lets a line that switches from Text to another type
                // get its value cells back. The Text branch below locks them again.
                SetCellSettings(GridLines.ActiveRow.Cells["LeveringsDato"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.linedate_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["LinieType"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.linetype_field_tab);
                // The item number cell is always a tab stop, whatever the settings say.
                SetCellSettings(GridLines.ActiveRow.Cells["VareNr"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, true);
                SetCellSettings(GridLines.ActiveRow.Cells["Betegnelse"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.description_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["Antal"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.quantity_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["Lokation"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.location_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["Dim"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.dimensions_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["Pris"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.price_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["Avance"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.avance_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["RabatPct"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.discount_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["Proj_hvd_id"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.external_no_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["sales_price"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.sales_price_field_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["list_price"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.list_price_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["tax_code"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.tax_code_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["Enhed"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.line_column_unit_tab);
                SetCellSettings(GridLines.ActiveRow.Cells["note"], Infragistics.Win.UltraWinGrid.Activation.AllowEdit, Parameters.creditor_settings.line_column_note_tab);



                // The total is never edited. The note, batch, serial and line-number cells can
                // take focus but not edits.
                SetCellSettings(GridLines.ActiveRow.Cells["Ialt"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                SetCellSettings(GridLines.ActiveRow.Cells["NotatText"], Infragistics.Win.UltraWinGrid.Activation.ActivateOnly, false);
                SetCellSettings(GridLines.ActiveRow.Cells["BatchNoText"], Infragistics.Win.UltraWinGrid.Activation.ActivateOnly, false);
                SetCellSettings(GridLines.ActiveRow.Cells["SerieNrText"], Infragistics.Win.UltraWinGrid.Activation.ActivateOnly, false);
                SetCellSettings(GridLines.ActiveRow.Cells["LinieNr"], Infragistics.Win.UltraWinGrid.Activation.ActivateOnly, false);

                // A negative line type skips the comparison and resets every field in the else
                // branch.
                if (bsLineItem.LinieType >= 0)
                {
                    // AsNoTracking reads the stored row rather than the tracked entity, so
                    // LinieType is compared against the saved value and not the pending one. A
                    // null result means the line has no stored row yet.
                    PurchLine_TMP lin = PurchaseOrderContext.PurchLine_TMP.AsNoTracking().Where(me => me.Id == bsLineItem.Id).FirstOrDefault();

                    if (lin == null || (bsLineItem.LinieType) != (lin.LinieType))
                    {
                        // The item number is cleared in both bsLineItem and the grid cell, so an
                        // old number does not survive a type change.
                        bsLineItem.VareNr = "";
                        GridLines.ActiveRow.Cells["VareNr"].Value = "";
                        // A Text line locks every value cell except date, type, item number and
                        // description. It forces quantity 1, price 0 and discount 0, then
                        // recalculates with zeros.
                        if (bsLineItem.LinieType == (int)linedisptype.Text)
                        {
                            bsLineItem.VareNr = ""; 
                            if(creditor_settings.description_field_upd)
                                bsLineItem.Betegnelse = ""; 
                            bsLineItem.Antal = 1.00M;

                            SetCellSettings(GridLines.ActiveRow.Cells["Antal"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["Lokation"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["Dim"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["Pris"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["Avance"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["RabatPct"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["Proj_hvd_id"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["sales_price"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["list_price"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["tax_code"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["Enhed"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);
                            SetCellSettings(GridLines.ActiveRow.Cells["note"], Infragistics.Win.UltraWinGrid.Activation.NoEdit, false);


                            bsLineItem.Pris = 0.00M;
                            bsLineItem.RabatPct = 0.00M;

                            CalculateLine(cal_line_approach.use_zero);
                        }
                        else if (bsLineItem.LinieType == (int)linedisptype.Product)
                        {
                            // Product and account lines clear each field only when its matching
                            // _upd setting is on, so a field whose setting is off keeps its old
                            // value after the type change.
                            if(creditor_settings.description_field_upd)
                                bsLineItem.Betegnelse = "";
                            if(creditor_settings.quantity_field_upd)
                                bsLineItem.Antal = 1.00M;
                            if(creditor_settings.price_field_upd)
                                bsLineItem.Pris = 0.00M;
                            if (creditor_settings.discount_field_upd)
                                bsLineItem.RabatPct = 0.00M;
                            if (creditor_settings.sales_price_field_upd)
                                bsLineItem.sales_price = 0.00M;
                            if (creditor_settings.list_price_upd)
                                bsLineItem.list_price = 0.00M;
                            if (creditor_settings.line_column_unit_upd)
                                bsLineItem.Enhed = "";
                            if (creditor_settings.location_field_upd)
                                bsLineItem.Lokation = "";


                            CalculateLine(cal_line_approach.use_zero);
                        }
                        else if (bsLineItem.LinieType == (int)linedisptype.Account)
                        {
                            if (creditor_settings.description_field_upd)
                                bsLineItem.Betegnelse = "";
                            if (creditor_settings.quantity_field_upd)
                                bsLineItem.Antal = 1.00M;
                            if (creditor_settings.price_field_upd)
                                bsLineItem.Pris = 0.00M;
                            if (creditor_settings.discount_field_upd)
                                bsLineItem.RabatPct = 0.00M;
                            if (creditor_settings.sales_price_field_upd)
                                bsLineItem.sales_price = 0.00M;
                            if (creditor_settings.list_price_upd)
                                bsLineItem.list_price = 0.00M;
                            if (creditor_settings.line_column_unit_upd)
                                bsLineItem.Enhed = "";
                            if (creditor_settings.location_field_upd)
                                bsLineItem.Lokation = "";

               
                            CalculateLine(cal_line_approach.use_zero);
                        }
                    }
                }
                else
                {
                    // A negative line type resets all fields without checking settings. It also
                    // removes the drop-down list from the item number cell.
                    bsLineItem.VareNr = "";
                    bsLineItem.Betegnelse = "";
                    bsLineItem.Antal = 1.00M;
                    bsLineItem.Pris = 0.00M;
                    bsLineItem.RabatPct = 0.00M;
                    bsLineItem.sales_price = 0.00M;
                    bsLineItem.list_price = 0.00M;
                    bsLineItem.Enhed = "";
                    GridLines.ActiveRow.Cells["VareNr"].ValueList = null;
                    CalculateLine(cal_line_approach.use_zero);
                }
            }
        }
    }
}
