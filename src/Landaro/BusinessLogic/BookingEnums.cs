using System.ComponentModel;

namespace Landaro.BusinessLogic
{
    // Codes the posting code writes into the document, inventory and ledger rows. The document
    // types follow the numbers the postings use elsewhere: 4 = invoice, 5 = credit note.

    public static class Status_Info
    {
        public enum Bookings
        {
            [Description("Faktura")]
            FakturaKunde = 4,
            [Description("Kreditnota")]
            KreditNota = 5,
        }
    }

    public enum enumBilagsTyper
    {
        [Description("Faktura")]
        Faknormal = 4,
        [Description("Kreditnota")]
        CreditNote = 5,
    }

    public enum _SysKladdeBilagsTyper
    {
        [Description("Faktura")]
        Faktura = 4,
        [Description("Kreditnota")]
        Kreditnota = 5,
    }

    /// <summary>
    /// line_type of a stock transaction from a sale: a positive quantity is a sale, a negative one
    /// a return.
    /// </summary>
    public enum _LagerTransactionTyper
    {
        [Description("Salg")]
        Salg = 0,
        [Description("Salgsretur")]
        SalgsRetur = 1,
    }

    /// <summary>
    /// line_type of a stock transaction from a purchase: a positive quantity is a purchase, a
    /// negative one a return.
    /// </summary>
    public enum LineType
    {
        [Description("Køb")]
        Purchase = 0,
        [Description("Retur")]
        Return = 1,
    }

    /// <summary>
    /// line_type of a stock transaction from a booked invoice; 0 is left for lines without
    /// quantity.
    /// </summary>
    public enum TransactionLineTypes
    {
        [Description("Lager")]
        Inventory = 1,
    }

    /// <summary>
    /// line_status of a received item: 0 counts as stock on hand, as in Inven_trans_line_status.
    /// </summary>
    public enum LaggerTransaktionLineTypes
    {
        [Description("Vare")]
        Item = 0,
    }

    public enum enum_InventTransferLineActions
    {
        [Description("Normal")]
        Normal = 0,
        [Description("Slet")]
        Delete = 1,
    }

    public enum Godkendt
    {
        [Description("Ja")]
        JaAccepted = 0,
        [Description("Direkte bogført")]
        DirectPost = 1,
    }

    public enum BookingLineAction
    {
        [Description("Batch oprettet")]
        Create_Batch_Admin = 0,
        [Description("Bogført købsfaktura")]
        Create_Booked_PI = 1,
    }

    public enum line_actions
    {
        [Description("Disponibel")]
        available = 0,
        [Description("line_is_new")]line_is_new = 1,
    }

    /// <summary>
    /// The column to start from in DbFunctionsAll.DoInsertTA: an insert writes every column, an
    /// update of a table with an identity column skips the first one.
    /// </summary>
    public enum TransTableActions
    {
        Insert = 0,
        Update = 1,
    }
}

namespace Landaro.Utilities
{
    /// <summary>
    /// doc_type of a ledger line: 4 = invoice, 5 = credit note, as the other postings write them.
    /// </summary>
    public enum enum_doc_type_finance_line
    {
        [Description("Faktura")]
        Invoice = 4,
        [Description("Kreditnota")]
        Credit_Memo = 5,
    }

    /// <summary>
    /// line_status of a booked stock line: 0, the status that counts as stock on hand.
    /// </summary>
    public enum LagerlinieStatus
    {
        [Description("Bogført")]
        Bogført = 0,
    }

    public enum LagerPostLineActions
    {
        [Description("Bogfør")]
        Bogfør = 0,
        [Description("Flyt")]
        Flyt = 1,
    }
}
