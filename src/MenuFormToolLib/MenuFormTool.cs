/*
 * Builds a window with three tab pages, each filled by a grid. On load it takes the form name from
 * the shared cache and binds each grid to what MenuFormLib returns for that name. The MenuFormLib
 * instance is disposed once the three lookups finish.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MenuFormToolLib
{
    /// <summary>
    /// The master menu tool (Ctrl+M): shows the ribbon tabs, groups and tools stored for the form
    /// whose name the caller put in GlobalCache._menuFormName.
    /// </summary>
    public class MenuFormTool : Form
    {
        private TabControl tabMenu;
        private DataGridView gridTabs;
        private DataGridView gridGroups;
        private DataGridView gridTools;

        public MenuFormTool()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tabMenu = new TabControl();
            this.gridTabs = new DataGridView();
            this.gridGroups = new DataGridView();
            this.gridTools = new DataGridView();
            this.tabMenu.Dock = DockStyle.Fill;
            AddPage("Faner", this.gridTabs);
            AddPage("Grupper", this.gridGroups);
            AddPage("Værktøjer", this.gridTools);
            this.Controls.Add(this.tabMenu);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Menu";
            this.Load += new EventHandler(this.MenuFormTool_Load);
        }

        private void AddPage(string text, DataGridView grid)
        {
            grid.Dock = DockStyle.Fill;
            TabPage page = new TabPage(text);
            page.Controls.Add(grid);
            this.tabMenu.TabPages.Add(page);
        }

        private void MenuFormTool_Load(object sender, EventArgs e)
        {
            // Read at Load and not in the constructor, so a caller can set the name after creating
            // this form but before showing it.
            string _thisForm = GlobalCacheAll.GlobalCache.Instance._menuFormName;
            this.Text = "Menu - " + _thisForm;
            using (MenuFormLib menu = new MenuFormLib())
            {
                gridTabs.DataSource = menu.GetAllTabForm(_thisForm);
                gridGroups.DataSource = menu.GetAllGroupForm(_thisForm);
                gridTools.DataSource = menu.GetAllToolsForm(_thisForm);
            }
        }
    }
}
