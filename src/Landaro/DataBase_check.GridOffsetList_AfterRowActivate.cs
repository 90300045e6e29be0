/*
 * Shows the posts behind an offset: when a row in GridOffsetList becomes active, its TransAkt and
 * PostType cells choose which Udligninger records to read. Those records are joined to the debtor
 * (Debpost) or creditor (Krepost) posts, and the resulting rows are bound to GridPostList. Each
 * activation opens its own context and disposes of it after the query has run. The layout handler
 * then applies shared grid settings to GridPostList.
 */
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro
{
    public partial class DataBase_check : Form
    { 

        private void GridOffsetList_AfterRowActivate(object sender, EventArgs e)
        {

            // The context is disposed when this block ends, so each query is materialized with
            // ToList inside it.
            using (var context = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                int id;
                // An empty or non-numeric cell leaves the value at 0, so a row with no PostType
                // falls into the debtor branch with id 0.
                int.TryParse(Convert.ToString(GridOffsetList.ActiveRow.Cells["TransAkt"].Value), out id);
                int posttype;
                int.TryParse(Convert.ToString(GridOffsetList.ActiveRow.Cells["PostType"].Value), out posttype);


                // Only 0 and 1 are handled; any other PostType leaves GridPostList showing the
                // rows from the previous activation.
                if (posttype == 0) //deb
                {
                    // The join matches on company plus PostRef cast to int against the post id.
                    // The Where clause limits results to the active company and to this row's
                    // TransAkt and PostType.
                    var PostList = context.Udligninger
                        .Join(context.Debpost,
                        Offsets => new { Offsets.Company, Id = (int)Offsets.PostRef },
                        Posts => new { Posts.Company, Id = Posts.id },
                        (Offsets, Posts) => new { Offsets, Posts })
                        .Where(h => h.Offsets.Company == GlobalVar.ActiveId && h.Offsets.TransAkt == id && h.Offsets.PostType == posttype)
                        .Select(h => new
                        {
                            PostDato = h.Posts.Dato,
                            BilagsNr = h.Posts.BilagsNr,
                            Tekst = h.Posts.Tekst,
                            KontoNr = h.Posts.KontoNr,
                            BelobRV = h.Posts.BelobRV,
                            BelobVAL = h.Posts.BelobVAL,
                            Valuta = h.Posts.Valuta,
                            TransAkt = h.Posts.TransAkt
                        })
                        .ToList();
                    // The old binding is cleared before the new list is assigned.
                    GridPostList.DataSource = null;
                    GridPostList.DataSource = PostList;
                }

                if (posttype == 1) //kre
                {
                    var PostList = context.Udligninger
                        .Join(context.Krepost,
                        Offsets => new { Offsets.Company, Id = (int)Offsets.PostRef },
                        Posts => new { Posts.Company, Id = Posts.id },
                        (Offsets, Posts) => new { Offsets, Posts })
                        .Where(h => h.Offsets.Company == GlobalVar.ActiveId && h.Offsets.TransAkt == id && h.Offsets.PostType == posttype)
                        .Select(h => new
                        {
                            PostDato = h.Posts.Dato,
                            BilagsNr = h.Posts.BilagsNr,
                            Tekst = h.Posts.Tekst,
                            KontoNr = h.Posts.KontoNr,
                            BelobRV = h.Posts.BelobRV,
                            BelobVAL = h.Posts.BelobVAL,
                            Valuta = h.Posts.Valuta,
                            TransAkt = h.Posts.TransAkt
                        })
                        .ToList();
                    GridPostList.DataSource = null;
                    GridPostList.DataSource = PostList;
                }
                

            }

        }

        private void GridPostList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = GridPostList.DisplayLayout.Bands[0];

            // Autofit extends the last column, and clicking a cell selects the whole row.
            Functions.ultragrid.set_grid_override_settings(GridPostList, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.RowSelect);
        }
    }
}
