/*
 * Declares an empty class with only a parameterless constructor and no state or behaviour.
 */
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Globals.lists;
using Landaro.Parameters;
using Landaro.Utilities;
using GlobalCacheAll;
using MenuToolLib;

namespace Landaro.Functions
{
    public class invoice_calculate
    {
        public invoice_calculate()
        {

        }
    }
}
