/*
 * Recalculates a voucher header's totals from its lines, applying an optional header-level
 * discount and VAT, and writes them back through DBKøbsBilagFunc. It also loads a row's lines when
 * the row becomes active and loops over voucher headers, handing each to _temp_code to move and
 * reporting how many moved. The rest sets up the grid's printing, guards the Delete key and
 * exports to Excel. The calculation reads only the first row of the header table, so that row must
 * carry MomsKode, MomsPct and BundRabatPct.
 */
namespace Landaro.Kreditor {
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using SplashScreen;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinPrintPreviewDialog;
    using Landaro.DAL;
    using Landaro.Utilities;
    using System.Diagnostics;
    using Landaro.Functions;
   
   
    public partial class PurchBooked : Form {

      /// <summary>
      /// Needs at least one header row, and MomsKode and MomsPct must not be DBNull, or the casts
      /// throw; bilagstype and bilagsNr only select the record to update.
      /// </summary>
      private void CalcTotals(DataTable dt_lreghvd, DataTable dt_lreglin, int bilagstype, int bilagsNr) {
         decimal grand_tot = 0.00M;
         decimal vat_amount = 0.00M;
         decimal bund_rabat_ialt = 0.00M;
         decimal bund_rabat = 0.00M;
         decimal bund_rabat_moms = 0.00M;
         decimal b_line_sum = 0.00M;
         int linjemomskode = (int)dt_lreghvd.Rows[0]["MomsKode"];
         decimal momspct = (decimal)(dt_lreghvd.Rows[0]["MomsPct"]);
         // With no lines, Compute returns DBNull, the parse fails and grand_tot stays 0; the same
         // holds for the VAT base below.
         decimal.TryParse(dt_lreglin.Compute("Sum(Ialt)", "").ToString(), out grand_tot);
         // bund_rabat_moms starts as the VAT-liable base, meaning the sum of Ialt over lines whose
         // Moms is nonzero.
         decimal.TryParse(dt_lreglin.Compute("Sum(Ialt)", "Moms <> 0").ToString(), out bund_rabat_moms);
         // VAT is only charged for MomsKode 2; any other code leaves vat_amount at 0 and the sum
         // equal to the line total.
         if (linjemomskode == 2) {
            vat_amount = Math.Round((bund_rabat_moms * momspct / 100), 2, MidpointRounding.AwayFromZero);
         }

         b_line_sum = (grand_tot + vat_amount);
         //Beregn bundrabat i hovedet på bilaget.
         decimal i_rabat = 0.00M;
         // A DBNull or unparsable BundRabatPct fails the parse, and a zero or negative one fails
         // the test; both take the no-discount branch.
         if (decimal.TryParse(dt_lreghvd.Rows[0]["BundRabatPct"].ToString(), out i_rabat) && i_rabat > 0) {
            // The discount is taken from the whole total but subtracted in full from the VAT base.
            // Example: total 1000, VAT base 800, 5% and 25% give discount 50.00, base 750, VAT
            // 187.50, net 950 and sum 1137.50.
            bund_rabat = Math.Round(((grand_tot / 100) * i_rabat), 2, MidpointRounding.AwayFromZero);
            bund_rabat_moms = (bund_rabat_moms - bund_rabat);
            // VAT is recomputed here on the discounted base, only for MomsKode 2.
            vat_amount = (linjemomskode == 2) ? Math.Round((bund_rabat_moms * momspct / 100), 2, MidpointRounding.AwayFromZero) : 0.00M;
            bund_rabat_ialt = (grand_tot - bund_rabat);
            b_line_sum = (bund_rabat_ialt + vat_amount);
         } else {
            b_line_sum = (grand_tot + vat_amount);
         }

         // The stored total is the pre-discount grand_tot; the discount amount itself is not
         // passed, only the reduced VAT base, the VAT and the final sum.
         DBKøbsBilagFunc.Update_LregHvd_amounts(grand_tot, bund_rabat_moms, vat_amount, b_line_sum, bilagstype, bilagsNr);
      }

      private void BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e) {
         GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridBookedBuy, this.Name, e, df_grid_display);
      }

      private void gridBookedBuy_AfterRowActivate(object sender, EventArgs e) {
         // Only a real data row (index 0 or more) loads lines; the id cell is parsed, so an
         // unparsable id becomes 0 before GetLines is called.
         if (gridBookedBuy.ActiveRow != null && gridBookedBuy.ActiveRow.Index != -1 && gridBookedBuy.ActiveRow.Index >= 0) {
            int id_nr = 0;
            int.TryParse(gridBookedBuy.ActiveRow.Cells["id"].Value.ToString(), out id_nr);
            GetLines(id_nr);
            int added_from = 0;
            int.TryParse(gridBookedBuy.ActiveRow.Cells["added_from"].Value.ToString(), out added_from);
            annex_added_from e_added_from = new annex_added_from();
            // An unparsable added_from becomes 0; the int is cast to the enum even when no member
            // has that value.
            e_added_from = (annex_added_from)added_from;
            tb_added_from.Text = SystemEnums.GetDescription(e_added_from);
         }
      }

      /// <summary>
      /// Counts come from the header table, so total_buy includes rows that are skipped or fail to
      /// move; the wait form is first shown on the first successful move.
      /// </summary>
      private void ultraButton1_Click(object sender, EventArgs e) {

         DataTable dt_kob_booked_hea = DBKøbsBilagFunc.GetAllBookedKøbsbilagHoveder();
         int buy_nr = 0;
         int buy_bills_type = 0;
         int total_buy = dt_kob_booked_hea.Rows.Count;
         int num_moved = 0;
         int num_found = dt_kob_booked_hea.Rows.Count;
         try {
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            foreach (System.Data.DataRow dr in dt_kob_booked_hea.Rows) {
               int.TryParse(dr["BilagsNr"].ToString(), out buy_nr);
               int.TryParse(dr["BilagsType"].ToString(), out buy_bills_type);
               // Rows whose BilagsNr or BilagsType is unparsable or not positive are skipped
               // without being moved.
               if (buy_nr > 0 && buy_bills_type > 0) {
                  if (_temp_code.Move_lreg_to_purch(buy_nr, buy_bills_type) == true) {
                     num_moved++;
                     _runWaitForm.Show();
                     _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                     _runWaitForm.settext1(String.Concat("Overflytter Indkøbordre " + buy_nr.ToString() + " Antal flyttet:" + num_moved.ToString() + " af " + num_found.ToString()), 5);
                  }
               }
            }
         } catch {
            _runWaitForm.settext1("Fejl i (Overflytter Indkøbordre)", 100);
            _runWaitForm.CloseWaitForm(500);
            _runWaitForm.Dispose();
         } finally {
            _runWaitForm.Dispose();
            MessageBox.Show("Overført " + num_moved.ToString() + " af " + total_buy.ToString() + " i regnskab " + GlobalVar.ActiveCompanyName);
         }
      }

      /// <summary>
      /// Same loop as the button above but over a different header set and move call, with no wait
      /// form and no catch, so a failing move ends the loop before the message.
      /// </summary>
      private void buOpenToPurch_Click(object sender, EventArgs e) {
         DataTable dt_kob_booked_hea = DBKøbsBilagFunc.GetAllKøbsbilagHoveder();
         int buy_nr = 0;
         int buy_bills_type = 0;
         int total_buy = dt_kob_booked_hea.Rows.Count;
         int num_moved = 0;
         foreach (System.Data.DataRow dr in dt_kob_booked_hea.Rows) {
            int.TryParse(dr["BilagsNr"].ToString(), out buy_nr);
            int.TryParse(dr["BilagsType"].ToString(), out buy_bills_type);
            if (buy_nr > 0 && buy_bills_type > 0) {
               if (_temp_code.Move_lreg_tmp_to_purch(buy_nr, buy_bills_type) == true) {
                  num_moved++;
               }
            }
         }
         MessageBox.Show("Overført " + num_moved.ToString() + " af " + total_buy.ToString() + " i regnskab " + GlobalVar.ActiveCompanyName);
      }

      /// <summary>
      /// Prints landscape and scaled to one page wide, with a bold centered title and a small
      /// right-aligned footer stamped with the current date and time.
      /// </summary>
      private void gridBookedBuy_InitializePrint(object sender, CancelablePrintEventArgs e) {
         string s = "Fakturajournal (Køb)";
         e.DefaultLogicalPageLayoutInfo.PageHeader = s;
         e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 40;
         //Header
         e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
         e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
         e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;
         //Footer
         e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
         e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
         e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
         e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
         e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;
         //Page.
         e.PrintDocument.DefaultPageSettings.Landscape = true;
         e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
      }

      /// <summary>
      /// The preview repeats the landscape and width settings so it matches the printout.
      /// </summary>
      private void gridBookedBuy_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e) {
         e.PrintDocument.DefaultPageSettings.Landscape = true;
         e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
      }
      private void gridBookedBuy_KeyDown(object sender, KeyEventArgs e) {
         // Delete reaches the grid only while a cell is being edited or exactly one row is
         // selected; otherwise a message is shown and the key is marked handled so the row is not
         // deleted.
         if ((e.KeyCode == System.Windows.Forms.Keys.Delete) && (gridBookedBuy.ActiveRow != null && gridBookedBuy.ActiveRow.Index != -1)) {
            if (gridBookedBuy.ActiveCell != null && gridBookedBuy.ActiveCell.IsInEditMode == true) {
               e.Handled = false;
            } else {
               if (gridBookedBuy.ActiveRow != null && gridBookedBuy.Selected.Rows.Count == 1) {
                  e.Handled = false;
               } else {
                  MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  e.Handled = true;
               }
            }
         }
      }

      private void local_menu_ItemClick(object sender, ItemEventArgs e) {
         // The menu panel is collapsed before any action; only the "to_excel" key does anything.
         local_menu_splitter.Collapsed = true;
         switch (e.Item.Key) {
            case "to_excel":
               _runWaitForm = new SplashScreen.CWaitFormSmall();
               _runWaitForm.Show();
               _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
               _runWaitForm.settext1("Eksporter til Excel", 5);
               string saved_file_name = "";
               // On success the saved path is filled in and the user may open the file, which
               // Process.Start hands to the application registered for its type; either way the
               // wait form closes after a delay.
               if (Grid_export.excel(gridBookedBuy, ref saved_file_name) == true) {
                  _runWaitForm.settext1("Eksporter til Excel.. Udført");
                  DialogResult dialog_result = MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                  if (dialog_result == DialogResult.Yes)
                     System.Diagnostics.Process.Start(saved_file_name);
               } else
                  _runWaitForm.settext1("Eksport [ 'Fejl' ]", 1000);
               _runWaitForm.CloseWaitForm(1000);
               _runWaitForm.Dispose();
               break;
         }

      }

      protected override void Dispose(bool disposing) {
         // Designer-created components are released only on explicit disposal, not from the
         // finalizer path.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
