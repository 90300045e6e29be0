using Infragistics.Win;
using System.Drawing;

namespace Landaro.Functions
{
    /// <summary>
    /// Draws a custom focus rectangle over the active element, shifted and resized by fixed
    /// offsets.
    /// </summary>
    public class ActivationObjectDrawFilter : IUIElementDrawFilter
    {
        private Pen _theFocusPen = null;


        private int _xOffset = 0;
        private int _yOffset = 0;
        private int _wOffset = 0;
        private int _hOffset = 0;

        /// <summary>
        /// The pen is stored, not copied; the caller keeps ownership. wOffset and hOffset are added
        /// to width and height, so negative values shrink the rectangle.
        /// </summary>
        public ActivationObjectDrawFilter(Pen theFocusPen, int xOffset, int yOffset, int wOffset, int hOffset)
        {
            _theFocusPen = theFocusPen;
            _xOffset = xOffset;
            _yOffset = yOffset;
            _wOffset = wOffset;
            _hOffset = hOffset;
        }

        #region IUIElementDrawFilter Members

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            bool handled = false;

            if (drawPhase == DrawPhase.BeforeDrawSelectionOverlay)
            {
                // Set up a rectangle to draw as the border - let's make it big enough
                // to fit the whole cell
                Rectangle rc = drawParams.Element.Rect;


                // But clip it if necessary so it doesn't draw outside the client area
                // for the grid (i.e. if we're drawing the focus rect for the row selectors
                // or for the cells in a fixed column, for example).
                //
                Rectangle cr = drawParams.Element.ClipRect;

                Rectangle rcAdjusted;


                // If either dimension is clipped, the clip rectangle is used whole, so the outline
                // stays inside the visible part, e.g. for row selectors or fixed columns.
                if (cr.Width < rc.Width || cr.Height < rc.Height)
                {
                    rcAdjusted = cr;
                }
                else
                {
                    rcAdjusted = rc;
                }

                // draw custom default offset with user parameters
                rcAdjusted = new Rectangle(rcAdjusted.X + _xOffset, rcAdjusted.Y + _yOffset, rcAdjusted.Width + _wOffset, rcAdjusted.Height + _hOffset);


                // Draw the border
                drawParams.Graphics.DrawRectangle(_theFocusPen, rcAdjusted);

                // Returning true replaces the grid's own selection overlay in this phase.
                handled = true;
            }
            return handled;
        }

        /// <summary>
        /// Only the selection-overlay phase is requested, so DrawElement is called for nothing
        /// else.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawSelectionOverlay;
        }
        #endregion
    }
}
