/*
 * Builds and runs the main navigation menu and the user's favourites on the main form.
 * CreateMainMenu makes one top-level group per module row and puts a nested explorer bar inside
 * each, with one sub-group per MenuDailyTypes value holding that module's licensed and permitted
 * items. CreateExplorerBarItem stores each item's menu data as a JSON Tag, and
 * MainExploreBar_ItemClick reads it back to call the matching module handler. A right-click in a
 * nested bar (ExploreBar_MouseDown) copies the clicked item's Tag onto the AddToFavorites or
 * RemoveFromFavorites context entry, so it must run before those click handlers, which change
 * FavGroup02. After each change SaveFavorites writes the whole FavExploreBar as XML to the user's
 * row, and FavoritesVisiblity shows or hides FavGroup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using MainMenuLib;

using Landaro.Dashboard;
using Landaro.DAL;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using NorraRix;
using Landaro.Vare;
using Landaro.Opgaver;
using Landaro.Dallelix;
using Landaro.Salg;
using Landaro.EDI;
using Modules = Landaro.Utilities.EF.Modules;

namespace Landaro
{
    public partial class MainformLandaro : System.Windows.Forms.Form
    {
        #region Copy to Favorites and remove from Favorites

        /// <summary>
        /// Reads the JSON tag that ExploreBar_MouseDown put on the menu entry. A favourite already
        /// counts as present when an existing favourite's Tag text is exactly the same string. In
        /// that case nothing is added, saved or refreshed, so choosing the same item twice leaves
        /// one favourite.
        /// </summary>
        private void AddToFavorites_Click(Object sender, EventArgs e)
        {
            // This is an exact type comparison, so a sender of a type derived from
            // ToolStripMenuItem is ignored.
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                ToolStripMenuItem ts_item = (ToolStripMenuItem)sender;
                object ts_tag = ts_item.Tag;
                bool exist = false;
                foreach (UltraExplorerBarItem _item_ in FavGroup02.Items)
                {
                    if (_item_.Tag.ToString() == ts_tag.ToString())
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    // The favourite is rebuilt from the decoded fields rather than moved. It gets
                    // the same key (ItemNameInCode), text and MainMenuGroupKey as the source item,
                    // so a click on it reaches the same module handler.
                    TelneDexMenu.Tag _tag = ExplorerBarItemTag(ts_tag);
                    UltraExplorerBarItem FavItem = CreateExplorerBarItem(FavGroup02, _tag.ItemNameInCode, _tag.ItemName, _tag.MainMenuGroupKey, _tag.MainMenuGroupName, _tag.MainMenuGroup, _tag.SubMenuGroup, _tag.LKey);
                    // Favourites are saved on every add, before the visibility refresh, so the
                    // stored XML already holds the new item.
                    SaveFavorites();
                    FavoritesVisiblity();
                }
            }
        }

        /// <summary>
        /// Removal finds the favourite by its key, ItemNameInCode, not by comparing Tag text. When
        /// no favourite has that key, nothing is removed, but the favourites are still saved and
        /// the visibility is still refreshed.
        /// </summary>
        private void RemoveFromFavorites_Click(Object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                ToolStripMenuItem ts_item = (ToolStripMenuItem)sender;
                object ts_tag = ts_item.Tag;
                TelneDexMenu.Tag _tag = ExplorerBarItemTag(ts_tag);
                // Exists is checked first, so the key indexer is only used for an item that is
                // present.
                if (FavGroup02.Items.Exists(_tag.ItemNameInCode))
                {
                    UltraExplorerBarItem FavItem = FavGroup02.Items[_tag.ItemNameInCode];
                    FavGroup02.Items.Remove(FavItem);
                }
                SaveFavorites();
                FavoritesVisiblity();
            }
        }

        #endregion

        #region Save and Load favorites

        /// <summary>
        /// Serializes the whole FavExploreBar layout, including every favourite and its JSON Tag,
        /// to XML. The text is stored in FavoritesMenu on the AppUsers row whose Id equals
        /// GlobalVar._CurrentUserId. When no such row exists, nothing is written and no error is
        /// raised.
        /// </summary>
        private void SaveFavorites()
        {
            // The context is built from the connection string that EF_Tools.ChangeConnStr returns
            // for this entity set, and it is disposed when the block ends.
            using (var db = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
            {
                var dbuser = db.AppUsers.Where(w => w.Id.Equals(GlobalVar._CurrentUserId)).FirstOrDefault();
                if (dbuser != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // Writing the XML leaves the stream position after the last byte written.
                        FavExploreBar.SaveAsXml(stream);
                        using (StreamReader streamreader = new StreamReader(stream))
                        {
                            // The position is reset to 0 so that ReadToEnd starts at the beginning
                            // of the XML. Without the reset it would read nothing.
                            stream.Position = 0;
                            var result = streamreader.ReadToEnd();
                            dbuser.FavoritesMenu = result;
                            // Only the tracked FavoritesMenu change is persisted here.
                            db.SaveChanges();
                            stream.Flush();
                            stream.Position = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Afterwards FavGroup02 always refers to the "Favorites" group of FavExploreBar, created
        /// on demand, so callers can use it without a null check. FavGroup is shown only while that
        /// group has at least one item. When it is empty, the selection moves to a module group so
        /// the hidden favourites are not left selected.
        /// </summary>
        private void FavoritesVisiblity()
        {
            // The field is reassigned on every call, so it follows the group even if it had to be
            // re-created.
            FavGroup02 = FavExploreBar.Groups.Exists("Favorites") ? FavExploreBar.Groups["Favorites"] : FavExploreBar.Groups.Add("Favorites", "Favorites");
            if (FavGroup02.Items.Count > 0)
                FavGroup.Visible = true;
            else
            {
                FavGroup.Visible = false;
                UltraExplorerBarGroup _groupToSelect_ = new UltraExplorerBarGroup();
                // Picks the first visible module group in collection order.
                foreach (UltraExplorerBarGroup _group_ in TelneDexMenuCtrl.Groups)
                {
                    if (_group_.Visible)
                    {
                        _groupToSelect_ = _group_;
                        break;
                    }
                }
                _groupToSelect_.Selected = true;
            }
        }

        #endregion

        #region ExploreBar events
        /// <summary>
        /// Left empty; the entries' visibility and tags are set in ExploreBar_MouseDown instead.
        /// </summary>
        private void LandaroContextMenu_Opening(object sender, CancelEventArgs e)
        {
        }
        #endregion explorerbar events

        /// <summary>
        /// Hit-tests the mouse point to find the group and item under the cursor. Only the right
        /// button changes anything. Both context entries are hidden and their tags cleared first,
        /// so the entries never keep the previous item. At most one entry is then shown, carrying
        /// the clicked item's JSON Tag. A right-click on a group header, with no item under it,
        /// leaves both entries hidden.
        /// </summary>
        private void ExploreBar_MouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender.GetType() == typeof(UltraExplorerBar))
            {
                UltraExplorerBar ExpBar = (UltraExplorerBar)sender;
                UIElement element = ExpBar.UIElement.ElementFromPoint(e.Location);
                UltraExplorerBar _expBarCtrl = element.GetContext(typeof(UltraExplorerBar)) as UltraExplorerBar;
                UltraExplorerBarGroup _expGrp = element.GetContext(typeof(UltraExplorerBarGroup)) as UltraExplorerBarGroup;
                UltraExplorerBarItem _expItems = element.GetContext(typeof(UltraExplorerBarItem)) as UltraExplorerBarItem;

                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {

                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (_expGrp != null)
                    {
                        LandaroContextMenu.Items["AddToFavorites"].Visible = false;
                        LandaroContextMenu.Items["AddToFavorites"].Tag = "";
                        LandaroContextMenu.Items["RemoveFromFavorites"].Visible = false;
                        LandaroContextMenu.Items["RemoveFromFavorites"].Tag = "";
                        // The key is compared in lower case, so the group keyed "Favorites"
                        // matches. Items in any other group can only be added, never removed.
                        if (_expGrp.Key.ToLower() == "favorites" && _expItems != null)
                        {
                            LandaroContextMenu.Items["RemoveFromFavorites"].Visible = true;
                            LandaroContextMenu.Items["RemoveFromFavorites"].Tag = _expItems.Tag;
                        }
                        else if (_expItems != null)
                        {
                            LandaroContextMenu.Items["AddToFavorites"].Visible = true;
                            LandaroContextMenu.Items["AddToFavorites"].Tag = _expItems.Tag;
                        }
                    }
                }
            }
        }

        #region Create main menu

        /// <summary>
        /// Builds the whole main menu: optional clearing, styling, the favourites menu, module
        /// groups, nested sub-menus, access keys, the start group and the favourites visibility, in
        /// that order. Any exception sets abort and is logged. Groups built before the failure stay
        /// in the control.
        /// </summary>
        private void CreateMainMenu(bool ClearMenuControls)
        {
            try
            {
                #region clear old controls
                // When ClearMenuControls is false, existing groups are kept and new module groups
                // are added after them.
                if (ClearMenuControls)
                {
                    // Groups are removed from the last index down, so the remaining indices stay
                    // valid while the collection shrinks.
                    for (int i = TelneDexMenuCtrl.Groups.Count - 1; i >= 0; i--)
                    {
                        TelneDexMenuCtrl.Groups.RemoveAt(i);
                    }
                }
                #endregion

                #region draw filter
                // MainMenuStyle 1 selects the Outlook navigation pane. 0 and every other value
                // give a Listbar; for example, a stored 5 falls into the else branch.
                if (Parameters.current_user.MainMenuStyle == 0) TelneDexMenuCtrl.Style = UltraExplorerBarStyle.Listbar;
                else if (Parameters.current_user.MainMenuStyle == 1) TelneDexMenuCtrl.Style = UltraExplorerBarStyle.OutlookNavigationPane;
                else TelneDexMenuCtrl.Style = UltraExplorerBarStyle.Listbar;
                TelneDexMenuCtrl.StyleLibraryName = "ExploreMenu";
                TelneDexMenuCtrl.StyleSetName = "";
                TelneDexMenuCtrl.Margins.Left = 0;
                TelneDexMenuCtrl.Margins.Right = 0;
                TelneDexMenuCtrl.Margins.Top = 0;
                TelneDexMenuCtrl.Margins.Bottom = 0;
                // Color.FromArgb with alpha 0 makes the pen fully transparent.
                TelneDexMenuCtrl.DrawFilter = (IUIElementDrawFilter)new ActivationObjectDrawFilter(new Pen(Color.FromArgb(0, 255, 255, 255)), 1, 1, -3, -3);
                TelneDexMenuCtrl.NavigationOverflowButtonAreaVisible = false;
                TelneDexMenuCtrl.ShowDefaultContextMenu = false;

                TelneDexMenuCtrl.GroupSpacing = 0;
                TelneDexMenuCtrl.GroupSettings.ItemAreaInnerMargins.Left = 0;
                TelneDexMenuCtrl.GroupSettings.ItemAreaInnerMargins.Right = 0;
                TelneDexMenuCtrl.GroupSettings.ItemAreaInnerMargins.Top = 0;
                TelneDexMenuCtrl.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
                TelneDexMenuCtrl.GroupSettings.ItemAreaOuterMargins.Left = 1;
                TelneDexMenuCtrl.GroupSettings.ItemAreaOuterMargins.Right = 1;
                TelneDexMenuCtrl.GroupSettings.ItemAreaOuterMargins.Top = 1;
                TelneDexMenuCtrl.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
                #endregion

                // The favourites menu is set up before the module groups are added.
                CreateFavoritesMenu();

                // Each row supplies Module_Key, Module_Id, Module_Caption and LKey; all four are
                // read below.
                DataTable dt = MainMenuDataFunc.GetModules(Landaro.Utilities.GlobalVar.ConnectionString);


                UltraExplorerBarGroup ExpGroup = new UltraExplorerBarGroup();
                foreach (DataRow dr in dt.Rows)
                {
                    string moduleKey = Convert.ToString(dr["Module_Key"]);

                    UltraExplorerBarGroup _expgrp_ = new UltraExplorerBarGroup();

                    _expgrp_.Key = moduleKey.ToString();
                    // The Tag holds Module_Id as text. The loop below parses it to pick the
                    // module's items, and the start-group code compares it with the first number
                    // of explorer_menu.
                    _expgrp_.Tag = Convert.ToString(dr["Module_Id"]);
                    _expgrp_.Text = Convert.ToString(dr["Module_Caption"]);
                    ExpGroup = _expgrp_;
                    // Header images are set only in navigation-pane style (MainMenuStyle 1).
                    // "Project" reuses the work-order image, and a key with no case gets no image.
                    if (Parameters.current_user.MainMenuStyle == 1)
                    {
                        switch (moduleKey)
                        {
                            case "Finance":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleFinance;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleFinance;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleFinance;
                                break;
                            case "Sales":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleSales;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleSales;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleSales;
                                break;
                            case "Purchase":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModulePurchase;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModulePurchase;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModulePurchase;
                                break;
                            case "Inventory":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleInventory;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleInventory;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleInventory;
                                break;
                            case "Work order":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleWorkOrder;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleWorkOrder;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleWorkOrder;
                                break;
                            case "Project":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleWorkOrder;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleWorkOrder;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleWorkOrder;
                                break;
                            case "Production":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleProduction;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleProduction;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleProduction;
                                break;
                            case "POS":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModulePOS;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModulePOS;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModulePOS;
                                break;
                            case "CRM":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleCRM;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleCRM;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleCRM;
                                break;
                            case "Settings":
                                ExpGroup.Settings.AppearancesSmall.HeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleSettings;
                                ExpGroup.Settings.AppearancesSmall.NavigationPaneHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleSettings;
                                ExpGroup.Settings.AppearancesSmall.SelectedHeaderAppearance.Image = global::Landaro.Properties.Resources.ModuleSettings;
                                break;
                        }
                    }
                    // The group is added even when its license check fails and is only hidden
                    // afterwards. It therefore stays in the collection, and the next loop still
                    // builds its sub-menu.
                    TelneDexMenuCtrl.Groups.Add(ExpGroup);
                    if (!LicenseUtils.InitMainModules(Convert.ToString(dr["LKey"]))) ExpGroup.Visible = false;
                }

                // The zero value is only used to get the enum type. EnumToDataTable yields one row
                // per value, and its ID and Name columns are read below.
                MenuDailyTypes DailyTypes = 0;
                DataTable DailyTypesEnum = SystemEnums.EnumToDataTable(DailyTypes.GetType());
                List<Utilities.EF.Modules> modules = new List<Utilities.EF.Modules>();
                List<Module_Items> items = new List<Module_Items>();
                // All Module_Items rows are loaded once, so the filtering per module and sub-group
                // below is done in memory.
                using (var db = new LandaroMenusEntities(EF_Tools.ChangeConnStr("LandaroMenusEntities")))
                {
                    modules = db.Modules.ToList();
                    items = db.Module_Items.ToList();
                }

                int ExpGroupIndex = 0;
                foreach (UltraExplorerBarGroup _group_ in TelneDexMenuCtrl.Groups)
                {
                    // Every group is processed except one whose Tag reads "favorites" in any
                    // letter case.
                    if (_group_.Tag.ToString().ToLower() != "favorites")
                    {
                        _group_.Settings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
                        _group_.Settings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
                        _group_.Settings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
                        _group_.Settings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
                        string _group_key_ = TelneDexMenuCtrl.Groups[_group_.Index].Key.ToString();
                        string _group_text_ = TelneDexMenuCtrl.Groups[_group_.Index].ToString();
                        UltraExplorerBar _exp_ = new UltraExplorerBar();
                        _exp_.Name = "bar" + _group_.Index.ToString();
                        // The nested bar goes into the group's own container and fills it because
                        // of DockStyle.Fill.
                        TelneDexMenuCtrl.Groups[_group_.Index].Container.Controls.Add(_exp_ = new UltraExplorerBar());
                        _exp_.ShowDefaultContextMenu = false;
                        _exp_.Dock = DockStyle.Fill;
                        _exp_.Style = UltraExplorerBarStyle.ExplorerBar;

                        _exp_.Margin = new System.Windows.Forms.Padding(0, 0, 0, 100);
                        _exp_.Margins.Left = 0;
                        _exp_.Margins.Right = 0;
                        _exp_.Margins.Top = 0;
                        _exp_.Margins.Bottom = 0;
                        _exp_.GroupSpacing = 0;
                        _exp_.GroupSettings.ItemAreaInnerMargins.Left = 0;
                        _exp_.GroupSettings.ItemAreaInnerMargins.Right = 0;
                        _exp_.GroupSettings.ItemAreaInnerMargins.Top = 0;
                        _exp_.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
                        _exp_.GroupSettings.ItemAreaOuterMargins.Left = 11;
                        _exp_.GroupSettings.ItemAreaOuterMargins.Right = 0;
                        _exp_.GroupSettings.ItemAreaOuterMargins.Top = 0;
                        _exp_.GroupSettings.ItemAreaOuterMargins.Bottom = 2;
                        _exp_.StyleLibraryName = "ExploreSubMenu";
                        _exp_.StyleSetName = "";
                        _exp_.NavigationOverflowButtonAreaVisible = false;
                        _exp_.ShowDefaultContextMenu = false;
                        // Every nested bar shares LandaroContextMenu, and its MouseDown handler
                        // sets which entry shows for the clicked item.
                        _exp_.ContextMenuStrip = LandaroContextMenu;
                        _exp_.GroupSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
                        _exp_.ItemSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
                        _exp_.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
                        // Item clicks in every nested bar go to the shared dispatcher, which reads
                        // the item's JSON Tag.
                        _exp_.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(MainExploreBar_ItemClick);
                        _exp_.DrawFilter = (IUIElementDrawFilter)new ActivationObjectDrawFilter(new Pen(Color.FromArgb(0, 255, 255, 255)), 1, 1, -3, -3);
                        _exp_.MouseDown += new System.Windows.Forms.MouseEventHandler(ExploreBar_MouseDown);
                        int item_mi = 0;
                        // If the Tag is not numeric, TryParse leaves item_mi at 0, so only items
                        // with Module_Id 0 can match.
                        int.TryParse(Convert.ToString(_group_.Tag), out item_mi);
                        // The first two sub-groups that have items are expanded and the rest are
                        // collapsed. For example, with sub-groups A (items), B (none), C (items)
                        // and D (items), A and C are expanded and D is collapsed. A sub-group
                        // whose items are later all filtered out still uses up one of the two
                        // expanded places.
                        bool firstGroup = false;
                        bool secondGroup = false;
                        int _groupAdded_ = 0; // checker at der overhovedet er noget i grupperne (menuerne) - ellers skjul
                        UltraExplorerBarGroup ExpBarGroup = new UltraExplorerBarGroup();
                        foreach (DataRow drEnum in DailyTypesEnum.Rows)
                        {
                            ExpBarGroup = new UltraExplorerBarGroup();
                            int item_mg = 0;
                            int.TryParse(Convert.ToString(drEnum["ID"]), out item_mg);

                            // Picks the items of this module and this sub-group type; a negative
                            // ModuleItem_Id is never shown.
                            var entityitems = items.Where(v => v.Module_Id == item_mi && v.ModuleGroup_Id == item_mg && v.ModuleItem_Id >= 0).ToList();

                            string ts_text = _group_text_ + " " + drEnum["Name"].ToString();
                            // The enum Name is both the key and the caption of the sub-group.
                            ExpBarGroup = _exp_.Groups.Add(drEnum["Name"].ToString(), drEnum["Name"].ToString());

                            if (entityitems.Count > 0)
                            {
                                if (!firstGroup)
                                {
                                    ExpBarGroup.Expanded = true;
                                    firstGroup = true;
                                }
                                else if (!secondGroup)
                                {
                                    ExpBarGroup.Expanded = true;
                                    secondGroup = true;
                                }
                                else ExpBarGroup.Expanded = false;

                                int _addedSubMenu_ = 0;

                                foreach (var i in entityitems)
                                {
                                    // Each item is also checked against its own LKey, so an
                                    // unlicensed item is left out even inside a licensed module.
                                    if (LicenseUtils.InitMainModules(i.LKey))
                                    {
                                        // The permission id has the form "module|group|item", for
                                        // example "4|2|7".
                                        string moduleItemID = i.Module_Id.ToString() + "|" + i.ModuleGroup_Id.ToString() + "|" + i.ModuleItem_Id.ToString();
                                        // An item is shown to every role except 2. Role 2 sees an
                                        // item when its id is listed in explorer_menu, or when
                                        // that list is empty, in which case it sees every licensed
                                        // item.
                                        if (Parameters.current_user.user_role != 2 || Parameters.current_user.explorer_menu.IndexOf(moduleItemID) != -1 || Parameters.current_user.explorer_menu.Count == 0)
                                        {
                                            UltraExplorerBarItem _item_ = CreateExplorerBarItem(ExpBarGroup, i.ItemNameInCode, i.ItemName, _group_key_, _group_text_, i.MainModule, i.ModuleGroup_Id, i.LKey);
                                            _addedSubMenu_++;
                                        }
                                    }
                                }
                                // A sub-group that ends with no items is hidden. _groupAdded_
                                // counts only visible sub-groups, and at zero the whole module
                                // group is hidden below.
                                if (_addedSubMenu_ == 0) ExpBarGroup.Visible = false;
                                else _groupAdded_++;
                            }
                            else ExpBarGroup.Visible = false;
                        }

                        // The "&" prefix makes a letter of each sub-group caption its Alt access
                        // key. "Kartotek" and "Periodisk" use a later letter instead of the first,
                        // and every other caption uses its first letter.
                        foreach (UltraExplorerBarGroup _grp_ in _exp_.Groups)
                        {
                            if (_grp_.Text == "Kartotek") _grp_.Text = "Kart&otek";
                            else if (_grp_.Text == "Periodisk") _grp_.Text = "P&eriodisk";
                            else _grp_.Text = "&" + _grp_.Text;
                        }

                        if (_groupAdded_ == 0) _group_.Visible = false;
                        _exp_.AllowDrop = false;
                        _exp_.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
                        _exp_.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
                        _exp_.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
                        _exp_.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
                        ExpGroupIndex++;
                    }
                }

                // The access-key prefix is added to every top-level group only after all sub-menus
                // have been built.
                foreach (UltraExplorerBarGroup _group_ in TelneDexMenuCtrl.Groups)
                {
                    _group_.Text = "&" + _group_.Text;
                }

                // Without visible favorites, the first entry of explorer_menu picks the module to
                // open. Its leading number is matched against the Module_Id held in each group's
                // Tag: with "4|2|7", the group of module 4 is activated. When the list is empty or
                // no group has that module id, index 0 is used.
                if (FavGroup == null || !FavGroup.Visible)
                {
                    int module_id = 0;
                    UltraExplorerBarGroup _startGroup_ = null;
                    if (Parameters.current_user.explorer_menu.Count() > 0)
                    {
                        string moduleitem = Parameters.current_user.explorer_menu[0];
                        string[] itemsingroup = moduleitem.Split('|');
                        if (itemsingroup.Count() > 0)
                        {
                            try
                            {
                                int.TryParse(itemsingroup[0], out module_id);
                            }
                            catch
                            {
                                module_id = 0;
                            }
                        }
                        _startGroup_ = TelneDexMenuCtrl.Groups.Cast<UltraExplorerBarGroup>().FirstOrDefault(g => Convert.ToString(g.Tag) == module_id.ToString());
                    }
                    if (_startGroup_ == null) _startGroup_ = TelneDexMenuCtrl.Groups[0];
                    _startGroup_.Active = true;
                    _startGroup_.Selected = true;
                }

                // Runs last. When favourites are empty, it moves the selection to the first
                // visible module group, which can override the start group chosen above.
                FavoritesVisiblity();

            }
            catch (Exception ex)
            {
                // abort tells code outside this method that the menu build failed. The timestamp
                // has its slashes, spaces and colons replaced or removed before it is passed to
                // the logger.
                abort = true;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs CreateMainMenu (#FULL)", ex, "");
            }
        }
        #endregion
        #region Menu items and their dispatch
        /// <summary>
        /// Adds one menu item to a sub-group. Its key is ItemNameInCode; its Tag carries the
        /// item's menu data as text, so it survives the favourites' XML.
        /// </summary>
        private UltraExplorerBarItem CreateExplorerBarItem(UltraExplorerBarGroup group, string ItemNameInCode, string ItemName, string MainMenuGroupKey, string MainMenuGroupName, int MainMenuGroup, int SubMenuGroup, string LKey)
        {
            TelneDexMenu.Tag _tag = new TelneDexMenu.Tag()
            {
                ItemNameInCode = ItemNameInCode,
                ItemName = ItemName,
                MainMenuGroupKey = MainMenuGroupKey,
                MainMenuGroupName = MainMenuGroupName,
                MainMenuGroup = MainMenuGroup,
                SubMenuGroup = SubMenuGroup,
                LKey = LKey
            };
            // ItemNameInCode becomes the item's key, which RemoveFromFavorites_Click later uses to
            // find a favourite.
            UltraExplorerBarItem _item_ = group.Items.Add(ItemNameInCode, ItemName);
            // Because the Tag is a plain string, AddToFavorites_Click can detect duplicates by
            // comparing text.
            _item_.Tag = Newtonsoft.Json.JsonConvert.SerializeObject(_tag);
            return _item_;
        }

        /// <summary>
        /// Reads the menu data back from an item's Tag.
        /// </summary>
        private TelneDexMenu.Tag ExplorerBarItemTag(object tag)
        {
            // When deserialization yields null, a new empty Tag is returned, so callers always get
            // an object. Text that is not valid JSON raises an exception from the serializer.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TelneDexMenu.Tag>(Convert.ToString(tag)) ?? new TelneDexMenu.Tag();
        }

        /// <summary>
        /// A click on a menu item (module menus and favourites) goes to its module's handler.
        /// </summary>
        private void MainExploreBar_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            TelneDexMenu.Tag _tag = ExplorerBarItemTag(e.Item.Tag);
            // MainMenuGroupKey is the module key captured when the item was built, so favourites
            // dispatch the same way as the module menus. A key with no case, or an empty Tag, does
            // nothing.
            switch (_tag.MainMenuGroupKey)
            {
                case "Finance":
                    FinanceMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                case "Sales":
                    SalesMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                case "Purchase":
                    PurchaseMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                case "Inventory":
                    InventoryMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                case "Work order":
                    WorkOrderMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                case "Production":
                    ProductionMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                case "POS":
                    PosMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                case "CRM":
                    CrmMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                case "Settings":
                    SettingsMenuClicked(_tag.ItemNameInCode, _tag.MainMenuGroupName, _tag.SubMenuGroup);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Forwards unchanged, so clicks on this control use the same dispatch as the nested bars.
        /// </summary>
        private void MainMenu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            MainExploreBar_ItemClick(sender, e);
        }

        private void MainMenu_GroupClick(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
        {
        }
        #endregion
    }
}
