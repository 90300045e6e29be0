/*
 * Declares enums for sales line types, VAT and tax report codes, price kinds, work-order invoicing
 * choices and grid cursor moves, each backed by an integer value. Most members carry a
 * System.ComponentModel DescriptionAttribute holding display text, mostly in Danish. Many enums
 * add alias members that reuse another member's value, often with the same text, so several names
 * compare equal and convert to the same integer. Where two names share a value, Enum.ToString and
 * Enum.GetName return one of them, so text looked up by the returned name can come from either
 * member's attribute.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using GemBox.Spreadsheet;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Utilities
{
    /// <summary>
    /// Tekst through WorkOrder take the implicit values 0 to 4. Every later member either aliases
    /// one of those or has an explicit number. Casting a stored 1 yields Vare, which equals
    /// Product, Item, PRODUCT and the other Vare aliases.
    /// </summary>
    public enum SalesLineTypes
    {
        [Description("Tekst")]
        Tekst,
        [Description("Vare")]
        Vare,
        [Description("Finans")]
        Finans,
        [Description("Stykliste")]
        BillOfMaterials,
        [Description("Arbejdsordre")]
        WorkOrder,
        /// <summary>
        /// Aliases hold no value of their own: vare is 1 and tekst is 0, so vare == Vare is true.
        /// Listing both names as case labels in one switch statement is a compile error because the
        /// labels repeat.
        /// </summary>
        [Description("Vare")] vare = Vare,
        [Description("Tekst")] tekst = Tekst,
        /// <summary>
        /// overskrift maps to 3, which is BillOfMaterials. It does not map to Header, which has
        /// value 5 further down and whose description is also the word overskrift.
        /// </summary>
        [Description("Stykliste")] overskrift = BillOfMaterials,
        /// <summary>
        /// Sale and Ingen are fixed at 6 and 7, which leaves 5 for Header. Salg, None, Blank and
        /// Tom later alias these two.
        /// </summary>
        [Description("Sale")] Sale = 6,
        [Description("Ingen")] Ingen = 7,
        /// <summary>
        /// _0 equals Tekst (0) but carries the description _0, so text looked up through the name
        /// _0 differs from Tekst's text.
        /// </summary>
        [Description("_0")] _0 = 0,
        [Description("Arbejdsordre")] Work_order = WorkOrder,
        [Description("Normal")] Normal = 8,
        [Description("Intern")] Internal = 9,
        [Description("Kommentar")] Comment = 10,
        [Description("Note")] Note = 11,
        [Description("Beløb")] Amount = 12,
        [Description("Lagervarer")] LagerVarer = 13,
        /// <summary>
        /// Product, Vareres, Item and Finance have no Description attribute. Looking up text by
        /// these names finds none, even though other members with the same values are described.
        /// </summary>
        Product = Vare,
        [Description("Vare")] VareItem = Vare,
        [Description("Tekst")] TextItem = Tekst,
        [Description("Tekst")] Text = Tekst,
        [Description("Finans")] FinansKonto = Finans,
        [Description("Finans")] Finanskonto = Finans,
        [Description("Finans")] ACCOUNT = Finans,
        [Description("Vare")] PRODUCT = Vare,
        [Description("Vare")] Produkt = Vare,
        [Description("overskrift")] Header = 5,
        [Description("overskrift")] OverskriftLinie = Header,
        [Description("Ingen")] None = Ingen,
        [Description("Sale")] Salg = Sale,
        [Description("Vare")] Salespost = Vare,
        [Description("Ingen")] Blank = Ingen,
        /// <summary>
        /// The explicit numbers from here on are 14, 15, 17 to 33 and 36. The values 16, 34 and 35
        /// match no member.
        /// </summary>
        [Description("PakkeVarerLinje")] PakkeVarerLinje = 14,
        [Description("PakkeVarerService")] PakkeVarerService = 15,
        Vareres = Vare,
        [Description("Kommentar")] Kommentar = Comment,
        [Description("Vare")] Items = Vare,
        [Description("ProductGroup")] ProductGroup = 17,
        [Description("Vareopslag_salg")] Vareopslag_salg = 18,
        [Description("TextManual")] TextManual = 19,
        [Description("w_rest")] w_rest = 20,
        [Description("VareMontage")] VareMontage = 21,
        [Description("Description")] Description = 22,
        [Description("w_vare")] w_vare = 23,
        [Description("EDB_udstyr")] EDB_udstyr = 24,
        [Description("Installation")] Installation = 25,
        [Description("Standard")] Standard = 26,
        [Description("Undrelinje")] Undrelinje = 27,
        Finance = Finans,
        [Description("Lagervarer")] LagerVare_salg = LagerVarer,
        [Description("Vare")] eVaren = Vare,
        [Description("Finans")] Konto = Finans,
        [Description("Vare")] Varelinie = Vare,
        [Description("Vare")] Produktlinie = Vare,
        /// <summary>
        /// products aliases Tekst (0), not Vare, so it equals Text and TextItem.
        /// </summary>
        [Description("Tekst")] products = Tekst,
        [Description("Finans")] GLAccount = Finans,
        [Description("Stykliste")] Produktpakke = BillOfMaterials,
        [Description("TekstKotant")] TekstKotant = 28,
        [Description("Opbygger")] Opbygger = 29,
        [Description("Other")] Other = 30,
        [Description("Retur")] Retur = 31,
        [Description("DirFaktura")] DirFaktura = 32,
        [Description("Wage")] Wage = 33,
        [Description("Vare")] masters = Vare,
        [Description("Finans")] actions = Finans,
        [Description("Services")] Services = 36,
        Item = Vare,
        [Description("Ingen")] Tom = Ingen,
    }

    /// <summary>
    /// Members take 0 to 3 in declaration order, so DontSort is the default.
    /// </summary>
    public enum SortLineMethod
    {
        [Description("Ingen sortering")]
        DontSort,
        [Description("Sorter linjer efter dato")]
        SortLinesOnDate,
        [Description("Sorter linjer efter tekst/vare/ydelse")]
        SortLinesOnTextProductService,
        [Description("Sorter linjer efter tekst/ydelse/vare")]
        SortLinesOnTextServiceProduct
    }

    /// <summary>
    /// The first member takes value 0 and its description is a single space rather than empty text.
    /// </summary>
    public enum TaxCodeInRepport
    {
        [Description(" ")]
        none,
        [Description("Olie- og flaskegasafgift")]
        OilAndBottleGas,
        [Description("Elafgift")]
        Electricity,
        [Description("Naturgas- og bygasafgift")]
        NaturalAndCityGas,
        [Description("Kulafgift")]
        Coal,
        [Description("CO2-afgift")]
        CO2,
        [Description("Vandafgift")]
        Water,
        /// <summary>
        /// Bygasognaturgas through Vare continue the numbering from 7, after Water's implicit 6.
        /// </summary>
        [Description("Bygasognaturgas")] Bygasognaturgas = 7,
        [Description("Elektricitet")] Elektricitet = 8,
        [Description("Kul")] Kul = 9,
        [Description("Olieogbundgas")] Olieogbundgas = 10,
        [Description("Tjenesteydelse")] Tjenesteydelse = 11,
        [Description("Vand")] Vand = 12,
        [Description("Vare")] Vare = 13,
        /// <summary>
        /// _1 to _6 alias OilAndBottleGas through Water and repeat their Danish texts. The values 7
        /// to 13 above form a separate set with their own texts and no alias into 1 to 6.
        /// </summary>
        [Description("Olie- og flaskegasafgift")] _1 = 1,
        [Description("Elafgift")] _2 = 2,
        [Description("Naturgas- og bygasafgift")] _3 = 3,
        [Description("Kulafgift")] _4 = 4,
        [Description("CO2-afgift")] _5 = 5,
        [Description("Vandafgift")] _6 = 6
    }

    /// <summary>
    /// Numbering starts at 1, so default(TimeEntryType_Type) is 0 and matches no named member.
    /// </summary>
    public enum TimeEntryType_Type
    {
        [Description("Vare pris")]
        ProductPrice = 1,
        [Description("Fast pris")]
        FixedPrice = 2
    }

    public enum TurnoverListType
    {
        /// <summary>
        /// Customer, Supplier and Undefined take 0, 1 and 2. Debitor and Kreditor reuse 0 and 1
        /// with other texts, so a value of 0 may print as Customer or Debitor, depending on which
        /// name the runtime returns.
        /// </summary>
        [Description("Customer")]
        Customer,
        [Description("Supplier")]
        Supplier,
        [Description("Undefined")]
        Undefined,
        [Description("Debitor")] Debitor = 0,
        [Description("Kreditor")] Kreditor = 1,
    }

    /// <summary>
    /// The descriptions are short codes, not Danish words.
    /// </summary>
    public enum TypeOfAmount
    {
        /// <summary>
        /// StandardCurrency and ForeignCurrency take 0 and 1, so an unset TypeOfAmount is
        /// StandardCurrency.
        /// </summary>
        [Description("RV")]
        StandardCurrency,
        [Description("VAL")]
        ForeignCurrency,
        [Description("RV")] BelobRV = StandardCurrency,
        [Description("VAL")] BelobVAL = ForeignCurrency,
    }

    public enum TypesOfPrices
    {
        /// <summary>
        /// CostPrice, ListPrice and SalesPrice take 0, 1 and 2. The Pris aliases below are declared
        /// in reverse order, but each one points at the member with the same Danish text.
        /// </summary>
        [Description("Kostpris")]
        CostPrice,
        [Description("Listpris")]
        ListPrice,
        [Description("Salgspris")]
        SalesPrice,
        [Description("Salgspris")] SalesPris = SalesPrice,
        [Description("Listpris")] ListPris = ListPrice,
        [Description("Kostpris")] KostPris = CostPrice,
    }

    /// <summary>
    /// The Description text of SupplierCatalog differs from its member name.
    /// </summary>
    public enum UserInfoForm
    {
        /// <summary>
        /// These four take 0 to 3, and the Danish catalog names below alias them one to one.
        /// </summary>
        [Description("ProductCatalog")]
        ProductCatalog,
        [Description("CustomerCatalog")]
        CustomerCatalog,
        [Description("PSupplierCatalog")]
        SupplierCatalog,
        [Description("WorkOrder")]
        WorkOrder,
        [Description("ProductCatalog")] varekartotek = ProductCatalog,
        [Description("CustomerCatalog")] debitorkartotek = CustomerCatalog,
        [Description("PSupplierCatalog")] kreditorkartotek = SupplierCatalog,
        [Description("WorkOrder")] woList = WorkOrder,
    }

    public enum VatGeographic
    {
        /// <summary>
        /// Empty description with value -1, so this member stays apart from Domestic, which takes
        /// the implicit value 0 as the first member after it.
        /// </summary>
        [Description("")]
        None = -1,
        /// <summary>
        /// Domestic takes 0, so default(VatGeographic) and a zeroed field read as Domestic, not
        /// None. The absence of a choice has to be set explicitly as -1.
        /// </summary>
        [Description("Danmark")]
        Domestic,
        [Description("Andre EU-lande")]
        CountriesInEU,
        [Description("Lande uden for EU")]
        CountriesOutsideEU
    }

    /// <summary>
    /// Values are explicit and not in declaration order: the two abroad members take 100 and 200,
    /// outside the 0 to 8 range of the other members. Changing any number changes what a stored or
    /// cast value maps to.
    /// </summary>
    public enum VatInReport
    {
        /// <summary>
        /// These two are declared first but numbered 100 and 200. That keeps them clear of the 0 to
        /// 8 rubric values and of the 201 to 210 group below.
        /// </summary>
        [Description("Moms af varekøb i udlandet (både EU og lande uden for EU)")]
        PurchaseProductAbroad = 100,
        [Description("Moms af ydelseskøb i udlandet med omvendt betalingspligt")]
        PurchaseServicesAbroad = 200,
        /// <summary>
        /// Zero is the default of this enum, so an unset value lands here.
        /// </summary>
        [Description("Bliver ikke vist på rapporten.")]
        None = 0,
        [Description("Salgsmoms (udgående moms).")]
        Sales = 1,
        [Description("Købsmoms (indgående moms).")]
        Purchase = 2,
        /// <summary>
        /// The rubric members run from 3 to 8, one member per value. Each text names its Rubrik box
        /// and says which value belongs in it.
        /// </summary>
        [Description("Rubrik A - Varer. Værdien uden moms af varekøb i andre EU-lande (EU-erhvervelser).")]
        RubricAProduct = 3,
        [Description("Rubrik A - Ydelser. Værdien uden moms af ydelseskøb i andre EU-lande.")]
        RubricAServices = 4,
        [Description("Rubrik B - Varer. Værdien af varesalg uden moms til andre EU-lande. Skal også indberettes til systemet EU-salg uden moms.")]
        RubricBProductEuSalesVAT = 5,
        [Description("Rubrik B - Varer. Værdien af varesalg uden moms, der ikke skal indberettes til systemet EU-salg uden moms.")]
        RubricBProduct = 6,
        [Description("Rubrik B - Ydelser. Værdien af visse ydelsessalg uden moms til andre EU-lande. Skal også indberettes til EU-salg uden moms.")]
        RubricBService = 7,
        [Description("Rubrik C - Værdien af andre varer og ydelser, der leveres uden afgift her i landet, i andre EU-lande og i lande uden for EU.")]
        RubricCProductService = 8,
        /// <summary>
        /// Købsmoms through Salgsmoms take 201 to 210, starting just above PurchaseServicesAbroad's
        /// 200. No value in this group equals any member above it.
        /// </summary>
        [Description("Købsmoms")] Købsmoms = 201,
        [Description("Købtvarefraudlandet")] Købtvarefraudlandet = 202,
        [Description("Købtydelsefraudlandet")] Købtydelsefraudlandet = 203,
        [Description("RubricAProductSalg")] RubricAProductSalg = 204,
        [Description("RubricAServiceSalg")] RubricAServiceSalg = 205,
        [Description("RubricBProductSalg")] RubricBProductSalg = 206,
        [Description("RubricBServiceSalg")] RubricBServiceSalg = 207,
        [Description("RubricBVaresalgEUuMoms")] RubricBVaresalgEUuMoms = 208,
        [Description("RubricCVaresalgEUuMoms")] RubricCVaresalgEUuMoms = 209,
        [Description("Salgsmoms")] Salgsmoms = 210,
        /// <summary>
        /// _1, _100, _2 and _200 alias Sales, PurchaseProductAbroad, Purchase and
        /// PurchaseServicesAbroad. Their texts are the bare names, so text found through these
        /// names differs from the Danish descriptions.
        /// </summary>
        [Description("_1")] _1 = 1,
        [Description("_100")] _100 = 100,
        [Description("_2")] _2 = 2,
        [Description("_200")] _200 = 200
    }

    /// <summary>
    /// Zero means no choice and carries an empty description.
    /// </summary>
    public enum VatProductService
    {
        [Description("")]
        None = 0,
        [Description("Vare")]
        Product = 1,
        [Description("Ydelse")]
        Service = 2
    }

    public enum VatTypes
    {
        /// <summary>
        /// vat_none, vat_out and vat_in take 0, 1 and 2, so an unset VatTypes is vat_none. SALES
        /// and PURCHACE share both values and texts with vat_out and vat_in.
        /// </summary>
        [Description("Momsfri")]
        vat_none,
        [Description("Udgående (Salg)")]
        vat_out,
        [Description("Indgående (Køb)")]
        vat_in,
        [Description("Udgående (Salg)")] SALES = vat_out,
        [Description("Indgående (Køb)")] PURCHACE = vat_in,
    }

    /// <summary>
    /// Values are fixed from 0 to 4. Reordering members keeps their meaning only while these
    /// numbers stay attached.
    /// </summary>
    public enum WorkOrderInvoiceAmountType
    {
        [Description("Alle linjer")]
        AllLines = 0,
        [Description("Markeret linjer")]
        SomeLines = 1,
        [Description("Angivet beløb")]
        Amount = 2,
        [Description("Ingen faktura")]
        NoInvoice = 3,
        [Description("Blank faktura")]
        EmtyInvoice = 4,
        /// <summary>
        /// Samle_linjer_til_en and Samle_linjer_pr_enhed continue the sequence with 5 and 6.
        /// </summary>
        [Description("Samle linjer til én")]
        Samle_linjer_til_en = 5,
        [Description("Samle linjer pr. enhed")]
        Samle_linjer_pr_enhed = 6,
        [Description("Alle linjer")] Faktura_indestå = AllLines,
        [Description("Markeret linjer")] Overfør_sælg_ordre = SomeLines,
        [Description("Angivet beløb")] Ingen_beløb_total = Amount,
        /// <summary>
        /// None is 10, so 7 to 9 match no member. default(WorkOrderInvoiceAmountType) is AllLines,
        /// not None.
        /// </summary>
        [Description("None")] None = 10,
        [Description("Hele_Arbejdsordren")] Hele_Arbejdsordren = 11,
        /// <summary>
        /// Intet_valgt, AllLine, JustSelectedLine and LinesMarked carry no attribute of their own.
        /// They reuse the values 10, 0 and 1.
        /// </summary>
        Intet_valgt = None,
        [Description("KontantBilagsLinjer")] KontantBilagsLinjer = 12,
        [Description("LineAndLineInvAccount")] LineAndLineInvAccount = 13,
        [Description("SumToInvoice")] SumToInvoice = 14,
        [Description("ValgFraPrompten")] ValgFraPrompten = 15,
        AllLine = AllLines,
        [Description("Angivet beløb")] AmountOfWorkOrder = Amount,
        /// <summary>
        /// InvoiceAll is 17 and ManualInvoice is 19, so 16 and 18 match no member. The explicit
        /// numbers then run on to 27.
        /// </summary>
        [Description("InvoiceAll")] InvoiceAll = 17,
        JustSelectedLine = SomeLines,
        [Description("ManualInvoice")] ManualInvoice = 19,
        [Description("AmountFromOneLine")] AmountFromOneLine = 20,
        [Description("SowAmount")] SowAmount = 21,
        [Description("SowProsents")] SowProsents = 22,
        [Description("Table")] Table = 23,
        [Description("ToLine")] ToLine = 24,
        LinesMarked = SomeLines,
        [Description("Deposit")] Deposit = 25,
        [Description("AllTimeAndExtLinesAndHeard")] AllTimeAndExtLinesAndHeard = 26,
        [Description("AllExtLinesAndHeard")] AllExtLinesAndHeard = 27,
    }

    public enum WorkOrderInvoiceLineType
    {
        /// <summary>
        /// Takes value 0 with a single-space description, so the enum's default shows as blank
        /// text.
        /// </summary>
        [Description(" ")]
        EmtyValue,
        /// <summary>
        /// EmtyValue, Finansline and Vareline take 0, 1 and 2, and Text is fixed at 3. Every other
        /// member aliases one of the first three.
        /// </summary>
        [Description("Finanslinje")]
        Finansline,
        [Description("Varelinje")]
        Vareline,
        [Description(" ")] Angiv_Intet = EmtyValue,
        [Description("Finanslinje")] Konto_nr = Finansline,
        [Description("Varelinje")] Varenr = Vareline,
        [Description("Finanslinje")] Account = Finansline,
        [Description(" ")] Intet_valgt = EmtyValue,
        [Description(" ")] None = EmtyValue,
        [Description("Varelinje")] Produkt = Vareline,
        [Description("Finanslinje")] FinanceAccount = Finansline,
        [Description("Varelinje")] Product = Vareline,
        [Description("Text")] Text = 3,
        FinancialItem = Finansline,
    }

    public enum WorkOrderInvoiceType
    {
        /// <summary>
        /// Takes value 0 and is labelled as an ordinary invoice.
        /// </summary>
        [Description("Alm. faktura")]
        EmtyValue,
        /// <summary>
        /// AcontoInvoice and EndInvoice take 1 and 2. Undefined, ANTAL_STK_AUTO_SALGSORDRE and None
        /// fill 3 to 5.
        /// </summary>
        [Description("Aconto faktura")]
        AcontoInvoice,
        [Description("Slutfaktura")]
        EndInvoice,
        [Description("Undefined")] Undefined = 3,
        /// <summary>
        /// _0 equals EmtyValue and Normal, so all three mean value 0, but _0's text is the bare
        /// name.
        /// </summary>
        [Description("_0")] _0 = 0,
        Aconto_Faktura = AcontoInvoice,
        [Description("Slutfaktura")] Slut_Faktura = EndInvoice,
        [Description("Antal stk. auto salgsordre")] ANTAL_STK_AUTO_SALGSORDRE = 4,
        [Description("None")] None = 5,
        SlutFaktura = EndInvoice,
        [Description("Slutfaktura")] Slutfaktura = EndInvoice,
        [Description("Aconto faktura")] Aconto = AcontoInvoice,
        /// <summary>
        /// Intet_valgt and none alias None (5), not EmtyValue, so they differ from the default
        /// value 0.
        /// </summary>
        [Description("None")] Intet_valgt = None,
        [Description("None")] none = None,
        [Description("Slutfaktura")] Invoice = EndInvoice,
        [Description("Aconto faktura")] Invoice_WO_is_active = AcontoInvoice,
        /// <summary>
        /// Requisition starts at 8, so 6 and 7 match no member. The explicit values then run from 9
        /// to 12.
        /// </summary>
        [Description("Requisition")] Requisition = 8,
        Final = EndInvoice,
        [Description("FinalPartial")] FinalPartial = 9,
        Finishing = EndInvoice,
        [Description("Konto")] Konto = 10,
        OnAccount = AcontoInvoice,
        [Description("TimeMaterialeInvoice")] TimeMaterialeInvoice = 11,
        Normal = EmtyValue,
        [Description("Billed")] Billed = 12,
    }

    /// <summary>
    /// These members carry no Description attribute, unlike most enums in this file.
    /// </summary>
    public enum cal_line_approach
    {
        /// <summary>
        /// Takes the implicit value 0, so it is this enum's default.
        /// </summary>
        total,
        /// <summary>
        /// avance takes 1 implicitly after total, and c_hanged_lineammount is fixed at 2 to
        /// continue from it.
        /// </summary>
        avance,
        c_hanged_lineammount = 2,
        c_hanged_price_lineammous_changed = 3,
        PCT = 4,
        Price_approach = 5,
        RV = 6,
        Recalc_profit_pct = 7,
        StartFromDB = 8,
        StartFromMargin = 9,
        cal_to_avance = 10,
        cal_to_qty = 11,
        cost_and_discount = 12,
        on_cash = 13,
        preset = 14,
        profit_and_cost_stdprice = 15,
        profit_and_discount = 16,
        from_price = 17,
        from_profit = 18,
        subtotal = 19,
        use_zero = 20,
        use_cell_text = 21,
        cal_when_row_change = 22,
        /// <summary>
        /// cal_line_everything equals c_hanged_lineammount (2). The value 23 matches no member
        /// because ChangeInRVLine jumps to 24.
        /// </summary>
        cal_line_everything = c_hanged_lineammount,
        ChangeInRVLine = 24,
        Normal = 25,
        Overall_from_PrisRV = 26,
        UsePriceRV = 27,
        UseStdLineProfit = 28,
        avance_profit = 29,
        cal_avance = 30,
        cal_profit = 31,
        line_sum = 32,
        profit_rate_amount = 33,
        use_avance = 34,
        use_salesprice = 35,
        undefined = 36,
        price_discount = 37,
        from_cost_price_or_sales_price_other = 38,
        price = 39,
        /// <summary>
        /// Using_PresetAvance equals price (39) and Using_PresetPrice equals avance (1).
        /// Comparisons through these names therefore test 39 and 1.
        /// </summary>
        Using_PresetAvance = price,
        Using_PresetPrice = avance,
        from_first_cell = 40,
        /// <summary>
        /// Avance differs from avance only in case. Because C# names are case-sensitive, both are
        /// legal and both are 1. The member none, at 43, is not the default; total (0) is.
        /// </summary>
        Avance = avance,
        Rabat = 41,
        not_from_db = 42,
        none = 43,
    }

    public enum employee_type
    {
        /// <summary>
        /// none takes 0 with empty text, so an unset employee_type shows no label. SalesPerson is
        /// 1.
        /// </summary>
        [Description("")]
        none,
        [Description("Sælger")]
        SalesPerson,
    }

    public enum move_to_cell_direction
    {
        /// <summary>
        /// The members take 0 and 1 implicitly, and mouseclick is fixed at 3, so the value 2
        /// matches no member.
        /// </summary>
        next,
        previous,
        mouseclick = 3,
        /// <summary>
        /// The direction aliases collapse to two values: prvious, left, up, Left and Previous are
        /// 1, while right, down, Right and Next are 0. Code reading the value cannot tell left from
        /// up or right from down.
        /// </summary>
        prvious = previous,
        left = previous,
        right = next,
        up = previous,
        down = next,
        Left = left,
        Right = right,
        /// <summary>
        /// ThisCell and up_key are fixed at 8 and 9, which leaves 4 to 7 unmatched. up_key is
        /// separate from up, which is 1.
        /// </summary>
        ThisCell = 8,
        up_key = 9,
        Next = next,
        Previous = previous,
    }

    public enum run_intrastat_or_eu_tax
    {
        /// <summary>
        /// eu_tax and intrastat take 0 and 1, so eu_tax is the default. Every later member aliases
        /// one of these two and repeats the matching text.
        /// </summary>
        [Description("EU moms")]
        eu_tax,
        [Description("Intrastat")]
        intrastat,
        [Description("EU moms")]
        EU_tax = eu_tax,
        [Description("Intrastat")]
        Intrastat = intrastat,
        [Description("EU moms")]
        EU_MOMS = eu_tax,
        [Description("EU moms")]
        EU_Moms = eu_tax,
        [Description("EU moms")]
        eu_moms_tax = eu_tax
    }

    /// <summary>
    /// The descriptions repeat the member names.
    /// </summary>
    public enum type_add_or_sub_batch_serie_no
    {
        /// <summary>
        /// add, sub, load and Select take 0 to 3, so an unset value is add.
        /// </summary>
        [Description("add")]
        add,
        [Description("sub")]
        sub,
        [Description("load")]
        load,
        [Description("Select")]
        Select
    }
}
