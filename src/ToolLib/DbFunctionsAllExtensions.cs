using System.Windows.Forms;

namespace ToolLib
{
    /// <summary>
    /// DbFunctionsAll's group functions called on the group control itself.
    /// </summary>
    public static class DbFunctionsAllExtensions
    {
        public static void SetMemGroupEnable(this Control group, string status)
        {
            DbFunctionsAll.SetMemGroupEnable(group, status);
        }
    }
}
