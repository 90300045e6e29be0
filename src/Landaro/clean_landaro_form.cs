/*
 * A Windows Forms window with an Infragistics ribbon toolbar, four toolbar dock areas and a fill
 * panel for content. The constructor builds the controls in InitializeComponent and styles them,
 * then copies the application path and sets the language prefix on the shared cache objects before
 * MenuClass builds the ribbon tab from the form's Name. Clicks on ribbon tools arrive in
 * Ribbon_menu_ToolClick and are dispatched by tool key. Dispose frees the components container,
 * which owns the ribbon manager.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using GlobalCacheAll;
using Landaro.Functions;
using Landaro.Utilities;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro
{
    public class clean_landaro_form : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Neither type nor _bilagsNo is read in the constructor.
        /// </summary>
        public clean_landaro_form(string type, string _bilagsNo)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            // This runs after InitializeComponent so that the panel and dock areas already sit in
            // this.Controls when the layout is applied.
            Functions.StyleLayout.InitializeControlsLayout(this.Controls);

            // Copies the application path from GlobalCache into GlobalCacheMenu before the menu
            // tab is created.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;

            GlobalCache.Instance.LanguagePriFix = "GB";
            // The tab is built from this.Name, so the Name set in InitializeComponent must stay in
            // step with the menu definition; the path and language are set above first, before the
            // tab is built.
            MenuClass.CreateTab(this.Name, Ribbon_menu);
        }
        #endregion Windows Form Designer generated code

        #region Private variables

        //Private variables (this form)
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager Ribbon_menu;
        /// <summary>
        /// Assigned only in InitializeComponent, so Dispose checks it for null in case construction
        /// failed before then.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked Fill, the panel takes the space the four dock areas leave: a 1274x700 client area
        /// minus 8 left, 8 right, 55 top and 8 bottom gives the 1258x637 panel at (8, 55).
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel clean_landaro_form_Fill_Panel;

        /// <summary>
        /// Each dock area is tied to Ribbon_menu through its ToolbarsManager property, which lets
        /// the manager place toolbars on that edge.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea this_form_Toolbars_Dock_Area_Top;

        #endregion Private variables

        private void clean_landaro_form_Load(object sender, EventArgs e)
        {
        }

        private void clean_landaro_form_Shown(object sender, EventArgs e)
        {
        }

        private void clean_landaro_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            var form = (Form)sender;
            try
            {
            }
            catch (Exception ex)
            {
                // The timestamp has slashes and spaces turned into underscores and colons removed,
                // so it can be used in a file name.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "clean_landaro_form.cs clean_landaro_form_FormClosing (#UdLaesBilag)", ex, "");
            }
        }

        /// <summary>
        /// This handler is attached to Ribbon_menu.ToolClick in InitializeComponent.
        /// </summary>
        private void Ribbon_menu_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys are compared in lower case, so a tool key of "ExitForm" or "EXITFORM" also
            // closes the form; unknown keys fall through and do nothing.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    break;
                case "edit":
                    break;
                case "cancel":
                    break;
                case "save":
                    break;
                case "refresh":
                    break;
                case "exitform":
                    // Close raises FormClosing, which runs the handler below before the form goes
                    // away.
                    Close();
                    break;
            }
        }

        #region Infragistics Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the ribbon manager is
            // owned by components and is freed with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose is called whether or not disposing is true, so the Form still releases
            // its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the ribbon manager held in BeginInit while properties are set,
        /// so nothing is laid out half-built. Controls are added with the fill panel first.
        /// WinForms docks the last-added control first, so the top, bottom, right and left areas
        /// claim their edges before the panel fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(clean_landaro_form));
            this.clean_landaro_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.this_form_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Ribbon_menu = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.this_form_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.this_form_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.this_form_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.clean_landaro_form_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon_menu)).BeginInit();
            this.SuspendLayout();
            // 
            // clean_landaro_form_Fill_Panel
            // 
            this.clean_landaro_form_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.clean_landaro_form_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clean_landaro_form_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.clean_landaro_form_Fill_Panel.Name = "clean_landaro_form_Fill_Panel";
            this.clean_landaro_form_Fill_Panel.Size = new System.Drawing.Size(1258, 637);
            this.clean_landaro_form_Fill_Panel.TabIndex = 0;
            // 
            // this_form_Toolbars_Dock_Area_Top
            // 
            this.this_form_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.this_form_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this.this_form_Toolbars_Dock_Area_Top.Name = "this_form_Toolbars_Dock_Area_Top";
            this.this_form_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1274, 55);
            this.this_form_Toolbars_Dock_Area_Top.ToolbarsManager = this.Ribbon_menu;
            // 
            // Ribbon_menu
            // 
            this.Ribbon_menu.DesignerFlags = 1;
            this.Ribbon_menu.DockWithinContainer = this;
            this.Ribbon_menu.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.Ribbon_menu.MdiMergeable = false;
            this.Ribbon_menu.Office2007UICompatibility = false;
            this.Ribbon_menu.Ribbon.Visible = true;
            this.Ribbon_menu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.Ribbon_menu_ToolClick);
            // 
            // this_form_Toolbars_Dock_Area_Bottom
            // 
            this.this_form_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.this_form_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this.this_form_Toolbars_Dock_Area_Bottom.Name = "this_form_Toolbars_Dock_Area_Bottom";
            this.this_form_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1274, 8);
            this.this_form_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.Ribbon_menu;
            // 
            // this_form_Toolbars_Dock_Area_Left
            // 
            this.this_form_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.this_form_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this.this_form_Toolbars_Dock_Area_Left.Name = "this_form_Toolbars_Dock_Area_Left";
            this.this_form_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this.this_form_Toolbars_Dock_Area_Left.ToolbarsManager = this.Ribbon_menu;
            // 
            // this_form_Toolbars_Dock_Area_Right
            // 
            this.this_form_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.this_form_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.this_form_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.this_form_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this.this_form_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this.this_form_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1266, 55);
            this.this_form_Toolbars_Dock_Area_Right.Name = "this_form_Toolbars_Dock_Area_Right";
            this.this_form_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this.this_form_Toolbars_Dock_Area_Right.ToolbarsManager = this.Ribbon_menu;
            // 
            // clean_landaro_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 700);
            this.Controls.Add(this.clean_landaro_form_Fill_Panel);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Left);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Right);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.this_form_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "clean_landaro_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "clean_landaro_form";
            this.clean_landaro_form_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon_menu)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Infragistics Windows Form Designer generated code
    }
}
