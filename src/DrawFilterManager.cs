/*
 * Combines several draw filters into one by holding them in a list and acting as a filter itself,
 * forwarding each call to every filter in list order and OR-ing the results.
 */
using System.Collections.Generic;
using Infragistics.Win;

    public class DrawFilterManager : List<IUIElementDrawFilter>, IUIElementDrawFilter
    {

        #region IUIElementDrawFilter Implementation

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            bool retVal = false;

            foreach (IUIElementDrawFilter filter in this)
            {
                // The |= does not short-circuit, so every filter runs even after one returns true;
                // an empty list yields false.
                retVal |= filter.DrawElement(drawPhase, ref drawParams);
            }

            return retVal;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            DrawPhase retVal = DrawPhase.None;

            foreach (IUIElementDrawFilter filter in this)
            {
                // Union of all requested phases; with no filters the result stays None.
                retVal |= filter.GetPhasesToFilter(ref drawParams);
            }

            return retVal;
        }

        #endregion // IUIElementDrawFilter
    }
