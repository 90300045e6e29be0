using System.ComponentModel;

namespace Landaro.Utilities
{
    /// <summary>
    /// The movement_type of an Intrastat line: 0 is an arrival (purchase, import), 1 a dispatch
    /// (sale, export).
    /// </summary>
    public enum IntraStatType
    {
        RECORD_INDKØB = 0,
        RECORD_SALG = 1,
    }
}
