using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Landaro.Shared_forms.Schedule
{
    /// <summary>
    /// Draw filter of the work orders' gantt view: the elements of the active task get a frame
    /// after their own drawing, so the chosen work order stands out.
    /// </summary>
    public class GantViewDraw : IUIElementDrawFilter
    {
        public static Task ActiveTask;

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (ActiveTask != null && drawParams.Element != null && drawParams.Element.GetContext(typeof(Task)) == ActiveTask)
                return DrawPhase.AfterDrawElement;
            return DrawPhase.None;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            Rectangle rect = drawParams.Element.Rect;
            using (Pen pen = new Pen(Color.OrangeRed, 2))
                drawParams.Graphics.DrawRectangle(pen, rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
            return false;
        }
    }
}
