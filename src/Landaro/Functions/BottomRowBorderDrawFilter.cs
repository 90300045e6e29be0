/*
 * Adds a horizontal line along the bottom edge of each grid row's cell area. GetPhasesToFilter
 * picks only RowCellAreaUIElement elements, and only for the after-borders phase, so DrawElement
 * runs for nothing else and draws with the pen given to the constructor.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public class BottomRowBorderDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Kept as passed in and used for every line; the filter never disposes it.
        /// </summary>
        Pen _theBorderPen = null;
        public BottomRowBorderDrawFilter(Pen theBorderPen)
        {
            this._theBorderPen = theBorderPen;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            Rectangle borderArea = drawParams.Element.Rect;
            // Rectangle.Bottom is Y + Height, one pixel below the rect, e.g. Y 10 and Height 20
            // give a line at y 30.
            drawParams.Graphics.DrawLine(this._theBorderPen, new Point(borderArea.Left, borderArea.Bottom), new Point(borderArea.Right, borderArea.Bottom));

            return true;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is RowCellAreaUIElement)
                return DrawPhase.AfterDrawBorders;

            return DrawPhase.None;
        }
    }
}
