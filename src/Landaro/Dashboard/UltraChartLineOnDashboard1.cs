using Infragistics.Win;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics;
using Infragistics.Win.UltraWinLiveTileView.UIElements;
using Infragistics.Win.UltraWinChart;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.Win.Misc;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Primitives;
using System.Windows.Forms;
namespace Landaro.Dashboard
{
    /// <summary>
    /// Same overlay filter as UltraChartLineOnDashboard, except that the panel sits 70 pixels lower
    /// than the tile.
    /// </summary>
    class UltraChartLineOnDashboard1 : Infragistics.Win.IUIElementCreationFilter
    {
        private LiveTile tile;//The LiveTile
        private UltraPanel panel; //UltraPanel to put the Chart in

        //The Chart
        private UltraChart chart = null;
        public UltraChartLineOnDashboard1(LiveTile tile,UltraPanel panel)
        {
            this.tile = tile;  //We will place the UltraChart on the LiveTile
            tile.CurrentSize = TileSize.Large; //Set the Tilesize to Large
            this.panel = panel; //We will place the Panel in the TileUIElement

            //Make an instance of the cahrt
            //Methods:AfterCreateChildElement():The UltraPanel is placed on the liveTile's UIElement
            chart = new UltraChart();
            chart.ChartType = ChartType.LineChart;
        }
        public UltraChart Chart
        {
            get
            {
                return chart;
            }
            set
            {
                chart = value;
            }
        }

        public LiveTile Tile
        {
            get
            {
                return tile;
            }
            set
            {
                tile = value;
            }
        }
       
       
        public void AfterCreateChildElements(Infragistics.Win.UIElement parent)
        {
            // Only this filter's own tile is handled. Any other element passes through unchanged.
            if (parent is TileUIElement && ((TileUIElement)parent).Tile == tile)
            {
                // Checking for an empty panel stops the chart from being added again each time
                // elements are recreated.
                if (panel.ClientArea.Controls.Count == 0)
                {
                    panel.ClientArea.Controls.Add(chart);
                    chart.Dock = DockStyle.Fill;
                }
                // Moves the panel 70 pixels down from the tile's top-left corner and keeps the
                // tile's size. For example, a tile at (10, 20) puts the panel at (10, 90).
                Point p = new Point(parent.Rect.Location.X, parent.Rect.Location.Y+70);
                panel.Location = p;
                panel.Size = parent.Rect.Size;
            }
        }

        /// <summary>
        /// Returning false keeps the default child element creation.
        /// </summary>
        public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            return false;
        }

        
        
    }
}
