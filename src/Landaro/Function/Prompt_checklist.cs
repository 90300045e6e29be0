/*
 * Shows the rows of a caller-supplied DataTable in a grid and lets the user tick rows, then hands
 * back the Ids of the ticked rows. The caller fills dt_checklist before the form loads, and Load
 * binds the grid to it. A leading boolean MakeThis column holds the ticks: a double-click, a click
 * on its check indicator, or the mark-all and unmark-all buttons toggle it through Select_row. On
 * OK (the button, F6 or Enter), fill_CheckList_ids copies the Ids of the ticked rows into
 * int_CheckList_ids before the form closes with DialogResult.OK. F7 or Cancel closes it with
 * DialogResult.Cancel and leaves the list as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Resources;
using MenuToolLib;
using GlobalCacheAll;
using ToolLib;

namespace Landaro.Function
{
    public partial class Prompt_checklist : Form
    {
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Bound to the grid at Load, so it must be filled before the form is shown; OK reads an
        /// "Id" column from it, while MakeThis is added to the grid if the table lacks it.
        /// </summary>
        public DataTable dt_checklist = new DataTable();
        /// <summary>
        /// Result of the dialog; it is cleared and rebuilt on each OK, so it only holds meaning
        /// after DialogResult.OK.
        /// </summary>
        public List<int> int_CheckList_ids = new List<int>();

        public Prompt_checklist()
        {
            this.InitializeComponent();

            // Copies the application path into the menu cache and sets the global language prefix,
            // which affects everything else that reads GlobalCache.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void Prompt_checklist_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see F6, Enter and F7 even while the grid
            // has focus.
            KeyPreview = true;
            GetData();
        }

        private void Prompt_checklist_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter counts as OK too, so pressing Enter anywhere on the form collects the ticked
            // Ids and closes it.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Enter)
            {
                close_form_ok();
            }
            else
                if (e.KeyCode == Keys.F7)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
        }

        private void Prompt_checklist_Shown(object sender, EventArgs e)
        {
        }

        private void GetData()
        {
            KeyPreview = true;
            this.Grid_Checklist_prompt.SetDataBinding(dt_checklist, string.Empty);
        }

        private void fill_CheckList_ids()
        {
            int_CheckList_ids.Clear();
            // Only rows that pass the current filter are read, so a ticked row hidden by the
            // filter is not returned. A value that does not parse as true counts as unticked, and
            // an Id that does not parse is added as 0.
            foreach (UltraGridRow thisRow in Grid_Checklist_prompt.Rows.GetFilteredInNonGroupByRows())
            {
                Object value = thisRow.Cells["MakeThis"].Value;
                bool result = false;
                Boolean.TryParse(Convert.ToString(value), out result);
                if (result == true)
                {
                    Object Id = thisRow.Cells["Id"].Value;
                    int Idresult = 0;
                    int.TryParse(Convert.ToString(Id), out Idresult);
                    int_CheckList_ids.Add(Idresult);
                }
            }
        }

        private void Grid_location_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int VisiblePositionsNumber = 0;
            UltraGridBand band0 = Grid_Checklist_prompt.DisplayLayout.Bands[0];

            // Visible positions start at 1 so that position 0 stays free for the MakeThis column
            // placed below.
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                VisiblePositionsNumber++;
                band0.Columns[i].Header.Caption = band0.Columns[i].Key;
                band0.Columns[i].Width = 250;
                band0.Columns[i].Header.VisiblePosition = VisiblePositionsNumber;
                band0.Columns[i].Hidden = false;
                band0.Columns[i].CellAppearance.TextHAlign = HAlign.Left;
            }

            // If the table has no MakeThis column, an unbound one is added, so the ticks live only
            // in the grid.
            if (!band0.Columns.Exists("MakeThis"))
                band0.Columns.Add("MakeThis");
            band0.Columns["MakeThis"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["MakeThis"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band0.Columns["MakeThis"].Header.Caption = "#";
            // Disabled activation stops the user from editing the tick directly; ticks change only
            // through Select_row.
            band0.Columns["MakeThis"].CellActivation = Activation.Disabled;
            band0.Columns["MakeThis"].DataType = typeof(Boolean);
            band0.Columns["MakeThis"].MinWidth = 50;
            band0.Columns["MakeThis"].Width = 50;
            band0.Columns["MakeThis"].MaxWidth = 50;
            band0.Columns["MakeThis"].Header.VisiblePosition = 0;
            band0.Columns["MakeThis"].Hidden = false;
            band0.Columns["MakeThis"].CellAppearance.TextHAlign = HAlign.Right;

            Landaro.Functions.ultragrid.set_grid_override_settings(Grid_Checklist_prompt,
                true, true, true,
                false,
                null,
                null);
        }

        private void Grid_location_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (Grid_Checklist_prompt.ActiveRow != null && Grid_Checklist_prompt.ActiveRow.Index != -1)
            {
                Select_row(e.Row);
                this.Grid_Checklist_prompt.Refresh();
            }
        }

        private void Grid_location_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Only a row styled green whose tick is false is changed: it is restyled yellow, so
            // the green style is kept only on ticked rows.
            if (e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green" && (bool)e.Row.Cells["MakeThis"].Value == false)
            {
                e.Row.Cells["MakeThis"].Appearance.ResetBackColor();
                e.Row.Cells["MakeThis"].Appearance.ResetForeColor();
                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                e.Row.Refresh();

            }
        }

        private void Grid_location_MouseUp(object sender, MouseEventArgs e)
        {
            if (Grid_Checklist_prompt.ActiveRow != null && Grid_Checklist_prompt.ActiveRow.Index != -1)
            {
                UltraGrid grid = (UltraGrid)sender;
                // Takes the element the mouse last entered, so the toggle happens only when the
                // click ends on a check indicator that belongs to a grid cell. It then toggles the
                // active row.
                UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;
                if (element is CheckIndicatorUIElement)
                {
                    UltraGridCell cell = ((CheckIndicatorUIElement)element).GetContext(typeof(UltraGridCell)) as UltraGridCell;
                    if (cell != null)
                    {
                        Select_row(Grid_Checklist_prompt.ActiveRow);
                        this.Grid_Checklist_prompt.Refresh();
                    }
                }
            }
        }

        // Mark selected row
         private bool Select_row(UltraGridRow _thisRow)
         {
             // Every path returns true.
             bool RetVal = true;
             // This works as a toggle: true becomes false and false becomes true. A cell that
             // holds no boolean, such as null or DBNull, counts as false.
             bool ticked = false;
             Boolean.TryParse(Convert.ToString(_thisRow.Cells["MakeThis"].Value), out ticked);
             if (ticked == false)
             {
                 _thisRow.Cells["MakeThis"].Value = true;
                 _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                 _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                 _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                 _thisRow.Refresh();
             }
             else
             {
                 _thisRow.Cells["MakeThis"].Value = false;
                 _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                 _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                 _thisRow.Cells["MakeThis"].Appearance.StyleResourceName = null;
                 _thisRow.Cells["MakeThis"].Appearance.ForeColor = Color.Black;
                 _thisRow.Cells["MakeThis"].Appearance.BackColor = Color.White;
                 _thisRow.Appearance.StyleResourceName = "";
                 _thisRow.Refresh();
             }
             return (RetVal);
         }

         private void buMarkAllFrom_Click(object sender, EventArgs e)
         {
             foreach (UltraGridRow thisRow in Grid_Checklist_prompt.Rows.GetFilteredInNonGroupByRows())
             {
                 // Setting the value to false first makes the toggle in Select_row always end at
                 // true and apply the green style. For example, a row that is already ticked goes
                 // false, then true.
                 thisRow.Cells["MakeThis"].Value = false;
                 Select_row(thisRow);
             }
             // Moves the active row to the filter row once the loop is done.
             Grid_Checklist_prompt.Rows.FilterRow.Activate();
         }

         private void buUnmarkAllFrom_Click(object sender, EventArgs e)
         {
             foreach (UltraGridRow thisRow in Grid_Checklist_prompt.Rows.GetFilteredInNonGroupByRows())
             {
                 // Setting the value to true first makes the toggle always end at false and clear
                 // the row style. Like marking, this affects only filtered-in rows.
                 thisRow.Cells["MakeThis"].Value = true;
                 Select_row(thisRow);
             }
             Grid_Checklist_prompt.Rows.FilterRow.Activate();
         }

        private void buOk_Click(object sender, EventArgs e)
        {
            close_form_ok();
        }

        private void close_form_ok()
        {
            fill_CheckList_ids();
            DialogResult = DialogResult.OK;
            Close();
        }
        
        private void buCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }        
    }
}
