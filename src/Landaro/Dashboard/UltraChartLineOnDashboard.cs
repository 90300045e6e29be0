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
    /// Creation filter that overlays the UltraPanel holding the chart onto the element of one
    /// LiveTile. The panel is moved over the tile, not drawn inside it.
    /// </summary>
    class UltraChartLineOnDashboard : Infragistics.Win.IUIElementCreationFilter
    {
        private LiveTile tile;//The LiveTile
        private UltraPanel panel; //UltraPanel to put the Chart in

        //The Chart
        private UltraChart chart = null;
        public UltraChartLineOnDashboard(LiveTile tile,UltraPanel panel)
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
            // Only the element of this filter's own tile is handled. Elements of other tiles and
            // of the view pass through untouched.
            if (parent is TileUIElement && ((TileUIElement)parent).Tile == tile)
            {
                // Elements are recreated on every layout pass. The chart is added only while the
                // panel is empty, so it is never added twice.
                if (panel.ClientArea.Controls.Count == 0)
                {
                    panel.ClientArea.Controls.Add(chart);
                    chart.Dock = DockStyle.Fill;
                }

                // Re-syncing on each pass keeps the panel over the tile when the tile moves or
                // resizes.
                panel.Location = parent.Rect.Location;
                panel.Size = parent.Rect.Size;
            }
        }

        /// <summary>
        /// Returning false lets the tile view build its normal child elements first.
        /// </summary>
        public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            return false;
        }

        
        
    }
}
