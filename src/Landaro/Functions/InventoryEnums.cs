using System.ComponentModel;
using Landaro.Utilities;

namespace Landaro.Functions
{
    // Codes that the sales and inventory functions of this part write into and read from the
    // document and inventory transaction rows.

    /// <summary>
    /// The module an inventory transaction comes from (from_module), numbered as FromModul.
    /// </summary>
    public enum Modules
    {
        Sales = 0,
        Purchase = 1,
        WorkOrder = 2,
        customer_orders = 3,
    }

    /// <summary>
    /// line_status of inventory transactions as summed per location into the stock totals; the
    /// numbers are those of Inven_trans_line_status.
    /// </summary>
    public enum STANSINV
    {
        RawMaterial = Inven_trans_line_status.Financial,
        TotalSended = Inven_trans_line_status.Physical_subtracted,
        TotalReceived = Inven_trans_line_status.Physical_received,
        MandatorySales = Inven_trans_line_status.InOrderSalesLine,
        MandatoryPurchase = Inven_trans_line_status.InOrderPurchLine,
        MandatorySelection = Inven_trans_line_status.Reserved_line,
        MandatoryOrdering = Inven_trans_line_status.Ordered_line,
        SpecialBatchSales = Inven_trans_line_status.OrderedWorkSalesLine,
        SpecialProjectSales = Inven_trans_line_status.OrderedProjectSalesLine,
        ProductionPlanning = Inven_trans_line_status.mpsLine,
        ProductionConsumption = Inven_trans_line_status.mpsline_consumption,
    }

    /// <summary>
    /// line_type of an inventory transaction: the stock is raised (quantity above 0) or lessened.
    /// </summary>
    public enum InvenTransLinieTypes
    {
        Should_be_raised = 0,
        Should_be_lessened = 1,
    }

    /// <summary>
    /// line_action of an inventory transaction: delivered from stock or from the supplier.
    /// </summary>
    public enum InvenTransLinieAktion
    {
        liefantal_at_stock = 0,
        liefantal_from_supplier = 1,
    }

    /// <summary>
    /// Sales document types (BilagsType), numbered as OrdreStatus and doc_type (4 = invoice,
    /// 5 = credit note).
    /// </summary>
    public enum bilags_typer
    {
        Tilbud = 1,
        Ordre = 2,
        Følgeseddel = 3,
        Salgsfaktura = 4,
        Salgskredit = 5,
        Påmindelser = 6,
        Ingen = 0,
        Faktura_bogføres = Salgsfaktura,
        Kreditnota_bogføres = Salgskredit,
    }

    /// <summary>
    /// SnBnKode of an invoice line: which serial or batch number the line carries.
    /// </summary>
    public enum FakturaSnBn
    {
        INGEN_SERIE_BATCHNR = 0,
    }

    /// <summary>
    /// TransaktionsArt of an invoice line; the column holds the first letter of the name.
    /// </summary>
    public enum FaktKladdeLines_TransaktionsArt
    {
        Leverance = 0,
    }
}

namespace Landaro.Functions.Enums
{
    /// <summary>
    /// The item's cost price model (Vare.KostPrisModel), numbered as VareKostPrisModel.
    /// </summary>
    public enum Kostpris
    {
        Lager_glidende_gns = VareKostPrisModel.Gennemsnit,
    }
}

namespace Landaro.Utilities
{
    /// <summary>
    /// The first field written by DbFunctionsAll's insert/update for a new record (0 is the id).
    /// </summary>
    public enum RecordStatus
    {
        Ny_post = 1,
    }
}
