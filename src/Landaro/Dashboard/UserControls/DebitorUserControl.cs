/*
 * Fills the Debitor tile group when the control loads: two wide tiles are created and each gets
 * one frame per row found for 2014, capped at 100 rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinLiveTileView;
using Landaro.BusinessLogic;


namespace Landaro.Dashboard.UserControls
{
    public partial class DebitorUserControl : UserControl
    {
        public DebitorUserControl()
        {
            InitializeComponent();

        }

        private void finansUserControl_Load(object sender, EventArgs e)
        {
            tileGroupFinans = Win8TileClass.CreateTileGroup(ultraLiveTileView1, "Debitor");

            LiveTile myLiveTileWide1 = Win8TileClass.CreateLiveTileWide(tileGroupFinans, "FinansWide1", System.Drawing.Color.Red, System.Drawing.Color.White);
            // A false return means the query gave no rows; the tile is then removed by the same
            // key passed to CreateLiveTileWide, so no empty tile stays in the group.
            if (!Win8TileClass.CreateLiveDataForTileWideOpen(myLiveTileWide1, new DateTime(2014, 1, 1), new DateTime(2014, 12, 31), 100))
                tileGroupFinans.Tiles.Remove("FinansWide1");

            LiveTile myLiveTileWide2 = Win8TileClass.CreateLiveTileWide(tileGroupFinans, "FinansWide2", System.Drawing.Color.Purple, System.Drawing.Color.White);
            if(!Win8TileClass.CreateLiveDataForTileWide(myLiveTileWide2, new DateTime(2014, 1, 1), new DateTime(2014, 12, 31), 100))
                tileGroupFinans.Tiles.Remove("FinansWide2");
        }
    }
}
