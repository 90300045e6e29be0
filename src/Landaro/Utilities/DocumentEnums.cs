/*
 * Defines numeric codes for document card lists, for the module and sub module a document is
 * attached from, and for document history types. In the last three enums each main value carries a
 * Danish display text in a Description attribute. A block of alias names follows that reuses
 * existing numbers, without a Description of its own.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    /// <summary>
    /// The card lists that show which accounts have documents.
    /// </summary>
    public enum DocListArchivType
    {
        /// <summary>
        /// The only member, 0, is also the default of any unassigned DocListArchivType.
        /// </summary>
        PO_Kreditorkartotek = 0,
    }

    /// <summary>
    /// The module a document (file) is attached from; the number is stored in Documents.FromModule.
    /// Documents of the finance journal have module 0. Other names the code uses for the same module
    /// are aliases of these values.
    /// </summary>
    public enum DocumentFromModule
    {
        /// <summary>
        /// Because the numbers are what is stored, renaming a member is harmless to saved rows, but
        /// changing a number changes what existing rows mean.
        /// </summary>
        [Description("Finans")]
        Finance = 0,
        [Description("Debitor")]
        Debitor = 1,
        [Description("Kreditor")]
        Kreditor = 2,
        [Description("Salg")]
        Sales = 3,
        [Description("Indkøb")]
        Indkoeb = 4,
        [Description("Lager")]
        _INVENTORY = 5,
        [Description("Arbejdsordre")]
        Arbejdsordre = 6,
        [Description("Sagsstyring")]
        Sagsstyring = 7,
        [Description("CRM")]
        CRM = 8,
        [Description("Kontakt")]
        Kontakt = 9,
        [Description("Logistik")]
        User_Logistics = 10,
        [Description("Søgning")]
        LandaroSearch = 11,
        [Description("Stamdata")]
        modMasterData = 12,
        /// <summary>
        /// Unknown sits at 99, leaving 13 to 98 unassigned; a stored number in that gap casts to a
        /// DocumentFromModule that matches no named member.
        /// </summary>
        [Description("Ukendt")]
        Unknown = 99,

        /// <summary>
        /// Enum.ToString on a value with aliases may return any of its names, so 0 can print as
        /// Finance, FinancialUser or Kassekladde; code that looks up the Description through that
        /// name can land on an alias field, which has none.
        /// </summary>
        FinancialUser = Finance, Kassekladde = Finance,
        debitor = Debitor,
        /// <summary>
        /// Kreditor, kreditor and KREDITOR all equal 2, so a case-insensitive Enum.Parse of any
        /// spelling gives the same value, while a case-sensitive parse matches each spelling on its
        /// own.
        /// </summary>
        kreditor = Kreditor, KREDITOR = Kreditor,
        Salg = Sales, Sale = Sales, Salgsordre = Sales, Salgsmodul = Sales, Salgskontor = Sales, Salgsbilag = Sales,
        Modul_Salg = Sales, dmSalg = Sales, FAKTURA = Sales, Sellers = Sales,
        /// <summary>
        /// Indkøb uses a non-ASCII letter, which C# identifiers allow; it is an alias of Indkoeb,
        /// 4.
        /// </summary>
        Indkøb = Indkoeb, Indkobsordre = Indkoeb, Buyers = Indkoeb, BUY_ORDER = Indkoeb,
        Storage = _INVENTORY, PurchAndStock = _INVENTORY,
        Opgave = Arbejdsordre, OpgaveHvd = Arbejdsordre, Wo = Arbejdsordre,
        FM_CRM = CRM,
        Undefined = Unknown, non = Unknown,
    }

    /// <summary>
    /// The part of a module a document is attached from; the number is stored in
    /// Documents.FromSubModule. Documents of the cash journal lines have sub module 9.
    /// </summary>
    public enum DocumentFromSubModule
    {
        [Description("Ingen")]
        None = 0,
        [Description("Salgsbilag")]
        Salgsbilag = 1,
        [Description("Ordre")]
        Ordre = 2,
        [Description("Faktura")]
        Faktura = 3,
        [Description("Arbejdsordre")]
        Arbejdsordre = 4,
        [Description("Debitor")]
        Debitor = 5,
        [Description("Vare")]
        Vare = 6,
        [Description("Indkøbsordre")]
        Indkoebsordre = 7,
        [Description("Indkøbsfaktura")]
        Indkoebsfaktura = 8,
        [Description("Kassekladde")]
        Kassekladde = 9,
        [Description("Projekt")]
        Project = 10,
        [Description("Bilagsfil")]
        Bilagsfil = 11,
        [Description("Dokument")]
        ViewDocument = 12,
        [Description("Kontakt")]
        DocumentContact = 13,
        [Description("Lagervarer")]
        Stocked_Inventory = 14,
        [Description("Salgssystem")]
        Salgssystem = 15,
        [Description("Indkøb, salgsperiode")]
        BUY_ORDER_SELL_PERIOD = 16,
        [Description("Kreditoroversigt")]
        KREDITOR_OVERVIEW = 17,
        [Description("Kreditor")]
        KREDITOR_EDIT = 18,
        [Description("Finansbilag")]
        FinanceDocOrdinary = 19,
        [Description("Finansbilag, arkiv")]
        FinanceDocArchive = 20,
        [Description("Salgsarkiv")]
        Sales_Archive = 21,
        [Description("Bogførte fakturaer")]
        submBogfortFakturaer = 22,
        [Description("CRM projektopgave")]
        CRM_ProjectTask = 23,
        [Description("Reeft")]
        Wo_reeft = 24,
        [Description("Arbejdsordre til faktura")]
        Send_WoToInvoice = 25,
        [Description("Indkøbsbilag")]
        PurchEnclosure = 26,
        [Description("Fakturakladde")]
        Salgsbilag_fakturakladde = 27,

        /// <summary>
        /// BUY_ORDER is 4 in DocumentFromModule but 7 here, so converting between the two enums by
        /// name and by number gives different results.
        /// </summary>
        Nothing = None, Undefined = None, DocumentWindow = ViewDocument,
        SalgsBilag = Salgsbilag, Sales_Module = Salgsbilag, BookedSales = submBogfortFakturaer,
        Order = Ordre, SalesOrder = Ordre, Salgsordre = Ordre, Sales_Orders = Ordre,
        /// <summary>
        /// FAKTURA is 3 in both enums, but it equals Sales there and Faktura here.
        /// </summary>
        Invoice = Faktura, FAKTURA = Faktura, FakHvd = Faktura, Salgsbilag_Fakturaer = Faktura, submSalgsFakturaer = Faktura,
        _WorkOrderController = Arbejdsordre, Opgave_OPGHVD = Arbejdsordre, Work_Orders = Arbejdsordre,
        Varekartotek = Vare,
        BUY_ORDER = Indkoebsordre, PurchOrder = Indkoebsordre, PurchsOrder = Indkoebsordre,
        IndkobsordreHvd = Indkoebsordre, IndkobsOrdreTmp = Indkoebsordre,
        Finans_kasekladde = Kassekladde,
        /// <summary>
        /// Mobil is a new value, 28, with its own Description, not an alias, even though it follows
        /// the alias block.
        /// </summary>
        [Description("Mobil")] Mobil = 28,
    }

    /// <summary>
    /// The kind of document in a document history row (the DocType column).
    /// </summary>
    public enum DocHistoryDocTypes
    {
        /// <summary>
        /// Undetermined is 0, the value a DocHistoryDocTypes field holds before anything is
        /// assigned.
        /// </summary>
        [Description("Ubestemt")]
        Undetermined = 0,
        [Description("Information")]
        Information = 1,
        [Description("Tilbud")]
        Offer = 2,
        [Description("Ordre")]
        Order = 3,
        [Description("Følgeseddel")]
        DeliveryNote = 4,
        [Description("Faktura")]
        Invoice = 5,
        [Description("Kreditnota")]
        Kredit_Faktura = 6,
        [Description("Kredit ordre")]
        Kredit_Salgsordre = 7,
        [Description("Indkøbsordre")]
        Purchase = 8,
        [Description("Forespørgsel")]
        PurchRequest = 9,
        [Description("Rekvisition")]
        PurchRequisition = 10,
        [Description("Indkøb følgeseddel")]
        PurchDeliveryNote = 11,
        [Description("Kreditorbilag")]
        Kreditor_Bilag = 12,
        [Description("Elektronisk")]
        Electronic = 13,
        [Description("Debitor")]
        Debitor = 14,

        /// <summary>
        /// The aliases here again share numbers: Tilbud, SalesOffer and CreateOffer all equal 2, so
        /// a comparison with Offer is true for each.
        /// </summary>
        Tilbud = Offer, SalesOffer = Offer, Salgstilbud = Offer, SalgTilbud = Offer, CreateOffer = Offer,
        Ordre = Order, SalesOrder = Order, Salgsordre = Order, SalgOrdre = Order, OE_SalgsOrdre = Order,
        CreateOrder = Order, Debitor_SalgsOrdre = Order,
        Folgeseddel = DeliveryNote, SalgsFolgeSeddel = DeliveryNote,
        Salgsfakturaer = Invoice, Debitor_Fakture = Invoice,
        Indkøbsordre = Purchase, Kreditorordre = Purchase,
        KreditorOrderOffer = PurchRequest,
        KreditorOrderRequisition = PurchRequisition,
        KreditorOrderDeliverynote = PurchDeliveryNote,
        /// <summary>
        /// Kreditorfakturaer maps to Kreditor_Bilag, 12, so it differs from both Invoice, 5, and
        /// Kredit_Faktura, 6.
        /// </summary>
        Kreditorfakturaer = Kreditor_Bilag,
    }
}
