/*
 * Declares an empty class whose only member is a public parameterless constructor.
 */
using Landaro.DAL;
using Landaro.DAL.Database_Models;
using Landaro.Utilities;
using System.Transactions;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public class CalcInventoryFunctions
    {
        public CalcInventoryFunctions() { }
    }
}
