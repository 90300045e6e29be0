using System.ComponentModel;

namespace Landaro.Utilities
{
    /// <summary>
    /// doc_type of a customer or supplier ledger entry (as enum_doc_type_finance_line: 4 = invoice).
    /// </summary>
    public enum document_type
    {
        [Description("Faktura")]
        faktura = 4,
        [Description("Kunde")]
        Kunde = 1,
    }
}
