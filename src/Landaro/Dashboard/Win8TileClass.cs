/*
 * Builds Live Tile View content for the dashboard: a named group, wide tiles whose animated frames
 * are filled row by row from a DataTable, and a large tile that hosts a line chart. Callers create
 * a group, add a wide tile to it, then pass the tile to one of the CreateLiveDataForTileWide
 * methods. Most of these run a booking query; the Finans variant builds a fixed month table
 * through LoadSchema then LoadData. Each adds one ten-second frame per row and returns false on an
 * empty table so the caller can remove the tile. CreateLiveTileLargeChart feeds the same month
 * table into an UltraChart that a creation filter places over the tile.
 */
using System;
using Infragistics.Shared;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win;
using System.Drawing;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Serialization;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Presentation;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Serialization;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles.Orthogonal;
using Infragistics.UltraChart.Data.Programmatic;
using Infragistics.UltraChart.Data.Internal;
using Infragistics.UltraChart.Data.Extensions;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Landaro.BusinessLogic;
using System.Data;
using BookingFuncs = Landaro.Functions.BookingFuncs;
namespace Landaro.Dashboard
{
    public class Win8TileClass
    {
        /// <summary>
        /// Uses one string as both the group's key and its header text, so the group can be found
        /// later by the name it shows; the header text is set to black.
        /// </summary>
        public static TileGroup CreateTileGroup(UltraLiveTileView _ultraLiveTileView, string _KeyAndCaption)
        {
            TileGroup myTileGroup = _ultraLiveTileView.Groups.Add(_KeyAndCaption);
            myTileGroup.Text = _KeyAndCaption;
            myTileGroup.TextAreaAppearance.Normal.ForeColor = Color.Black;

            return myTileGroup;
        }
        /// <summary>
        /// Sets both the size shown now and the Sizing option to Wide; with the gradient turned
        /// off, the given back colour fills the tile as a flat colour.
        /// </summary>
        public static LiveTile CreateLiveTileWide(TileGroup _tileGroup, string _key, Color _backColor, Color _foreColor)
        {
            LiveTile myWikiLinkTile = _tileGroup.Tiles.AddLiveTile(_key);
            myWikiLinkTile.CurrentSize = TileSize.Wide;
            myWikiLinkTile.Sizing = TileSizing.Wide;
            myWikiLinkTile.Appearance.Normal.ForeColor = _foreColor;
            myWikiLinkTile.Appearance.Normal.BackColor = _backColor;
            myWikiLinkTile.Appearance.Normal.BackGradientStyle = GradientStyle.None;
            return myWikiLinkTile;
        }
        /// <summary>
        /// Turns the rows from GetSalesEnclosures into frames on the given tile: each row becomes
        /// one wide frame showing that row's FakKundeNavn and Total, next to the sum of Total over
        /// all rows and the row count. Returns false and adds nothing when there are no rows.
        /// Frames are appended, so calling it twice on one tile doubles them.
        /// </summary>
        public static bool CreateLiveDataForTileWide(LiveTile _liveTile, DateTime _dateFrom, DateTime _dateTo, int _selectTop)
        {
            bool thisLiveData = true;
            // The returned table must have Total and FakKundeNavn columns, or Compute and the row
            // lookups below throw.
            DataTable liveTileData = BookingFuncs.GetSalesEnclosures(_dateFrom, _dateTo, _selectTop);
            // The sum is taken once, before the empty check; with no rows the loop never runs, so
            // the sum is never parsed in that case.
            object total = liveTileData.Compute("Sum(Total)", "");
            string saldo = total.ToString();
            if (liveTileData.Rows.Count == 0)
            {
                
                thisLiveData = false;
            }
            else
            {
                thisLiveData = true;
                
                // Frames are added in row order, so the tile cycles through the rows in the order
                // the query returns them.
                foreach (DataRow rowFrame in liveTileData.Rows)
                {
                    LiveTileFrameWide liveTileFrame = new LiveTileFrameWide();

                    //Animation , Interval for the LiveTileFrame
                    liveTileFrame.Animation = TileFrameAnimation.WipeRight;//Right to left
                    // Each frame stays ten seconds, so 100 rows make a cycle of about 1000 seconds
                    // before the first row shows again.
                    liveTileFrame.Interval = TimeSpan.FromSeconds(10);
                    _liveTile.DefaultView.WideFrames.Add(liveTileFrame); //Add the liveTileFrame to the LiveTileView


                    //LiveTileView Content for this LiveTileFrameWide
                    TileWideBlockAndText01 liveTileContent = new TileWideBlockAndText01();
                    //Set the four strings

                    liveTileContent.TextBody1.Text = rowFrame["FakKundeNavn"].ToString();
                    // Grouping and two decimals: a Total of 12345.5 shows as 12,345.50 under an
                    // English culture; ToString and double.Parse both use the current culture, so
                    // the round trip keeps the value.
                    liveTileContent.TextBody2.Text = string.Format("{0:#,##0.00}", double.Parse(rowFrame["Total"].ToString()));
                    liveTileContent.TextBody3.Text = "Faktura";
                    liveTileContent.TextBody4.Text = string.Format("{0:#,##0.00}", double.Parse(saldo));
                    
                    // TextBlock and TextBody4 are the same on every frame: with 3 rows totalling
                    // 100, 200 and 50, each frame shows 3 and 350.00.
                    liveTileContent.TextBlock.Text = liveTileData.Rows.Count.ToString();
                    liveTileContent.TextSubBlock.Text = "Faktura";
                    liveTileFrame.Content = liveTileContent;
                }


            }
            return thisLiveData;


        }


        /// <summary>
        /// Same frame building as CreateLiveDataForTileWide, but reads GetSalesEnclosuresOpen and
        /// labels the frames "Åbne ordre" and "Ordre"; DebitorUserControl uses it for the
        /// FinansWide1 tile.
        /// </summary>
        public static bool CreateLiveDataForTileWideOpen(LiveTile _liveTile, DateTime _dateFrom, DateTime _dateTo, int _selectTop)
        {
            bool thisLiveData = true;
            DataTable liveTileData = BookingFuncs.GetSalesEnclosuresOpen(_dateFrom, _dateTo, _selectTop);
            object total = liveTileData.Compute("Sum(Total)", "");
            string saldo = total.ToString();
            if (liveTileData.Rows.Count == 0)
            {
                
                thisLiveData = false;
            }
            else
            {
                thisLiveData = true;
                
                foreach (DataRow rowFrame in liveTileData.Rows)
                {
                    LiveTileFrameWide liveTileFrame = new LiveTileFrameWide();

                    //Animation , Interval for the LiveTileFrame
                    liveTileFrame.Animation = TileFrameAnimation.WipeRight;//Right to left
                    liveTileFrame.Interval = TimeSpan.FromSeconds(10);
                    _liveTile.DefaultView.WideFrames.Add(liveTileFrame); //Add the liveTileFrame to the LiveTileView


                    //LiveTileView Content for this LiveTileFrameWide
                    TileWideBlockAndText01 liveTileContent = new TileWideBlockAndText01();
                    //Set the four strings

                    liveTileContent.TextBody1.Text = rowFrame["FakKundeNavn"].ToString();
                    liveTileContent.TextBody2.Text = string.Format("{0:#,##0.00}", double.Parse(rowFrame["Total"].ToString()));
                    liveTileContent.TextBody3.Text = "Åbne ordre";
                    liveTileContent.TextBody4.Text = string.Format("{0:#,##0.00}", double.Parse(saldo));
                    
                    liveTileContent.TextBlock.Text = liveTileData.Rows.Count.ToString();
                    liveTileContent.TextSubBlock.Text = "Ordre";
                    liveTileFrame.Content = liveTileContent;
                }


            }
            return thisLiveData;


        }

        /// <summary>
        /// Same frame building over GetKobEnclosures, whose table must likewise have FakKundeNavn
        /// and Total columns.
        /// </summary>
        public static bool CreateLiveDataForTileWideKre(LiveTile _liveTile, DateTime _dateFrom, DateTime _dateTo, int _selectTop)
        {
            bool thisLiveData = true;
            DataTable liveTileData = BookingFuncs.GetKobEnclosures(_dateFrom, _dateTo, _selectTop);
            object total = liveTileData.Compute("Sum(Total)", "");
            string saldo = total.ToString();
            if (liveTileData.Rows.Count == 0)
            {
                thisLiveData = false;
            }
            else
            {
                thisLiveData = true;

                foreach (DataRow rowFrame in liveTileData.Rows)
                {
                    LiveTileFrameWide liveTileFrame = new LiveTileFrameWide();

                    //Animation , Interval for the LiveTileFrame
                    liveTileFrame.Animation = TileFrameAnimation.WipeRight;//Right to left
                    liveTileFrame.Interval = TimeSpan.FromSeconds(10);
                    _liveTile.DefaultView.WideFrames.Add(liveTileFrame); //Add the liveTileFrame to the LiveTileView


                    //LiveTileView Content for this LiveTileFrameWide
                    TileWideBlockAndText01 liveTileContent = new TileWideBlockAndText01();
                    //Set the four strings

                    liveTileContent.TextBody1.Text = rowFrame["FakKundeNavn"].ToString();
                    liveTileContent.TextBody2.Text = string.Format("{0:#,##0.00}", double.Parse(rowFrame["Total"].ToString()));
                    liveTileContent.TextBody3.Text = "Opdateret faktura";
                    liveTileContent.TextBody4.Text = string.Format("{0:#,##0.00}", double.Parse(saldo));
                    
                    liveTileContent.TextBlock.Text = liveTileData.Rows.Count.ToString();
                    liveTileContent.TextSubBlock.Text = "Faktura";
                    liveTileFrame.Content = liveTileContent;
                }


            }
            return thisLiveData;


        }


        /// <summary>
        /// Same frame building over GetKobEnclosuresOpen, labelled "Åbne indkøb" and "Indkøb".
        /// </summary>
        public static bool CreateLiveDataForTileWideOpenKre(LiveTile _liveTile, DateTime _dateFrom, DateTime _dateTo, int _selectTop)
        {
            bool thisLiveData = true;
            DataTable liveTileData = BookingFuncs.GetKobEnclosuresOpen(_dateFrom, _dateTo, _selectTop);
            object total = liveTileData.Compute("Sum(Total)", "");
            string saldo = total.ToString();
            if (liveTileData.Rows.Count == 0)
            {
                thisLiveData = false;
            }
            else
            {
                thisLiveData = true;
                
                foreach (DataRow rowFrame in liveTileData.Rows)
                {
                    LiveTileFrameWide liveTileFrame = new LiveTileFrameWide();

                    //Animation , Interval for the LiveTileFrame
                    liveTileFrame.Animation = TileFrameAnimation.WipeRight;//Right to left
                    liveTileFrame.Interval = TimeSpan.FromSeconds(10);
                    _liveTile.DefaultView.WideFrames.Add(liveTileFrame); //Add the liveTileFrame to the LiveTileView


                    //LiveTileView Content for this LiveTileFrameWide
                    TileWideBlockAndText01 liveTileContent = new TileWideBlockAndText01();
                    //Set the four strings

                    liveTileContent.TextBody1.Text = rowFrame["FakKundeNavn"].ToString();
                    liveTileContent.TextBody2.Text = string.Format("{0:#,##0.00}", double.Parse(rowFrame["Total"].ToString()));
                    liveTileContent.TextBody3.Text = "Åbne indkøb";
                    liveTileContent.TextBody4.Text = string.Format("{0:#,##0.00}", double.Parse(saldo));

                    liveTileContent.TextBlock.Text = liveTileData.Rows.Count.ToString();
                    liveTileContent.TextSubBlock.Text = "Indkøb";
                    liveTileFrame.Content = liveTileContent;
                }


            }
            return thisLiveData;


        }


        /// <summary>
        /// Shows the fixed twelve-month table rather than a query result. Each month row becomes a
        /// frame with both yearly sums and that month's two values, all multiplied by 1000 before
        /// display. It returns false only on an empty table, which LoadData as written never
        /// leaves.
        /// </summary>
        public static bool CreateLiveDataForTileWideFinans(LiveTile _liveTile, DateTime _dateFrom, DateTime _dateTo, int _selectTop)
        {
            bool thisLiveData = true;
            DataSet ds = new DataSet();
            // LoadSchema must run first: it creates "table1", which LoadData looks up by name;
            // Tables[0] below is that same table, as it is the only one in the new DataSet.
            LoadSchema(ds);
            LoadData(ds);

            // The column name has two spaces and must match LoadSchema exactly. With the loaded
            // rows the sums are 630 for "Dette  år" and 625 for "Sidste år", shown below as
            // 630,000.00 and 625,000.00.
            object total = ds.Tables[0].Compute("Sum([Dette  år])", "");
            string saldo = total.ToString();
            object total2 = ds.Tables[0].Compute("Sum([Sidste år])", "");
            string saldo2 = total2.ToString();

            
            if (ds.Tables[0].Rows.Count == 0)
            {
                thisLiveData = false;
            }
            else
            {
                thisLiveData = true;

                foreach (DataRow rowFrame in ds.Tables[0].Rows)
                {
                    LiveTileFrameWide liveTileFrame = new LiveTileFrameWide();

                    //Animation , Interval for the LiveTileFrame
                    liveTileFrame.Animation = TileFrameAnimation.WipeRight;//Right to left
                    liveTileFrame.Interval = TimeSpan.FromSeconds(10);
                    _liveTile.DefaultView.WideFrames.Add(liveTileFrame); //Add the liveTileFrame to the LiveTileView


                    //LiveTileView Content for this LiveTileFrameWide
                    TileWideBlockAndText01 liveTileContent = new TileWideBlockAndText01();
                    //Set the four strings

                    liveTileContent.TextBody1.Text = "2014:  " + string.Format("{0:#,##0.00}", double.Parse(saldo) * 1000);
                    // For the Jan row this shows "Jan 30,000.00" here and "Jan 10,000.00" in
                    // TextBody4, since LoadData's second value fills "Sidste år" and its third
                    // "Dette  år" by column order.
                    liveTileContent.TextBody2.Text = rowFrame["Month"].ToString() + " " + string.Format("{0:#,##0.00}", double.Parse(rowFrame["Dette  år"].ToString()) * 1000);
                    liveTileContent.TextBody3.Text = "2013:  " + string.Format("{0:#,##0.00}", double.Parse(saldo2) * 1000);
                    liveTileContent.TextBody4.Text = rowFrame["Month"].ToString() + " " + string.Format("{0:#,##0.00}", double.Parse(rowFrame["Sidste år"].ToString()) * 1000);

                    // Every frame shows the row count, 12 with the loaded data.
                    liveTileContent.TextBlock.Text = ds.Tables[0].Rows.Count.ToString();
                    liveTileContent.TextSubBlock.Text = "Måneder";
                    liveTileFrame.Content = liveTileContent;
                }


            }
            return thisLiveData;


        }
        /// <summary>
        /// Values are placed by position, so each array must follow LoadSchema's column order:
        /// Month, "Sidste år", "Dette  år". The ints are converted to the decimal column type on
        /// insert. It throws if "table1" has not been added yet.
        /// </summary>
        public static void LoadData(System.Data.DataSet ds)
        {
            ds.Tables["table1"].Rows.Add(new Object[] { "Jan", 10, 30 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Feb", 30, 45 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Mar", 20, 30 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Apr", 40, 40 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Maj", 60, 30 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Jun", 55, 40 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Jul", 65, 80 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Aug", 70, 30 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Sep", 60, 100 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Okt", 40, 110 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Nov", 155, 45 });
            ds.Tables["table1"].Rows.Add(new Object[] { "Dec", 20, 50 });
        }


        /// <summary>
        /// Calling this twice on one DataSet throws, because the name "table1" is already taken.
        /// </summary>
        public static void LoadSchema(System.Data.DataSet ds)
        {
            System.Data.DataTable table = ds.Tables.Add("table1");


            table.Columns.Add("Month", typeof(string));
            table.Columns.Add("Sidste år", typeof(decimal));
            table.Columns.Add("Dette  år", typeof(decimal));
        }
        /// <summary>
        /// Runs on each scene-graph fill of the chart and restyles only the two axis-grid title
        /// texts, matched by their primitive Path; other primitives are left as they are.
        /// </summary>
        public static void ultraChart1_FillSceneGraph(object sender, Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {


            foreach (Primitive primitive in e.SceneGraph)
            {
                //Change color on the text in the chart
                Text text = primitive as Text;
                if (text != null && text.Path == "Border.Title.Grid.Y")
                {
                    text.PE.Fill = Color.Black;
                    // Moves the Y title 15 to the left; the X title below moves 5 right and 15
                    // down.
                    text.bounds.Offset(-15, 0);
                }
                if (text != null && text.Path == "Border.Title.Grid.X")
                {
                    text.PE.Fill = Color.Black;
                    text.bounds.Offset(5, 15);
                }
            }
        }
        /// <summary>
        /// Adds a large tile with one empty large frame and hosts a line chart over it. The chart
        /// lives inside _thisPanel, and the UltraChartLineOnDashboard creation filter docks the
        /// chart into the panel. Each time the tile's element is created, the filter also moves the
        /// panel onto the tile's rectangle.
        /// </summary>
        public static void CreateLiveTileLargeChart(UltraLiveTileView _ultraLiveTileView, TileGroup _tileGroup, string _key, Infragistics.Win.Misc.UltraPanel _thisPanel)
        {
            LiveTile myLiveTileMonthes = _tileGroup.Tiles.AddLiveTile(_key);
            myLiveTileMonthes.CurrentSize = TileSize.Large;
            myLiveTileMonthes.Sizing = TileSizing.Large;



            //LiveTileFrameLarge with the UltraChart control a filter
            LiveTileFrameLarge liveTileFrameLarge = new LiveTileFrameLarge();

            myLiveTileMonthes.DefaultView.LargeFrames.Add(liveTileFrameLarge);

            UltraChartLineOnDashboard myUltraChartLineOnDashboard = new UltraChartLineOnDashboard(myLiveTileMonthes, _thisPanel);
            // The view holds a single CreationFilter, so this assignment replaces any filter set
            // earlier on the same view.
            _ultraLiveTileView.CreationFilter = myUltraChartLineOnDashboard;


            // Same fixed month table as the Finans tile, built in the required LoadSchema then
            // LoadData order.
            DataSet ds = new DataSet();
            LoadSchema(ds);
            LoadData(ds);

            // Alpha 200 of 255 makes the series colours partly see-through; the linear model
            // spreads the series colours between ColorBegin and ColorEnd.
            myUltraChartLineOnDashboard.Chart.ColorModel.AlphaLevel = (byte)(200);
            myUltraChartLineOnDashboard.Chart.ColorModel.ColorBegin = Color.FromArgb(0, 132, 200);
            myUltraChartLineOnDashboard.Chart.ColorModel.ColorEnd = Color.DarkRed;

            myUltraChartLineOnDashboard.Chart.ColorModel.ModelStyle = ColorModels.SystemLinear;

            ChartTextAppearance cTextAppearance = new ChartTextAppearance();

            cTextAppearance.Row = -2;
            cTextAppearance.Column = -2;


            // Labels each point with at least two integer digits and one decimal, e.g. 45 as 45.0
            // and 5 as 05.0.
            cTextAppearance.ItemFormatString = "<DATA_VALUE:00.0>";
            cTextAppearance.Visible = true;
            myUltraChartLineOnDashboard.Chart.LineChart.ChartText.Add(cTextAppearance);

            myUltraChartLineOnDashboard.Chart.FillSceneGraph += new FillSceneGraphEventHandler(ultraChart1_FillSceneGraph);

            
            
            myUltraChartLineOnDashboard.Chart.Legend.Visible = true;
            myUltraChartLineOnDashboard.Chart.Legend.SpanPercentage = 15;
            myUltraChartLineOnDashboard.Chart.Legend.Location = LegendLocation.Left;

            // A fixed 0 to 200 range keeps the scale steady when data changes; the largest loaded
            // value, 155 for Nov, fits inside it.
            myUltraChartLineOnDashboard.Chart.Axis.Y.RangeType = AxisRangeType.Custom;
            myUltraChartLineOnDashboard.Chart.Axis.Y.RangeMax = 200;
            myUltraChartLineOnDashboard.Chart.Axis.Y.RangeMin = 0;

            myUltraChartLineOnDashboard.Chart.TitleTop.Visible = true;
            myUltraChartLineOnDashboard.Chart.TitleTop.Text = "Omsætning pr. måned.";

            myUltraChartLineOnDashboard.Chart.DataSource = ds;
            // Swapping makes each numeric column a line, one for "Sidste år" and one for "Dette
            // år", with the twelve month rows along the X axis.
            myUltraChartLineOnDashboard.Chart.Data.SwapRowsAndColumns = true;
            // A null cell is drawn as zero instead of breaking the line.
            myUltraChartLineOnDashboard.Chart.LineChart.NullHandling = NullHandling.Zero;
        }

    }
}
