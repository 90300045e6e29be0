/*
 * Builds Infragistics ribbon menus for a form from menu rows read through MenuUtil, and later
 * switches their tools on or off by key. CreateTab and CreateTabBooking fetch tabs by form name,
 * then groups by tab id, tools by group id, and popup entries by popup tool id. Each tool is
 * registered once in the manager's root Tools collection by CreateButtonTool or CreatePopupTool,
 * then placed by key into a group, a popup or the application menu. The class keeps no state of
 * its own; everything lives in the UltraToolbarsManager passed in. The enable/disable overloads
 * look tools up by key, so they must run only after the ribbon has been built.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using ToolLib;

namespace MenuToolLib
{
    /// <summary>
    /// Stateless static helpers; every method works on the DataTables and the toolbar manager it is
    /// given.
    /// </summary>
    public class MenuClass
    {
        /// <summary>
        /// Returns the tab rows for a form name. Any exception from the query itself is swallowed
        /// by the inner catch, so the SqlException handler only sees failures from creating or
        /// disposing MenuUtil.
        /// </summary>
        public static DataTable GetAllTab(string _thisFormName)
        {
            // Starts as an empty table with no columns, so on any failure the caller gets zero
            // rows and its Rows.Count checks skip the loops without touching a column.
            DataTable dt = new DataTable();
            // Only a SqlException is caught here; any other exception from the MenuUtil
            // constructor or from Dispose leaves the method.
            try
            {
                using (MenuUtil mu = new MenuUtil())
                {
                    try
                    {
                        dt = mu.GetAllRibbonTab(_thisFormName);
                    }
                    catch
                    {

                    }
                }
            }

            catch (SqlException e)
            {
                // Shows the provider message with its error code and then still returns the empty
                // table.
                MessageBox.Show(e.Message + " Errorcode: " + e.ErrorCode);
            }

            return dt;
        }

        /// <summary>
        /// Returns the group rows for one tab id. Query failures give an empty table, while a
        /// failure creating or disposing MenuUtil is not caught and propagates.
        /// </summary>
        public static DataTable GetAllGroup(int _thisTabId)
        {
            DataTable dt = new DataTable();
            // MenuUtil is disposed when the block ends, including when the query has thrown and
            // been swallowed.
            using (MenuUtil mu = new MenuUtil())
            {
                try
                {
                    dt = mu.GetAllRibbonGroup(_thisTabId);
                }
                catch
                {

                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the tool rows of one ribbon group. It follows the same pattern as GetAllGroup:
        /// an empty table on query failure, and propagation for constructor or dispose errors.
        /// </summary>
        public static DataTable GetAllTool(int _thisGroupId)
        {
            DataTable dt = new DataTable();
            using (MenuUtil mu = new MenuUtil())
            {
                try
                {
                    dt = mu.GetAllRibbonTool(_thisGroupId);
                }
                catch
                {

                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the entries shown inside one popup tool. CreateTab passes the popup's
        /// ToolRibbonTool_ID here, not a group id, despite the parameter name.
        /// </summary>
        public static DataTable GetAllToolPopup(int _thisGroupId)
        {
            DataTable dt = new DataTable();
            using (MenuUtil mu = new MenuUtil())
            {
                try
                {
                    dt = mu.GetAllRibbonToolPopup(_thisGroupId);
                }
                catch
                {

                }
            }
            return dt;
        }

        /// <summary>
        /// Forwards the id to MenuUtil.GetAllRibbonToolPopupThisTabId and returns its rows, or an
        /// empty table if that call throws.
        /// </summary>
        public static DataTable GetAllRibbonToolPopupThisGroupId(int _thisGroupId)
        {
            DataTable dt = new DataTable();
            using (MenuUtil mu = new MenuUtil())
            {
                try
                {
                    dt = mu.GetAllRibbonToolPopupThisTabId(_thisGroupId);
                }
                catch
                {

                }
            }
            return dt;
        }

        /// <summary>
        /// Creates a root ButtonTool with caption, images, tooltip and shortcut, then registers it
        /// in the manager's Tools collection. Callers then add instances of it to groups or menus
        /// by the same key. The tool is returned even when setup failed, but in that case it was
        /// never added to the manager.
        /// </summary>
        public static ButtonTool CreateButtonTool(string key, string caption,
                UltraToolbarsManager _thisToolBar, string _shortCut, string _toolTip, string _imageName)
        {
            // An empty path means no image for that size; the later checks skip loading when a
            // path is empty.
            string _thisImageFine16 = "";
            string _thisImageFine32 = "";

            // Created outside the try so the same object can be returned after the outer catch.
            ButtonTool _newTool = new ButtonTool(key);

            // Any exception in this block, such as a shortcut text that cannot be converted, shows
            // a message box and skips the Add below.
            try
            {
                _newTool.SharedProps.Caption = caption;
                try
                {
                    // With no image name, the default Landaro.png is used if it exists; a missing
                    // default leaves that size without an image. With a name, a missing file falls
                    // back to Landaro.png for that size only. For example, a name present only in the
                    // 16 folder gives its own small icon and the default large icon.
                    if (_imageName == "")
                    {
                        _thisImageFine16 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\Landaro.png";
                        _thisImageFine32 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\Landaro.png";

                        if (!System.IO.File.Exists(_thisImageFine32))
                        {
                            _thisImageFine32 = "";
                        }

                        if (!System.IO.File.Exists(_thisImageFine16))
                        {
                            _thisImageFine16 = "";
                        }
                    }

                    else
                    {
                        _thisImageFine16 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\" + _imageName;
                        _thisImageFine32 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\" + _imageName;

                        if(!System.IO.File.Exists(_thisImageFine32))
                        {
                            _thisImageFine32 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\Landaro.png";
                        }

                        if (!System.IO.File.Exists(_thisImageFine16))
                        {
                            _thisImageFine16 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\Landaro.png";
                        }
                    }

                    // Image.FromFile throws if the file is missing or unreadable. In the named
                    // branch, a missing Landaro.png fallback still leaves its path set, so that
                    // load throws and the catch clears both sizes.
                    if (_thisImageFine16 != "")
                        _newTool.SharedProps.AppearancesSmall.Appearance.Image = Image.FromFile(_thisImageFine16);

                    if (_thisImageFine32 != "")
                        _newTool.SharedProps.AppearancesLarge.Appearance.Image = Image.FromFile(_thisImageFine32);

                }
                catch
                {
                    // Clears both sizes even when only one load failed. For example, a valid 16
                    // image with a broken 32 file leaves the tool with no image at all.
                    _newTool.SharedProps.AppearancesSmall.Appearance.Image = null;
                    _newTool.SharedProps.AppearancesLarge.Appearance.Image = null;
                }

                // The tooltip is touched only when at least one of the two texts is non-empty;
                // with both empty, the tool keeps its default tooltip.
                if (!String.IsNullOrEmpty(_toolTip) ||
                    !String.IsNullOrEmpty(_shortCut))
                {
                    string mergedString = _toolTip;
                    // A shortcut of "none", in any case, is left out of the tooltip. For example,
                    // "Save" with "CtrlS" gives "Save (CtrlS)", an empty tooltip with "CtrlS"
                    // gives "CtrlS", and "Save" with "None" gives "Save".
                    if (!String.IsNullOrEmpty(_shortCut) && _shortCut.ToLower() != "none")
                    {
                        if (!String.IsNullOrEmpty(_toolTip))
                            mergedString = mergedString + " (" + _shortCut + ")";
                        else
                            mergedString = _shortCut;
                    }
                    _newTool.SharedProps.ToolTipText = mergedString;
                }


                // An empty shortcut is converted from the literal "None", so every tool gets an
                // explicit Shortcut value.
                if (_shortCut != "")
                {
                    _newTool.SharedProps.Shortcut = ToolCase.StringToEnum<System.Windows.Forms.Shortcut>(_shortCut);
                }
                else
                {
                    _newTool.SharedProps.Shortcut = ToolCase.StringToEnum<System.Windows.Forms.Shortcut>("None");
                }

                // Registers the tool as a root tool. Group and menu instances added later by key
                // depend on this entry existing.
                _thisToolBar.Tools.Add(_newTool);
            }

            catch (Exception ex)
            {
                // The message text is Danish for an error in the tool menu; the exception is not
                // rethrown.
                MessageBox.Show("Fejl i toolmenu: " + ex.Message);
            }

            return _newTool;
        }

        /// <summary>
        /// Creates a root PopupMenuTool and registers it in the manager. It uses the same image
        /// lookup and fallback as CreateButtonTool, but the tooltip is not merged with the
        /// shortcut. Its own Tools collection starts empty; CreateTab fills it with button
        /// instances afterwards.
        /// </summary>
        public static PopupMenuTool CreatePopupTool(string key, string caption,
                UltraToolbarsManager _thisToolBar, string _shortCut, string _toolTip, string _imageName)
        {
            string _thisImageFine16 = "";
            string _thisImageFine32 = "";

            // Created before the try so it can be returned even if setup fails.
            PopupMenuTool _newTool = new PopupMenuTool(key);

            try
            {
                _newTool.SharedProps.Caption = caption;
                try
                {
                    // The image rules match CreateButtonTool: Landaro.png is used by default, and
                    // a missing named file falls back to it per size.
                    if (_imageName == "")
                    {
                        _thisImageFine16 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\Landaro.png";
                        _thisImageFine32 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\Landaro.png";

                        if (!System.IO.File.Exists(_thisImageFine32))
                        {
                            _thisImageFine32 = "";
                        }

                        if (!System.IO.File.Exists(_thisImageFine16))
                        {
                            _thisImageFine16 = "";
                        }
                    }

                    else
                    {
                        _thisImageFine16 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\" + _imageName;
                        _thisImageFine32 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\" + _imageName;

                        if (!System.IO.File.Exists(_thisImageFine32))
                        {
                            _thisImageFine32 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\Landaro.png";
                        }

                        if (!System.IO.File.Exists(_thisImageFine16))
                        {
                            _thisImageFine16 = System.AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\Landaro.png";
                        }
                    }

                    // A load failure for either size falls through to the catch, which clears both
                    // images.
                    if (_thisImageFine16 != "")
                        _newTool.SharedProps.AppearancesSmall.Appearance.Image = Image.FromFile(_thisImageFine16);

                    if (_thisImageFine32 != "")
                        _newTool.SharedProps.AppearancesLarge.Appearance.Image = Image.FromFile(_thisImageFine32);

                }
                catch
                {
                    _newTool.SharedProps.AppearancesSmall.Appearance.Image = null;
                    _newTool.SharedProps.AppearancesLarge.Appearance.Image = null;
                }

                // The shortcut is not appended here, unlike in CreateButtonTool. An empty tooltip
                // leaves the default unchanged.
                if (_toolTip != "")
                {
                    _newTool.SharedProps.ToolTipText = _toolTip;
                }

                // An empty shortcut becomes the value converted from "None", as for buttons.
                if (_shortCut != "")
                {
                    _newTool.SharedProps.Shortcut = ToolCase.StringToEnum<System.Windows.Forms.Shortcut>(_shortCut);
                }

                else
                {
                    _newTool.SharedProps.Shortcut = ToolCase.StringToEnum<System.Windows.Forms.Shortcut>("None");
                }

                // Registers the popup in the root collection. CreateTab later finds it there by
                // key to add its entries.
                _thisToolBar.Tools.Add(_newTool);
            }

            catch (Exception ex)
            {
                // The message text is Danish for an error in the popup tool menu; the exception is
                // swallowed and the tool is returned.
                MessageBox.Show("Fejl i popup-toolmenu: " + ex.Message);
            }

            return _newTool;
        }

        /// <summary>
        /// Builds the whole ribbon for a form from the tab, group, tool and popup rows. It returns
        /// 1 when the walk finishes and 0 if anything throws. Tabs, groups and tools added before a
        /// failure stay on the ribbon. Unlike the overload below, empty translated captions for
        /// tools fall back to the raw caption text.
        /// </summary>
        public static int CreateTab(string _thisFormName, UltraToolbarsManager _thisToolBar)
        {
            // 0 is also the result when an exception escapes partway through; nothing already
            // added is removed.
            int _thisCreateOK = 0;
            try
            {
                string _thisPath = System.AppDomain.CurrentDomain.BaseDirectory;
                // Called before any tab or tool is created.
                ToolCase.SetInfragisticsResourceCustomizerGrid();

                System.Drawing.Image _thisLogoImage32 = null;
                
                // The logo is optional; without icon32x32.png in the base directory, the
                // application menu button keeps its current image.
                if (System.IO.File.Exists(_thisPath + "\\icon32x32.png"))
                {
                    _thisLogoImage32 = System.Drawing.Image.FromFile(_thisPath + "\\icon32x32.png");
                }

                // Visible is read before it is forced to true further down, so the logo is applied
                // only if the ribbon was already visible when this method was called.
                if (_thisToolBar.Ribbon.Visible && _thisLogoImage32 != null)
                {                                        
                    _thisToolBar.Ribbon.ApplicationMenuButtonImage = _thisLogoImage32;                   
                }
                else if (_thisLogoImage32 != null)
                {
                    // A loaded but unused logo is disposed so its file is not kept open, since
                    // Image.FromFile holds the file until disposal.
                    _thisLogoImage32.Dispose();
                }

                // An empty result, including one caused by a swallowed query error, still counts
                // as success and yields a visible ribbon with no tabs.
                DataTable dt = GetAllTab(_thisFormName);
                // The ribbon is shown even when no tabs are found.
                _thisToolBar.Ribbon.Visible = true;

                if (dt.Rows.Count > 0)
                {

                    foreach (DataRow dr in dt.Rows)
                    {

                        // The tab key comes from the row. A second row with a key already used on
                        // this ribbon throws, and the method returns 0.
                        RibbonTab tab1 = _thisToolBar.Ribbon.Tabs.Add(dr["ToolRibbonTab_Key"].ToString());
                        // The caption is translated with the cached language prefix; tabs get no
                        // fallback, so an empty translation gives an empty caption.
                        tab1.Caption = LanguageAll.GetLang.GetLangLab(dr["ToolRibbonTab_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1);

                        // int.Parse on the id text throws for a null or non-numeric id, and that
                        // ends the whole build with 0.
                        DataTable dt2 = GetAllGroup(int.Parse(dr["ToolRibbonTab_ID"].ToString()));

                        if (dt2.Rows.Count > 0)
                        {
                            foreach (DataRow dr2 in dt2.Rows)
                            {
                                // Groups are added in the row order returned for the tab.
                                RibbonGroup _thisGroup = tab1.Groups.Add(dr2["ToolRibbonGroup_Key"].ToString());
                                _thisGroup.Caption = LanguageAll.GetLang.GetLangLab(dr2["ToolRibbonGroup_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1);
                                // ToolRibbonGroup_Enable controls the group's visibility, not its
                                // enabled state.
                                _thisGroup.Visible = ToolCase.IntToBool(int.Parse(dr2["ToolRibbonGroup_Enable"].ToString()));

                                // Tool rows are dispatched on two columns: ToolType 0 with PopUp 0
                                // becomes a button, ToolType 1 with PopUp 0 becomes a popup menu,
                                // and any other combination creates nothing at this level.
                                DataTable dt3 = GetAllTool(int.Parse(dr2["ToolRibbonGroup_ID"].ToString()));
                                if (dt3.Rows.Count > 0)
                                {
                                    foreach (DataRow dr3 in dt3.Rows)
                                    {
                                        // Both columns are parsed as integers, so non-numeric
                                        // values throw and end the build.
                                        if (int.Parse(dr3["ToolRibbonTool_ToolType"].ToString()) == 0 && int.Parse(dr3["ToolRibbonTool_PopUp"].ToString()) == 0)
                                        {
                                            // An empty translation shows the seeded caption, as 030's CreateTab does.
                                            string _thisCaption = LanguageAll.GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1);
                                            if (string.IsNullOrEmpty(_thisCaption)) _thisCaption = dr3["ToolRibbonTool_Caption"].ToString();
                                            // The root tool must exist before AddTool below can
                                            // place an instance of it by key in the group.
                                            CreateButtonTool(dr3["ToolRibbonTool_Key"].ToString(), _thisCaption,
                                                _thisToolBar, dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                            // AddTool returns an instance of the root tool with
                                            // that key. The cast holds only while that root tool
                                            // is a ButtonTool.
                                            ButtonTool _thisReferenceTool =
                                            (ButtonTool)_thisGroup.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                            // A named size in ToolRibbonTool_SizeText takes
                                            // priority; the numeric ToolRibbonTool_Size is parsed
                                            // only when the text is empty.
                                            if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                            }

                                            else
                                            {
                                                // Minimum and preferred sizes are set to the same
                                                // value so the ribbon keeps this instance at one
                                                // size instead of shrinking it when space is short.
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                            }

                                            // Only the exact text "1" puts a second instance of
                                            // the same root tool in the left area of the
                                            // application menu.
                                            if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                            {
                                                _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());
                                            }
                                            // Enabled is set on SharedProps, so it applies to
                                            // every instance of the tool, including the
                                            // application menu copy added above.
                                            _thisReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                            // IsFirstInGroup is an instance property, so it
                                            // affects only the ribbon group instance and not the
                                            // application menu copy.
                                            _thisReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));
                                        }

                                        else if (int.Parse(dr3["ToolRibbonTool_ToolType"].ToString()) == 1 && int.Parse(dr3["ToolRibbonTool_PopUp"].ToString()) == 0)
                                        {
                                            // Popup captions use the same empty-translation
                                            // fallback as buttons.
                                            string _popupCaption = LanguageAll.GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1);
                                            if (string.IsNullOrEmpty(_popupCaption)) _popupCaption = dr3["ToolRibbonTool_Caption"].ToString();
                                            // The popup must be registered as a root tool before
                                            // AddTool and the root lookup used for its entries can
                                            // find it.
                                            CreatePopupTool(dr3["ToolRibbonTool_Key"].ToString(), _popupCaption,
                                                _thisToolBar, dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                            // The cast relies on the root tool under this key
                                            // being a PopupMenuTool, which holds when
                                            // CreatePopupTool has just registered it.
                                            PopupMenuTool _thisReferenceTool =
                                            (PopupMenuTool)_thisGroup.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                            if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                            }

                                            else
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                            }
                                            
                                            // Shared enabled state covers both the group instance
                                            // and any application menu instance of the popup.
                                            _thisReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                            _thisReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));

                                            if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                            {
                                                _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());
                                            }
                                            // Loads the entries of this popup by its tool id. An
                                            // empty result gives a popup with no items.
                                            DataTable dt4 = GetAllToolPopup(int.Parse(dr3["ToolRibbonTool_ID"].ToString()));

                                            // Each entry row becomes its own root ButtonTool plus
                                            // an instance inside the popup.
                                            foreach (DataRow dr4 in dt4.Rows)
                                            {
                                                // Entry captions fall back to the raw caption when
                                                // the translation is empty.
                                                string _entryCaption = LanguageAll.GetLang.GetLangLab(dr4["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix, 1);
                                                if (string.IsNullOrEmpty(_entryCaption)) _entryCaption = dr4["ToolRibbonTool_Caption"].ToString();
                                                CreateButtonTool(dr4["ToolRibbonTool_Key"].ToString(), _entryCaption,
                                                _thisToolBar, dr4["ToolRibbonTool_Shortcut"].ToString(), dr4["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                                // Entries are added to the popup's root tool, found
                                                // by key in the manager. Every instance of the
                                                // popup, on the ribbon or in the application menu,
                                                // therefore shows the same items.
                                                ButtonTool _popupReferenceTool = (ButtonTool)((PopupMenuTool)(_thisToolBar.Tools[dr3["ToolRibbonTool_Key"].ToString()]))
                                                    .Tools.AddTool(dr4["ToolRibbonTool_Key"].ToString());

                                                // The same size rule as for ribbon buttons, applied
                                                // to the entry's instance inside the popup.
                                                if (dr4["ToolRibbonTool_SizeText"].ToString() != "")
                                                {
                                                    _popupReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr4["ToolRibbonTool_SizeText"].ToString());
                                                    _popupReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr4["ToolRibbonTool_SizeText"].ToString());
                                                }

                                                else
                                                {
                                                    _popupReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr4["ToolRibbonTool_Size"].ToString()));
                                                    _popupReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr4["ToolRibbonTool_Size"].ToString()));
                                                }


                                                // An entry flagged "1" also appears directly in the
                                                // application menu, separate from its place inside
                                                // the popup.
                                                if (dr4["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                {
                                                    _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr4["ToolRibbonTool_Key"].ToString());
                                                }
                                                // Enabled is shared across all instances of the
                                                // entry, while IsFirstInGroup applies only to its
                                                // place in the popup.
                                                _popupReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr4["ToolRibbonTool_Enable"].ToString()));
                                                _popupReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr4["ToolRibbonTool_NewGroup"].ToString()));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when the whole walk over all tabs, groups, tools and entries
                // completed without an exception.
                _thisCreateOK = 1;
            }

            catch
            {
                // Any exception anywhere in the build lands here with no message, leaving whatever
                // was built so far.
                _thisCreateOK = 0;

            }

            return _thisCreateOK;
        }


        /// <summary>
        /// Same ribbon build as the overload above, but the caller supplies the logo image. The
        /// image is neither loaded nor disposed here, so it stays owned by the caller whether or
        /// not it is applied. Translated captions are used as returned, with no fallback to the raw
        /// caption.
        /// </summary>
        public static int CreateTab(string _thisFormName, UltraToolbarsManager _thisToolBar, System.Drawing.Image _logoImage32)
        {
            int _thisCreateOK = 0;
            try
            {
                ToolCase.SetInfragisticsResourceCustomizerGrid();

                // As above, the logo is applied only if the ribbon was already visible on entry; a
                // null image leaves the button unchanged.
                if (_thisToolBar.Ribbon.Visible && _logoImage32 != null)
                {
                    _thisToolBar.Ribbon.ApplicationMenuButtonImage = _logoImage32;
                }

                // Empty results still end in success with a visible but empty ribbon.
                DataTable dt = GetAllTab(_thisFormName);
                _thisToolBar.Ribbon.Visible = true;

                if (dt.Rows.Count > 0)
                {

                    foreach (DataRow dr in dt.Rows)
                    {

                        RibbonTab tab1 = _thisToolBar.Ribbon.Tabs.Add(dr["ToolRibbonTab_Key"].ToString());
                        tab1.Caption = LanguageAll.GetLang.GetLangLab(dr["ToolRibbonTab_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix, 1);

                        DataTable dt2 = GetAllGroup(int.Parse(dr["ToolRibbonTab_ID"].ToString()));

                        if (dt2.Rows.Count > 0)
                        {
                            foreach (DataRow dr2 in dt2.Rows)
                            {
                                RibbonGroup _thisGroup = tab1.Groups.Add(dr2["ToolRibbonGroup_Key"].ToString());
                                _thisGroup.Caption = LanguageAll.GetLang.GetLangLab(dr2["ToolRibbonGroup_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix, 1);
                                _thisGroup.Visible = ToolCase.IntToBool(int.Parse(dr2["ToolRibbonGroup_Enable"].ToString()));

                                DataTable dt3 = GetAllTool(int.Parse(dr2["ToolRibbonGroup_ID"].ToString()));
                                if (dt3.Rows.Count > 0)
                                {
                                    foreach (DataRow dr3 in dt3.Rows)
                                    {
                                        if (int.Parse(dr3["ToolRibbonTool_ToolType"].ToString()) == 0 && int.Parse(dr3["ToolRibbonTool_PopUp"].ToString()) == 0)
                                        {
                                            // The translated caption is passed straight through,
                                            // so an empty translation gives the button an empty
                                            // caption.
                                            CreateButtonTool(dr3["ToolRibbonTool_Key"].ToString(), LanguageAll.GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix, 1),
                                                _thisToolBar, dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                            ButtonTool _thisReferenceTool =
                                            (ButtonTool)_thisGroup.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                            if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                            }

                                            else
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                            }

                                            if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                            {
                                                _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());
                                            }
                                            _thisReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                            _thisReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));
                                        }

                                        else if (int.Parse(dr3["ToolRibbonTool_ToolType"].ToString()) == 1 && int.Parse(dr3["ToolRibbonTool_PopUp"].ToString()) == 0)
                                        {
                                            // The popup caption is also the unmodified translation
                                            // result.
                                            CreatePopupTool(dr3["ToolRibbonTool_Key"].ToString(), LanguageAll.GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix, 1),
                                                _thisToolBar, dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                            PopupMenuTool _thisReferenceTool =
                                            (PopupMenuTool)_thisGroup.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                            if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                            }

                                            else
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                            }

                                            _thisReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                            _thisReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));

                                            if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                            {
                                                _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());
                                            }
                                            DataTable dt4 = GetAllToolPopup(int.Parse(dr3["ToolRibbonTool_ID"].ToString()));

                                            foreach (DataRow dr4 in dt4.Rows)
                                            {
                                                // Entries are built exactly as in the first
                                                // overload, except that captions have no fallback.
                                                CreateButtonTool(dr4["ToolRibbonTool_Key"].ToString(), LanguageAll.GetLang.GetLangLab(dr4["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix, 1),
                                                _thisToolBar, dr4["ToolRibbonTool_Shortcut"].ToString(), dr4["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                                ButtonTool _popupReferenceTool = (ButtonTool)((PopupMenuTool)(_thisToolBar.Tools[dr3["ToolRibbonTool_Key"].ToString()]))
                                                    .Tools.AddTool(dr4["ToolRibbonTool_Key"].ToString());

                                                if (dr4["ToolRibbonTool_SizeText"].ToString() != "")
                                                {
                                                    _popupReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr4["ToolRibbonTool_SizeText"].ToString());
                                                    _popupReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr4["ToolRibbonTool_SizeText"].ToString());
                                                }

                                                else
                                                {
                                                    _popupReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr4["ToolRibbonTool_Size"].ToString()));
                                                    _popupReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr4["ToolRibbonTool_Size"].ToString()));
                                                }


                                                if (dr4["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                {
                                                    _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr4["ToolRibbonTool_Key"].ToString());
                                                }
                                                _popupReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr4["ToolRibbonTool_Enable"].ToString()));
                                                _popupReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr4["ToolRibbonTool_NewGroup"].ToString()));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // 1 means every row was processed; the caller has no other signal of how much was
                // built.
                _thisCreateOK = 1;
            }

            catch
            {
                _thisCreateOK = 0;

            }

            return _thisCreateOK;
        }

        /// <summary>
        /// Builds the ribbon like CreateTab, but with no logo handling, no resource customizer call
        /// and no caption fallback. It also hides configurable shortcut buttons whose settings are
        /// empty. _dtGenVejBooking must have at least one row and the columns Genvej1Book to
        /// Genvej10Book whenever any tool key starts with "Genvej"; otherwise the lookup throws and
        /// the method returns 0.
        /// </summary>
        public static int CreateTabBooking(string _thisFormName, UltraToolbarsManager _thisToolBar, DataTable _dtGenVejBooking)
        {
            int _thisCreateOK = 0;
            try
            {
                // The tab query runs first; the ribbon is made visible even when it returns no
                // tabs.
                DataTable dt = GetAllTab(_thisFormName);
                _thisToolBar.Ribbon.Visible = true;

                if (dt.Rows.Count > 0)
                {

                    foreach (DataRow dr in dt.Rows)
                    {

                        RibbonTab tab1 = _thisToolBar.Ribbon.Tabs.Add(dr["ToolRibbonTab_Key"].ToString());
                        tab1.Caption = LanguageAll.GetLang.GetLangLab(dr["ToolRibbonTab_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1);

                        DataTable dt2 = GetAllGroup(int.Parse(dr["ToolRibbonTab_ID"].ToString()));

                        if (dt2.Rows.Count > 0)
                        {
                            foreach (DataRow dr2 in dt2.Rows)
                            {
                                RibbonGroup _thisGroup = tab1.Groups.Add(dr2["ToolRibbonGroup_Key"].ToString());
                                _thisGroup.Caption = LanguageAll.GetLang.GetLangLab(dr2["ToolRibbonGroup_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1);
                                _thisGroup.Visible = ToolCase.IntToBool(int.Parse(dr2["ToolRibbonGroup_Enable"].ToString()));

                                DataTable dt3 = GetAllTool(int.Parse(dr2["ToolRibbonGroup_ID"].ToString()));
                                if (dt3.Rows.Count > 0)
                                {
                                    foreach (DataRow dr3 in dt3.Rows)
                                    {
                                        // Only plain buttons go through the shortcut filter. Popup
                                        // tools and popup entries are always created.
                                        if (int.Parse(dr3["ToolRibbonTool_ToolType"].ToString()) == 0 && int.Parse(dr3["ToolRibbonTool_PopUp"].ToString()) == 0)
                                        {
                                            // Buttons are visible unless one of the checks below
                                            // matches this exact key.
                                            bool _thisVis = true;
                                          
                                            // The prefix check only gates the per-key tests. A key
                                            // starting with "Genvej" that matches none of the ten
                                            // names stays visible, yet all ten columns of row 0
                                            // are still read for it.
                                            if (dr3["ToolRibbonTool_Key"].ToString().StartsWith("Genvej"))
                                            {
                                                // A column value of ";;;" hides the matching key.
                                                // For example, key "Genvej3Book" with column
                                                // Genvej3Book equal to ";;;" sets _thisVis to false,
                                                // and the other nine tests leave it unchanged.
                                                if (_dtGenVejBooking.Rows[0]["Genvej1Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString()=="Genvej1Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej2Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej2Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej3Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej3Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej4Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej4Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej5Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej5Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej6Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej6Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej7Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej7Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej8Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej8Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej9Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej9Book")
                                                {
                                                    _thisVis = false;
                                                }
                                                if (_dtGenVejBooking.Rows[0]["Genvej10Book"].ToString() == ";;;" && dr3["ToolRibbonTool_Key"].ToString() == "Genvej10Book")
                                                {
                                                    _thisVis = false;
                                                }
                                            }

                                            // A hidden button is never created or registered, so
                                            // any later lookup of its key in the manager's Tools
                                            // collection finds nothing.
                                            if (_thisVis)
                                            {                                                
                                                // From here on, a visible button is built exactly as
                                                // in CreateTab without the caption fallback.
                                                CreateButtonTool(dr3["ToolRibbonTool_Key"].ToString(), LanguageAll.GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1),
                                                _thisToolBar, dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                                ButtonTool _thisReferenceTool =
                                                (ButtonTool)_thisGroup.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                                if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                                {
                                                    _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                                    _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                                }

                                                else
                                                {
                                                    _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                                    _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                                }

                                                if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                {
                                                    _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());
                                                }
                                                _thisReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                                _thisReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));

                                            }
                                        }

                                        else if (int.Parse(dr3["ToolRibbonTool_ToolType"].ToString()) == 1 && int.Parse(dr3["ToolRibbonTool_PopUp"].ToString()) == 0)
                                        {
                                            // Popup tools are built without any visibility check,
                                            // even if their key starts with "Genvej".
                                            CreatePopupTool(dr3["ToolRibbonTool_Key"].ToString(), LanguageAll.GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1),
                                                _thisToolBar, dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                            PopupMenuTool _thisReferenceTool =
                                            (PopupMenuTool)_thisGroup.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                            if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr3["ToolRibbonTool_SizeText"].ToString());
                                            }

                                            else
                                            {
                                                _thisReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                                _thisReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr3["ToolRibbonTool_Size"].ToString()));
                                            }

                                            _thisReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                            _thisReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));

                                            if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                            {
                                                _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());
                                            }
                                            // Popup entries are loaded and added as in CreateTab,
                                            // with no shortcut filtering.
                                            DataTable dt4 = GetAllToolPopup(int.Parse(dr3["ToolRibbonTool_ID"].ToString()));

                                            foreach (DataRow dr4 in dt4.Rows)
                                            {
                                                CreateButtonTool(dr4["ToolRibbonTool_Key"].ToString(), LanguageAll.GetLang.GetLangLab(dr4["ToolRibbonTool_Caption"].ToString(), GlobalCacheAll.GlobalCache.Instance.LanguagePriFix,1),
                                                _thisToolBar, dr4["ToolRibbonTool_Shortcut"].ToString(), dr4["ToolRibbonTool_ToolTip"].ToString(), dr3["ToolRibbonTool_ImageName"].ToString());

                                                ButtonTool _popupReferenceTool = (ButtonTool)((PopupMenuTool)(_thisToolBar.Tools[dr3["ToolRibbonTool_Key"].ToString()]))
                                                    .Tools.AddTool(dr4["ToolRibbonTool_Key"].ToString());

                                                if (dr4["ToolRibbonTool_SizeText"].ToString() != "")
                                                {
                                                    _popupReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr4["ToolRibbonTool_SizeText"].ToString());
                                                    _popupReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.StringToEnum<RibbonToolSize>(dr4["ToolRibbonTool_SizeText"].ToString());
                                                }

                                                else
                                                {
                                                    _popupReferenceTool.InstanceProps.MinimumSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr4["ToolRibbonTool_Size"].ToString()));
                                                    _popupReferenceTool.InstanceProps.PreferredSizeOnRibbon = ToolCase.IntToEnum<RibbonToolSize>(int.Parse(dr4["ToolRibbonTool_Size"].ToString()));
                                                }


                                                if (dr4["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                {
                                                    _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr4["ToolRibbonTool_Key"].ToString());
                                                }
                                                _popupReferenceTool.SharedProps.Enabled = ToolCase.IntToBool(int.Parse(dr4["ToolRibbonTool_Enable"].ToString()));
                                                _popupReferenceTool.InstanceProps.IsFirstInGroup = ToolCase.IntToBool(int.Parse(dr4["ToolRibbonTool_NewGroup"].ToString()));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Success means the walk finished, regardless of how many buttons were hidden.
                _thisCreateOK = 1;
            }

            catch
            {
                _thisCreateOK = 0;

            }

            return _thisCreateOK;
        }

        /// <summary>
        /// Enables and then disables tools named in two '|'-separated key lists, returning true if
        /// every lookup and assignment succeeded. Disabling runs after enabling, so a key present
        /// in both lists ends up disabled.
        /// </summary>
        public static bool ToolbarManagerEnableDisable(string _toolsEnable, string _toolsDisable, UltraToolbarsManager _thisToolBar)
        {
            bool _retVal = false;

            // Splitting an empty string yields one empty element, which the first-element checks
            // below treat as "no keys".
            string[] ArrToolsEnable = _toolsEnable.Split(new char[] { '|' });
            string[] ArrToolsDisable = _toolsDisable.Split(new char[] { '|' });

            try
            {
                // Split never returns null, so these null checks always pass.
                if (ArrToolsEnable != null)
                {
                    // The first element is handled before the loop; the loop then covers indices 1
                    // through Length - 1.
                    if (ArrToolsEnable.Length > 0 && ArrToolsEnable[0] != "")
                    {
                       _thisToolBar.Tools[ArrToolsEnable[0]].SharedProps.Enabled = true;

                       if (ArrToolsEnable.Length > 1)
                       {
                           // Keys are matched exactly against the manager's root tools. Because
                           // Enabled is shared, every instance of each tool changes.
                           for (int i = 1; i <= ArrToolsEnable.Length - 1; i++)
                           {                                
                                    _thisToolBar.Tools[ArrToolsEnable[i]].SharedProps.Enabled = true;                                
                           }
                       }
                    }
                }

                // A failure in the enable list jumps to the catch, so in that case the disable
                // list is not processed at all.
                if (ArrToolsDisable != null)
                {
                    if (ArrToolsDisable.Length > 0 && ArrToolsDisable[0] != "")
                    {
                        // An unknown key makes the Tools indexer throw. Keys before it have
                        // already been changed, and the method returns false.
                        _thisToolBar.Tools[ArrToolsDisable[0]].SharedProps.Enabled = false;

                        if (ArrToolsDisable.Length > 1)
                        {
                            for (int i = 1; i <= ArrToolsDisable.Length - 1; i++)
                            {                                
                                    _thisToolBar.Tools[ArrToolsDisable[i]].SharedProps.Enabled = false;                            
                            }
                        }
                    }
                }
                // Set only after both lists were applied completely.
                _retVal = true;

            }

            catch
            {
                // Changes made before the failing key are not rolled back.
                _retVal = false;
            }

            return _retVal;
        }

        /// <summary>
        /// Sets the standard edit-cycle tools (add, edit, save, cancel, delete, refresh and
        /// optionally exitform) to a fixed pattern for a mode name. It returns false only for an
        /// unknown mode; known modes return true even when the fallback path was taken.
        /// </summary>
        public static bool ToolbarManagerEnableDisable(string _mode, bool _withExitForm, UltraToolbarsManager _thisToolBar)
        {
            // Stays true for every recognised mode; only the default branch clears it.
            bool _retVal = true;

            // The mode is lower-cased, so "Save" and "SAVE" match the same case.
            switch (_mode.ToLower())
            {
                // While adding a record, only save and cancel are enabled and everything else,
                // including refresh and exitform, is disabled.
                case "add":
                    try
                    {
                        // If the form has no "refresh" tool, the indexer throws on that line after
                        // the first five tools are set, and the catch repeats the same pattern
                        // without refresh.
                        _thisToolBar.Tools["add"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["refresh"].SharedProps.Enabled = false;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = false;
                        }

                    }

                    catch
                    {
                        // The catch sets the same pattern minus refresh, so a toolbar without a
                        // refresh tool still reaches the add state, including exitform when
                        // requested.
                        _thisToolBar.Tools["add"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = false;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = false;
                        }
                    }

                    break;

                // Editing gives the same pattern as adding: only save and cancel are available.
                case "edit":

                    try
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["refresh"].SharedProps.Enabled = false;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = false;
                        }
                    }

                    catch
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = false;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = false;
                        }
                    }

                    break;

                // After saving, the pattern flips: add, edit, delete, refresh and exitform are
                // enabled, while save and cancel are disabled.
                case "save":

                    try
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["refresh"].SharedProps.Enabled = true;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = true;
                        }
                    }

                    catch
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = true;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = true;
                        }
                    }

                    break;

                // Cancel restores the same browse pattern as save.
                case "cancel":

                    try
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["refresh"].SharedProps.Enabled = true;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = true;
                        }
                    }

                    catch
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = true;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = true;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = true;
                        }
                    }

                    break;

                // Delete disables every tool in the set, including save and cancel, so the caller
                // must call again with another mode to re-enable them.
                case "delete":

                    try
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["refresh"].SharedProps.Enabled = false;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = false;
                        }
                    }

                    catch
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = false;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = false;
                        }
                    }

                    break;

                // Refresh also disables every tool, matching the delete pattern.
                case "refresh":

                    try
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["refresh"].SharedProps.Enabled = false;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = false;
                        }
                    }
                    catch
                    {
                        _thisToolBar.Tools["add"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["edit"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["save"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["cancel"].SharedProps.Enabled = false;
                        _thisToolBar.Tools["delete"].SharedProps.Enabled = false;
                        if (_withExitForm)
                        {
                            _thisToolBar.Tools["exitform"].SharedProps.Enabled = false;
                        }
                    }

                    break;

                // An unrecognised mode changes no tools and reports false.
                default:
                    _retVal = false;
                    break;
            }


            // True means only that the mode was recognised; it does not report whether refresh was
            // missing and the fallback path ran.
            return _retVal;
        }



    }
}
