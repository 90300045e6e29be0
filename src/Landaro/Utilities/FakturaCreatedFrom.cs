using System.ComponentModel;

namespace Landaro.Utilities
{
    /// <summary>
    /// Where a sales document was created from; the number is what the CreatedFrom column holds.
    /// The codes are those of FakturaCreatedFrom_abbr (0 O order, 1 AO work order, 2 ABO
    /// subscription, 3 POS, 4 PRO project, 5 SER service, 6 RN requisition note, 7 WS web shop,
    /// 8 KO, 9 KL journal) and 10 for CRM. The other names the code uses for the same origin are
    /// aliases of these values; origins without a code of their own follow from 11.
    /// </summary>
    public enum FakturaCreatedFrom
    {
        [Description("Ordre")]
        Ordre = 0,
        [Description("Arbejdsordre")]
        Arbejdsordre = 1,
        [Description("Abonnement")]
        Abonnement = 2,
        [Description("POS")]
        POS = 3,
        [Description("Projekt")]
        Projekt = 4,
        [Description("Service")]
        Service = 5,
        [Description("Rekvisitionsnota")]
        RNota = 6,
        [Description("Webshop")]
        Webshop = 7,
        [Description("Kundeordre")]
        KundeOrdresystem = 8,
        [Description("Kladde")]
        CREATEDFROM_JOURNAL = 9,
        [Description("CRM")]
        FromCRM = 10,
        [Description("Rykker")]
        Rykker = 11,
        [Description("Kreditnota")]
        KreditNota = 12,
        [Description("Proforma")]
        Proforma = 13,
        [Description("Returvarer")]
        ReturnGoods = 14,
        [Description("Indkøb")]
        procurement = 15,
        [Description("Lager")]
        Lager = 16,
        [Description("Produktion")]
        ProductionSalesOrder = 17,
        [Description("Debitor")]
        Debitor = 18,
        [Description("Anlæg")]
        Asset = 19,
        [Description("Kontotype")]
        Kontotype = 20,
        [Description("Påregning")]
        Paaregning = 21,
        [Description("Andre moduler uden varepris")]
        create_or_edit_invoice_from_other_modules_avoid_product_price = 22,
        [Description("Aftale")]
        Aftale = 23,
        Billing = Aftale,
        [Description("Arbejdsordre fra finans")]
        finance_work_order = 24,

        // 0: order (sales office)
        Order = Ordre, SalgsOrdreFra = Ordre, SalgsordreFra = Ordre, FromOrder = Ordre, FromOrdrer = Ordre,
        Salg = Ordre, SO = Ordre, Default = Ordre, FromNothing = Ordre, Manuel = Ordre, Null = Ordre, No = Ordre,
        Undefined = Ordre, CREATEDFROM_ORDER_NORMAL = Ordre, create_or_edit_invoice_from_Order = Ordre,
        create_or_edit_invoice_from_Invoice = Ordre, Invoice = Ordre, Edit = Ordre,
        TilbudFra = Ordre, Offer = Ordre, Enkeltstående = Ordre,
        // 1: work order
        arbejdsordre = Arbejdsordre, ArbejdsOrdre = Arbejdsordre, arbOrdre = Arbejdsordre, WorkOrder = Arbejdsordre,
        Workorder = Arbejdsordre, Work_Order = Arbejdsordre, WorkOrderModule = Arbejdsordre, FromWorkOrdre = Arbejdsordre,
        from_workorder = Arbejdsordre, CreatedFromWorkOrder = Arbejdsordre,
        WorkOrderCost = Arbejdsordre, FromJobs = Arbejdsordre, opretFTAfterAO = Arbejdsordre,
        create_or_edit_invoice_from_TimeEntry = Arbejdsordre, Kladde_arbejdsordre_Import = Arbejdsordre,
        // 2: subscription
        abonnement = Abonnement, abonement = Abonnement, ABB = Abonnement, Subscription = Abonnement,
        AbonnementsOrdre = Abonnement, AbonnementOrdre = Abonnement, from_service_subscription = Abonnement,
        RulleRegning = Abonnement, Yes_one_time_bill = Abonnement,
        AftaleOrdreFra = Abonnement, Momentant = Abonnement, Rental = Abonnement,
        // 3: point of sale
        Pos = POS, pos = POS, Kasse = POS, Kassesalg = POS, from_pos = POS, Point_of_Sale = POS, PointOfSales = POS,
        POS_Order = POS, POS_F3 = POS, MobileKasse = POS, PSalg = POS, PersonelSale = POS,
        // 4: project
        Project = Projekt, project = Projekt, FromProject = Projekt, from_project = Projekt,
        CREATEDFROM_PROJECT = Projekt, KalkyleHeader = Projekt,
        // 5: service
        service = Service, Services = Service, ServiceContract = Service, from_customers_service = Service,
        Returservice = Service, Reparation = Service,
        // 6: requisition note
        rNota = RNota, from_r_note = RNota, Order_R_NOTA = RNota, Requisitionsnota = RNota,
        // 7: web shop / remote orders
        Phone = Webshop,
        // 8, 9
        Indeafhentning_fanebladet = KundeOrdresystem, Post = CREATEDFROM_JOURNAL,
        // 11 and on
        rykker = Rykker, rykkernota = Rykker, Reminder = Rykker, Rentefakturering = Rykker,
        debitorCredit = KreditNota, KreditFakturaFrom = KreditNota,
        ReturnsOpret = ReturnGoods,
        fromPO = procurement,
        from_shipping = Lager, created_in_logistic = Lager,
        DebitorCentral = Debitor,
    }
}
