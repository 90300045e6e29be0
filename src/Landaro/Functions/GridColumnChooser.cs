using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    /// <summary>
    /// Prepares a grid's column chooser: its caption and size, and a "Standard" button that puts
    /// the grid back to its default layout (df_grid_display, taken when the form built the grid)
    /// and forgets the user's saved layout. With save_layout_on_close the columns the user chose
    /// are saved for the form when the chooser closes (only when they differ from the layout the
    /// form started with, grid_display).
    /// </summary>
    public static class GridColumnChooser
    {
        public static void BeforeColumnChooserDisplayed(byte[] grid_display, UltraGrid grid, string form_name, BeforeColumnChooserDisplayedEventArgs e, byte[] df_grid_display)
        {
            BeforeColumnChooserDisplayed(grid_display, grid, form_name, e, df_grid_display, new Size(250, 350), true, "");
        }

        public static void BeforeColumnChooserDisplayed(byte[] grid_display, UltraGrid grid, string form_name, BeforeColumnChooserDisplayedEventArgs e, byte[] df_grid_display, Size size, bool save_layout_on_close, string caption)
        {
            if (e == null || e.Dialog == null || grid == null) return;
            Form dialog = e.Dialog;
            dialog.Text = string.IsNullOrEmpty(caption) ? "Vælg kolonner" : caption;
            if (!size.IsEmpty) dialog.Size = size;

            if (df_grid_display != null && df_grid_display.Length > 0 && dialog.Controls.Find("btnStandardLayout", false).Length == 0)
            {
                Button reset = new Button { Name = "btnStandardLayout", Text = "Standard", Dock = DockStyle.Bottom, Height = 26 };
                reset.Click += (s, a) =>
                {
                    using (MemoryStream ms = new MemoryStream(df_grid_display))
                    {
                        grid.DisplayLayout.Load(ms, PropertyCategories.All);
                    }
                    ultragrid.del_displaylayout(grid.Name, form_name);
                    dialog.Close();
                };
                dialog.Controls.Add(reset);
            }

            if (save_layout_on_close)
            {
                dialog.FormClosed += (s, a) =>
                {
                    if (grid_display == null || grid_display.Length == 0)
                        ultragrid.force_upd_displaylayout(grid, form_name);
                    else
                        ultragrid.upd_displaylayout(grid_display, grid, form_name);
                };
            }
        }
    }
}
