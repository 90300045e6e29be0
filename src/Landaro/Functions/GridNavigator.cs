/*
 * Moves a grid's active row from four buttons and shows the active row's title with its 1-based
 * position. Every click clamps the wanted index into the grid's row range before activating that
 * row. The grid's AfterRowActivate event keeps the label and button states current when the row
 * changes some other way. Setting _Ultragrid moves that subscription from the old grid to the new
 * one and refreshes the display at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    /// <summary>
    /// A navigation bar for a grid (_Ultragrid): first, previous, next and last row, and the
    /// active row's title (the value of _TitleColumnName) with its position, e.g. "Hansen  (3 af 12)".
    /// </summary>
    public class GridNavigator : UserControl
    {
        private readonly Button btnFirst = new Button();
        private readonly Button btnPrevious = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnLast = new Button();
        private readonly Label lblTitle = new Label();
        private UltraGrid _grid;

        /// <summary>The column whose value names the active row.</summary>
        public string _TitleColumnName { get; set; } = "";

        /// <summary>The grid the bar moves in.</summary>
        public UltraGrid _Ultragrid
        {
            get { return _grid; }
            set
            {
                // Unhooking the previous grid stops it from updating this bar after a swap.
                if (_grid != null) _grid.AfterRowActivate -= Grid_AfterRowActivate;
                _grid = value;
                if (_grid != null) _grid.AfterRowActivate += Grid_AfterRowActivate;
                ShowPosition();
            }
        }

        public GridNavigator()
        {
            SuspendLayout();
            Setup(btnFirst, "|<", (s, e) => MoveTo(0));
            Setup(btnPrevious, "<", (s, e) => MoveTo(ActiveIndex() - 1));
            Setup(btnNext, ">", (s, e) => MoveTo(ActiveIndex() + 1));
            Setup(btnLast, ">|", (s, e) => MoveTo(RowCount() - 1));
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.Padding = new Padding(6, 0, 0, 0);
            // The label is added first so it is docked last and fills the space the buttons leave.
            // The buttons go in reverse, so btnFirst, added last, sits at the far left.
            Controls.Add(lblTitle);
            Controls.Add(btnLast);
            Controls.Add(btnNext);
            Controls.Add(btnPrevious);
            Controls.Add(btnFirst);
            Size = new Size(400, 32);
            ResumeLayout(false);
        }

        private static void Setup(Button b, string text, EventHandler click)
        {
            b.Text = text;
            b.Width = 36;
            b.Dock = DockStyle.Left;
            b.Click += click;
        }

        private int RowCount()
        {
            return _grid == null ? 0 : _grid.Rows.Count;
        }

        private int ActiveIndex()
        {
            return _grid == null || _grid.ActiveRow == null ? -1 : _grid.ActiveRow.Index;
        }

        /// <summary>
        /// Out-of-range targets are clamped: with 12 rows, 12 becomes 11 and -1 becomes 0. With no
        /// rows nothing happens.
        /// </summary>
        private void MoveTo(int index)
        {
            int count = RowCount();
            if (count == 0) return;
            if (index < 0) index = 0;
            if (index >= count) index = count - 1;
            _grid.ActiveRow = _grid.Rows[index];
            ShowPosition();
        }

        private void Grid_AfterRowActivate(object sender, EventArgs e)
        {
            ShowPosition();
        }

        private void ShowPosition()
        {
            int count = RowCount();
            int index = ActiveIndex();
            string title = "";
            // The title stays empty when no row is active, no column name is set or the active row
            // lacks that cell.
            if (index >= 0 && !string.IsNullOrEmpty(_TitleColumnName) && _grid.ActiveRow.Cells.Exists(_TitleColumnName))
                title = Convert.ToString(_grid.ActiveRow.Cells[_TitleColumnName].Value);
            // Trim drops the leading spaces when there is no title, giving "(3 af 12)".
            lblTitle.Text = count == 0 ? "" : (title + "  (" + (index + 1) + " af " + count + ")").Trim();
            btnFirst.Enabled = btnPrevious.Enabled = index > 0;
            // With no active row, index is -1, so all four buttons are disabled.
            btnNext.Enabled = btnLast.Enabled = index >= 0 && index < count - 1;
        }
    }
}
