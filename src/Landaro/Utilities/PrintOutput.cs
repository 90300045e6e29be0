namespace Landaro.Utilities
{
    /// <summary>
    /// The values GlobalVar.PrintOutputTo takes; the report classes read it as a RepOutputType.
    /// </summary>
    public static class PrintOutput
    {
        public const int Printer = (int)RepOutputType.Printer;
        public const int Preview = (int)RepOutputType.Preview;
        public const int PDF = (int)RepOutputType.PDF;
    }
}
