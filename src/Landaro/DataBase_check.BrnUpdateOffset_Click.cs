/*
 * A database check screen for the active company. One button runs three grouped queries on the
 * finance context: open customer posts per account, open supplier posts per account, and offset
 * groups whose amount sums are not zero. Each result is bound to its own grid. Binding raises each
 * grid's InitializeLayout handler, which decides which columns show and how they look. Other
 * buttons time a load of the static product list, or pass a debtor or creditor post type to
 * CancelOffSetsWithDiff.
 */
using System;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;


namespace Landaro
{
    public partial class DataBase_check : System.Windows.Forms.Form
    {
        #region Buttons

        /// <summary>
        /// Every query filters on GlobalVar.ActiveId, so the grids show whichever company is active
        /// at the moment of the click.
        /// </summary>
        private void BrnUpdateOffset_Click(object sender, EventArgs e)
        {
            try
            {
                // The context is disposed at the end of the using block, so each deferred query is
                // turned into a list before it is bound; enumerating it later would run against a
                // disposed context.
                using (var ctx = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                {
                    //--------------------------------------------------------------------------------------
                    // Find debitorer med åbne poster
                    //--------------------------------------------------------------------------------------
                    var findDebitorOfset208 = (from CustomerPosts in ctx.Debpost
                                               where CustomerPosts.Closed == false &&
                                                     CustomerPosts.Company == GlobalVar.ActiveId
                                               group CustomerPosts by CustomerPosts.KontoNr into DebpostGroup
                                               orderby DebpostGroup.Count() descending
                                               select new { Customer = DebpostGroup.Key, Count = DebpostGroup.Count() });


                    GridCustomerPosts.DataSource = findDebitorOfset208.ToList();

                    //--------------------------------------------------------------------------------------
                    // Find kreditorer med åbne poster
                    //--------------------------------------------------------------------------------------
                    var findKreditorOfset208 = (from SupplierPosts in ctx.Krepost
                                                where SupplierPosts.Closed == false &&
                                                      SupplierPosts.Company == GlobalVar.ActiveId
                                                group SupplierPosts by SupplierPosts.KontoNr into KrepostGroup
                                                orderby KrepostGroup.Count() descending
                                                select new { Supplier = KrepostGroup.Key, Count = KrepostGroup.Count() });


                    GridSupplierPosts.DataSource = findKreditorOfset208.ToList();

                    //--------------------------------------------------------------------------------------
                    // Poter som ikke er i balance
                    //--------------------------------------------------------------------------------------
                    var list2 = (from Offsets in ctx.Udligninger
                                 where Offsets.Company == GlobalVar.ActiveId
                                 group Offsets by new { Offsets.KontoNr, Offsets.PostType, Offsets.TransAkt } into OffsetsGroup
                                 where OffsetsGroup.Sum(s => s.BelobRV) != 0 &&
                                       OffsetsGroup.Sum(s => s.BelobVAL) != 0
                                 orderby OffsetsGroup.Count() descending
                                 select new 
                                 {
                                     // These property names become the grid's column keys.
                                     Customer = OffsetsGroup.Key.KontoNr,
                                     PostType = OffsetsGroup.Key.PostType,
                                     TransAkt = OffsetsGroup.Key.TransAkt,
                                     SumRV = OffsetsGroup.Sum(s => s.BelobRV),
                                     SumVAL = OffsetsGroup.Sum(s => s.BelobVAL),
                                     OffsetDate = OffsetsGroup.FirstOrDefault().Dato,
                                     Count = OffsetsGroup.Count()
                                 });


                    GridOffsetList.DataSource = list2.ToList();
                }
            }
            catch (Exception ex)
            {
                // A failure in a later query still leaves the grids already assigned in this call
                // showing their new data, while the remaining grids keep their previous source.
                System.Windows.Forms.MessageBox.Show(this, ex.Message, Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
 
        }

        #endregion

        #region loaders

        /// <summary>
        /// Hides every column, then shows only Customer and Count, in that order.
        /// </summary>
        private void GridCustomerPosts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int index=0;
            UltraGridBand band;
            band = GridCustomerPosts.DisplayLayout.Bands[0];

            int count2 = band.Columns.Count;
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.set_default(band.Columns[i], true, Activation.NoEdit, FromModul.Poster);
                // The chained assignment counts down, so the columns get positions from
                // Columns.Count - 1 to 0 in index order; for these two columns Customer gets 1 and
                // Count gets 0 until the explicit settings below replace them.
                band.Columns[i].Header.VisiblePosition = count2 = count2 - 1;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;

            }


            // The index is raised before each shown column, so Customer is placed at position 1
            // and Count at 2.
            index++;

            // These string keys must match the anonymous type's property names in the customer
            // query, or the column lookup fails.
            band.Columns["Customer"].Header.Caption = "Debitor";
            band.Columns["Customer"].Width = 100;
            band.Columns["Customer"].Header.VisiblePosition = index;
            band.Columns["Customer"].Hidden = false;
            band.Columns["Customer"].CellAppearance.TextHAlign = HAlign.Left;

            index++;

            band.Columns["Count"].Header.Caption = "Antal åbne";
            band.Columns["Count"].Width = 100;
            band.Columns["Count"].Header.VisiblePosition = index;
            band.Columns["Count"].Hidden = false;
            // Count uses the number format from tools.NumberFormat(true) instead of the grid's
            // default.
            band.Columns["Count"].FormatInfo = tools.NumberFormat(true);

            // Both arrays list the same two visible columns for the shared column setup helper.
            string[] colNames = new string[] { "Customer", "Count"};
            string[] alternateAscending = new string[] { "Customer", "Count"};

            ultragrid.set_grid_column_default_settings(band, alternateAscending, colNames, true, FromModul.Poster);

            ultragrid.set_grid_override_settings(GridCustomerPosts, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.RowSelect);


        }

        /// <summary>
        /// Does the same as the customer layout, with Supplier as the key column, captioned
        /// Kreditor.
        /// </summary>
        private void GridSupplierPosts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int index = 0;
            UltraGridBand band;
            band = GridSupplierPosts.DisplayLayout.Bands[0];

            int count2 = band.Columns.Count;
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.set_default(band.Columns[i], true, Activation.NoEdit, FromModul.Poster);
                band.Columns[i].Header.VisiblePosition = count2 = count2 - 1;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;

            }


            index++;

            // Supplier must match the property name chosen in the supplier query.
            band.Columns["Supplier"].Header.Caption = "Kreditor";
            band.Columns["Supplier"].Width = 100;
            band.Columns["Supplier"].Header.VisiblePosition = index;
            band.Columns["Supplier"].Hidden = false;
            band.Columns["Supplier"].CellAppearance.TextHAlign = HAlign.Left;

            index++;

            band.Columns["Count"].Header.Caption = "Antal åbne";
            band.Columns["Count"].Width = 100;
            band.Columns["Count"].Header.VisiblePosition = index;
            band.Columns["Count"].Hidden = false;
            band.Columns["Count"].FormatInfo = tools.NumberFormat(true);

            string[] colNames = new string[] { "Supplier", "Count" };
            string[] alternateAscending = new string[] { "Supplier", "Count" };

            ultragrid.set_grid_column_default_settings(band, alternateAscending, colNames, true, FromModul.Poster);

            ultragrid.set_grid_override_settings(GridSupplierPosts, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.RowSelect);


        }

        #endregion

        /// <summary>
        /// Only grid-level settings are applied here, so the offset columns appear as the data
        /// source provides them, with no per-column captions, widths or hiding.
        /// </summary>
        private void GridOffsetList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band;
            band = GridOffsetList.DisplayLayout.Bands[0];

 
            ultragrid.set_grid_override_settings(GridOffsetList, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.RowSelect);


        }

        private void BtnPerformanceStatiskVarelist_Click(object sender, EventArgs e)
        {
            // Two stopwatch calls with START and END labels surround the load; the first call
            // passes true for the first flag and the second passes false.
            performance.stopwatch("Load static product list [ START ]", true, true);
            // Passes false to GetStaticProductsList; the time measured covers only this call.
            ProductTools.GetStaticProductsList(false);
            performance.stopwatch("Load static product list [ END ]", false, true);

        }

        private void ultraButton37_Click(object sender, EventArgs e)
        {
            // Runs the offset cancellation for debtor posts.
            CancelOffSetsWithDiff(UdligningsPostType.Debitor);
        }

        private void ultraButton40_Click(object sender, EventArgs e)
        {
            // Runs the same cancellation for creditor posts.
            CancelOffSetsWithDiff(UdligningsPostType.Kreditor);
        }
    }
}
