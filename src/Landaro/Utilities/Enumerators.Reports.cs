namespace Landaro.Utilities
{
    /// <summary>
    /// Document types (BilagsType) as the work order and order tables hold them: work orders
    /// are type 0, orders type 2 (as bilags_typer).
    /// </summary>
    public enum BilagsTyper { Opgave = 0, Ordrer = 2,
        WorkOrder = Opgave }

    /// <summary>
    /// The type of a work order document (OPGHVD.BilagsType); work orders are type 0.
    /// </summary>
    public enum OpgaveType { Arbejdsordre = 0 }

    /// <summary>
    /// tax_code.vat_type: 1 is sales VAT, 2 purchase VAT (0 is neither).
    /// </summary>
    public enum VatType { Salgsmoms = 1, Købsmoms = 2 }

    /// <summary>
    /// The balance report variants, whose names are the report names of the balance layouts.
    /// </summary>
    public enum RepTypeRESULTAT { Balance = 0, BalancePeriode = 1, BalancePeriodeLY = 2, BalanceYear2Date = 3 }

    /// <summary>
    /// The folder names of the error log (Log_files.Error_log_email).
    /// </summary>
    public static class Mail_err_type
    {
        public const string TryCatch = "TryCatch";
    }
}
