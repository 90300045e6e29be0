// Enums and names that the purchase order screen uses.
namespace Landaro.Utilities
{
    /// <summary>
    /// Print targets of the purchase order documents, in the order the print code relies on:
    /// the direct outputs (Screen, Printing, PDF) stand below Email.
    /// </summary>
    public enum LayOutTypes
    {
        Screen = 0,
        Printing = 1,
        PDF = 2,
        Email = 3,
        MailServicePDFdocHistory = 4,
    }

    /// <summary>
    /// How a tax code's vat_type treats a line amount.
    /// </summary>
    public enum TaxType
    {
        NoAction = 0,
        Excluding = 1,
        Including = 2,
    }

    /// <summary>
    /// Line types of an imported purchase line (the LinieType numbers).
    /// </summary>
    public enum TransactionTypes
    {
        Produkt = 1,
        Finanskonto = 2,
    }

    /// <summary>
    /// Line types as the purchase order lines show them (the LinieType numbers).
    /// </summary>
    public enum linedisptype
    {
        Text = 0,
        Product = 1,
        Account = 2,
    }

    /// <summary>
    /// Where a purchase line's work order link (arbj_proj_type) comes from.
    /// </summary>
    public enum LinePurchaseProjSource
    {
        NoProjLine = 0,
        OrderLine = 1,
    }

    /// <summary>
    /// The tabs of the purchase order screen.
    /// </summary>
    public enum PageTab
    {
        _unsent_order = 0,
    }

    public static class UltraWinParameter
    {
        /// <summary>
        /// The LinieType numbers of the purchase order grid.
        /// </summary>
        public enum LinieType
        {
            Tekst = 0,
            Vare = 1,
            Finans = 2,
        }
    }

    /// <summary>
    /// Status of a purchase order in the order list (OrdreStatus_id).
    /// </summary>
    public enum OrdreStatus_e
    {
        Oprettet = 0,
        Godkendt = 1,
        Delvis = 2,
        Bogfoert = 3,
        PostetGEN = 4,
    }

    /// <summary>
    /// Serial number codes of an item (SerieNrKode).
    /// </summary>
    public enum SerieNoCode
    {
        SerieNo = 2,
        SerieNoLock = 3,
        Unik_SerieNo = 6,
        Unik_SerieNoLock = 7,
    }

    /// <summary>
    /// Batch codes of an item (BatchSerieKode).
    /// </summary>
    public enum BatchSerieCode
    {
        BatchSerie = 2,
        BatchSerieLock = 3,
        KvaliteKontrol = 6,
        KvaliteKontrolLock = 7,
    }

    /// <summary>
    /// The line_module of a batch/serial number line.
    /// </summary>
    public enum WorkOrderLineModule
    {
        Stock = 0,
    }

    /// <summary>
    /// Work order link of a purchase line (arbj_proj_type).
    /// </summary>
    public enum ProjType
    {
        None = 0,
        Work_BilagsNr = 1,
    }

    /// <summary>
    /// Line type of a stock transaction (line_type).
    /// </summary>
    public enum InvenType
    {
        Vare = 1,
    }

    /// <summary>
    /// Mail form of a document sent from the purchase order.
    /// </summary>
    public enum DocExpTypes
    {
        TilKjøpsbilag = 0,
    }

    public static class LinesType
    {
        /// <summary>
        /// The LinieType numbers of a line.
        /// </summary>
        public enum Type
        {
            Item = 1,
            Finance_account = 2,
        }
    }

    public static class WorkOrderMirror
    {
        /// <summary>
        /// The line_module of a batch/serial number line.
        /// </summary>
        public enum LineModule
        {
            ProdBok = 2,
        }
    }

    public static class TableNames
    {
        /// <summary>
        /// Report name of the purchase request (the layout PurchRequest).
        /// </summary>
        public const string FR_ReportName_PurchRequest = "PurchRequest";
    }
}

namespace Landaro.Enums
{
    /// <summary>
    /// Item types (Varetype) as the purchase lines test them.
    /// </summary>
    public enum ProductType
    {
        Hovedvare = 3,
        AssembliesOfGoods = 4,
    }

    /// <summary>
    /// Purchase line types (LinieType).
    /// </summary>
    public enum PurchLineType
    {
        Product = 1,
        Account = 2,
    }
}
