namespace Landaro.Utilities
{
    /// <summary>
    /// The print choice of the last print prompt (output and copies); the values are those of
    /// GlobalVar.PrintOutputTo and GlobalVar.PrintCopies.
    /// </summary>
    public static class GlobalVarPrint
    {
        public static int PrintOutputTo { get { return GlobalVar.PrintOutputTo; } set { GlobalVar.PrintOutputTo = value; } }
        public static int PrintCopies { get { return GlobalVar.PrintCopies; } set { GlobalVar.PrintCopies = value; } }
    }
}
