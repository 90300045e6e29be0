/*
 * Builds Infragistics ribbon menus for a form from menu rows read through MenuUtil, and switches
 * the enabled state of the resulting tools afterwards. The CreateTab overloads and
 * CreateTabBooking walk three levels of tables: tabs from GetAllTab, groups per tab from
 * GetAllGroup, tools per group from GetAllTool, and popup entries per popup from GetAllToolPopup.
 * For each button or popup row they first register a root tool on the toolbar with
 * CreateButtonTool or CreatePopupTool, then add an instance of that same key to the group. The
 * data readers hand back an empty table on the errors they handle, so a failed read shows up as a
 * missing level rather than an exception. The builders return 1 on success and 0 when anything
 * throws, leaving whatever was already built on the ribbon, and the ToolbarManagerEnableDisable
 * overloads then work on those tools by key.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Landaro.Utilities;
using LanguageAll;
using GlobalCacheAll;
using Infragistics.Win;
using Landaro.DAL;
using ToolLib;
using MenuUtil = MenuToolLib.MenuUtil;

namespace Landaro.Functions
{
     /// <summary>
     /// Holds no fields; all state lives in the UltraToolbarsManager passed to each method and in
     /// the tables read during that call, so calls for different toolbars do not affect each other.
     /// </summary>
     public class MenuClass
     {
          /// <summary>
          /// Reads the ribbon tab rows for a form name. Only SqlException is handled: it is shown
          /// with its message and error code, and the empty table created up front is returned. Any
          /// other exception, including one from constructing or disposing MenuUtil, reaches the
          /// caller. The builders read ToolRibbonTab_Key, ToolRibbonTab_Caption and
          /// ToolRibbonTab_ID from these rows.
          /// </summary>
          public static DataTable GetAllTab(string _thisFormName)
          {
               // Starting from an empty table means a handled failure gives the caller zero rows,
               // so the builders skip their tab loop instead of dereferencing null.
               DataTable dt = new DataTable();
               try
               {
                    using (MenuUtil menuUtil = new MenuUtil())
                    {
                         // This catch only rethrows, so the outer handler receives the original
                         // exception after the using block has disposed MenuUtil.
                         try
                         {
                              dt = menuUtil.GetAllRibbonTab(_thisFormName);
                         }
                         catch { throw; }
                    }
               }
               catch (SqlException sqle)
               {
                    //// Log any error meassage if any back to front end
                    LandaroMessageBox.Show($"{sqle.Message} Errorcode: {sqle.ErrorCode}");
               }
               // Either the table from MenuUtil or, after a handled SqlException, the empty one.
               return dt;
          }


          /// <summary>
          /// Reads the group rows of one tab, keyed by its ToolRibbonTab_ID. Every exception from
          /// the read is shown and swallowed, returning the empty table, so the tab is built with
          /// no groups and the build carries on. The builders read ToolRibbonGroup_Key, _Caption,
          /// _Enable and _ID from these rows.
          /// </summary>
          public static DataTable GetAllGroup(int _thisTabId)
          {

               DataTable dt = new DataTable();
               // MenuUtil is constructed outside the try, so a failure while creating it is not
               // shown here and propagates to the caller.
               using (MenuUtil menuUtil = new MenuUtil())
               {
                    try
                    {
                         dt = menuUtil.GetAllRibbonGroup(_thisTabId);
                    }
                    catch (Exception ex)
                    {
                         // Only the message text is shown; the caller cannot tell this empty table
                         // from a tab that really has no groups.
                         LandaroMessageBox.Show(ex.Message);
                    }
               }

               return dt;
          }


          /// <summary>
          /// Reads the tool rows of one group, keyed by its ToolRibbonGroup_ID, with the same
          /// show-and-swallow handling as GetAllGroup. The builders read ToolType, PopUp, Key,
          /// Caption, Shortcut, ToolTip, ImageName, SizeText, Size, AppMenu, Enable, NewGroup and
          /// ID, each prefixed ToolRibbonTool_, from these rows.
          /// </summary>
          public static DataTable GetAllTool(int _thisGroupId)
          {
               DataTable dt = new DataTable();
               // As in GetAllGroup, constructor failures escape because the try starts inside the
               // using block.
               using (MenuUtil menuUtil = new MenuUtil())
               {
                    try
                    {
                         dt = menuUtil.GetAllRibbonTool(_thisGroupId);
                    }
                    catch (Exception ex)
                    {
                         LandaroMessageBox.Show(ex.Message);
                    }
               }

               return dt;
          }
          /// <summary>
          /// Reads the entries of one popup tool; the builders pass the popup row's
          /// ToolRibbonTool_ID. Any exception from the read is dropped without a message, so a
          /// failing read looks exactly like a popup with no entries.
          /// </summary>
          public static DataTable GetAllToolPopup(int _thisGroupId)
          {
               DataTable dt = new DataTable();
               using (MenuUtil menuUtil = new MenuUtil())
               {
                    try
                    {
                         // Entry rows are expected to carry the same ToolRibbonTool_ columns as
                         // ordinary tool rows, since the builders read them with identical names.
                         dt = menuUtil.GetAllRibbonToolPopup(_thisGroupId);
                    }
                    catch { }
               }

               return dt;
          }

          /// <summary>
          /// Wraps MenuUtil.GetAllRibbonToolPopupThisTabId with the same silent handling as
          /// GetAllToolPopup: errors give an empty table and no message.
          /// </summary>
          public static DataTable GetAllRibbonToolPopupThisGroupId(int _thisGroupId)
          {
               DataTable dt = new DataTable();
               using (MenuUtil menuUtil = new MenuUtil())
               {
                    try
                    {
                         dt = menuUtil.GetAllRibbonToolPopupThisTabId(_thisGroupId);
                    }
                    catch { }
               }

               return dt;
          }

          /// <summary>
          /// Creates a root ButtonTool under key, sets its caption, images, tooltip and shortcut,
          /// and adds it to the toolbar's Tools collection, where group, popup and application menu
          /// instances are later resolved by the same key. Image errors only clear the images. Any
          /// other error is shown in a message box and the tool is returned without having been
          /// added, so a later AddTool for that key finds no root tool.
          /// </summary>
          public static ButtonTool CreateButtonTool(string key, string caption, UltraToolbarsManager _thisToolBar,
               string _shortCut, string _toolTip, string _imageName)
          {
               string ImageSource16 = "";
               string ImageSource32 = "";
               // Created before the try so the method can still return an object when a later step
               // fails.
               ButtonTool cbtCreateButtonTool = new ButtonTool(key);
               try
               {
                    cbtCreateButtonTool.SharedProps.Caption = caption;
               try
               {
                    // The image name has three cases. Empty string: Landaro.png from both size
                    // folders, or no image for a size whose file is missing. Null: text only. Any
                    // other name: that file from MenuImages\16 and MenuImages\32 under the
                    // application base directory, falling back per size to Landaro.png.
                    if (_imageName == "")
                    {
                         ImageSource16 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\Landaro.png";
                         ImageSource32 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\Landaro.png";
                         // A missing Landaro.png blanks the path so the load below is skipped
                         // instead of throwing.
                         if (!File.Exists(ImageSource32))
                         {
                              ImageSource32 = "";
                         }
                         if (!File.Exists(ImageSource16))
                         {
                              ImageSource16 = "";
                         }
                    }
                    else if (_imageName == null)
                    {
                         // Null is tested after empty because null == "" is false; a null name
                         // lands here, leaves both paths empty so nothing is loaded, and forces a
                         // text-only display.
                         cbtCreateButtonTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                         cbtCreateButtonTool.SharedProps.AppearancesSmall.Appearance.Image = null;
                         cbtCreateButtonTool.SharedProps.AppearancesLarge.Appearance.Image = null;

                    }
                    else
                    {
                         ImageSource16 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\" + _imageName;
                         ImageSource32 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\" + _imageName;
                         // The fallback path is not checked itself; if Landaro.png is missing too,
                         // Image.FromFile throws and the catch clears both images. Example:
                         // "save.png" present only in the 16 folder gives the small image save.png
                         // and the large image Landaro.png.
                         if (!File.Exists(ImageSource32))
                         {
                              ImageSource32 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\Landaro.png";
                         }
                         if (!File.Exists(ImageSource16))
                         {
                              ImageSource16 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\Landaro.png";
                         }

                    }
                    // Image.FromFile keeps the file locked for as long as the image object lives,
                    // and each call loads a fresh copy from disk.
                    if (ImageSource16 != "") cbtCreateButtonTool.SharedProps.AppearancesSmall.Appearance.Image = System.Drawing.Image.FromFile(ImageSource16);
                    if (ImageSource32 != "") cbtCreateButtonTool.SharedProps.AppearancesLarge.Appearance.Image = System.Drawing.Image.FromFile(ImageSource32);
               }
               catch
               {

                        // Any failure in the image step clears both sizes, including one that had
                        // already loaded, and lets the rest of the setup continue.
                        cbtCreateButtonTool.SharedProps.AppearancesSmall.Appearance.Image = null;
                        cbtCreateButtonTool.SharedProps.AppearancesLarge.Appearance.Image = null;
                    }


                    // Tooltip text is built only when a tooltip or a shortcut is given. The
                    // shortcut is appended in parentheses unless it reads "none" in any letter
                    // case. Examples: tooltip "Save" with shortcut "CtrlS" gives "Save (CtrlS)";
                    // no tooltip with "CtrlS" gives "CtrlS"; "Save" with "None" gives just "Save".
                    if ((!string.IsNullOrEmpty(_toolTip)) || (!string.IsNullOrEmpty(_shortCut)))
                    {
                        string _toolTipTemp = _toolTip;
                        if (!string.IsNullOrEmpty(_shortCut) && _shortCut.ToLower() != "none")
                        {
                            // With only a shortcut, the shortcut text alone becomes the tooltip
                            // rather than an empty string followed by parentheses.
                            if (!string.IsNullOrEmpty(_toolTip)) _toolTipTemp = _toolTipTemp + " (" + _shortCut + ")"; else _toolTipTemp = _shortCut;
                        }
                        cbtCreateButtonTool.SharedProps.ToolTipText = _toolTipTemp;
                    }

                    // An empty shortcut is mapped to the Shortcut member named "None"; any other
                    // text is converted by StringToEnum, and if that conversion throws, the outer
                    // catch skips adding the tool.
                    if (_shortCut != "")
                    {
                         cbtCreateButtonTool.SharedProps.Shortcut = _shortCut.StringToEnum<System.Windows.Forms.Shortcut>();
                    }
                    else
                    {
                         cbtCreateButtonTool.SharedProps.Shortcut = "None".StringToEnum<System.Windows.Forms.Shortcut>();
                    }

                    // Added last, so the toolbar only receives a tool whose properties were all
                    // set without an exception.
                    _thisToolBar.Tools.Add(cbtCreateButtonTool);
               }
               catch (Exception ex)
               {
                    // The message carries a fixed prefix plus the exception text; the unregistered
                    // tool is still returned.
                    Landaro.Utilities.LandaroMessageBox.Show("Fejl i toolmenu: " + ex.Message);
               }
               return cbtCreateButtonTool;
          }



          /// <summary>
          /// Creates and registers a root PopupMenuTool the same way CreateButtonTool does, so
          /// popup entries can later be attached to it by key. It differs in two points: there is
          /// no separate null-image branch, and the tooltip is applied as given without the
          /// shortcut suffix.
          /// </summary>
          public static PopupMenuTool CreatePopupTool(string key, string caption, UltraToolbarsManager _thisToolBar,
               string _shortCut, string _toolTip, string _imageName)
          {
               string ImageSource16 = "";
               string ImageSource32 = "";

               PopupMenuTool cbtCreatePopupMenu = new PopupMenuTool(key);
               try
               {
                    cbtCreatePopupMenu.SharedProps.Caption = caption;
               try
               {
                    // Same empty-name rule as for buttons: Landaro.png in both sizes, or no image
                    // where that file is missing.
                    if (_imageName == "")
                    {
                         ImageSource16 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\Landaro.png";
                         ImageSource32 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\Landaro.png";
                         if (!File.Exists(ImageSource32))
                         {
                              ImageSource32 = "";
                         }
                         if (!File.Exists(ImageSource16))
                         {
                              ImageSource16 = "";
                         }
                    }
                    else
                    {
                         // A null name also lands here: concatenation turns null into nothing, so
                         // each path ends in the size folder itself, File.Exists is false for a
                         // folder, and both sizes fall back to Landaro.png.
                         ImageSource16 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\" + _imageName;
                         ImageSource32 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\" + _imageName;
                         if (!File.Exists(ImageSource32))
                         {
                              ImageSource32 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\32\\Landaro.png";
                         }
                         if (!File.Exists(ImageSource16))
                         {
                              ImageSource16 = AppDomain.CurrentDomain.BaseDirectory + "\\MenuImages\\16\\Landaro.png";
                         }

                    }

                    if (ImageSource16 != "") cbtCreatePopupMenu.SharedProps.AppearancesSmall.Appearance.Image = System.Drawing.Image.FromFile(ImageSource16);

                    if (ImageSource32 != "") cbtCreatePopupMenu.SharedProps.AppearancesLarge.Appearance.Image = System.Drawing.Image.FromFile(ImageSource32);
               }
               catch
               {

                        // As for buttons, one failed load clears both sizes and setup continues.
                        cbtCreatePopupMenu.SharedProps.AppearancesSmall.Appearance.Image = null;
                        cbtCreatePopupMenu.SharedProps.AppearancesLarge.Appearance.Image = null;
                    }


                    // Any tooltip other than the empty string is applied, null included, and the
                    // shortcut is not appended here.
                    if (_toolTip != "")
                    {
                         cbtCreatePopupMenu.SharedProps.ToolTipText = _toolTip;
                    }

                    // Empty maps to the "None" shortcut; any other text goes through StringToEnum,
                    // and a conversion failure skips registration below.
                    if (_shortCut != "")
                    {
                         cbtCreatePopupMenu.SharedProps.Shortcut = _shortCut.StringToEnum<System.Windows.Forms.Shortcut>();
                    }
                    else
                    {
                         cbtCreatePopupMenu.SharedProps.Shortcut = "None".StringToEnum<System.Windows.Forms.Shortcut>();
                    }


                    // Registration under key lets the builders look this popup up again in
                    // _thisToolBar.Tools when they attach its entries.
                    _thisToolBar.Tools.Add(cbtCreatePopupMenu);
               }
               catch (Exception ex)
               {
                    Landaro.Utilities.LandaroMessageBox.Show("Fejl i popup-toolmenu: " + ex.Message);
               }

               return cbtCreatePopupMenu;
          }


          /// <summary>
          /// Builds the full ribbon for a form from the menu tables, replacing its tabs, and then
          /// applies the RibbonMenu style settings. Returns 1 when every step succeeds and 0 on the
          /// first exception; a parse failure, a missing column or a missing root tool stops the
          /// build at that point, keeping the tabs built so far and skipping the style settings.
          /// </summary>
          public static int CreateTab(string _thisFormName, UltraToolbarsManager _thisToolBar)
          {
               int ss = 0;
               try
               {

                    // Holds the application base directory; icon32x32.png is looked up there.
                    string ImageSource32 = System.AppDomain.CurrentDomain.BaseDirectory;

                    ToolLib.ToolCase.SetInfragisticsResourceCustomizerGrid();

                    Image img = null;

                    // A missing icon leaves img null, and the ribbon keeps its current application
                    // menu button image.
                    if (File.Exists(ImageSource32 + "\\icon32x32.png"))
                    {
                         img = Image.FromFile(ImageSource32 + "\\icon32x32.png");
                    }
                    // The icon is applied only when the ribbon is already visible; this test runs
                    // before Visible is set to true below, so on a ribbon that starts hidden the
                    // icon is not applied during this call.
                    if (((_thisToolBar.Ribbon.Visible)) && (img != null))
                         _thisToolBar.Ribbon.ApplicationMenuButtonImage = img;

                    // Errors while reading tabs are reported, leaving an empty table. The ribbon
                    // then ends up visible with no tabs.
                    DataTable dt = GetAllTab(_thisFormName);
                    _thisToolBar.Ribbon.Visible = true;
                    // Only tabs are cleared; root tools already registered in _thisToolBar.Tools
                    // and entries already in the application menu are left as they are.
                    _thisToolBar.Ribbon.Tabs.Clear();

                    // With zero tab rows the loops are skipped but the style settings still run,
                    // so the method returns 1 for an empty ribbon.
                    if (dt.Rows.Count > 0)
                    {
                         foreach (DataRow dr in dt.Rows)
                         {
                              RibbonTab nyRibbonTab = _thisToolBar.Ribbon.Tabs.Add(dr["ToolRibbonTab_Key"].ToString());
                              nyRibbonTab.Groups.Clear();
                              // Tab and group captions come straight from GetLangLab with the
                              // global language prefix, without the fallback used for tool
                              // captions, so an untranslated key gives an empty caption.
                              nyRibbonTab.Caption = GetLang.GetLangLab(dr["ToolRibbonTab_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix);

                              // int.Parse on an ID column throws for DBNull, whose ToString is
                              // empty, and that ends the whole build with 0.
                              DataTable dt1 = GetAllGroup(int.Parse(dr["ToolRibbonTab_ID"].ToString()));
                              if (dt1.Rows.Count > 0)
                              {
                                   foreach (DataRow dr1 in dt1.Rows)
                                   {
                                        RibbonGroup nyRibbonGroup = nyRibbonTab.Groups.Add(dr1["ToolRibbonGroup_Key"].ToString());
                                        nyRibbonGroup.Tools.Clear();
                                        nyRibbonGroup.Caption = GetLang.GetLangLab(dr1["ToolRibbonGroup_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix);
                                        // ToolRibbonGroup_Enable drives the group's visibility,
                                        // not an enabled flag; IntToBool converts the stored
                                        // integer.
                                        nyRibbonGroup.Visible = ToolLib.ToolCase.IntToBool(int.Parse(dr1["ToolRibbonGroup_Enable"].ToString()));

                                        DataTable dt2 = GetAllTool(int.Parse(dr1["ToolRibbonGroup_ID"].ToString()));
                                        if (dt2.Rows.Count > 0)
                                        {

                                             foreach (DataRow dr2 in dt2.Rows)
                                             {
                                                  // Rows fall into two kinds: ToolType 0 with PopUp 0
                                                  // becomes a button, ToolType 1 with PopUp 0 becomes
                                                  // a popup menu. Any other combination, such as a row
                                                  // with PopUp set, is not placed in the group at this
                                                  // level; popup entries come from GetAllToolPopup
                                                  // instead. Both columns are parsed again for the
                                                  // else-if test.
                                                  if (int.Parse(dr2["ToolRibbonTool_ToolType"].ToString()) == 0 && int.Parse(dr2["ToolRibbonTool_PopUp"].ToString()) == 0)
                                                  {
                                                       string _thisCaption = System.Convert.ToString(dr2["ToolRibbonTool_Caption"]);
                                                       string _thisCaption1 = GetLang.GetLangLab(_thisCaption, GlobalCache.Instance.LanguagePriFix);

                                                       // When GetLangLab returns null or empty, the stored
                                                       // caption is used, so untranslated keys still show
                                                       // text. Example: caption "Save" with no translation
                                                       // stays "Save".
                                                       if (string.IsNullOrEmpty(_thisCaption1)) _thisCaption1 = _thisCaption;
                                                            // The root tool has to be registered first, because
                                                            // AddTool below resolves the key against the
                                                            // toolbar's root tools and adds an instance of it to
                                                            // the group.
                                                            CreateButtonTool(dr2["ToolRibbonTool_Key"].ToString(), _thisCaption1, _thisToolBar,
                                                         dr2["ToolRibbonTool_Shortcut"].ToString(), dr2["ToolRibbonTool_ToolTip"].ToString(), dr2["ToolRibbonTool_ImageName"].ToString());

                                                       // The cast holds because the root under this key was
                                                       // just created as a ButtonTool; if CreateButtonTool
                                                       // failed before registering it, this call fails and
                                                       // the build returns 0.
                                                       ButtonTool _thisButtonTool = (ButtonTool)nyRibbonGroup.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       // A non-empty SizeText wins and is converted by
                                                       // name; otherwise the numeric Size column goes
                                                       // through IntToEnum. Minimum and preferred size
                                                       // always get the same value, so the ribbon has no
                                                       // smaller size to fall back to for this tool.
                                                       if (dr2["ToolRibbonTool_SizeText"].ToString() != "")
                                                       {
                                                            _thisButtonTool.InstanceProps.MinimumSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            _thisButtonTool.InstanceProps.PreferredSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                       }
                                                       else
                                                       {
                                                            // DBNull or non-numeric text in Size makes int.Parse
                                                            // throw here, which also ends the build with 0.
                                                            _thisButtonTool.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            _thisButtonTool.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                       }

                                                       // AppMenu "1" also places an instance of the same
                                                       // root tool in the left area of the application
                                                       // menu; any other text, including "True", does not.
                                                       if (dr2["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                       {
                                                            _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       }

                                                       // Enabled is set on SharedProps, so it applies to
                                                       // every instance of this key, group and application
                                                       // menu alike; IsFirstInGroup is per instance and
                                                       // starts a new visual group at this tool.
                                                       _thisButtonTool.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_Enable"].ToString()));
                                                       _thisButtonTool.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_NewGroup"].ToString()));
                                                  }
                                                  else if (int.Parse(dr2["ToolRibbonTool_ToolType"].ToString()) == 1 && int.Parse(dr2["ToolRibbonTool_PopUp"].ToString()) == 0)
                                                  {

                                                       // Same caption fallback as for buttons.
                                                       string _popupCaption = GetLang.GetLangLab(dr2["ToolRibbonTool_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix);
                                                       if (string.IsNullOrEmpty(_popupCaption)) _popupCaption = dr2["ToolRibbonTool_Caption"].ToString();
                                                       CreatePopupTool(dr2["ToolRibbonTool_Key"].ToString(), _popupCaption, _thisToolBar,
                                                            dr2["ToolRibbonTool_Shortcut"].ToString(), dr2["ToolRibbonTool_ToolTip"].ToString(), dr2["ToolRibbonTool_ImageName"].ToString());
                                                       // The group receives the popup instance before its
                                                       // entries exist; entries are attached to the root
                                                       // popup, not to this instance.
                                                       PopupMenuTool _thisPopupMenuTool = (PopupMenuTool)nyRibbonGroup.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       if (dr2["ToolRibbonTool_SizeText"].ToString() != "")
                                                       {
                                                            _thisPopupMenuTool.InstanceProps.MinimumSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            _thisPopupMenuTool.InstanceProps.PreferredSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                       }
                                                       else
                                                       {
                                                            _thisPopupMenuTool.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            _thisPopupMenuTool.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                       }

                                                       // Enabled and IsFirstInGroup follow the same rules
                                                       // as for buttons, and Enabled is shared by all
                                                       // instances of this key.
                                                       _thisPopupMenuTool.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_Enable"].ToString()));
                                                       _thisPopupMenuTool.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_NewGroup"].ToString()));
                                                       if (dr2["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                       {
                                                            _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       }

                                                       // Entries are read by this popup's own
                                                       // ToolRibbonTool_ID; an empty result leaves the
                                                       // popup without entries and nothing is reported.
                                                       DataTable dt3 = GetAllToolPopup(int.Parse(dr2["ToolRibbonTool_ID"].ToString()));

                                                       foreach (DataRow dr3 in dt3.Rows)
                                                       {
                                                            string _entryCaption = GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix);
                                                            if (string.IsNullOrEmpty(_entryCaption)) _entryCaption = dr3["ToolRibbonTool_Caption"].ToString();
                                                            // Entries get a null image name, which
                                                            // CreateButtonTool turns into a text-only tool.
                                                            CreateButtonTool(dr3["ToolRibbonTool_Key"].ToString(), _entryCaption, _thisToolBar,
                                                                 dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), null);
                                                            // Each entry is added to the root popup found by the
                                                            // parent row's key, the one CreatePopupTool
                                                            // registered above; if that registration failed,
                                                            // this lookup fails and the build returns 0.
                                                            ButtonTool _thisButtonTool1 = (ButtonTool)((PopupMenuTool)_thisToolBar.Tools[dr2["ToolRibbonTool_Key"].ToString()]).Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());


                                                            // Entries take their sizes from their own row by the
                                                            // same SizeText-before-Size rule as group tools.
                                                            if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                                            {
                                                                 _thisButtonTool1.InstanceProps.MinimumSizeOnRibbon = dr3["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                                 _thisButtonTool1.InstanceProps.PreferredSizeOnRibbon = dr3["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            }
                                                            else
                                                            {
                                                                 _thisButtonTool1.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr3["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                                 _thisButtonTool1.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr3["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            }

                                                            // An entry flagged AppMenu "1" also appears on its
                                                            // own in the application menu, outside its popup.
                                                            if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                            {
                                                                 _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                                            }
                                                            _thisButtonTool1.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                                            _thisButtonTool1.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));
                                                       }

                                                  }

                                             }

                                        }

                                   }
                              }
                         }
                    }

                    // Apply styles
                    _thisToolBar.StyleLibraryName = "RibbonMenu";
                    // These settings are reached only when the whole build got through without an
                    // exception.
                    _thisToolBar.ShowQuickCustomizeButton = false;

                    _thisToolBar.Office2007UICompatibility = false;

                    _thisToolBar.Ribbon.QuickAccessToolbar.Visible = false;


                    // Show the tabs
                    _thisToolBar.Ribbon.TabItemAreaDisplayStyle = TabItemAreaDisplayStyle.TabsOnly;
                    // Callers can treat 1 as a ribbon built from every row that was read.
                    ss = 1;
               }
               catch (Exception)
               {
                    // Any exception from data, parsing or the toolbar ends here without a message;
                    // the ribbon keeps what was built before the failure.
                    ss = 0;
               }
               return ss;


          }

          /// <summary>
          /// Builds the ribbon like the form-name overload, with these differences: the logo comes
          /// from the caller, existing tabs and groups are not cleared so new tabs are added beside
          /// any already present, tool captions come straight from GetLangLab with no fallback,
          /// popup entries receive the parent popup row's image name, and no style settings are
          /// applied. Returns 1 on success and 0 on any exception.
          /// </summary>
          public static int CreateTab(string _thisFormName, UltraToolbarsManager _thisToolBar, Image _logoImage32)
          {
               int ss = 0;
               try
               {
                    ToolLib.ToolCase.SetInfragisticsResourceCustomizerGrid();
                    // As in the other overload, the logo is applied only when the ribbon was
                    // already visible before this call.
                    if (((_thisToolBar.Ribbon.Visible)) && (_logoImage32 != null))
                         _thisToolBar.Ribbon.ApplicationMenuButtonImage = _logoImage32;

                    // A handled SqlException here gives zero tabs, a visible ribbon and a result
                    // of 1; other exceptions from GetAllTab give 0.
                    DataTable dt = GetAllTab(_thisFormName);
                    _thisToolBar.Ribbon.Visible = true;

                    if (dt.Rows.Count > 0)
                    {
                         foreach (DataRow dr in dt.Rows)
                         {
                              RibbonTab nyRibbonTab = _thisToolBar.Ribbon.Tabs.Add(dr["ToolRibbonTab_Key"].ToString());
                              nyRibbonTab.Caption = GetLang.GetLangLab(dr["ToolRibbonTab_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix);

                              DataTable dt1 = GetAllGroup(int.Parse(dr["ToolRibbonTab_ID"].ToString()));
                              if (dt1.Rows.Count > 0)
                              {
                                   foreach (DataRow dr1 in dt1.Rows)
                                   {
                                        RibbonGroup nyRibbonGroup = nyRibbonTab.Groups.Add(dr1["ToolRibbonGroup_Key"].ToString());
                                        // Untranslated group captions stay empty, as in the other
                                        // overload.
                                        nyRibbonGroup.Caption = GetLang.GetLangLab(dr1["ToolRibbonGroup_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix);
                                        nyRibbonGroup.Visible = ToolLib.ToolCase.IntToBool(int.Parse(dr1["ToolRibbonGroup_Enable"].ToString()));

                                        DataTable dt2 = GetAllTool(int.Parse(dr1["ToolRibbonGroup_ID"].ToString()));
                                        if (dt2.Rows.Count > 0)
                                        {

                                             foreach (DataRow dr2 in dt2.Rows)
                                             {
                                                  if (int.Parse(dr2["ToolRibbonTool_ToolType"].ToString()) == 0 && int.Parse(dr2["ToolRibbonTool_PopUp"].ToString()) == 0)
                                                  {
                                                       // The caption passed is GetLangLab's result as is,
                                                       // so an untranslated key gives a button with an
                                                       // empty caption.
                                                       CreateButtonTool(dr2["ToolRibbonTool_Key"].ToString(), GetLang.GetLangLab(dr2["ToolRibbonTool_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix), _thisToolBar,
                                                            dr2["ToolRibbonTool_Shortcut"].ToString(), dr2["ToolRibbonTool_ToolTip"].ToString(), dr2["ToolRibbonTool_ImageName"].ToString());
                                                       ButtonTool nyBtnTool = (ButtonTool)nyRibbonGroup.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       if (dr2["ToolRibbonTool_SizeText"].ToString() != "")
                                                       {
                                                            nyBtnTool.InstanceProps.MinimumSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            nyBtnTool.InstanceProps.PreferredSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                       }
                                                       else
                                                       {
                                                            nyBtnTool.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            nyBtnTool.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                       }


                                                       if (dr2["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                       {
                                                            _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       }

                                                       nyBtnTool.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_Enable"].ToString()));
                                                       nyBtnTool.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_NewGroup"].ToString()));
                                                  }
                                                  else if (int.Parse(dr2["ToolRibbonTool_ToolType"].ToString()) == 1 && int.Parse(dr2["ToolRibbonTool_PopUp"].ToString()) == 0)
                                                  {

                                                       // Popup captions follow the same no-fallback rule as
                                                       // buttons in this overload.
                                                       CreatePopupTool(dr2["ToolRibbonTool_Key"].ToString(), GetLang.GetLangLab(dr2["ToolRibbonTool_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix), _thisToolBar,
                                                             dr2["ToolRibbonTool_Shortcut"].ToString(), dr2["ToolRibbonTool_ToolTip"].ToString(), dr2["ToolRibbonTool_ImageName"].ToString());
                                                       PopupMenuTool nyPopupMenuTool = (PopupMenuTool)nyRibbonGroup.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       if (dr2["ToolRibbonTool_SizeText"].ToString() != "")
                                                       {
                                                            nyPopupMenuTool.InstanceProps.MinimumSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            nyPopupMenuTool.InstanceProps.PreferredSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                       }
                                                       else
                                                       {
                                                            nyPopupMenuTool.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            nyPopupMenuTool.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                       }



                                                       nyPopupMenuTool.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_Enable"].ToString()));
                                                       nyPopupMenuTool.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_NewGroup"].ToString()));

                                                       if (dr2["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                       {
                                                            _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       }

                                                       DataTable dt3 = GetAllToolPopup(int.Parse(dr2["ToolRibbonTool_ID"].ToString()));

                                                       foreach (DataRow dr3 in dt3.Rows)
                                                       {
                                                            // The image name passed is the parent popup row's
                                                            // ToolRibbonTool_ImageName, so entries show that
                                                            // image, or Landaro.png where it is missing or
                                                            // empty, instead of being text only.
                                                            CreateButtonTool(dr3["ToolRibbonTool_Key"].ToString(), GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix), _thisToolBar,
                                                                 dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), dr2["ToolRibbonTool_ImageName"].ToString());
                                                            // Entries are attached to the root popup found by
                                                            // the parent row's key, as in the form-name
                                                            // overload.
                                                            ButtonTool nyPopupButtons = (ButtonTool)((PopupMenuTool)_thisToolBar.Tools[dr2["ToolRibbonTool_Key"].ToString()]).Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                                            if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                                            {
                                                                 nyPopupButtons.InstanceProps.MinimumSizeOnRibbon = dr3["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                                 nyPopupButtons.InstanceProps.PreferredSizeOnRibbon = dr3["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            }
                                                            else
                                                            {
                                                                 nyPopupButtons.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr3["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                                 nyPopupButtons.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr3["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            }

                                                            if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                            {
                                                                 _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                                            }
                                                            nyPopupButtons.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                                            nyPopupButtons.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));
                                                       }

                                                  }

                                             }

                                        }

                                   }
                              }
                         }
                    }
                    // The toolbar keeps whatever style settings it already had, since none are set
                    // in this overload.
                    ss = 1;
               }
               catch
               {
                    ss = 0;
               }
               return ss;


          }
          /// <summary>
          /// Builds the ribbon as the logo overload does, without the logo and without the
          /// SetInfragisticsResourceCustomizerGrid call, and also leaves out some buttons whose key
          /// starts with "Genvej", depending on the first row of _dtGenVejBooking. Whenever such a
          /// key appears, that table needs at least one row and the columns Genvej1Book through
          /// Genvej10Book; otherwise the lookup throws and the build stops with 0.
          /// </summary>
          public static int CreateTabBooking(string _thisFormName, UltraToolbarsManager _thisToolBar, DataTable _dtGenVejBooking)
          {
               int ss = 0;
               try
               {
                    // Existing tabs are not cleared, so new tabs are added beside any already on
                    // the ribbon.
                    DataTable dt = GetAllTab(_thisFormName);
                    _thisToolBar.Ribbon.Visible = true;

                    if (dt.Rows.Count > 0)
                    {
                         foreach (DataRow dr in dt.Rows)
                         {
                              RibbonTab nyRibbonTab = _thisToolBar.Ribbon.Tabs.Add(dr["ToolRibbonTab_Key"].ToString());
                              nyRibbonTab.Caption = GetLang.GetLangLab(dr["ToolRibbonTab_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix);

                              DataTable dt1 = GetAllGroup(int.Parse(dr["ToolRibbonTab_ID"].ToString()));
                              if (dt1.Rows.Count > 0)
                              {
                                   foreach (DataRow dr1 in dt1.Rows)
                                   {
                                        RibbonGroup nyRibbonGroup = nyRibbonTab.Groups.Add(dr1["ToolRibbonGroup_Key"].ToString());
                                        nyRibbonGroup.Caption = GetLang.GetLangLab(dr1["ToolRibbonGroup_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix);
                                        nyRibbonGroup.Visible = ToolLib.ToolCase.IntToBool(int.Parse(dr1["ToolRibbonGroup_Enable"].ToString()));

                                        DataTable dt2 = GetAllTool(int.Parse(dr1["ToolRibbonGroup_ID"].ToString()));
                                        if (dt2.Rows.Count > 0)
                                        {

                                             foreach (DataRow dr2 in dt2.Rows)
                                             {
                                                  if (int.Parse(dr2["ToolRibbonTool_ToolType"].ToString()) == 0 && int.Parse(dr2["ToolRibbonTool_PopUp"].ToString()) == 0)
                                                  {
                                                       // Starts true, meaning the button is created; only
                                                       // the checks below set it to false.
                                                       bool skipGenVej = true;
                                                       // Only keys starting with "Genvej" are tested. For
                                                       // each such key all ten tests run, each reading its
                                                       // column from row 0 before comparing the key, so
                                                       // every column must exist even when the key matches
                                                       // an earlier test.
                                                       if(dr2["ToolRibbonTool_Key"].ToString().StartsWith("Genvej"))
                                                       {
                                                            // A button is dropped when its key is exactly
                                                            // GenvejNBook and column GenvejNBook of row 0 holds
                                                            // exactly ";;;". Example: key Genvej3Book with
                                                            // Genvej3Book = ";;;" is not created; with any other
                                                            // value it is; a key such as Genvej11Book matches no
                                                            // test and is created.
                                                            if (_dtGenVejBooking.Rows[0]["Genvej1Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej1Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }

                                                            if (_dtGenVejBooking.Rows[0]["Genvej2Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej2Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                            if (_dtGenVejBooking.Rows[0]["Genvej3Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej3Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                            if (_dtGenVejBooking.Rows[0]["Genvej4Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej4Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                            if (_dtGenVejBooking.Rows[0]["Genvej5Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej5Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                            if (_dtGenVejBooking.Rows[0]["Genvej6Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej6Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                            if (_dtGenVejBooking.Rows[0]["Genvej7Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej7Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                            if (_dtGenVejBooking.Rows[0]["Genvej8Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej8Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                            if (_dtGenVejBooking.Rows[0]["Genvej9Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej9Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                            if (_dtGenVejBooking.Rows[0]["Genvej10Book"].ToString() == ";;;" && dr2["ToolRibbonTool_Key"].ToString() == "Genvej10Book")
                                                            {
                                                                 skipGenVej = false;
                                                            }
                                                       }
                                                       // Dropped buttons get no root tool, group instance
                                                       // or application menu entry, so a later lookup of
                                                       // that key in _thisToolBar.Tools, for example by
                                                       // ToolbarManagerEnableDisable, finds nothing and
                                                       // that call returns false.
                                                       if(skipGenVej)
                                                       {
                                                       CreateButtonTool(dr2["ToolRibbonTool_Key"].ToString(), GetLang.GetLangLab(dr2["ToolRibbonTool_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix), _thisToolBar,
                                                            dr2["ToolRibbonTool_Shortcut"].ToString(), dr2["ToolRibbonTool_ToolTip"].ToString(), dr2["ToolRibbonTool_ImageName"].ToString());
                                                       // Same registration-then-instance order as in the
                                                       // other builders.
                                                       ButtonTool nyBtnTool = (ButtonTool)nyRibbonGroup.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       if (dr2["ToolRibbonTool_SizeText"].ToString() != "")
                                                       {
                                                            nyBtnTool.InstanceProps.MinimumSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            nyBtnTool.InstanceProps.PreferredSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                       }
                                                       else
                                                       {
                                                            nyBtnTool.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            nyBtnTool.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                       }


                                                       if (dr2["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                       {
                                                            _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       }

                                                       nyBtnTool.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_Enable"].ToString()));
                                                       nyBtnTool.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_NewGroup"].ToString()));
                                                       }
                                                  }
                                                  else if (int.Parse(dr2["ToolRibbonTool_ToolType"].ToString()) == 1 && int.Parse(dr2["ToolRibbonTool_PopUp"].ToString()) == 0)
                                                  {

                                                       // Popup tools and their entries are not filtered;
                                                       // the Genvej rule applies only to plain buttons.
                                                       CreatePopupTool(dr2["ToolRibbonTool_Key"].ToString(), GetLang.GetLangLab(dr2["ToolRibbonTool_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix), _thisToolBar,
                                                             dr2["ToolRibbonTool_Shortcut"].ToString(), dr2["ToolRibbonTool_ToolTip"].ToString(), dr2["ToolRibbonTool_ImageName"].ToString());
                                                       PopupMenuTool nyPopupMenuTool = (PopupMenuTool)nyRibbonGroup.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       if (dr2["ToolRibbonTool_SizeText"].ToString() != "")
                                                       {
                                                            nyPopupMenuTool.InstanceProps.MinimumSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            nyPopupMenuTool.InstanceProps.PreferredSizeOnRibbon = dr2["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                       }
                                                       else
                                                       {
                                                            nyPopupMenuTool.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            nyPopupMenuTool.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr2["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                       }



                                                       nyPopupMenuTool.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_Enable"].ToString()));
                                                       nyPopupMenuTool.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr2["ToolRibbonTool_NewGroup"].ToString()));

                                                       if (dr2["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                       {
                                                            _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr2["ToolRibbonTool_Key"].ToString());

                                                       }

                                                       DataTable dt3 = GetAllToolPopup(int.Parse(dr2["ToolRibbonTool_ID"].ToString()));

                                                       foreach (DataRow dr3 in dt3.Rows)
                                                       {
                                                            // Entries receive the parent popup row's image name,
                                                            // as in the logo overload.
                                                            CreateButtonTool(dr3["ToolRibbonTool_Key"].ToString(), GetLang.GetLangLab(dr3["ToolRibbonTool_Caption"].ToString(), GlobalCache.Instance.LanguagePriFix), _thisToolBar,
                                                                 dr3["ToolRibbonTool_Shortcut"].ToString(), dr3["ToolRibbonTool_ToolTip"].ToString(), dr2["ToolRibbonTool_ImageName"].ToString());
                                                            ButtonTool nyPopupButtons = (ButtonTool)((PopupMenuTool)_thisToolBar.Tools[dr2["ToolRibbonTool_Key"].ToString()]).Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                                            if (dr3["ToolRibbonTool_SizeText"].ToString() != "")
                                                            {
                                                                 nyPopupButtons.InstanceProps.MinimumSizeOnRibbon = dr3["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                                 nyPopupButtons.InstanceProps.PreferredSizeOnRibbon = dr3["ToolRibbonTool_SizeText"].ToString().StringToEnum<RibbonToolSize>();
                                                            }
                                                            else
                                                            {
                                                                 nyPopupButtons.InstanceProps.MinimumSizeOnRibbon = int.Parse(dr3["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                                 nyPopupButtons.InstanceProps.PreferredSizeOnRibbon = int.Parse(dr3["ToolRibbonTool_Size"].ToString()).IntToEnum<RibbonToolSize>();
                                                            }

                                                            if (dr3["ToolRibbonTool_AppMenu"].ToString() == "1")
                                                            {
                                                                 _thisToolBar.Ribbon.ApplicationMenu.ToolAreaLeft.Tools.AddTool(dr3["ToolRibbonTool_Key"].ToString());

                                                            }
                                                            nyPopupButtons.SharedProps.Enabled = ToolLib.ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_Enable"].ToString()));
                                                            nyPopupButtons.InstanceProps.IsFirstInGroup = ToolLib.ToolCase.IntToBool(int.Parse(dr3["ToolRibbonTool_NewGroup"].ToString()));
                                                       }

                                                  }

                                             }

                                        }

                                   }
                              }
                         }
                    }
                    // Any filtered button counts as success; 1 is returned whenever no exception
                    // occurred.
                    ss = 1;
               }
               catch
               {
                    ss = 0;
               }
               return ss;


          }


          /// <summary>
          /// Enables the tools named in _toolsEnable, then disables those named in _toolsDisable;
          /// both are lists of keys separated by '|'. Enabling runs first, so a key in both lists
          /// ends disabled. Returns true when every key resolved; the first key that cannot be
          /// resolved raises an exception inside the try, stops further changes, keeps those
          /// already made, and gives false.
          /// </summary>
          public static bool ToolbarManagerEnableDisable(string _toolsEnable, string _toolsDisable, UltraToolbarsManager _thisToolBar)
          {
               bool _result = false;
               // Split runs before the try, so a null argument throws to the caller instead of
               // returning false; an empty string splits into one empty element.
               string[] _toolsEnableArr = _toolsEnable.Split('|');
               string[] _toolsDisableArr = _toolsDisable.Split('|');

               try
               {
                    // Element 0 gates the whole list: when it is empty, nothing in that list
                    // changes. Example: "save|cancel" enables both, while "" enables none.
                    if (_toolsEnableArr.Length != 0)
                    {
                         if (_toolsEnableArr[0] != "")
                         {
                              _thisToolBar.Tools[_toolsEnableArr[0]].SharedProps.Enabled = true;

                              if (_toolsEnableArr.Length > 1)
                              {
                                   // Later elements are applied in order; an empty element, as
                                   // from a trailing '|', is passed to the lookup like any other
                                   // key.
                                   for (int i = 1; i <= _toolsEnableArr.Length - 1; i++)
                                   {
                                        _thisToolBar.Tools[_toolsEnableArr[i]].SharedProps.Enabled = true;
                                   }
                              }
                         }


                    }

                    // The disable list follows the same rules and runs after the enable list.
                    if (_toolsDisableArr.Length != 0)
                    {

                         if (_toolsDisableArr[0] != "")
                         {

                              _thisToolBar.Tools[_toolsDisableArr[0]].SharedProps.Enabled = false;

                              if (_toolsDisableArr.Length > 1)
                              {
                                   for (int i = 1; i <= _toolsDisableArr.Length - 1; i++)
                                   {
                                        _thisToolBar.Tools[_toolsDisableArr[i]].SharedProps.Enabled = false;
                                   }
                              }
                         }

                    }
                    _result = true;
               }
               catch (Exception)
               {
                    _result = false;
               }
               return _result;
          }

          /// <summary>
          /// Sets the enabled state of the seven tools keyed add, edit, save, cancel, refresh,
          /// exitform and delete for a mode compared case-insensitively. Add and edit enable only
          /// save and cancel; save and cancel enable everything except save and cancel; delete and
          /// refresh disable all seven. Any other mode leaves every flag false and so also disables
          /// all seven.
          /// </summary>
          public static bool ToolbarManagerEnableDisable(string _mode, bool _withExitForm, UltraToolbarsManager _thisToolBar)
          {
               bool _result = false;
               // All flags start false, and that is the state an unrecognised mode ends with.
               bool _AddEnabled = false, _EditEnabled = false, _SaveEnabled = false, _CancelEnabled = false,
                     _DeleteEnabled = false, _RefreshEnabled = false, _ExitFormEnabled = false;


               // ToLower runs outside the try, so a null mode throws to the caller.
               switch (_mode.ToLower())
               {
                    // Add and edit produce the same state: save and cancel on, the other five off.
                    case "add":
                         _AddEnabled = false;
                         _EditEnabled = false;
                         _SaveEnabled = true;
                         _CancelEnabled = true;
                         _DeleteEnabled = false;
                         _RefreshEnabled = false;
                         _ExitFormEnabled = false;
                         break;
                    case "edit":
                         _AddEnabled = false;
                         _EditEnabled = false;
                         _SaveEnabled = true;
                         _CancelEnabled = true;
                         _DeleteEnabled = false;
                         _RefreshEnabled = false;
                         _ExitFormEnabled = false;
                         break;
                    // Save and cancel produce the same state: every tool on except save and
                    // cancel.
                    case "save":
                         _AddEnabled = true;
                         _EditEnabled = true;
                         _SaveEnabled = false;
                         _CancelEnabled = false;
                         _DeleteEnabled = true;
                         _RefreshEnabled = true;
                         _ExitFormEnabled = true;
                         break;
                    case "cancel":
                         _AddEnabled = true;
                         _EditEnabled = true;
                         _SaveEnabled = false;
                         _CancelEnabled = false;
                         _DeleteEnabled = true;
                         _RefreshEnabled = true;
                         _ExitFormEnabled = true;
                         break;
                    // Delete and refresh give the same state as an unknown mode, with all seven
                    // tools disabled.
                    case "delete":
                         _AddEnabled = false;
                         _EditEnabled = false;
                         _SaveEnabled = false;
                         _CancelEnabled = false;
                         _DeleteEnabled = false;
                         _RefreshEnabled = false;
                         _ExitFormEnabled = false;
                         break;
                    case "refresh":
                         _AddEnabled = false;
                         _EditEnabled = false;
                         _SaveEnabled = false;
                         _CancelEnabled = false;
                         _DeleteEnabled = false;
                         _RefreshEnabled = false;
                         _ExitFormEnabled = false;
                         break;
               }

               try
               {
                    // Tools are set in this fixed order; the first key missing from the toolbar
                    // stops the rest, leaves earlier ones changed and gives false, so every
                    // toolbar used here needs all seven keys registered.
                    _thisToolBar.Tools["add"].SharedProps.Enabled = _AddEnabled;
                    _thisToolBar.Tools["edit"].SharedProps.Enabled = _EditEnabled;
                    _thisToolBar.Tools["save"].SharedProps.Enabled = _SaveEnabled;
                    _thisToolBar.Tools["cancel"].SharedProps.Enabled = _CancelEnabled;
                    _thisToolBar.Tools["refresh"].SharedProps.Enabled = _RefreshEnabled;
                    _thisToolBar.Tools["exitform"].SharedProps.Enabled = _ExitFormEnabled;
                    _thisToolBar.Tools["delete"].SharedProps.Enabled = _DeleteEnabled;
                    _result = true;

               }
               catch
               {

               }

               // True only when all seven assignments completed.
               return _result;
          }


     }


}
