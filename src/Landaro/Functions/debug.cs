/*
 * Empty class with no members.
 */
using System.Windows.Forms;


namespace Landaro.Functions
{
    public class debug
    {
    }
}
