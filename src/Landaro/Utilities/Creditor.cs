/*
 * Declares an empty public class, with no fields, constructors or methods.
 */
using System.Windows.Forms;

namespace Landaro.Utilities
{
    public class Creditor
    {
       
    }

    
}
