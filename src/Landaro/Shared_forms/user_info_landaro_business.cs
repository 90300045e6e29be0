/*
 * Builds an information dialog around the designer's single tile group. Load loads the images,
 * reads the dealer details and then adds the tiles. A tile click opens an address chosen by the
 * tile's key. Closing saves the user's show-at-start choice before closing the form. The two
 * InitializeStaticTiles overloads share one colour scheme, and create_tile builds extra groups
 * from data rows.
 */
using System;
using System.Drawing;
using Infragistics.Win.UltraWinLiveTileView;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using System.Data;

namespace Landaro.Shared_forms
{
    public partial class user_info_landaro_business : Form
    {   public user_info_landaro_business()
        {   InitializeComponent();
            // Runs after InitializeComponent, so every control it is handed already exists.
            Landaro.Functions.StyleLayout.InitializeControlsLayout(Controls);
        }

        private void user_info_landaro_business_Load(object sender, EventArgs e)
        {
                    lblUser.Text = GlobalVar._CurrentUser;
                    // The logo is read from the application path held in the global cache;
                    // AddTileSamples reads this field, so the load must come first.
                    _image_landaro_logo = Image.FromFile(GlobalCacheAll.GlobalCache.Instance._appPath + "\\icon64x64.png");

                    // The dealer object is kept in a field because the click handler reads its
                    // Website later; Load always sets it before any tile exists to be clicked.
                    get_dealer_info = new DealerInfo();
                     // With no dealer logo the field stays null, and the dealer tile is then shown
                     // without an image.
                     if (get_dealer_info.Logo != null)
                        { _image_landaro_dealer_logo = get_dealer_info.Logo;
                        }

                    // Called last because it reads both image fields set above.
                    AddTileSamples();
        }


        private void bu_user_info_close_Click(object sender, EventArgs e)
        {  try
            {  Boolean show_this_screen_in_start=false;
               // The option set holds true for "Ja" and false for "Nej", so ToString gives "True"
               // or "False". If parsing fails the flag stays false, and any exception is
               // swallowed, so Close below still runs.
               Boolean.TryParse(rb_show_this_screen_next_start.Value.ToString(), out show_this_screen_in_start);
               GlobalFunctionsFunc.set_show_user_info_at_start(GlobalVar._CurrentUserId, show_this_screen_in_start);
            } 
            catch { }
          
            Close();
        }

        #region Create Basic Tile

        ///<summary>
        ///Sets the header and hot tracking colors of the tile group.
        ///</summary>
        public void InitializeGroup(TileGroup currentGroup)
        {   //this is the look for the group header
            // Reads the _tileGroup field, not the currentGroup parameter, so AddTileSamples must
            // have set that field first.
            _tileGroup.TextAreaAppearance.HotTracking.BorderColor = System.Drawing.Color.FromArgb(58, 58, 58);

            //set the header background colors
            //this is the unselected color
            _tileGroup.Appearance.Normal.BorderColor = System.Drawing.Color.White;

            //these are the hot tracking colors for this group.
            _tileGroup.Appearance.HotTracking.BorderColor = System.Drawing.Color.FromArgb(58, 58, 58);
            _tileGroup.Appearance.HotTracking.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            _tileGroup.Appearance.HotTracking.BackGradientStyle = Infragistics.Win.GradientStyle.None;
        }

        /// <summary>
        /// Adds the information tiles to the group.
        /// </summary>
        public void AddTileSamples()
        {
            // The key must match the group key given in InitializeComponent.
            _tileGroup = tile_view_user_info.Groups["Gruppe"];

            _tileGroup.Text = "Informationer";

            StaticTile staticTile;

            if (_tileGroup != null)
            {   staticTile = _tileGroup.Tiles.AddStaticTile("landaro_support");
                    staticTile.CurrentSize = TileSize.SmallSquare;
                        if (_image_landaro_logo != null)
                            { staticTile.DefaultView.Image.Scale80Percent.Image = _image_landaro_logo; }
                     staticTile.ToolTipText = "Link til Landaro support.\n\nBemærk: Dette link downloader\nTeamviewer!";
                    staticTile.DefaultView.Text = "Landaro - Support";
                   
                    // The string overload only applies the shared colours; its second argument is
                    // not read.
                    InitializeStaticTiles(staticTile, "Link: Landaro - Support");

                StaticTile staticTile_youtube;
                    staticTile_youtube = _tileGroup.Tiles.AddStaticTile("landaro_video_youtube");
                    staticTile_youtube.CurrentSize = TileSize.SmallSquare;
                    if (_image_landaro_logo != null)
                    { staticTile_youtube.DefaultView.Image.Scale80Percent.Image = _image_landaro_logo; }
                    staticTile_youtube.ToolTipText = "Link til Landaro support\n- video kanal.";
                    staticTile_youtube.DefaultView.Text = "Landaro - Video'er";

                StaticTile staticTile_landaro;
                    // This tile's key matches no branch in the click handler, so clicking it does
                    // nothing.
                    staticTile_landaro = _tileGroup.Tiles.AddStaticTile("LANDARO - LANDARO");
                    staticTile_landaro.CurrentSize = TileSize.SmallSquare;
                    if (_image_landaro_logo != null)
                    { staticTile_landaro.DefaultView.Image.Scale80Percent.Image = _image_landaro_logo; }
                    staticTile_landaro.ToolTipText = "Landaro";

                StaticTile staticTile_dealer;
                    staticTile_dealer = _tileGroup.Tiles.AddStaticTile("landaro_dealer");
                    staticTile_dealer.CurrentSize = TileSize.SmallSquare;
                    if (_image_landaro_dealer_logo != null)
                    { staticTile_dealer.DefaultView.Image.Scale80Percent.Image = _image_landaro_dealer_logo; }
                    staticTile_dealer.ToolTipText = "Link til min forhandler";
                    staticTile_dealer.DefaultView.Text = "Landaro - Forhandler";

                    // Only the first and fourth tiles get the shared colour scheme.
                    InitializeStaticTiles(staticTile_dealer, "landaro_dealer");
            }
        }



        /// <summary>
        /// For each row in the table, builds a new group of small tiles when the row is active, the
        /// main group id is 1 and the child table has rows.
        /// </summary>
        private void create_tile()
        {   int idx_prod_grp_main = 0;
            int idx_prod_grp_id = 0;

            string pro_grp_key = "";
            string pro_grp_name = "";

            DataTable dt = new DataTable();
           
            foreach (DataRow dr in dt.Rows)
            {
                idx_prod_grp_main = 0;
                // Values that do not parse leave 0. For example, "1" gives 1, but "abc" gives 0
                // and the row is skipped at the check below.
                int.TryParse(dr["ProductMainGroupId"].ToString(), out idx_prod_grp_main);

                idx_prod_grp_id = 0;
                int.TryParse(dr["Id"].ToString(), out idx_prod_grp_id);

                pro_grp_key = dr["ProductGroupKey"].ToString();
                pro_grp_name = dr["ProductGroupName"].ToString();

                bool user_active = false;
                // bool.TryParse accepts only "True" or "False" in any letter case. A value of "1"
                // therefore leaves user_active false and the row is skipped.
                bool.TryParse(dr["user_active"].ToString(), out user_active);

                if (user_active)
                {
                    if (idx_prod_grp_main == 1)
                    {
                        DataTable dt_user_group_childs = new DataTable();

                        if (dt_user_group_childs.Rows.Count > 0)
                        {
                            //Add new tile group
                            tile_view_user_info.Groups.Add(pro_grp_key);
                            //get the new tile group
                            tile_view_user_info.Groups[pro_grp_key].Text = pro_grp_name;


                            foreach (DataRow dr_childs in dt_user_group_childs.Rows)
                            {   //Add new tile
                                // Each child row becomes one tile keyed by its ItemKey, inside the
                                // group just added under pro_grp_key.
                                StaticTile newtile = tile_view_user_info.Groups[pro_grp_key].Tiles.AddStaticTile(dr_childs["ItemKey"].ToString());
                                newtile.DefaultView.Text = dr_childs["ItemName"].ToString();
                                newtile.Sizing = TileSizing.Default;
                                newtile.CurrentSize = TileSize.SmallSquare;

                                System.Drawing.Image tmp_0 = null;
                                // A database null means the tile gets no image. Otherwise the
                                // stored bytes are decoded into an Image.
                                if (dr_childs["logo_image"] != DBNull.Value)
                                { tmp_0 = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])dr_childs["logo_image"]) { Position = 0 }); }
                                InitializeStaticTiles(newtile, tmp_0);
                            }
                        }
                    }
                }
             }
        }
        #endregion

        /// <summary>
        /// Sets the colors of a static tile.
        /// </summary>
        /// <param name="staticTile">the static tile to initialize.</param>
        public void InitializeStaticTiles(StaticTile staticTile, string iconName)
        {
            // Normal tiles get a dark grey gradient from BackColor to BackColor2, with a lighter
            // grey border.
            staticTile.Appearance.Normal.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            staticTile.Appearance.Normal.BackColor2 = System.Drawing.Color.FromArgb(85, 85, 85);
            staticTile.Appearance.Normal.BorderColor = System.Drawing.Color.FromArgb(125, 125, 125);

            //set the colors for the selected and hot tracking states
            staticTile.Appearance.Selected.BorderColor = System.Drawing.Color.FromArgb(38, 115, 236);
            // Selection draws a blue border and hot tracking a dark grey one.
            staticTile.Appearance.HotTracking.BorderColor = System.Drawing.Color.FromArgb(58, 58, 58);
           }

        /// <summary>
        /// Sets the colors and, if given, the image of a static tile.
        /// </summary>
        /// <param name="staticTile">the static tile to initialize.</param>
        public void InitializeStaticTiles(StaticTile staticTile, Image _image)
        {   staticTile.Appearance.Normal.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            // These are the same colours as the string overload, so the two overloads must be
            // changed together to stay alike.
            staticTile.Appearance.Normal.BackColor2 = System.Drawing.Color.FromArgb(85, 85, 85);
            staticTile.Appearance.Normal.BorderColor = System.Drawing.Color.FromArgb(125, 125, 125);

            //set the colors for the selected and hot tracking states
            staticTile.Appearance.Selected.BorderColor = System.Drawing.Color.FromArgb(38, 115, 236);
            staticTile.Appearance.HotTracking.BorderColor = System.Drawing.Color.FromArgb(58, 58, 58);

            //set the tile image if one exists
            if (_image != null)
                staticTile.DefaultView.Image.Scale100Percent.Image = _image;
         }


        #region Tile Click Events

        /// <summary>
        /// Handles click events on tiles.  The Key is checked and the matching link
        /// is opened.
        /// </summary>
        private void tile_view_user_info_TileClick(object sender, TileClickEventArgs e)
        {
            // Keys are compared exactly, including case. Each matching branch hands a fixed
            // address to Process.Start and returns.
            if (e.Tile.Key == "landaro_support")
            {   System.Diagnostics.Process.Start("https://get.teamviewer.com/landaro_support");
                return;
            }
            if (e.Tile.Key == "landaro_video_youtube")
            {
                System.Diagnostics.Process.Start(@"https://erp.landaro.example/support/");
                return;
            }
            // The dealer address comes from the DealerInfo built in Load. A null or empty Website
            // opens nothing.
            if (e.Tile.Key == "landaro_dealer")
            {  if (!string.IsNullOrEmpty(get_dealer_info.Website))
                   System.Diagnostics.Process.Start(get_dealer_info.Website);
            }
        }
        #endregion

 

    }

}
