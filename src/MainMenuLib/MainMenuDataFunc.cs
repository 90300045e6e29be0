/*
 * Builds the main menu's navigation controls from the Modules, Module_Groups and Module_Items
 * tables. MainMenuDataFunc runs each query through a MainMenuData opened for that one call and
 * disposed when its using block ends, then returns a DataTable. MainMenuFunc turns those tables
 * into an explorer bar of modules or a tree of groups and items. Groups and items are filtered
 * through a list of flag strings, where a '1' at the right position enables an entry. CopyTreeView
 * duplicates such a tree into another TreeView.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinExplorerBar;
using System.Windows.Forms;
using System;

namespace MainMenuLib
{
    /// <summary>
    /// MainMenuDataFuncs
    /// </summary>
    public class MainMenuDataFunc
    {
        /// <summary>
        /// Each call opens a fresh connection. A bad connection string throws from the MainMenuData
        /// constructor, which sits outside the try. A failing query is caught, so dt stays the
        /// empty table created first.
        /// </summary>
        public static System.Data.DataTable GetModules(string _constr)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (MainMenuData mdata = new MainMenuData(_constr))
            {
                try
                {                    
                    dt = mdata.GetModules();
                }
                catch (System.Exception error)
                {
                    string message = error.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Same pattern as GetModules, filtered by module id. The result is empty either when no
        /// group matches or when the query fails.
        /// </summary>
        public static System.Data.DataTable GetModulegroups(int _Module_Id, string _constr)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (MainMenuData mdata = new MainMenuData(_constr))
            {
                try
                {                    
                    dt = mdata.GetModulegroups(_Module_Id);
                }
                catch (System.Exception error)
                {
                    string message = error.Message;
                }
            }
            return dt;
        }

        /// <summary>
        /// Same pattern, returning the items of one group within one module.
        /// </summary>
        public static System.Data.DataTable GetModuleItems(int _Module_Id, int _Module_Group_Id, string _constr)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (MainMenuData mdata = new MainMenuData(_constr))
            {
                try
                {                    
                    dt = mdata.GetModuleItems(_Module_Id, _Module_Group_Id);
                }
                catch (System.Exception error)
                {
                    string message = error.Message;
                }
            }
            return dt;
        }
    }
    /// <summary>
    /// MainMenuFunc
    /// </summary>
    public class MainMenuFunc
    {
        /// <summary>
        /// Creates one toolbox-style group per Modules row, keyed and captioned by Module_Caption.
        /// Expansion, visibility and tooltip come straight from the row, and a DBNull in any of
        /// these columns makes its cast throw.
        /// </summary>
        public static UltraExplorerBar GetModuleMenu(string connectionstr)
        {
            UltraExplorerBar ueb = new UltraExplorerBar();
            ueb.Style = UltraExplorerBarStyle.Toolbox;
            ueb.NavigationOverflowButtonAreaVisible = false;
            System.Data.DataTable dt = new System.Data.DataTable();
            
            dt = MainMenuDataFunc.GetModules(connectionstr);
            for(int i=0; i<dt.Rows.Count; i++)
            {
                UltraExplorerBarGroup uebg = new UltraExplorerBarGroup();
                uebg.Enabled = true;
                uebg.Expanded = (bool)dt.Rows[i]["Module_expanded"];
                uebg.Key = (string)dt.Rows[i]["Module_Caption"];
                uebg.Text = (string)dt.Rows[i]["Module_Caption"];
                uebg.Visible = (bool)dt.Rows[i]["Module_Visible"];
                uebg.ToolTipText = (string)dt.Rows[i]["Module_ToolTip"];
                ueb.Groups.Add(uebg);
            }
            return ueb;
        }

        /// <summary>
        /// Builds a tree for one module, with groups as top-level nodes and their items as
        /// children. mod_codes is indexed by each row's MainModule value. For a group only the
        /// first character is tested; for an item, the character at ModulePosition. Example: with
        /// mod_codes[2] = "1010", a group whose MainModule is 2 is shown, and its items at
        /// positions 0 and 2 are shown while position 1 is skipped. An index outside the list or
        /// the string throws.
        /// </summary>
        public static TreeView GetMenu(string connectionstring, int moduleid, List<string> mod_codes)
        {
            TreeView tv = new TreeView();
            TreeNode tn = new TreeNode();
            ImageList il = new ImageList();

            string aktdir = System.AppDomain.CurrentDomain.BaseDirectory;

            System.Drawing.Image img;
            // The twelve icons are added in a fixed order, and their positions are the image
            // indexes used below: 0 is the closed folder and 1 the open folder. The ImageIndex
            // values stored in Module_Items refer to this order. Image.FromFile throws if a file
            // is missing from ModuleIcons\16 under the application base directory.
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\folder_closed_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\folder_open_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\table_b16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\invoice_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\balance_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\invoice_outgoing_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\order_outgoing_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\invoice_incoming_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\account_actions_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\account_ledgers_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\bill_overdue_16.ico");
            il.Images.Add(img);
            img = System.Drawing.Image.FromFile(aktdir + "\\ModuleIcons\\16\\template_16.ico");
            il.Images.Add(img);
            tv.ImageList  = il;
            int count = 0;

            System.Data.DataTable dt_grp = new System.Data.DataTable();
            dt_grp = MainMenuDataFunc.GetModulegroups(moduleid, connectionstring);

            for(int i=0; i<dt_grp.Rows.Count; i++)
            {
                // A group whose flag is not "1" is skipped before its items are queried, so hidden
                // groups cost no item query.
                if (mod_codes[(int)dt_grp.Rows[i]["MainModule"]][0].ToString() == "1")
                {                    
                    tn = new TreeNode();
                    tn = tv.Nodes.Add((string)dt_grp.Rows[i]["Modulegroup"]);
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 1;
                    tn.Checked = false;
                    count = count + 1;
                }
                else
                {
                    continue;
                }

                // count1 counts only the items actually added, so Nodes[count1] is always the node
                // just added under this group.
                int count1 = 0;
                System.Data.DataTable dt_item = new System.Data.DataTable();
                // This is one database round trip, with its own connection, for each visible
                // group.
                dt_item = MainMenuDataFunc.GetModuleItems(moduleid, (int)dt_grp.Rows[i]["Module_Grp_id"], connectionstring);

                for (int ii=0; ii<dt_item.Rows.Count; ii++)
                {
                    if (mod_codes[(int)dt_item.Rows[ii]["MainModule"]][(int)dt_item.Rows[ii]["ModulePosition"]].ToString() == "1")
                    {
                        tn.Nodes.Add((string)dt_item.Rows[ii]["ItemName"]);
                        tn.Nodes[count1].ImageIndex = (int)dt_item.Rows[ii]["ImageIndex"];
                        tn.Nodes[count1].SelectedImageIndex = (int)dt_item.Rows[ii]["SelectedImageIndex"];
                        count1 = count1 + 1;
                    }
                }
            
            }
            
            return tv;
        }

        /// <summary>
        /// Applies the same item filtering as the inner loop of GetMenu, but for a single group.
        /// The items are returned as children of a new node with no text, which the caller then
        /// attaches or copies.
        /// </summary>
        public static TreeNode GetMenuItems(string connectionstring, int moduleid, int modulegroupid, List<string> mod_codes)
        {
            TreeNode tn = new TreeNode();

            System.Data.DataTable dt_item = new System.Data.DataTable();
            dt_item = MainMenuDataFunc.GetModuleItems(moduleid, modulegroupid, connectionstring);
            int count1 = 0;

            for (int ii = 0; ii < dt_item.Rows.Count; ii++)
            {
                if (mod_codes[(int)dt_item.Rows[ii]["MainModule"]][(int)dt_item.Rows[ii]["ModulePosition"]].ToString() == "1")
                {
                    tn.Nodes.Add((string)dt_item.Rows[ii]["ItemName"]);
                    tn.Nodes[count1].ImageIndex = (int)dt_item.Rows[ii]["ImageIndex"];
                    tn.Nodes[count1].SelectedImageIndex = (int)dt_item.Rows[ii]["SelectedImageIndex"];
                    count1 = count1 + 1;
                }
            }
            return tn;
        }

        /// <summary>
        /// Copies only text and image indexes, and only two levels deep: each top-level node and
        /// its direct children. Deeper nodes and other properties such as Checked are not copied.
        /// treeview2 is appended to without being cleared first.
        /// </summary>
        public static void CopyTreeView(TreeView treeview1, TreeView treeview2)
        {
            TreeNode copy;
            foreach (TreeNode item in treeview1.Nodes)
            {
                copy = new TreeNode(item.Text);

                copy.ImageIndex = item.ImageIndex;
                copy.SelectedImageIndex = item.SelectedImageIndex;

                CopyTreeViewChilds(copy, item);

                treeview2.Nodes.Add(copy);
            }
        }

        /// <summary>
        /// Copies a single level of children and does not recurse.
        /// </summary>
        private static void CopyTreeViewChilds(TreeNode parent, TreeNode willCopied)
        {
            TreeNode copy;
            foreach (TreeNode item in willCopied.Nodes)
            {
                copy = new TreeNode(item.Text);
                copy.ImageIndex = item.ImageIndex;
                copy.SelectedImageIndex = item.SelectedImageIndex;
                parent.Nodes.Add(copy);
            }
        }


    }
}
