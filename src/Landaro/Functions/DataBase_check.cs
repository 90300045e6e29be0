/*
 * Runs consistency checks on the active company's ledger data and shows the results in three
 * grids. A single button queries open customer posts, open supplier posts and offset entries whose
 * amounts do not net to zero, and binds each result list to its grid. The layout handlers then
 * hide every column and reveal only the named properties of those result lists, with Danish
 * captions. Other buttons time a load of the static product list and pass the customer or supplier
 * post type to CancelOffSetsWithDiff.
 */
using Landaro.Utilities;
using Landaro.Utilities.EF;
using FastReport.Barcode;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using LicensLib;
using MenuFormToolLib;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Filled only by BrnUpdateOffset_Click; each grid's InitializeLayout handler looks its
        /// columns up by the property names of the anonymous rows bound here.
        /// </summary>
        private UltraGrid GridOffsetList;
        private UltraGrid GridSupplierPosts;
        private UltraGrid GridCustomerPosts;

        private void BrnUpdateOffset_Click(object sender, EventArgs e)
        {
            try
            {
                // Every query below is materialised with ToList before the context is disposed, so
                // the grids hold plain lists rather than deferred queries tied to this context.
                using (LandaroFinanceEntities DeskEnt = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                {
                    // Only posts of GlobalVar.ActiveId with Closed false count, grouped per
                    // KontoNr; sorting by group size puts an account with 5 open posts above one
                    // with 2.
                    var DebitorPosts = DeskEnt.Debpost.Where(CustomerPosts => CustomerPosts.Closed == false && CustomerPosts.Company == GlobalVar.ActiveId)
                                                            .GroupBy(CustomerPosts => CustomerPosts.KontoNr)
                                                            .OrderByDescending(DebpostGroup => DebpostGroup.Count());

                    // The property names Customer and Count become the grid's column keys, so
                    // renaming them breaks the lookups in GridCustomerPosts_InitializeLayout.
                    var DebitorPostList = DebitorPosts.Select(DebpostGroup => new { Customer = DebpostGroup.Key, Count = DebpostGroup.Count() }).ToList();
                    GridCustomerPosts.DataSource = DebitorPostList;

                    // Same query for supplier posts; the projection names Supplier and Count must
                    // match GridSupplierPosts_InitializeLayout.
                    var CreditorPosts = DeskEnt.Krepost.Where(SupplierPosts => SupplierPosts.Closed == false && SupplierPosts.Company == GlobalVar.ActiveId)
                                                       .GroupBy(SupplierPosts => SupplierPosts.KontoNr)
                                                       .OrderByDescending(KrepostGroup => KrepostGroup.Count());

                    var CreditorPostList = CreditorPosts.Select(KrepostGroup => new { Supplier = KrepostGroup.Key, Count = KrepostGroup.Count() }).ToList();
                    GridSupplierPosts.DataSource = CreditorPostList;

                    // Unlike the post queries, this takes every offset entry of the company with
                    // no Closed filter, grouped by account, post type and TransAkt together.
                    var OffSetList = DeskEnt.Udligninger.Where(Offsets => Offsets.Company == GlobalVar.ActiveId)
                                             .GroupBy(Offsets => new { Offsets.KontoNr,
                                                                       Offsets.PostType,
                                                                       Offsets.TransAkt });
                    // A group survives if either currency sum is non-zero: entries of 100 and -100
                    // in BelobRV drop out unless BelobVAL also differs, while 100 and -90 leave 10
                    // and stay.
                    var OffSetDiffList = OffSetList.Where(OffsetsGroup => OffsetsGroup.Sum(s => s.BelobRV) !=0 ||
                                                                          OffsetsGroup.Sum(s => s.BelobVAL) != 0)
                                                    .OrderByDescending(OffsetsGroup => OffsetsGroup.Count());


                    // OffsetDate takes Dato from one row of the group; the query sets no order
                    // among the rows, so any row's date may be used.
                    var FinalList = OffSetDiffList.Select(OffsetsGroup => new { Customer = OffsetsGroup.Key.KontoNr,
                                                                                 PostType = OffsetsGroup.Key.PostType,
                                                                                 TransAkt = OffsetsGroup.Key.TransAkt,
                                                                                 SumRV = OffsetsGroup.Sum(s => s.BelobRV),
                                                                                 SumVAL = OffsetsGroup.Sum(s => s.BelobVAL),
                                                                                 OffsetDate = OffsetsGroup.FirstOrDefault().Dato,
                                                                                 Count = OffsetsGroup.Count()
                                    

                    }).ToList();

                    // The grids are assigned one after another, so if a later query throws, the
                    // earlier grids already show the new data while this one keeps its old list.
                    GridOffsetList.DataSource = FinalList;
                }
            }
            catch (Exception ex) 
            {
                // Any failure, including a failed connection, only shows its message; nothing is
                // rethrown or logged here.
                MessageBox.Show(ex.Message);
            }
        }

        private void GridCustomerPosts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ColPos = 0;
            UltraGridBand band = GridCustomerPosts.DisplayLayout.Bands[0]; int visable_cols = band.Columns.Count;

            // Every column is first hidden, given the default filter, excluded from the column
            // chooser and placed in reverse order: with 2 columns the first gets position 1 and
            // the second gets 0.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.set_default(band.Columns[i]);
                band.Columns[i].Header.VisiblePosition = visable_cols -= 1;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;
            }
            ColPos += 1;

            // Only the two named columns are made visible again, at positions 1 and 2, overriding
            // the positions set in the loop.
            band.Columns["Customer"].Header.Caption = "Debitor";
            band.Columns["Customer"].Width = 100;
            band.Columns["Customer"].Header.VisiblePosition = ColPos;
            band.Columns["Customer"].Hidden = false;
            band.Columns["Customer"].CellAppearance.TextHAlign = HAlign.Left;
            ColPos += 1;

            band.Columns["Count"].Header.Caption = "Antal åbne";
            band.Columns["Count"].Width = 100;
            band.Columns["Count"].Header.VisiblePosition = ColPos;
            band.Columns["Count"].Hidden = false;
            band.Columns["Count"].FormatInfo = Landaro.Utilities.tools.NumberFormat();

            // Both arrays list the same two names and are passed to the shared grid helper
            // together with the band.
            string[] hidden_columns = new string[] { "Customer",
                                                     "Count" };

            string[] columns_array = new string[] { "Customer",
                                                    "Count" };

            ultragrid.set_grid_column_default_settings(band, columns_array, hidden_columns);
            ultragrid.set_grid_override_settings(GridCustomerPosts);
        }

        /// <summary>
        /// Mirrors the customer handler, with Supplier captioned Kreditor in place of Customer.
        /// </summary>
        private void GridSupplierPosts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ColPos = 0;
            UltraGridBand band = GridSupplierPosts.DisplayLayout.Bands[0]; int visable_cols = band.Columns.Count;

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.set_default(band.Columns[i]);
                band.Columns[i].Header.VisiblePosition = visable_cols -= 1;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;
            }
            ColPos += 1;

            band.Columns["Supplier"].Header.Caption = "Kreditor";
            band.Columns["Supplier"].Width = 100;
            band.Columns["Supplier"].Header.VisiblePosition = ColPos;
            band.Columns["Supplier"].Hidden = false;
            band.Columns["Supplier"].CellAppearance.TextHAlign = HAlign.Left;
            ColPos += 1;

            band.Columns["Count"].Header.Caption = "Antal åbne";
            band.Columns["Count"].Width = 100;
            band.Columns["Count"].Header.VisiblePosition = ColPos;
            band.Columns["Count"].Hidden = false;
            band.Columns["Count"].FormatInfo = Landaro.Utilities.tools.NumberFormat();

            string[] hidden_columns = new string[] { "Supplier",
                                                     "Count" };

            string[] columns_array = new string[] { "Supplier",
                                                    "Count" };

            ultragrid.set_grid_column_default_settings(band, columns_array, hidden_columns);
            ultragrid.set_grid_override_settings(GridSupplierPosts);
        }

        private void GridOffsetList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = GridOffsetList.DisplayLayout.Bands[0];

            // Only the shared override settings are applied; no columns are hidden, so every
            // property of the offset rows shows under its own name.
            ultragrid.set_grid_override_settings(GridOffsetList);
        }

        private void BtnPerformanceStatiskVarelist_Click(object sender, EventArgs e)
        {
            // The two stopwatch calls bracket the product list load so its duration can be
            // measured.
            performance.stopwatch("Load static product list [ START ]");
            ProductTools.GetStaticProductsList(false);
            performance.stopwatch("Load static product list [ END ]", false);
        }

        private void ultraButton37_Click(object sender, EventArgs e)
        {
            // Customer side of the offset cancellation.
            CancelOffSetsWithDiff(UdligningsPostType.Debitor);
        }

        private void ultraButton40_Click(object sender, EventArgs e)
        {
            // Supplier side of the offset cancellation.
            CancelOffSetsWithDiff(UdligningsPostType.Kreditor);
        }
    }
}
