/*
 * Builds a borderless dashboard form. On Load it fills an Infragistics live tile view with six
 * tile groups: wide tiles that rotate through sales rows fetched from BookingFuncs, and two large
 * tiles that host line charts drawn from fixed monthly figures. Group creation adds one colored
 * data tile per group, chosen by the caption's first letter, while the Finans tiles are added
 * directly by the Load handler. The sales table and its grand total sit in shared fields that
 * every data tile load and the timer overwrite. Tile clicks, the back button and a menu under the
 * user label move between the two tab pages or close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using Infragistics.Win;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Resources.Appearance;


// Import the Functions namespaces
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Utilities;
using BookingFuncs = Landaro.Functions.BookingFuncs;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.Win.Misc;
using System.Data;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Dashboard
{
    public partial class DashBoardWin8 : Form
    {
        /// <summary>
        /// One group per business area, keyed and captioned by the string given to CreateTileGroup;
        /// the timer later finds the Finans group again by its key "Finans".
        /// </summary>
        Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroupFinans;
        Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroupDebitor;
        Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroupKreditor;
        Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroupLager;
        Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroupArbejdsordre;
        Infragistics.Win.UltraWinLiveTileView.TileGroup tileGroupCRM;

        UltraChartLineOnDashboard _chartOnDasboard1;
        UltraChartLineOnDashboard1 _chartOnDasboard2;
        /// <summary>
        /// Holds the result of the most recent sales query; CreateLiveDataForTile and the timer
        /// both replace it, so earlier results are not kept.
        /// </summary>
        private DataTable _dtTopKunder = new DataTable();
        /// <summary>
        /// Sum of the Total column as text, shown on every frame; over an empty result Compute
        /// gives DBNull, so this becomes an empty string.
        /// </summary>
        private string _grandTotal = "";
        /// <summary>
        /// Makes the timer skip its first tick; Load resets it to true, so refreshing starts on the
        /// second tick after loading.
        /// </summary>
        private bool _firstTime = true;
        public DashBoardWin8()
        {
            InitializeComponent();
        }

        private void DashBoardWin8_Load(object sender, EventArgs e)
        {
            _firstTime = true;

            // Both tab pages show the current user; the second label copies the first so the two
            // always match after Load.
            lblUser.Text = GlobalVar._CurrentUser;
            lblUser1.Text = lblUser.Text;

            #region Finans tile

            /*
            Finans
            */
            //Creat a tile group to put the tiles inside in the UltraLiveTileView
            tileGroupFinans = CreateTileGroup(ultraLiveTileView1, "Finans");

            //Adding the "O Orange" tile with live data funktion
            LiveTile ll1 = CreateWideLiveTile(tileGroupFinans, "FinansWide1", "O");
            // Fills the orange tile with one rotating frame per sales row; each call runs its own
            // query.
            CreateLiveDataForTile(ll1);

            //Creat a chart tile, adding the needed control to the userform then implements the creation filter to the chart control
            LiveTile lt1 = CreateWideLiveTileChart(tileGroupFinans, "FinansLarge1", ultraPanel1, _chartOnDasboard1);

            // Red second wide tile, filled the same way from a fresh query.
            LiveTile lts = CreateWideLiveTile(tileGroupFinans, "FinansWide2", "R");

            CreateLiveDataForTile(lts);

            #endregion
            #region Debitor
            //Creat a tile group to put the tiles inside in the UltraLiveTileView
            tileGroupDebitor = CreateTileGroup(ultraLiveTileView1, "Salg (Debitor)");

            // The Debitor group already holds its red data tile from CreateTileGroup, because its
            // caption starts with "S", so the chart tile is added after it and hosted in
            // ultraPanel2.
            LiveTile lt2 = CreateWideLiveTileChart1(tileGroupDebitor, "FinansLarge2", ultraPanel2, _chartOnDasboard2);
            #endregion
            #region Kreditor

            //Creat a tile group to put the tiles inside in the UltraLiveTileView
            tileGroupKreditor = CreateTileGroup(ultraLiveTileView1, "Køb (Kreditor)");

            #endregion
            #region Lager

            //Creat a tile group to put the tiles inside in the UltraLiveTileView
            tileGroupLager = CreateTileGroup(ultraLiveTileView1, "Vare");

            #endregion
            #region arbejdsorde

            //Creat a tile group to put the tiles inside in the UltraLiveTileView
            tileGroupArbejdsordre = CreateTileGroup(ultraLiveTileView1, "Arbejdsordre");

            #endregion
            #region CRM

            //Creat a tile group to put the tiles inside in the UltraLiveTileView
            tileGroupCRM = CreateTileGroup(ultraLiveTileView1, "CRM");

            #endregion
        }



        /// <summary>
        /// Takes the base window creation parameters and ORs one extra bit into the class style, so
        /// every style bit the base already sets is kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200;
                return cp;
            }
        }




        /// <summary>
        /// Fetches sales for the fixed period and turns each returned row into one wide frame on
        /// the given tile, rotating every 5 seconds. Example: rows with totals 100, 200 and 300
        /// give three frames, each showing its own customer and total, with 600 and the count 3 on
        /// every frame. Frames are appended, not cleared, so calling it twice on one tile doubles
        /// them.
        /// </summary>
        private void CreateLiveDataForTile(LiveTile _liveTile)
        {

            DateTime StartDate = new DateTime(2014, 1, 1);
            DateTime EndDate = new DateTime(2014, 12, 31);

            // The third argument is 5 here and 100 in the timer handler.
            _dtTopKunder = BookingFuncs.GetSalesEnclosures(StartDate, EndDate, 5);

            DataTable dtx = _dtTopKunder.Copy();

            // No filter expression, so the sum covers every row the query returned.
            var res = _dtTopKunder.Compute("Sum(Total)", "");
            _grandTotal = res.ToString();

            foreach (DataRow dr in _dtTopKunder.Rows)
            {
                //Creat a horizontal frame and add it to the tile
                LiveTileFrameWide fw = new LiveTileFrameWide();
                fw.Animation = TileFrameAnimation.RotateX;
                fw.Interval = TimeSpan.FromSeconds(5);
                _liveTile.DefaultView.WideFrames.Add(fw);

                //Create and fill the tile content
                TileWideBlockAndText01 tt = new TileWideBlockAndText01();
                tt.TextBody1.Text = dr["FakKundeNavn"].ToString();
                tt.TextBody2.Text = dr["Total"].ToString();
                tt.TextBody3.Text = "Denne måned total";
                tt.TextBody4.Text = _grandTotal;
                // The block shows the row count, the same on every frame of the tile.
                tt.TextBlock.Text = _dtTopKunder.Rows.Count.ToString();
                tt.TextSubBlock.Text = "Faktura";

                //Add the content to the frame
                fw.Content = tt;
            }


        }


        /// <summary>
        /// Adds a wide-only tile under the given key and colors it by a one-letter code: O orange,
        /// R red, P purple, G medium sea green, each with white text. Any other code keeps the
        /// default colors; in every case the gradient is switched off so the back color is drawn
        /// flat.
        /// </summary>
        private LiveTile CreateWideLiveTile(TileGroup _tileGroup, string _key, string _color)
        {
            //Add the tile to the tile group make it medium by default
            LiveTile lt = _tileGroup.Tiles.AddLiveTile(_key);
            lt.CurrentSize = TileSize.Medium;
            lt.Sizing = TileSizing.WideOnly;

            if (_color == "O")
            {
                lt.Appearance.Normal.ForeColor = Color.White;
                lt.Appearance.Normal.BackColor = Color.Orange;
            }
            else if (_color == "R")
            {
                lt.Appearance.Normal.ForeColor = Color.White;
                lt.Appearance.Normal.BackColor = Color.Red;
            }
            else if (_color == "P")
            {
                lt.Appearance.Normal.ForeColor = Color.White;
                lt.Appearance.Normal.BackColor = Color.Purple;
            }
            else if (_color == "G")
            {
                lt.Appearance.Normal.ForeColor = Color.White;
                lt.Appearance.Normal.BackColor = Color.MediumSeaGreen;
            }

            lt.Appearance.Normal.BackGradientStyle = GradientStyle.None;
            return lt;
        }

        /// <summary>
        /// Adds a group whose key and caption are the same string, plus for most captions one
        /// colored data tile chosen by the first letter. Example: "Køb (Kreditor)" starts with "K"
        /// and gets a purple tile keyed "Køb (Kreditor)Wide1"; "Vare" gets green, "Arbejdsordre"
        /// orange, "Salg (Debitor)" and "CRM" red. Captions starting with "F" get no tile here
        /// because Load adds the Finans tiles itself, and any other first letter leaves the group
        /// empty.
        /// </summary>
        private TileGroup CreateTileGroup(UltraLiveTileView _ultraLiveTileView, string _KeyAndCaption)
        {
            //Adding the group to the UltraLiveView
            TileGroup tg = _ultraLiveTileView.Groups.Add(_KeyAndCaption);
            tg.Text = _KeyAndCaption;
            tg.TextAreaAppearance.Normal.ForeColor = Color.Black;

            // Key suffix; it stays 1, so this method adds at most one tile per group.
            int _n1 = 1;
            //Creating a live tile in the tile group with a display color depending on the group
            if (_KeyAndCaption.StartsWith("F"))
            {
            }

            else if (_KeyAndCaption.StartsWith("A"))
            {
                // Arbejdordre Orange
                LiveTile l1 = CreateWideLiveTile(tg, _KeyAndCaption + "Wide" + _n1.ToString(), "O");
                CreateLiveDataForTile(l1);
            }
            else if (_KeyAndCaption.StartsWith("S") || _KeyAndCaption.StartsWith("C"))
            {
                // Salg(Debitor) og CRM Red
                LiveTile l1 = CreateWideLiveTile(tg, _KeyAndCaption + "Wide" + _n1.ToString(), "R");
                CreateLiveDataForTile(l1);
            }
            else if (_KeyAndCaption.StartsWith("K"))
            {
                //Købe (Kreditor) Purple
                LiveTile l1 = CreateWideLiveTile(tg, _KeyAndCaption + "Wide" + _n1.ToString(), "P");
                CreateLiveDataForTile(l1);
            }
            else if (_KeyAndCaption.StartsWith("V"))
            {
                //Varer Green
                LiveTile l1 = CreateWideLiveTile(tg, _KeyAndCaption + "Wide" + _n1.ToString(), "G");
                CreateLiveDataForTile(l1);
            }

            return tg;
        }
        /// <summary>
        /// Appends twelve month rows to the table made by LoadSchema, which must run first because
        /// the lookup by name returns null otherwise. The last four rows pass only a month and one
        /// value, so their 2014/2015 cell is DBNull; the charts' NullHandling.Zero setting then
        /// draws those points at zero.
        /// </summary>
        private void LoadData(DataSet ds)
        {
            ds.Tables["table1"].Rows.Add("Juli", 0, 20);
            ds.Tables["table1"].Rows.Add("August", 30, 0);
            ds.Tables["table1"].Rows.Add("Sepember", 20, 30);
            ds.Tables["table1"].Rows.Add("Oktober", 40, 40);
            ds.Tables["table1"].Rows.Add("November", 60, 30);
            ds.Tables["table1"].Rows.Add("December", 55, 40);
            ds.Tables["table1"].Rows.Add("Januar", 65, 50);
            ds.Tables["table1"].Rows.Add("Febuar", 70, 30);
            ds.Tables["table1"].Rows.Add("Marts", 60);
            ds.Tables["table1"].Rows.Add("April", 40);
            ds.Tables["table1"].Rows.Add("Maj", 45);
            ds.Tables["table1"].Rows.Add("Juni", 50);
        }
        /// <summary>
        /// Builds the table that LoadData fills and the charts read: a month name column and two
        /// decimal columns, one per year span.
        /// </summary>
        private void LoadSchema(DataSet ds)
        {
            DataTable dt = ds.Tables.Add("table1");
            dt.Columns.Add("Month", typeof(string));
            dt.Columns.Add("2013/2014", typeof(decimal));
            dt.Columns.Add("2014/2015", typeof(decimal));
        }

        /// <summary>
        /// Adds a large, resizable chart tile, creates the chart host for it on the given panel,
        /// chains that host into the view's creation filter and fills the chart from the fixed
        /// monthly table. All chart data comes from LoadSchema and LoadData, not from the sales
        /// query.
        /// </summary>
        private LiveTile CreateWideLiveTileChart(TileGroup _tileGroup, string _key, UltraPanel _thisPanel, UltraChartLineOnDashboard _thisChart)
        {
            //Add the tile to the tile group make it large by default
            LiveTile lt = _tileGroup.Tiles.AddLiveTile(_key);
            lt.CurrentSize = TileSize.Large;
            lt.Sizing = TileSizing.Both;

            //Add the frame large
            LiveTileFrameLarge fl = new LiveTileFrameLarge();
            lt.DefaultView.LargeFrames.Add(fl);

            //Adding the chart userform to the live dashboard
            _thisChart = new UltraChartLineOnDashboard(lt, _thisPanel);
            // The view holds one creation filter, so each chart tile is chained to the previous one.
            // After Load, every chart created takes part in element creation.
            ultraLiveTileView1.CreationFilter = new CreationFilterPair(ultraLiveTileView1.CreationFilter, _thisChart);

            //Filling the chart with test data to see wether its working
            DataSet ds = new DataSet();
            LoadSchema(ds);
            LoadData(ds);

            #region Chart Attributes
            //set chart attributes ColorModel, appearance Legend fields
            _thisChart.Chart.ColorModel.AlphaLevel = 200;
            _thisChart.Chart.ColorModel.ColorBegin = Color.FromArgb(0, 132, 200);
            _thisChart.Chart.ColorModel.ColorEnd = Color.DarkRed;
            _thisChart.Chart.ColorModel.ModelStyle = ColorModels.CustomLinear;
            // Data value labels use the format 00.0, so a value of 5 is drawn as 05.0 and 65 as
            // 65.0.
            _thisChart.Chart.LineChart.ChartText.Add(new ChartTextAppearance()
            {
                Row = -2,
                Column = -2,
                ItemFormatString = "<DATA_VALUE:00.0>",
                Visible = true
            });
            // Both chart tiles share this handler, which recolors and moves the axis titles.
            _thisChart.Chart.FillSceneGraph += new FillSceneGraphEventHandler(this.ultraChart1_FillSceneGraph);
            _thisChart.Chart.Legend.Visible = true;
            _thisChart.Chart.Legend.SpanPercentage = 15;
            _thisChart.Chart.Legend.Location = LegendLocation.Right;



            //set chart attributes Axis properties
            _thisChart.Chart.Axis.Y.RangeType = AxisRangeType.Custom;
            // Fixed range 0 to 70; the largest value in LoadData is 70 (Febuar, 2013/2014), so
            // that point sits exactly at the top of the axis.
            _thisChart.Chart.Axis.Y.RangeMax = 70;
            _thisChart.Chart.Axis.Y.RangeMin = 0;

            //set chart attributes TitleTop and the Chart data
            _thisChart.Chart.TitleTop.Visible = true;
            _thisChart.Chart.TitleTop.Text = "Leads and Sales for Q1 and Q2 of 2008";
            _thisChart.Chart.DataSource = ds;
            _thisChart.Chart.Data.SwapRowsAndColumns = true;
            _thisChart.Chart.LineChart.NullHandling = NullHandling.Zero;
            #endregion

            return lt;


        }
        /// <summary>
        /// Repeats the steps of CreateWideLiveTileChart but builds an UltraChartLineOnDashboard1
        /// host; a chart setting changed in one method must also be changed here to keep the two
        /// tiles alike.
        /// </summary>
        private LiveTile CreateWideLiveTileChart1(TileGroup _tileGroup, string _key, UltraPanel _thisPanel, UltraChartLineOnDashboard1 _thisChart)
        {
            //Add the tile to the tile group make it large by default
            LiveTile lt = _tileGroup.Tiles.AddLiveTile(_key);
            lt.CurrentSize = TileSize.Large;
            lt.Sizing = TileSizing.Both;

            //Add the frame large
            LiveTileFrameLarge fl = new LiveTileFrameLarge();
            lt.DefaultView.LargeFrames.Add(fl);

            //Adding the chart userform to the live dashboard
            _thisChart = new UltraChartLineOnDashboard1(lt, _thisPanel);
            // Wraps whatever filter is already set, so the first chart's filter stays in the
            // chain.
            ultraLiveTileView1.CreationFilter = new CreationFilterPair(ultraLiveTileView1.CreationFilter, _thisChart);

            //Filling the chart with test data to see wether its working
            DataSet ds = new DataSet();
            LoadSchema(ds);
            LoadData(ds);

            #region Chart Attributes
            //set chart attributes ColorModel, appearance Legend fields
            _thisChart.Chart.ColorModel.AlphaLevel = 200;
            _thisChart.Chart.ColorModel.ColorBegin = Color.FromArgb(0, 132, 200);
            _thisChart.Chart.ColorModel.ColorEnd = Color.DarkRed;
            _thisChart.Chart.ColorModel.ModelStyle = ColorModels.CustomLinear;
            _thisChart.Chart.LineChart.ChartText.Add(new ChartTextAppearance()
            {
                Row = -2,
                Column = -2,
                ItemFormatString = "<DATA_VALUE:00.0>",
                Visible = true
            });
            _thisChart.Chart.FillSceneGraph += new FillSceneGraphEventHandler(this.ultraChart1_FillSceneGraph);
            _thisChart.Chart.Legend.Visible = true;
            _thisChart.Chart.Legend.SpanPercentage = 15;
            _thisChart.Chart.Legend.Location = LegendLocation.Right;



            //set chart attributes Axis properties
            _thisChart.Chart.Axis.Y.RangeType = AxisRangeType.Custom;
            _thisChart.Chart.Axis.Y.RangeMax = 70;
            _thisChart.Chart.Axis.Y.RangeMin = 0;

            //set chart attributes TitleTop and the Chart data
            _thisChart.Chart.TitleTop.Visible = true;
            _thisChart.Chart.TitleTop.Text = "Leads and Sales for Q1 and Q2 of 2008";
            _thisChart.Chart.DataSource = ds;
            _thisChart.Chart.Data.SwapRowsAndColumns = true;
            _thisChart.Chart.LineChart.NullHandling = NullHandling.Zero;
            #endregion

            return lt;


        }
        /// <summary>
        /// Adjusts axis title text primitives while the chart builds its scene graph, before
        /// drawing. The Y title, found by its path, turns black and shifts 15 to the left; the X
        /// title turns black and shifts 5 right and 15 down. Every other primitive is left as it
        /// is.
        /// </summary>
        private void ultraChart1_FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            foreach (Primitive p in e.SceneGraph)
            {
                //get the axis title text objects, set their color to black and move them
                Text t = p as Text;

                if (t != null && t.Path == "Border.Title.Grid.Y")
                {
                    t.PE.Fill = Color.Black;
                    t.bounds.Offset(-15, 0);

                }
                if (t != null && t.Path == "Border.Title.Grid.X")
                {
                    t.PE.Fill = Color.Black;

                    t.bounds.Offset(5, 15);

                }
            }
        }

        /// <summary>
        /// Rebuilds the frames of every tile in the Finans group from a fresh query with the
        /// argument 100. The designer sets the interval to 10000 ms; the first tick after Load only
        /// clears _firstTime, so data changes begin with the second tick.
        /// </summary>
        private void timerGetData_Tick(object sender, EventArgs e)
        {
            if (!_firstTime)
            {
                DateTime StartDate = new DateTime(2014, 1, 1);
                DateTime EndDate = new DateTime(2014, 12, 31);

                _dtTopKunder = BookingFuncs.GetSalesEnclosures(StartDate, EndDate, 100);

                var res = _dtTopKunder.Compute("Sum(Total)", "");
                _grandTotal = res.ToString();

                // Walks every tile in the group found by the key "Finans", including the chart
                // tile in that group.
                foreach (LiveTile l in ultraLiveTileView1.Groups["Finans"].Tiles)
                {
                    // Old frames are cleared first, so each tile ends up with exactly one frame
                    // per row of the new result instead of gaining frames on each tick.
                    l.DefaultView.WideFrames.Clear();
                    foreach (DataRow dr in _dtTopKunder.Rows)
                    {
                        //Creat a horizontal frame and add it to the tile
                        LiveTileFrameWide fw = new LiveTileFrameWide();
                        fw.Animation = TileFrameAnimation.RotateX;
                        fw.Interval = TimeSpan.FromSeconds(5);
                        l.DefaultView.WideFrames.Add(fw);

                        //Create and fill the tile content
                        TileWideBlockAndText01 tt = new TileWideBlockAndText01();
                        tt.TextBody1.Text = dr["FakKundeNavn"].ToString();
                        tt.TextBody2.Text = dr["Total"].ToString();
                        tt.TextBody3.Text = "Denne måned total";
                        tt.TextBody4.Text = _grandTotal;
                        tt.TextBlock.Text = _dtTopKunder.Rows.Count.ToString();
                        tt.TextSubBlock.Text = "Faktura";

                        //Add the content to the frame
                        fw.Content = tt;
                    }



                }
            }
            else
            {
                _firstTime = false;
            }


        }

        private void DashBoardWin8_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A click on any tile switches to the second tab page; index 1 is ultraTab2 as added in
        /// the designer.
        /// </summary>
        private void ultraLiveTileView1_TileClick(object sender, TileClickEventArgs e)
        {
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[1];

        }

        /// <summary>
        /// Returns to the first tab page, which holds the tile view.
        /// </summary>
        private void btnBackToLiveTileView_Click(object sender, EventArgs e)
        {
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[0];
        }

        /// <summary>
        /// Opens the user menu just below the clicked label. The sender is cast to UltraLabel, so
        /// this handler fits only labels of that type. Example: a label 32 high gives the client
        /// point (0, 32), its lower-left corner, which is then converted to screen coordinates for
        /// Show.
        /// </summary>
        private void lblUser_Click(object sender, EventArgs e)
        {

            Infragistics.Win.Misc.UltraLabel m = (Infragistics.Win.Misc.UltraLabel)sender;

            Point pLocation = new Point(0, m.Height);

            pLocation = m.PointToScreen(pLocation);

            contextMenuStrip1.Show(pLocation);

        }

        /// <summary>
        /// Chooses the action from the clicked item's text in lower case: "Luk Dashboard" matches
        /// "luk" and closes the form only after a Yes answer, and "Refresh Dashboard" matches
        /// "refresh" and only shows a message. An item matching neither prefix does nothing, so
        /// renaming a menu item changes which branch it takes.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.ToString().ToLower().StartsWith("luk"))
            {
                if (MessageBox.Show("Er du sikker på du vil lukke dashboard?", "www.company.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Close();
                }
            }
            else if(e.ClickedItem.ToString().ToLower().StartsWith("refresh"))
            {
                MessageBox.Show("Refresh funktion mangler, luk dashboard og start det igen!", "www.company.example",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Joins two creation filters into one because the view holds a single filter; nesting
        /// pairs builds a chain with the newest filter outermost. The second filter must not be
        /// null, while the first may be, as when no filter was set before.
        /// </summary>
        private class CreationFilterPair : IUIElementCreationFilter
        {
            private readonly IUIElementCreationFilter _first;
            private readonly IUIElementCreationFilter _second;

            public CreationFilterPair(IUIElementCreationFilter first, IUIElementCreationFilter second)
            {
                _first = first;
                _second = second;
            }

            /// <summary>
            /// Calls the first filter, then the second, so in a chain older filters run before
            /// newer ones.
            /// </summary>
            public void AfterCreateChildElements(UIElement parent)
            {
                if (_first != null)
                    _first.AfterCreateChildElements(parent);
                _second.AfterCreateChildElements(parent);
            }

            /// <summary>
            /// The first filter is called before the second, and the second is called ahead of the
            /// || test, so both always run even when the first returns true; the result is true if
            /// either returned true.
            /// </summary>
            public bool BeforeCreateChildElements(UIElement parent)
            {
                bool handled = _first != null && _first.BeforeCreateChildElements(parent);
                return _second.BeforeCreateChildElements(parent) || handled;
            }
        }

    }
}
