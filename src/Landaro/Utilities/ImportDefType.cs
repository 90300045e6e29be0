/*
 * Lists the kinds of import profile stored as ImportDef.ImportType, each with a Danish Description
 * for display. The numbers are not in declaration order and no name has 8 or 18, so a stored value
 * must be cast, not taken by position, and Enum.IsDefined rejects 8 or 18.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    /// <summary>
    /// The kind of an import profile; the number is stored in ImportDef.ImportType (12 is the work
    /// order line import, 14 the cash register journal import whose settings hold the card
    /// accounts, 3 the stock count profile that the count screens read by its number). Other names
    /// the code uses for the same kind are aliases of these values.
    /// </summary>
    public enum ImportDefType
    {
        [Description("Ikke valgt")]
        UNDEFINED = 0,
        [Description("Vare import")]
        VareImport = 1,
        [Description("Vare pris")]
        VarePris = 2,
        /// <summary>
        /// DebitorDef is 7 and KreditorDef 4 although they sit between 2 and 5; the stored numbers,
        /// not this order, are what must stay fixed.
        /// </summary>
        [Description("Debitor")]
        DebitorDef = 7,
        [Description("Kreditor / Leverandør")]
        KreditorDef = 4,
        [Description("Vare salgspris leverandør")]
        VarePrisSalg_Lev = 5,
        [Description("Vare salgspris kunde")]
        VarePrisSalg_Cus = 6,
        [Description("Lager")]
        Inventory = 3,
        /// <summary>
        /// InvenCount shares 3 with Inventory, so the two are one value; which of their
        /// Descriptions appears depends on which name ToString returns for 3.
        /// </summary>
        [Description("Optælling")]
        InvenCount = Inventory,
        [Description("Finanskonti")]
        FinancialAccounts = 9,
        [Description("Kassekladde")]
        KasseKladde = 10,
        [Description("IT engros")]
        ITengross = 11,
        [Description("Arbejdsordre")]
        WorkOrder = 12,
        [Description("Salgsordre")]
        SalesOrders = 13,
        [Description("Kassekladde FTP")]
        KassekladdeFtp = 14,
        [Description("FTP import")]
        FTP_Import = 15,
        [Description("Lagerkladde")]
        InvenEntriesFtp = 16,
        [Description("Filer fra scanner")]
        FilesFromScanner = 17,
        [Description("Lagerkladde")]
        Inventory_serties = InvenEntriesFtp,
        [Description("Lageropsætning")]
        InvenSetup = 19,
        [Description("Prisgruppe")]
        ProductPriceCode = 20,
        [Description("Bankafstemning")]
        BankReconciliation = 21,
        [Description("Kundekontakter")]
        CustomerContact = 22,
        [Description("Lokationer")]
        Import_ItemLocation = 23,
        /// <summary>
        /// The Description Lagerkladde is on 16 and 24 and on aliases of 16, so that text can't be
        /// mapped back to a single value.
        /// </summary>
        [Description("Lagerkladde")]
        InventoryRecord = 24,

        /// <summary>
        /// Aliases without a Description attribute give none when their name is the one looked up.
        /// </summary>
        None = UNDEFINED, NONE = UNDEFINED, Default = UNDEFINED,
        Product = VareImport, Vare = VareImport, ImportVare = VareImport, Import_Vare = VareImport,
        Debitor = DebitorDef, Customer = DebitorDef, Import_Debitor = DebitorDef, Import_Kunde = DebitorDef,
        [Description("Kreditor / Leverandør")] Kreditor = KreditorDef,
        VarePrisSalg = VarePrisSalg_Lev, Vare_Pris_Salg = VarePrisSalg_Lev, ImportVarePrisSalg = VarePrisSalg_Lev,
        [Description("Vare salgspris leverandør")] SalesPriceRecord = VarePrisSalg_Lev,
        [Description("Lager")] Inventering = Inventory,
        InventoryCount = InvenCount, Inven_Counting = InvenCount, InvenCounting = InvenCount,
        ImportInvenCountFile = InvenCount, Import_InvenCountingS = InvenCount,
        [Description("Finanskonti")] FinansKonti = FinancialAccounts,
        KassekladdeFil = KasseKladde, FinanceVoucher = KasseKladde,
        Sales = SalesOrders, ImportSalesOrder = SalesOrders, SalgsFaktura = SalesOrders, SalesInvoiceFile = SalesOrders,
        /// <summary>
        /// FileScanner is a value of its own, 25, not an alias of FilesFromScanner (17).
        /// </summary>
        FileScanner = 25,
        PriceCode = ProductPriceCode, import_PriceCode_Vare = ProductPriceCode,
        [Description("Lagerkladde")] ImportFileSelect_InventoryJournal = Inventory_serties,
    }
}
