using System.ComponentModel;

namespace Landaro.Utilities
{
    /// <summary>
    /// The report group a document report is looked up in, by the numbers of ReportGroups.
    /// </summary>
    public enum ReportType
    {
        [Description("Salgstilbud")]
        Salgstilbud = ReportGroups.Salgsbilag,
        [Description("Rykker")]
        deb_rykker = ReportGroups.Salgsbilag,
    }
}
