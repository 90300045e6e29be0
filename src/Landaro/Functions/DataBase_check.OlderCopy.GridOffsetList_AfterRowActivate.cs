/*
 * When a row in the offset grid becomes active, the handler reads that row's TransAkt and PostType
 * cells and queries the Udligninger rows of the company in GlobalVar.ActiveId that carry both
 * values. It joins each match to a Debpost row (PostType 0) or a Krepost row (PostType 1) on
 * company and PostRef, and binds the projected columns to GridPostList. Any other PostType leaves
 * GridPostList as it was. The second handler applies shared Infragistics layout settings to
 * GridPostList when that grid initializes its layout.
 */
using Landaro.DAL;
using NorraRix;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class DataBase_check : Form
    {
        private void GridOffsetList_AfterRowActivate(System.Object sender, System.EventArgs e)
        {
            // The context is disposed when this block ends, so each query is materialized with
            // ToList inside it; binding the deferred query instead would enumerate it after
            // disposal.
            using (var DB = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                int TransAkt;
                int PostType;
                // TryParse leaves 0 when a cell is null or not numeric, so an empty PostType cell
                // takes the Debpost branch.
                int.TryParse(Convert.ToString(GridOffsetList.ActiveRow.Cells["TransAkt"].Value), out TransAkt);
                int.TryParse(Convert.ToString(GridOffsetList.ActiveRow.Cells["PostType"].Value), out PostType);
                // For example, an active row with TransAkt 57 and PostType 1 skips this branch and
                // lists the Krepost rows referenced by offsets with TransAkt 57 and PostType 1.
                if (PostType == 0)
                {
                    var postList = from Offsets in DB.Udligninger
                                   join Posts in DB.Debpost
                                        on new
                                        {
                                            // Both anonymous keys need the same member names and
                                            // types for the join to compile, hence the rename to
                                            // Id and the cast of PostRef to int to match Posts.id.
                                            Offsets.Company,
                                            Id = (int)Offsets.PostRef,
                                        } equals new
                                        {
                                            Company = Posts.Company,
                                            Id = Posts.id
                                        }
                                   where Offsets.Company == GlobalVar.ActiveId
                                                && Offsets.TransAkt == TransAkt
                                                && Offsets.PostType == PostType
                                   select new
                                   {
                                       Dato = Posts.Dato,
                                       BilagsNr = Posts.BilagsNr,
                                       Tekst = Posts.Tekst,
                                       KontoNr = Posts.KontoNr,
                                       BelobRV = Posts.BelobRV,
                                       BelobVAL = Posts.BelobVAL,
                                       Valuta = Posts.Valuta,
                                       TransAkt = Posts.TransAkt
                                   };
                    // The old binding is cleared before the new list is assigned.
                    GridPostList.DataSource = null;
                    GridPostList.DataSource = postList.ToList();
                }
                else if (PostType == 1)
                {
                    // This branch mirrors the one above and only joins Krepost instead of Debpost,
                    // so the bound columns keep the same names and shape.
                    var postList = from Offsets in DB.Udligninger
                                   join Posts in DB.Krepost
                                        on new
                                        {
                                            Offsets.Company,
                                            Id = (int)Offsets.PostRef,
                                        } equals new
                                        {
                                            Company = Posts.Company,
                                            Id = Posts.id
                                        }
                                   where Offsets.Company == GlobalVar.ActiveId
                                                && Offsets.TransAkt == TransAkt
                                                && Offsets.PostType == PostType
                                   select new
                                   {
                                       Dato = Posts.Dato,
                                       BilagsNr = Posts.BilagsNr,
                                       Tekst = Posts.Tekst,
                                       KontoNr = Posts.KontoNr,
                                       BelobRV = Posts.BelobRV,
                                       BelobVAL = Posts.BelobVAL,
                                       Valuta = Posts.Valuta,
                                       TransAkt = Posts.TransAkt
                                   };
                    GridPostList.DataSource = null;
                    GridPostList.DataSource = postList.ToList();
                }
            }
        }

        /// <summary>
        /// This runs when GridPostList binds a data source, so it runs again after each assignment
        /// in the activation handler.
        /// </summary>
        private void GridPostList_InitializeLayout(System.Object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = GridPostList.DisplayLayout.Bands[0];
            // ExtendLastColumn stretches the last column to fill the grid's width, and
            // EditAndSelectText makes a click enter edit mode with the cell text selected.
            ultragrid.set_grid_override_settings(GridPostList, true, true, true, true,
                                                        Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn,
                                                        Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
        }
    }
}
