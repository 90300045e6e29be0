namespace Landaro.Utilities
{
    /// <summary>
    /// The start of a print by the print version: the output and copies of the last print are
    /// reset (to screen, one copy) before the print dialog sets them, and the caller is kept.
    /// </summary>
    public static class GlobalFunctionsVar
    {
        public static string PrintVersionCalledFrom { get; private set; } = "";

        public static void StartPrintVersion(bool _reset_output, bool _keep_copies, string _called_from)
        {
            if (_reset_output) GlobalVarPrint.PrintOutputTo = 0;
            if (!_keep_copies) GlobalVarPrint.PrintCopies = 1;
            PrintVersionCalledFrom = _called_from;
        }
    }
}
