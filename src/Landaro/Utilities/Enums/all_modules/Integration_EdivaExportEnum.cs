namespace Landaro.Utilities.Enums.all_modules
{
    /// <summary>
    /// The tables of the Ediva export (taken in with "using static" by the integration screen;
    /// the export names its tables by their DataId).
    /// </summary>
    public enum Integration_EdivaExportEnum
    {
    }
}
