/*
 * Declares an empty class with a constructor that does nothing and no state.
 */
using Landaro.Global.MenuTool;

namespace Landaro.Functions
{
    public class DebugClass
    {
        public DebugClass()
        {

        }
    }
}
