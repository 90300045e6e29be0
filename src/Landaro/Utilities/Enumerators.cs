/*
 * Declares the program's enums, which give integer codes names and, through
 * System.ComponentModel's DescriptionAttribute, a display text that is mostly Danish and sometimes
 * just the member name. Many members are aliases written as Name = other: they take the other
 * member's number, so every alias of a value compares equal to it, and a switch may hold a case
 * for only one name per number. Enum.ToString on a value with several names returns one of them
 * without a defined choice, and most aliases repeat the Description of the member they point to,
 * so a text read through whichever name is returned comes out the same. Several enums keep the
 * same numbers as a partner enum so a value can be cast across, while others look alike but number
 * differently. The one class, Roller, exposes a Roles value as an int constant.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    //----01 Features
    public enum active_status { [Description("aktiv")] active = 0, [Description("inaktiv")] inactive = 1, [Description("begge")] both = 2,
        /// <summary>
        /// Every alias below takes the number of the member it names, so A, Active, aktiv,
        /// only_active and the others written as = active are all 0 and equal active itself. Nearly
        /// all of them repeat the "aktiv" text, so a Description read through whichever name 0
        /// resolves to gives the same text.
        /// </summary>
        [Description("aktiv")] A = active,
        [Description("aktiv")] Active = active,
        [Description("aktiv")] _Active = active,
        [Description("aktiv")] Aktiv = active,
        [Description("aktiv")] aktiv = active,
        [Description("aktiv")] only_active = active,
        [Description("begge")] Both = both,
        [Description("begge")] all = both,
        [Description("begge")] ALL = both,
        [Description("begge")] ALLE = both,
        /// <summary>
        /// Undefined is its own value, 3, not an alias, so a check against active, inactive or both
        /// does not match it; it sits between both (2) and the later values 4 to 9.
        /// </summary>
        [Description("Udefineret")] Undefined = 3,
        [Description("begge")] All = both,
        [Description("begge")] Enhver = both,
        [Description("begge")] Alle = both,
        [Description("begge")] alle = both,
        /// <summary>
        /// AKTIV carries no Description, as do Only_active and status_both further down; if a
        /// value's text is read through its name and 0 or 2 resolves to one of these, no
        /// DescriptionAttribute is found on that field.
        /// </summary>
        AKTIV = active,
        [Description("aktiv")] Aktive = active,
        /// <summary>
        /// From here on each new number names a distinct member: kun_oplyste 4,
        /// Vis_kun_dem_der_ikke_er_arkiverede 5, None 6, NoAction 7, start 8 and CHANGE 9; their
        /// Descriptions are the member names or close to them.
        /// </summary>
        [Description("kun oplyste")] kun_oplyste = 4,
        [Description("Vis_kun_dem_der_ikke_er_arkiverede")] Vis_kun_dem_der_ikke_er_arkiverede = 5,
        /// <summary>
        /// None is 6, not 0. A field of this type left at its default holds 0, which is active, so
        /// an unset value reads as active rather than None.
        /// </summary>
        [Description("Ingen")] None = 6,
        [Description("NoAction")] NoAction = 7,
        [Description("inaktiv")] Inactive = inactive,
        [Description("start")] start = 8,
        [Description("begge")] Begge = both,
        [Description("aktiv")] Kun_aktive = active,
        [Description("aktiv")] aktive = active,
        [Description("begge")] Falsk = both,
        [Description("aktiv")] IsActiveChecked = active,
        /// <summary>
        /// not_active_too equals both (2), not inactive (1), so code testing for inactive does not
        /// see it.
        /// </summary>
        [Description("begge")] not_active_too = both,
        [Description("aktiv")] onlyText = active,
        [Description("aktiv")] ACTIVE = active,
        Only_active = active,
        [Description("begge")] BOTH = both,
        [Description("inaktiv")] INACTIVE = inactive,
        [Description("CHANGE")] CHANGE = 9,
        status_both = both,
    }
    /// <summary>
    /// add, edit and delete are 0 to 2, so an unset add_edit_delete is add. empty_add, on the last
    /// line, is a fourth value, 3, whose Description repeats its name instead of a Danish text.
    /// </summary>
    public enum add_edit_delete { [Description("Tilføj")] add = 0, [Description("Rediger")] edit = 1, [Description("Slet")] delete = 2,
        /// <summary>
        /// Add differs from add only by case, which C# treats as a separate name with the same
        /// value 0; it has no Description, unlike Edit on the next line.
        /// </summary>
        Add = add,
        [Description("Rediger")] Edit = edit,
        [Description("empty_add")] empty_add = 3 }
    /// <summary>
    /// DebitorFakKre and KreKontoudtog share the same Description. A list built from the texts
    /// shows two identical entries, which can only be told apart by their value.
    /// </summary>
    public enum report_names { [Description("Rapport")] report = 0, [Description("Faktura / Kreditnota")] DebitorFakKre = 1, [Description("Faktura / Kreditnota")] KreKontoudtog = 2, [Description("Salgsjournal")] Sales_Journal = 3 }

    //----02 Databaser
    public enum vat_types { [Description(" ")]vat_none = 0, [Description("Indgående (Køb)")]vat_in = 1, [Description("Udgående (Salg)")]vat_out = 2,
        // The names below are the callers' own: the VAT code rows hold the sales codes as vat_type 1 and the purchase
        // codes as 2 (the creditor card offers 0 and 2), so the sales names are 1 and the purchase line's names 2. Each
        // takes the description of vat_in or vat_out, the member of its number, so that the VAT code screen's type list
        // shows the same text for a number whichever of its names the runtime gives.
        [Description("Indgående (Køb)")] Salg = 1,
        [Description("Indgående (Køb)")] salg = Salg,
        [Description("Indgående (Køb)")] _Salg = Salg,
        [Description("Indgående (Køb)")] DebitCredit = Salg,
        [Description("Indgående (Køb)")] SalesCode = Salg,
        /// <summary>
        /// SalesItem is vat_out, 2, and shows that member's text, while the other aliases around it
        /// are 1; a sales-style name here can therefore mean either number, and only the value
        /// decides.
        /// </summary>
        [Description("Udgående (Salg)")] SalesItem = vat_out,
        /// <summary>
        /// SalesVAT is written as the literal 1 instead of through Salg, yet it is the same value
        /// and carries the same text.
        /// </summary>
        [Description("Indgående (Køb)")] SalesVAT = 1,
        [Description("Indgående (Køb)")] sales = Salg,
        [Description("Indgående (Køb)")] sales_vat = Salg,
        [Description("Indgående (Køb)")] normal_vat = Salg,
        [Description("Indgående (Køb)")] Sales = Salg,
        [Description("Indgående (Køb)")] Salgsmoms = Salg,
        /// <summary>
        /// input is 2, equal to vat_out, and repeats its text, so input == vat_out == SalesItem.
        /// </summary>
        [Description("Udgående (Salg)")] input = 2,
    }
    /// <summary>
    /// income_statement is 0, so a stored 0 means a result account and not a balance account.
    /// </summary>
    public enum finance_balance_account_type { [Description("Resultatopgørelse")]income_statement = 0, [Description("Balance")]balance = 1,
        /// <summary>
        /// none is 2, after balance, so a zero-initialised field reads as income_statement rather
        /// than none.
        /// </summary>
        [Description("Ingen")]none = 2 }
    /// <summary>
    /// The five kinds run 0 to 4 without aliases; debit, on the next line, is 4, and an unset field
    /// is account (0).
    /// </summary>
    public enum finance_account_type { [Description("Konto")]account = 0, [Description("Overskrift")]heading = 1, [Description("Sammentælling")]counting = 2, [Description("Sideskift")] page_break = 3,
        [Description("Debet")] debit = 4 }
    /// <summary>
    /// Three states with no aliases: open 0, blocked 1, closed 2. An unset field reads as open.
    /// </summary>
    public enum finance_period_status { [Description("Åben")]open = 0, [Description("Spærret")]blocked = 1, [Description("Lukket")]closed = 2 }
    /// <summary>
    /// A line moves through these steps in ascending order, from Created (0) to Booked (5).
    /// </summary>
    public enum sale_purch_line_action { [Description("Oprettet")] Created = 0, [Description("Reserveret")] Reserved = 1, [Description("Bestilt")] Ordered = 2, [Description("Leveret")] Delivered = 3, [Description("Modtaget")] Received = 4, [Description("Bogført")] Booked = 5 }
    /// <summary>
    /// Eight names over four numbers: none, physical_below_minimum, minimum_to_maximum and
    /// below_minimum are declared with the literals 0 to 3 and so equal manual, need, period and
    /// minmax, whose texts they repeat. For example physical_below_minimum == need (both 1), and a
    /// value of 3 shows "Min/Max" through either name.
    /// </summary>
    public enum coverage_type { [Description("Manuel")]manual = 0, [Description("Behov")]need = 1, [Description("Periode")]period = 2, [Description("Min/Max")]minmax = 3, [Description("Manuel")]none = 0, [Description("Behov")]physical_below_minimum = 1, [Description("Periode")]minimum_to_maximum = 2, [Description("Min/Max")]below_minimum = 3 }
    /// <summary>
    /// Only the first three values, 0 to 2, carry Danish texts; the numbered members 3 to 9 below
    /// use their own names as Description. Unchanged (0) is the default of an unset field.
    /// </summary>
    public enum VareKostPrisModel { [Description("Uændret")] Unchanged = 0, [Description("Sidste kostpris")] SidsteKostpris = 1, [Description("Gennemsnit")] Gennemsnit = 2,
        [Description("None")] None = 3,
        [Description("Fixed")] Fixed = 4,
        [Description("Average")] Average = 5,
        [Description("Faste_Priser")] Faste_Priser = 6,
        [Description("LatestCost")] LatestCost = 7,
        [Description("None")] Ingen = None,
        /// <summary>
        /// F_Kostpris equals Fixed (4) but, unlike Ingen on the line above, has no Description of
        /// its own.
        /// </summary>
        F_Kostpris = Fixed,
        [Description("ProduktFaktura")] ProduktFaktura = 8,
        [Description("Average2")] Average2 = 9,
    }
    /// <summary>
    /// There is no member with value 1. A stored 1 therefore casts to an unnamed Roles value and
    /// has no Description text.
    /// </summary>
    public enum Roles { [Description("Administrator")] administrator = 0, [Description("Tilpasset")] customized = 2, [Description("Deaktiveret")] deactivated = 3,
        /// <summary>
        /// Admin, Master and SuperUser are all administrator (0); Admin lacks the Description the
        /// other two repeat, and Roller.None below also resolves to 0 through administrator.
        /// </summary>
        Admin = administrator,
        [Description("Administrator")] Master = administrator,
        [Description("Administrator")] SuperUser = administrator,
        /// <summary>
        /// Medarbejder takes 4, after deactivated (3), so the named values from 0 upward are 0, 2,
        /// 3 and 4.
        /// </summary>
        [Description("Medarbejder")] Medarbejder = 4,
        /// <summary>
        /// Fallback is -1, the only negative value and the lowest number in Roles. Casting 0 gives
        /// administrator, so Fallback is only reached by an explicit -1.
        /// </summary>
        [Description("Skabelon")] Fallback = -1,
    }
    /// <summary>
    /// Role numbers as ints; None is the unrestricted (administrator) role.
    /// </summary>
    public static class Roller { public const int None = (int)Roles.administrator; }
    /// <summary>
    /// SaleOrder to Afsluttet_salg_ordre take 0 to 6 in one run; the lines below either add the
    /// next numbers, up to Administration at 22 without gaps, or alias one of them. An unset field
    /// reads as SaleOrder.
    /// </summary>
    public enum ShowDBType { [Description("Salg Ordre")] SaleOrder = 0, [Description("Salg Faktura")] SaleInvoice = 1, [Description("Arbejdsordre")] Arbejdsordre = 2, [Description("Projekt")] Project = 3, [Description("Afsluttet Arbejdsordre")] Afsluttetarbejdsordre = 4, [Description("Afsluttet Projekt")] Afsluttetproject = 5, [Description("Afsluttet Salg Ordre")] Afsluttet_salg_ordre = 6,
        [Description("Money")] Money = 7,
        [Description("tmp")] tmp = 8,
        /// <summary>
        /// _ARBEJDSORDRE is Arbejdsordre (2) with no Description; Projekt on the next line is
        /// Project (3) and does repeat "Projekt".
        /// </summary>
        _ARBEJDSORDRE = Arbejdsordre,
        [Description("Projekt")] Projekt = Project,
        [Description("Faktura")] Faktura = 9,
        [Description("Fakturakladde")] kladdetype_faktura = 10,
        [Description("Ordrer")] Ordrer = 11,
        [Description("Arbejdssedler (opgavetype)")] opgavetype_arbejdssedler = 12,
        [Description("Serviceaftaler")] Serviceaftaler = 13,
        [Description("Opgaver")] Opgaver = 14,
        [Description("Indkøbsbilag")] Indkøbsbilag = 15,
        [Description("DB fra opgave (kladde)")] DB_FromTMPOpgave = 16,
        [Description("DB fra opgave")] DB_FromORGOpgave = 17,
        [Description("DB fra faktura (kladde)")] DB_FromTMPInvoice = 18,
        [Description("DB fra faktura")] DB_FromOrgInvoice = 19,
        [Description("Arbejdssedler")] Arbejdssedler = 20,
        /// <summary>
        /// Invoice, NotComme and invoiceondeliverytype all equal Faktura (9). Because they share
        /// one number, a switch over ShowDBType can hold a case for only one of these names; a
        /// second would be a duplicate label at compile time.
        /// </summary>
        Invoice = Faktura,
        [Description("Arbejdssedler (opgavetype)")] WorkOrder_tmp = opgavetype_arbejdssedler,
        [Description("Faktura")] NotComme = Faktura,
        [Description("Arbejdssedler (opgavetype)")] wo = opgavetype_arbejdssedler,
        [Description("Fakturakladde")] invoicetype = kladdetype_faktura,
        [Description("Faktura")] invoiceondeliverytype = Faktura,
        /// <summary>
        /// Sales and Arwork alias DB_FromTMPOpgave (16) and DB_FromORGOpgave (17) and carry their
        /// texts; SalesInvoice is kladdetype_faktura (10), WorkorderNotPosted is 12 and
        /// WorkorderInProgress is Opgaver (14).
        /// </summary>
        [Description("DB fra opgave (kladde)")] Sales = DB_FromTMPOpgave,
        [Description("DB fra opgave")] Arwork = DB_FromORGOpgave,
        [Description("Fakturakladde")] SalesInvoice = kladdetype_faktura,
        [Description("Arbejdssedler (opgavetype)")] WorkorderNotPosted = opgavetype_arbejdssedler,
        [Description("Opgaver")] WorkorderInProgress = Opgaver,
        [Description("Salg")] Salg = 21,
        [Description("Administration")] Administration = 22,
    }
    /// <summary>
    /// For mailto, the Description holds a mailto target rather than a display name.
    /// </summary>
    public enum user_mail_type { [Description("POP3")] pop3 = 0, [Description("IMAP")] imap = 1, [Description("MS Exchange")] msexchange = 2, [Description("Office 365 EWS Service")] office365ews = 3, [Description("Google mail")] googlemail = 4, [Description("Andet")] other = 5, [Description("mailto:MS-OUTLOOK")] mailto = 6,
        /// <summary>
        /// This alias and WindowsStandard at the end both equal mailto (6) and have no Description.
        /// The all-capitals member further down is a separate value, 18, so the two spellings do
        /// not compare equal despite differing only in case.
        /// </summary>
        Outlook = mailto,
        [Description("Grid")] grid = 7,
        /// <summary>
        /// default_ is 8, not 0: the zero value is pop3, so an unset field reads as pop3.
        /// </summary>
        [Description("Standard")] default_ = 8,
        [Description("Aktivitet lukket (intern)")] activity_closed_internal = 9,
        [Description("Ikke angivet")] nonspecefied = 10,
        [Description("Office 365")] office365 = 11,
        [Description("Exchange 2010")] exchange_2010 = 12,
        [Description("Outlook.com")] outlook_com = 13,
        /// <summary>
        /// The four SMTP variants are separate values, 14 to 17, each with its own text; none
        /// aliases another.
        /// </summary>
        [Description("SMTP SSL")] smtp_ssl = 14,
        [Description("SMTP STARTTLS")] smtp_starttls = 15,
        [Description("SMTP uden kryptering")] smtp_none = 16,
        [Description("SMTP TLS")] smtp_tls = 17,
        [Description("OUTLOOK")] OUTLOOK = 18,
        WindowsStandard = mailto,
    }

    /// <summary>
    /// sales_order to MPS take 0 to 6 with texts; the members below add 7 to 13 or alias those
    /// first numbers, e.g. purchase_order and Purchase are both purch_order (2) and order is
    /// sales_order (0).
    /// </summary>
    public enum inven_batch_or_seriel_no_from { [Description("Salgsordre")] sales_order = 0, [Description("Salgsfaktura")] sales_invoice = 1, [Description("Købsordre")] purch_order = 2, [Description("Købsfaktura")] purch_invoice = 3, [Description("Arbejdsordre")] work_order_open = 4, [Description("Arbejdsordre arkiveret")] work_order_closed = 5, [Description("MPS")] MPS = 6,
        [Description("Ingen")] Blank = 7,
        [Description("Finans lagerkøb")] FinanceInvenPurch = 8,
        /// <summary>
        /// _ is a legal member name here and equals Blank (7), sharing its "Ingen" text.
        /// </summary>
        [Description("Ingen")] _ = Blank,
        [Description("MPS")] MpsFrm = MPS,
        /// <summary>
        /// purchase_order has no Description, while Purchase on the next line, the same value 2,
        /// repeats "Købsordre".
        /// </summary>
        purchase_order = purch_order,
        [Description("Købsordre")] Purchase = purch_order,
        [Description("purchase_order_line")] purchase_order_line = 9,
        [Description("Salgsordre")] order = sales_order,
        [Description("Sales_according_item")] Sales_according_item = 10,
        [Description("Stock")] Stock = 11,
        [Description("Sales")] Sales = 12,
        [Description("From_single_invoice")] From_single_invoice = 13,
    }
    /// <summary>
    /// Batch (0) and Serie (1) are the two kinds with Danish texts; _ is 2 with "Ingen" and
    /// batch_no_input 3. batch differs from Batch only by case and is also 0; Batch_no is 0 with no
    /// Description, and Serial_no is 1.
    /// </summary>
    public enum inven_batch_or_seriel_no_type { [Description("Batchnummer")] Batch = 0, [Description("Serienummer")] Serie = 1,
        [Description("Ingen")] _ = 2,
        [Description("batch_no_input")] batch_no_input = 3,
        [Description("Batchnummer")] batch = Batch,
        Batch_no = Batch,
        [Description("Serienummer")] Serial_no = Serie,
    }

    //----03 Lager
    public enum batch_seriel_line_type { [Description("Batch -nr.")] batch = 0, [Description("Serie -nr.")] seriel = 1, [Description("Batch/Serie -nr.")] batch_seriel = 2,
        /// <summary>
        /// batch, seriel and batch_seriel are 0 to 2 with Danish texts; the numbered members from
        /// IntetBatch (3) to Batch_only (14) are separate values that use their names as
        /// Description. An unset field is batch.
        /// </summary>
        [Description("IntetBatch")] IntetBatch = 3,
        [Description("KunBatch")] KunBatch = 4,
        [Description("None")] None = 5,
        [Description("SeriesOnBatch")] SeriesOnBatch = 6,
        [Description("SingleSerieNoOnly")] SingleSerieNoOnly = 7,
        [Description("inventory_transactions")] inventory_transactions = 8,
        [Description("only_serie")] only_serie = 9,
        /// <summary>
        /// En and no_serie on the next line are both 10 but carry different Descriptions, so the
        /// text found for 10 depends on which of the two names the value resolves to.
        /// </summary>
        [Description("En")] En = 10,
        [Description("no_serie")] no_serie = 10,
        [Description("Blank")] Blank = 11,
        [Description("Batch_no")] Batch_no = 12,
        [Description("Serie_Only")] Serie_Only = 13,
        [Description("Batch_only")] Batch_only = 14,
        /// <summary>
        /// The aliases below resolve by number, not by the word in their names: batch_no and
        /// BATCH_NO equal seriel (1) and show "Serie -nr.", while serie_no and SERIE_NO equal
        /// batch_seriel (2).
        /// </summary>
        [Description("Serie -nr.")] batch_no = seriel,
        [Description("Serie -nr.")] BATCH_NO = seriel,
        [Description("Batch -nr.")] Batch = batch,
        [Description("Batch/Serie -nr.")] serie_no = batch_seriel,
        [Description("Batch/Serie -nr.")] SERIE_NO = batch_seriel,
        [Description("Serie -nr.")] Serie = seriel,
        /// <summary>
        /// blank is batch (0) and differs from Blank (11) by case only; No_set is defined through
        /// blank and so is also 0, as an alias of an alias resolves to the first number.
        /// </summary>
        [Description("Batch -nr.")] blank = batch,
        [Description("Batch -nr.")] No_set = blank,
    }

    //-----04 Sale
    public enum mobile_work_order_action { [Description("Oprette")] create = 0, [Description("Opdatere")] update = 1,
        /// <summary>
        /// create (0) and update (1) are the two base actions; STANDARD 2, append_new_line 3 and
        /// update_line 4 are the only other values, and every remaining name aliases create or
        /// update. Add, UPDATE, edit, CreateWorkorder and UpdateWorkorder carry no Description.
        /// </summary>
        Add = create,
        [Description("Oprette")] CreateWorkOrder = create,
        [Description("Opdatere")] Edit = update,
        [Description("STANDARD")] STANDARD = 2,
        UPDATE = update,
        [Description("Opdatere")] UpdateWorkOrder = update,
        /// <summary>
        /// edit is defined through Edit, which is update, so it is 1; CreateWorkorder and
        /// UpdateWorkorder below chain the same way to 0 and 1.
        /// </summary>
        edit = Edit,
        [Description("append_new_line")] append_new_line = 3,
        [Description("update_line")] update_line = 4,
        CreateWorkorder = CreateWorkOrder,
        UpdateWorkorder = UpdateWorkOrder,
        [Description("Opdatere")] UpdateWo = update,
        [Description("Oprette")] CreateNew = create,
        [Description("Oprette")] OPEN = create,
        [Description("Oprette")] send = create,
    }
    /// <summary>
    /// The formats 0 to 5 come first, then 6 to 15 one per line; the alias on the next line differs
    /// from the first member only by case, equals 0 and has no Description. The member named
    /// Default is 10, so an unset field is the member at 0, not Default.
    /// </summary>
    public enum oio_purchase_import_formats { [Description("Lemvigh-Müller")] lme = 0, [Description("Solar")] Solar = 1, [Description("Truelink")] Truelink = 2, [Description("Sproom")] Sproom = 3, [Description("AO")] AO = 4, [Description("Jens A")] JensA = 5,
        LMe = lme,
        [Description("Jens A UBL 2.0")] JensA_Ubl2 = 6,
        [Description("Jens A UBL 2.1")] JensA_Ubl21 = 7,
        [Description("IDSolution")] IDSolution = 8,
        [Description("ERP Solutions")] ERPSolutions = 9,
        [Description("Standard")] Default = 10,
        [Description("OIO import")] OIO_import_format = 11,
        [Description("OIO generel")] oio_general = 12,
        [Description("OIO xml")] OIO_xml = 13,
        [Description("OIOUBL factoring faktura")] oiubl_factoring_invoice = 14,
        [Description("Nemhandel køb")] nemhandel_purchase = 15,
    }
    /// <summary>
    /// Only InOrderLine (0) and ReservedOrOrdered (1) have display texts; the numbered members 2 to
    /// 27 use their names as Description. The four aliases are Reservation and order_reservation
    /// (1), eNone (6) and _0_keep_in_mind (0).
    /// </summary>
    public enum order_processing { [Description("I Ordre")] InOrderLine = 0, [Description("Reserveret/Bestilt")] ReservedOrOrdered = 1,
        [Description("Ordre")] Ordre = 2,
        [Description("Credit_note")] Credit_note = 3,
        [Description("FRA_ORDRE_TIL_FØLGESEDDEL")] FRA_ORDRE_TIL_FØLGESEDDEL = 4,
        [Description("Lav_faktura")] Lav_faktura = 5,
        [Description("none")] none = 6,
        [Description("Use_no_order")] Use_no_order = 7,
        Reservation = ReservedOrOrdered,
        [Description("Reserveret/Bestilt")] order_reservation = ReservedOrOrdered,
        [Description("Create_find_products_balance_or_cost")]Create_find_products_balance_or_cost = 8,
        [Description("Delivery")]Delivery = 9,
        [Description("Ingen")]Ingen = 10,
        [Description("InvoicingOrders")]InvoicingOrders = 11,
        [Description("Manual")]Manual = 12,
        [Description("None")]None = 13,
        [Description("Normal")]Normal = 14,
        [Description("Tilbud")]Tilbud = 15,
        [Description("Web")]Web = 16,
        [Description("no_ordre")]no_ordre = 17,
        [Description("output_in_order")]output_in_order = 18,
        [Description("to_processing")]to_processing = 19,
        /// <summary>
        /// eNone is none (6), not None (13); none, None and Ingen are three different values, 6, 13
        /// and 10.
        /// </summary>
        eNone = none,
        [Description("BookBatch")]BookBatch = 20,
        [Description("no_detail_here_yet")] no_detail_here_yet = 21,
        [Description("I Ordre")] _0_keep_in_mind = InOrderLine,
        [Description("no_action")] no_action = 22,
        [Description("draftbill")] draftbill = 23,
        [Description("book")] book = 24,
        [Description("lockin")] lockin = 25,
        [Description("create_order")] create_order = 26,
        [Description("idle")] idle = 27,
    }

    //-----07 MultiPlusSystem (MPS)
    public enum mps_status { [Description("Oprettet")] created = 0, [Description("Planlagt")] planned = 1, [Description("Forkalkuleret")] before_calculated = 2, [Description("Igangværende")] on_going = 3, [Description("Færdigmeldt")] ready_reported = 4, [Description("Efterkalkuleret")] after_calculated = 5, [Description("Afsluttet")] finished = 6,
        /// <summary>
        /// created to finished take 0 to 6 in stage order. Færdigmeldt aliases ready_reported (4)
        /// and has no Description; Oprettet further down likewise aliases created without one.
        /// </summary>
        Færdigmeldt = ready_reported,
        /// <summary>
        /// nonstarted is 7, above finished (6), so it falls outside the 0 to 6 run of stages when
        /// values are compared by number.
        /// </summary>
        [Description("nonstarted")] nonstarted = 7,
        /// <summary>
        /// Kladde, Udkast, NotMade, ikke_planlagt, not_scheduled and edit are all created (0) and
        /// repeat "Oprettet".
        /// </summary>
        [Description("Oprettet")] Kladde = created,
        [Description("Oprettet")] Udkast = created,
        [Description("Oprettet")] NotMade = created,
        [Description("Oprettet")] ikke_planlagt = created,
        [Description("Oprettet")] not_scheduled = created,
        [Description("Oprettet")] edit = created,
        [Description("Planlagt")] Planlagt = planned,
        /// <summary>
        /// Ikke_påbegyndt is before_calculated (2) and Bogført is after_calculated (5); each shows
        /// the text of the stage it equals, not of its name.
        /// </summary>
        [Description("Forkalkuleret")] Ikke_påbegyndt = before_calculated,
        [Description("Igangværende")] Igangværende = on_going,
        [Description("Efterkalkuleret")] Bogført = after_calculated,
        Oprettet = created,
        /// <summary>
        /// Tilbud 8 to Aflyst 12 are new values above the stages; OpgaveStatusTypes has members
        /// with the same texts for Ordre to Aflyst at 61 to 64, so the numbers cannot be carried
        /// across.
        /// </summary>
        [Description("Tilbud")] Tilbud = 8,
        [Description("Ordre")] Ordre = 9,
        [Description("Faktura")] Faktura = 10,
        [Description("Lukket")] Lukket = 11,
        [Description("Aflyst")] Aflyst = 12,
    }
    /// <summary>
    /// The Descriptions repeat the member names and are not Danish display texts.
    /// </summary>
    public enum line_type_more { [Description("detail_line")]detail_line = 0, [Description("not_detail_diff_line")]not_detail_diff_line = 1, [Description("excise_tax_line")]excise_tax_line = 2, [Description("not_detail_print_line")]not_detail_print_line = 3,
        /// <summary>
        /// The four base kinds are 0 to 3; AddOnLine (4) to DETAIL_PACK (20) extend the run without
        /// gaps, and DETAIL is the only alias.
        /// </summary>
        [Description("AddOnLine")] AddOnLine = 4,
        [Description("FREE_TEXT")] FREE_TEXT = 5,
        [Description("Kommentar")] Kommentar = 6,
        [Description("LngSalePrice")] LngSalePrice = 7,
        [Description("NONE")] NONE = 8,
        [Description("Normally")] Normally = 9,
        [Description("Tom_linje")] Tom_linje = 10,
        [Description("Undefined")] Undefined = 11,
        [Description("empty")] empty = 12,
        [Description("is_detail_item")] is_detail_item = 13,
        [Description("is_detail_item_for_not_detail_invoice")] is_detail_item_for_not_detail_invoice = 14,
        [Description("kursus_forside")] kursus_forside = 15,
        [Description("normal_line")] normal_line = 16,
        [Description("ordreline")] ordreline = 17,
        [Description("product")] product = 18,
        [Description("rabat")] rabat = 19,
        /// <summary>
        /// DETAIL is detail_line (0) with no Description; DETAIL_PACK on the next line is a
        /// separate value, 20.
        /// </summary>
        DETAIL = detail_line,
        [Description("DETAIL_PACK")] DETAIL_PACK = 20
    }
    /// <summary>
    /// debtor 0 and creditor 1; Debitor, Creditor and Debtor alias them, Debitor without a
    /// Description, and ingen is 2.
    /// </summary>
    public enum book_exchange_diff_type { [Description("Debitor")]debtor = 0, [Description("Kreditor")]creditor = 1,
        Debitor = debtor,
        [Description("Kreditor")] Creditor = creditor,
        [Description("Debitor")] Debtor = debtor,
        [Description("Ingen")]ingen = 2,
    }
    /// <summary>
    /// no_diff is 0, the default; Udlign aliases pay_diff (2) and DiffNone aliases no_diff, both
    /// without a Description, and Debit, DiffRVDifferent and DiffValDifferent add 3 to 5.
    /// </summary>
    public enum book_diff_type { [Description("Ingen diff.")]no_diff = 0, [Description("Kurs diff.")]exchange_diff = 1, [Description("Pay diff.")]pay_diff = 2,
        Udlign = pay_diff,
        [Description("Debit")]Debit = 3,
        DiffNone = no_diff,
        [Description("DiffRVDifferent")] DiffRVDifferent = 4,
        [Description("DiffValDifferent")] DiffValDifferent = 5,
    }
    /// <summary>
    /// "L:Kladde afgang" uses a colon where journal_add uses a period.
    /// </summary>
    public enum proposal_type { [Description("Forslag")]proposal = 0, [Description("Beholdning")]inventory = 1, [Description("Indkøbs ordre")]purch_order = 2, [Description("Salg ordre")]sales_order = 3, [Description("Arbejdsordre")]work_order = 4, [Description("Projekt")]project_order = 5, [Description("L.Kladde tilgang")]journal_add = 6, [Description("L:Kladde afgang")]journal_sub = 7 }
    /// <summary>
    /// product 0 and production 1; variant and mps alias them and repeat their texts, so variant ==
    /// product.
    /// </summary>
    public enum variant_type { [Description("Lager")]product = 0, [Description("Produktion")]production = 1,
        [Description("Lager")] variant = product,
        [Description("Produktion")] mps = production,
    }

    //----PROJ
    public enum ProjektInvoiceAmountType { [Description("Alle linjer")]AllLines = 0, [Description("Markeret linjer")]SomeLines = 1, [Description("Angivet beløb")]Amount = 2, [Description("Ingen faktura")]NoInvoice = 3, [Description("Blank faktura")]EmtyInvoice = 4, [Description("Alle linjer")]FuldtBeloeb = AllLines, [Description("Markeret linjer")]FuldtBeloebEtterSalgsOrdrelinjer = SomeLines, [Description("Angivet beløb")]OenketBeloeb = Amount, [Description("Ingen faktura")]IngenFaktura = NoInvoice, Undefined = AllLines, OneAdvancedPayment = SomeLines, SelectedAdvancedPayment = Amount, FinalInvoiceTask = NoInvoice, OpenNullAmountInvoice = EmtyInvoice }
    /// <summary>
    /// EmtyValue, value 0, is shown as "Alm. faktura", an ordinary invoice.
    /// </summary>
    public enum ProjectInvoiceType { [Description("Alm. faktura")]EmtyValue = 0, [Description("Aconto faktura")]AcontoInvoice = 1, [Description("Slut faktura")]EndInvoice = 2, [Description("Projekt færdigmeld")]EndProjekt = 3, [Description("Alm. faktura")]none = EmtyValue, [Description("Aconto faktura")]invoice = AcontoInvoice, [Description("Slut faktura")]fastpris = EndInvoice, [Description("Alm. faktura")]_0_std_invoice = EmtyValue, [Description("Alm. faktura")]Undefined = EmtyValue, [Description("Aconto faktura")]InvoicePayment = AcontoInvoice, [Description("Slut faktura")]Final = EndInvoice }
    /// <summary>
    /// EmtyValue, value 0, also uses a single-space text for the same reason.
    /// </summary>
    public enum ProjectInvoiceLineType { [Description(" ")]EmtyValue = 0, [Description("Finanslinje")]Finansline = 1, [Description("Varelinje")]Vareline = 2, [Description(" ")]Ingen = EmtyValue, [Description("Finanslinje")]Konto = Finansline, [Description("Varelinje")]Vare = Vareline, Undefined = EmtyValue, AccountsNo = Finansline, ItemNo = Vareline }

    //-----POS
    public enum PosBilagsTyper { [Description("Kontantnota")]Kontantnota = 50, [Description("Debetnota")]Debetnota = 51, [Description("Udvalgsnota")]Udvalgsnota = 52, [Description("Gavekort")]Gavekort = 53, [Description("Indbetaling")]Indbetaling = 54, [Description("Udbetaling")]Udbetaling = 55, [Description("Kontantretur")]Kontantretur = 56, [Description("Debetretur")]Debetretur = 57 }
    /// <summary>
    /// Each value is the matching PosBilagsTyper value plus 200, so Kontantnota goes from 50 to 250
    /// and Debetretur from 57 to 257. Keep that offset if a type is added to either enum so the two
    /// can still be converted by arithmetic.
    /// </summary>
    public enum PosUdlæsteBilagsTyper { [Description("Kontantnota")]Kontantnota = 250, [Description("Debetnota")]Debetnota = 251, [Description("Udvalgsnota")]Udvalgsnota = 252, [Description("Gavekort")]Gavekort = 253, [Description("Indbetaling")]Indbetaling = 254, [Description("Udbetaling")]Udbetaling = 255, [Description("Kontantretur")]Kontantretur = 256, [Description("Debetretur")]Debetretur = 257 }
    /// <summary>
    /// The Descriptions equal the member names and are not display texts.
    /// </summary>
    public enum paymentType { [Description("BankPayment")]BankPayment = 0, [Description("FICardType71")]FICardType71 = 1 }

    /// <summary>
    /// Debitor is 1 and Kreditor is 2 here, but 0 and 1 in UdligningsPostType.
    /// </summary>
    public enum bookkeeping_types { [Description("Finans")]Finans = 0, [Description("Debitor")]Debitor = 1, [Description("Kreditor")]Kreditor = 2 }
    /// <summary>
    /// These numbers are one lower than the matching members of bookkeeping_types.
    /// </summary>
    public enum UdligningsPostType { [Description("Debitor")]Debitor = 0, [Description("Kreditor")]Kreditor = 1,
        /// <summary>
        /// Receivables, DEBITOR and Debet equal Debitor (0); Kredit, KREDITOR and Creditor equal
        /// Kreditor (1). Receivables, DEBITOR and Creditor carry no Description.
        /// </summary>
        Receivables = Debitor,
        [Description("Debitor")] Debet = Debitor,
        [Description("Kreditor")] Kredit = Kreditor,
        /// <summary>
        /// udlignDebitor (2) to Begge (6) are separate values, so a check against Debitor or
        /// Kreditor does not match them even where the text names the same party.
        /// </summary>
        [Description("Udlign debitor")]udlignDebitor = 2,
        [Description("Udlign kreditor")]udlignKreditor = 3,
        [Description("Kassekladdelinje debitor")]kassekladdelinje_debitor = 4,
        DEBITOR = Debitor,
        [Description("Kreditor")] KREDITOR = Kreditor,
        [Description("Debitorpost")]debitorpost = 5,
        [Description("Begge")]Begge = 6,
        Creditor = Kreditor,
    }
    /// <summary>
    /// manually (0) is the default; the four modes 0 to 3 have no aliases, and the text of 3 joins
    /// those of 1 and 2.
    /// </summary>
    public enum apacta_work_order_detail { [Description("Manuelt")]manually = 0, [Description("Sags hovede")]get_case = 1, [Description("Sags linjer")]get_lines = 2, [Description("Sags hovede og linjer")]get_case_and_lines = 3 }
    /// <summary>
    /// Same layout as the enum above, 0 to 3 with manually first, but the texts of 1 to 3 differ,
    /// so a text from one does not identify a value in the other.
    /// </summary>
    public enum apacta_work_order_start { [Description("Manuelt")]manually = 0, [Description("Sags hoveder")]get_cases = 1, [Description("Kun nye sager")]get_new_cases = 2, [Description("Sager og linjer")]get_cases_and_lines = 3 }

    /// <summary>
    /// Five kinds 0 to 4 with no aliases; an unset field reads as TimeArt.
    /// </summary>
    public enum ProjArt_Types { [Description("Time art")]TimeArt = 0, [Description("Materiale art")]MaterialeArt = 1, [Description("Løn art")]LønArt = 2, [Description("Faktura art")]FakturaArt = 3, [Description("Aconto faktura art")]AcontoFakturaArt = 4 }
    /// <summary>
    /// Variants 2 and 3 show "/####" in their texts.
    /// </summary>
    public enum own_batch_no_type { [Description("Varenummer-tæller")]item_no_counter = 0, [Description("B-Varenummer-tæller")]b_item_no_counter = 1, [Description("Varenummer-tæller/####")]item_no_counter_with0 = 2, [Description("B-Varenummer-tæller/####")]b_item_no_counter_with0 = 3,
        /// <summary>
        /// Two alias sets follow, each mapping onto 0 to 3 in the base order: VareNr_Lbnr and
        /// VareNr_lbn are 0, B_Lbnr_VareNr and BatixVareNr_lbn are 1, the 4Cifret names are 2 and
        /// 3, as are the Fyld4 names. VareNr_Lbnr alone has no Description.
        /// </summary>
        VareNr_Lbnr = item_no_counter,
        [Description("B-Varenummer-tæller")] B_Lbnr_VareNr = b_item_no_counter,
        [Description("Varenummer-tæller/####")] VareNr_4CifretLBNr = item_no_counter_with0,
        [Description("B-Varenummer-tæller/####")] B_4CifretLBNr_VareNr = b_item_no_counter_with0,
        [Description("Varenummer-tæller")] VareNr_lbn = item_no_counter,
        [Description("B-Varenummer-tæller")] BatixVareNr_lbn = b_item_no_counter,
        [Description("Varenummer-tæller/####")] VareNr_Fyld4lbn = item_no_counter_with0,
        [Description("B-Varenummer-tæller/####")] BatixVareNr_Fyld4lbn = b_item_no_counter_with0,
    }
    /// <summary>
    /// This follows the same layout as own_batch_no_type but uses an S prefix instead of B.
    /// </summary>
    public enum own_serie_no_type { [Description("Varenummer-tæller")]item_no_counter = 0, [Description("S-Varenummer-tæller")]s_item_no_counter = 1, [Description("Varenummer-tæller/####")]item_no_counter_with0 = 2, [Description("S-Varenummer-tæller/####")]s_item_no_counter_with0 = 3,
        /// <summary>
        /// Three alias sets map onto 0 to 3 in the base order, each repeating the base texts;
        /// VareNr_Lsnr alone carries no Description. For example S_4CifretSerieNr_VareNr,
        /// SbstVareNr_bandA_Fyld4la and GenOwnSerieTypeOneWith4Pad_S all equal
        /// s_item_no_counter_with0 (3).
        /// </summary>
        VareNr_Lsnr = item_no_counter,
        [Description("S-Varenummer-tæller")] S_Lsnr_VareNr = s_item_no_counter,
        [Description("Varenummer-tæller/####")] VareNr_4CifretSerieNr = item_no_counter_with0,
        [Description("S-Varenummer-tæller/####")] S_4CifretSerieNr_VareNr = s_item_no_counter_with0,
        [Description("Varenummer-tæller")] VareNr_bst_bands_DefaultSerie = item_no_counter,
        [Description("S-Varenummer-tæller")] SbstVareNr_bandA = s_item_no_counter,
        [Description("Varenummer-tæller/####")] VareNr_bandA_Fyld4la = item_no_counter_with0,
        [Description("S-Varenummer-tæller/####")] SbstVareNr_bandA_Fyld4la = s_item_no_counter_with0,
        [Description("Varenummer-tæller")] GenOwnSerieTypeOne = item_no_counter,
        [Description("S-Varenummer-tæller")] GenOwnSerieTypeOne_S = s_item_no_counter,
        [Description("Varenummer-tæller/####")] GenOwnSerieTypeOneWith4Pad = item_no_counter_with0,
        [Description("S-Varenummer-tæller/####")] GenOwnSerieTypeOneWith4Pad_S = s_item_no_counter_with0,
    }
    /// <summary>
    /// Two values, 0 and 1; at_given_period and at_stocklevel alias them and repeat their texts.
    /// </summary>
    public enum calculation_proposal_method { [Description("Angivet Lagersted + Bevægelse i angivet periode")]location_and_movement = 0, [Description("Angivet Lagersted")]location = 1, [Description("Angivet Lagersted + Bevægelse i angivet periode")] at_given_period = location_and_movement, [Description("Angivet Lagersted")] at_stocklevel = location }

    /// <summary>
    /// The numbers are explicit and have gaps, with nothing at 132 or 133, so they must not be
    /// renumbered. Like the other explicit ranges here, they can match stored document type codes.
    /// </summary>
    public enum UdlæsteBilagsTyper { [Description("Faktura")]Faktura = 128, [Description("Kreditnota")]Kreditnota = 129, [Description("Ordre")]Ordre = 130, [Description("Tilbud")]Tilbud = 131, [Description("Arbejdskort")]Arbejdskort = 134, [Description("Følgeseddel")]Følgeseddel = 135, [Description("Bilagskladde")]Bilagskladde = 136 }
    /// <summary>
    /// The stages run from 0 (created) to 5 (booked invoice), and each value is higher than the one
    /// before it. Code that compares statuses numerically relies on that order.
    /// </summary>
    public enum OrdreStatus { [Description("Oprettet")] Oprettet = 0, [Description("Tilbud")] Tilbud = 1, [Description("Ordre")] Ordre = 2, [Description("Følgeseddel")] Følgeseddel = 3, [Description("Udlæst faktura")] Udlæst = 4, [Description("Bogført faktura")] Bogført = 5,
        /// <summary>
        /// Aktiv equals Udlæst (4) and has no Description. The numbering skips 6 and 10: after
        /// Bogført (5) comes afsluttet at 7, and FaktureretIkkeAfsluttet is 11, so a stored 6 or 10
        /// casts to an unnamed value.
        /// </summary>
        Aktiv = Udlæst,
        [Description("afsluttet")] afsluttet = 7,
        [Description("Faktureret")] Faktureret = 8,
        /// <summary>
        /// Afsluttet differs from afsluttet only by case and equals 7; like Aktiv, Order and
        /// Kunde_ordre it has no Description.
        /// </summary>
        Afsluttet = afsluttet,
        [Description("Private")] Private = 9,
        /// <summary>
        /// Faktura and Invoice further down both equal Udlæst (4), Invoice being defined through
        /// Faktura; both repeat "Udlæst faktura".
        /// </summary>
        [Description("Udlæst faktura")] Faktura = Udlæst,
        Order = Ordre,
        [Description("FaktureretIkkeAfsluttet")]FaktureretIkkeAfsluttet = 11,
        [Description("Invoiced")]Invoiced = 12,
        [Description("konverteret")]konverteret = 13,
        [Description("ready_to_book")]ready_to_book = 14,
        [Description("Aaben")] Aaben = 15,
        [Description("Ingen")] Ingen = 16,
        [Description("Vedligeholdelse")] Vedligeholdelse = 17,
        /// <summary>
        /// Kunde_ordre and Order equal Ordre (2); Booket equals Bogført (5), Offer Tilbud (1) and
        /// Delivery_Note Følgeseddel (3).
        /// </summary>
        Kunde_ordre = Ordre,
        [Description("Bogført faktura")] Booket = Bogført,
        [Description("Tilbud")] Offer = Tilbud,
        [Description("Følgeseddel")] Delivery_Note = Følgeseddel,
        [Description("Udlæst faktura")] Invoice = Faktura,
        [Description("Dummie")] Dummie = 18,
        [Description("Leveret")] Leveret = 19,
        [Description("Slettet")] Slettet = 20,
        /// <summary>
        /// Default and _0_Kvote equal Oprettet (0), which is also what an unset field holds.
        /// </summary>
        [Description("Oprettet")] Default = Oprettet,
        [Description("Oprettet")] _0_Kvote = Oprettet,
    }
    /// <summary>
    /// FAKTURA = 4, KREDITNOTA = 5 and FØLGESEDDEL = 6 share their numbers with ReportDocTyper, so
    /// the two enums can be cast into each other for those three values. For 7 the meanings differ
    /// (PROJEKT here, OVERSIGT there). FØLGESEDDEL shows the text "Færdigmeld stykliste", not
    /// "Følgeseddel".
    /// </summary>
    public enum doc_type { [Description("Faktura")]FAKTURA = 4, [Description("Kreditnota")]KREDITNOTA = 5, [Description("Færdigmeld stykliste")]FØLGESEDDEL = 6, [Description("Projekt")]PROJEKT = 7, [Description("Arbejdsordre")]ARBEJDSORDRE = 8, [Description("Lagerkladde")]INVENJOURNAL = 9,
        /// <summary>
        /// Faktura differs from FAKTURA only by case and equals 4; there is no member below 4, so a
        /// zeroed doc_type is an unnamed value.
        /// </summary>
        [Description("Faktura")]Faktura = FAKTURA }
    /// <summary>
    /// none is the only member with an empty Description.
    /// </summary>
    public enum fixed_texts { [Description("")]none = 0, [Description("Finanskladde")]finanskladde = 1, [Description("Salgsordre")]salgsordre = 2, [Description("Købsordre")]købsordre = 3, [Description("Arbejdsordre")]arbejdsordre = 4, [Description("Abonnement")]abonnement = 5, [Description("Service")]service = 6,
        /// <summary>
        /// From OrderLongText (7) on, most new members use their names as Description; Description
        /// and ordrelinier_tekst are aliases of Betegnelse (11) and salgslinjebeskrivelse (13).
        /// </summary>
        [Description("OrderLongText")] OrderLongText = 7,
        [Description("Kommentar")] Kommentar = 8,
        [Description("Linje langtekst")] line_longtext = 9,
        [Description("notatfrm_kobsfak")] notatfrm_kobsfak = 10,
        [Description("Betegnelse")] Betegnelse = 11,
        /// <summary>
        /// A member may be named Description: attribute names are bound as types, so the
        /// [Description] attributes after it still resolve to DescriptionAttribute. It equals
        /// Betegnelse (11) and has no attribute.
        /// </summary>
        Description = Betegnelse,
        [Description("About_line_note")] About_line_note = 12,
        [Description("salgslinjebeskrivelse")] salgslinjebeskrivelse = 13,
        [Description("salgslinjebeskrivelse")] ordrelinier_tekst = salgslinjebeskrivelse,
        [Description("KundeSalgFast")] KundeSalgFast = 14,
        [Description("WordSalgEmails")] WordSalgEmails = 15,
    }

    /// <summary>
    /// quantity to discount_procent are 0 to 5 with texts; DB_avance, DG_avance, DG_cost_price and
    /// line_discount add 6 to 9, and every other name aliases one of the first six.
    /// </summary>
    public enum change_value_on_this_field { [Description("Antal")]quantity = 0, [Description("Pris")]price = 1, [Description("Kostpris")]cost_price = 2, [Description("Listepris")]list_price = 3, [Description("Avance")]avance = 4, [Description("Rabat procent")]discount_procent = 5,
        /// <summary>
        /// Antal and quantity_field have no Description, while antal, differing only by case,
        /// repeats "Antal"; all three are 0.
        /// </summary>
        Antal = quantity,
        [Description("Pris")] Pris_på_RV = price,
        [Description("Rabat procent")] Rabat = discount_procent,
        [Description("Kostpris")] kostpris = cost_price,
        [Description("Listepris")] listepris = list_price,
        [Description("Antal")] antal = quantity,
        [Description("Pris")] pris = price,
        [Description("Pris")] Sale_price = price,
        [Description("Kostpris")] Cost_price = cost_price,
        [Description("Avance")] avance_pct = avance,
        [Description("Rabat procent")] linediscount_pct = discount_procent,
        [Description("Rabat procent")] Discount = discount_procent,
        [Description("DB_avance")] DB_avance = 6,
        [Description("DG_avance")] DG_avance = 7,
        [Description("DG_cost_price")] DG_cost_price = 8,
        quantity_field = quantity,
        [Description("Pris")] sales_price_field = price,
        [Description("Listepris")] list_price_field = list_price,
        [Description("Kostpris")] cost_price_field = cost_price,
        [Description("Avance")] avance_field = avance,
        [Description("Rabat procent")] line_discount_field = discount_procent,
        [Description("Pris")] unit_price = price,
        /// <summary>
        /// line_discount is a separate value, 9, with its own text, while line_discount_field and
        /// linediscount_pct equal discount_procent (5); the names look alike but the numbers
        /// differ.
        /// </summary>
        [Description("line_discount")] line_discount = 9,
    }
    /// <summary>
    /// all is 0 and the item kinds follow to 4; both (5) to item_and_service (13) add new values.
    /// all_item_types is 10, not all, while alle_typer, All, Alle, all_types, all_items and
    /// all_lines all equal 0.
    /// </summary>
    public enum change_item_type { [Description("Alle")]all = 0, [Description("Vare")]items = 1, [Description("Ydelse")]ydelse = 2, [Description("Samleliste")]assembly_list = 3, [Description("Stykliste")]part_list = 4,
        alle_typer = all,
        [Description("Alle")] All = all,
        [Description("Alle")] Alle = all,
        [Description("all_item_types")] all_item_types = 10,
        all_types = all,
        [Description("both")] both = 5,
        [Description("none")] none = 6,
        [Description("bundle_types")] bundle_types = 7,
        [Description("dimension_types")] dimension_types = 8,
        [Description("nonstock_types")] nonstock_types = 9,
        [Description("lines")] lines = 11,
        all_items = all,
        [Description("item_type")] item_type = 12,
        [Description("item_and_service")] item_and_service = 13,
        all_lines = all,
    }
    /// <summary>
    /// priceAll, priceOnlyHead and priceNotHead are 0 to 2 with Danish texts; FROM_ITEM (3) to
    /// IncludeExploded (33) add one value each without gaps. Aliases fall on 1 (combined,
    /// product_item, items_no_price, based_on_product), 2 (components, header_no_price,
    /// based_on_components, individual_items_header, sumOfSub, sum_of_components) and 3
    /// (item_price).
    /// </summary>
    public enum assemble_product_salesprice_method { [Description("Alle Vare")]priceAll = 0, [Description("Kun Hovedvare")]priceOnlyHead = 1, [Description("Kun Undervare")]priceNotHead = 2,
        [Description("FROM_ITEM")]FROM_ITEM = 3,
        [Description("SUM_OF_INVENTORYITEMS")]SUM_OF_INVENTORYITEMS = 4,
        [Description("user_entry")]user_entry = 5,
        [Description("Set_allowed_disc_oneline")] Set_allowed_disc_oneline = 6,
        [Description("assemblies_subparts")] assemblies_subparts = 7,
        /// <summary>
        /// none (8) and None (18) are different values, and Default is 12, so an unset field is
        /// priceAll (0).
        /// </summary>
        [Description("none")] none = 8,
        [Description("set_to_0")] set_to_0 = 9,
        [Description("show_assemble_price")] show_assemble_price = 10,
        [Description("dont_consider")] dont_consider = 11,
        [Description("Default")] Default = 12,
        combined = priceOnlyHead,
        [Description("Kun Hovedvare")] product_item = priceOnlyHead,
        [Description("Kun Undervare")] components = priceNotHead,
        [Description("sales_price_development_page")] sales_price_development_page = 13,
        /// <summary>
        /// header_no_price is priceNotHead (2), and individual_items_header is defined through it,
        /// so both are 2.
        /// </summary>
        header_no_price = priceNotHead,
        [Description("Kun Hovedvare")] items_no_price = priceOnlyHead,
        [Description("Only_use_salesprice")] Only_use_salesprice = 14,
        [Description("calc_from_parts")] calc_from_parts = 15,
        [Description("LineSpecification")] LineSpecification = 16,
        [Description("SalesLine")] SalesLine = 17,
        [Description("None")] None = 18,
        [Description("use_qty")] use_qty = 19,
        [Description("items_seperate")] items_seperate = 20,
        [Description("Totalpris_inkl_tilkoblede_linkvarer")] Totalpris_inkl_tilkoblede_linkvarer = 21,
        [Description("no_info")] no_info = 22,
        based_on_product = product_item,
        based_on_components = components,
        [Description("NoCalc")] NoCalc = 23,
        [Description("SalesPriceIsItem")] SalesPriceIsItem = 24,
        individual_items_header = header_no_price,
        [Description("SalesPriceCollection")] SalesPriceCollection = 25,
        [Description("StdCostPrice")] StdCostPrice = 26,
        [Description("all_move_to_mother_and_move_cost_and_price_as_well")] all_move_to_mother_and_move_cost_and_price_as_well = 27,
        [Description("netina_list_cost")] netina_list_cost = 28,
        [Description("Kun Undervare")] sumOfSub = components,
        [Description("sumOfSub_sub_items_can_be_set")] sumOfSub_sub_items_can_be_set = 29,
        [Description("Kun Undervare")] sum_of_components = components,
        [Description("undefined")] undefined = 30,
        [Description("calculated")] calculated = 31,
        [Description("by_other_profit")] by_other_profit = 32,
        [Description("IncludeExploded")] IncludeExploded = 33,
        item_price = FROM_ITEM,
    }
    /// <summary>
    /// Kostpris and KostPris differ only by case and are both 0; SalgsPris aliases SalgPrisStd (1),
    /// and LeveranceRate is 3.
    /// </summary>
    public enum SalgsPrisMetode { [Description("Kostpris")]Kostpris = 0, [Description("Salgspris")]SalgPrisStd = 1, [Description("Prisgruppe")]SalgPrisGruppe = 2, [Description("Kostpris")]KostPris = Kostpris, [Description("Salgspris")]SalgsPris = SalgPrisStd, [Description("Leverance rate")]LeveranceRate = 3 }
    /// <summary>
    /// Each value pairs with the WorkOrdreCreatedFrom_Short member of the same number.
    /// </summary>
    public enum WorkOrdreCreatedFrom { [Description("Arbejdsordre")]ArbejdsOrdre = 0, [Description("SalgsOrdre")]SalgsOrdre = 1, [Description("Service")]Service = 2, [Description("Projekt")]Project = 3, [Description("IndkøbsOrdre")]PurchOrdre = 4,
        /// <summary>
        /// Forsikringssag (5) is the last value with a WorkOrdreCreatedFrom_Short partner (ANDET);
        /// from Projekt_wo (6) to kampagne (13) there is no short code of the same number.
        /// </summary>
        [Description("Forsikringssag")] Forsikringssag = 5,
        /// <summary>
        /// Projekt, FaktFraSag and Arbejdsordre carry no Description; they equal Project (3),
        /// Service (2) and ArbejdsOrdre (0).
        /// </summary>
        Projekt = Project,
        [Description("SalgsOrdre")] Salgsordre = SalgsOrdre,
        [Description("Service")] Serviceordre = Service,
        [Description("Projekt_wo")]Projekt_wo = 6,
        [Description("Salgsordre_wo")]Salgsordre_wo = 7,
        [Description("Serviceordre_wo")]Serviceordre_wo = 8,
        [Description("SalesOrder")] SalesOrder = 9,
        [Description("LandaroMobileApp")] LandaroMobileApp = 10,
        FaktFraSag = Service,
        [Description("Projekt")] proj_hvd = Project,
        [Description("fri")] fri = 11,
        [Description("None")] None = 12,
        [Description("kampagne")] kampagne = 13,
        Arbejdsordre = ArbejdsOrdre,
        [Description("Arbejdsordre")] AfslutOpgave = ArbejdsOrdre,
        [Description("Projekt")] CreatedFromProjectGenric = Project,
        /// <summary>
        /// Fri differs from fri only by case and is 11; AfslutOpgave and CreatedFromProjectGenric
        /// equal 0 and 3.
        /// </summary>
        [Description("fri")] Fri = fri,
    }
    /// <summary>
    /// These are short codes for WorkOrdreCreatedFrom, value for value, so the two enums must be
    /// changed together.
    /// </summary>
    public enum WorkOrdreCreatedFrom_Short { [Description("AO")]AO = 0, [Description("SO")] SO = 1, [Description("SER")] SER = 2, [Description("PRO")] PRO = 3, [Description("KO")] KO = 4,
        /// <summary>
        /// ANDET is 5 and pairs with Forsikringssag; this enum has no member from 6 up.
        /// </summary>
        [Description("ANDET")]ANDET = 5,
    }

    /// <summary>
    /// AUTOMATIC and ASK equal Sammenlaeg (0) and AskSammenlaeg (1) without a Description;
    /// NotSammenlaeg is 2, and an unset field is Sammenlaeg.
    /// </summary>
    public enum PosPayMergeType { [Description("Sammenlæg")]Sammenlaeg = 0, [Description("Spørg om sammenlæg")]AskSammenlaeg = 1, [Description("Sammenlæg ikke")]NotSammenlaeg = 2, AUTOMATIC = Sammenlaeg, ASK = AskSammenlaeg }
    /// <summary>
    /// Screen (0) to GoBD_Report (8) form the first run; later members add 9 to 74 or alias earlier
    /// ones, and 34 and 40 have no name. Email alone has nine aliases, EMail, Mail, MailService,
    /// MAIL, email, eMail, emaily, mailservice and Send_email, all 2.
    /// </summary>
    public enum RepOutputType { [Description("Skærm")]Screen = 0, [Description("Printer")]Printer = 1, [Description("Mailservice")]Email = 2, [Description("Outlook")]Outlook = 3, [Description("Vis udskrift")]Preview = 4, [Description("Vis udskrift")]PreView = Preview, [Description("Mailservice")]EMail = Email, [Description("Mailservice")]Mail = Email, [Description("Printer")]Print = Printer, [Description("PDF")]PDF = 5, [Description("PDF")]Pdf = PDF, [Description("Excel")]Excel = 6, [Description("Viser")]Viewer = 7, [Description("GoBD rapport")]GoBD_Report = 8,
        [Description("Mailservice")] MailService = Email,
        [Description("PDF")] PDF_file = PDF,
        [Description("Mailservice")] MAIL = Email,
        /// <summary>
        /// Normal, Show, Vis, Skaerm, Skærm and ToScreen all equal Screen (0), the value an unset
        /// field holds.
        /// </summary>
        [Description("Skærm")] Normal = Screen,
        [Description("Vis udskrift")] Prompt = Preview,
        [Description("Mail som Excel")] EmailAsXls = 9,
        [Description("Mail som PDF")] EmailAsPdf = 10,
        [Description("CsvFile")] CsvFile = 11,
        [Description("E_trans_GetFileLocation")] E_trans_GetFileLocation = 12,
        [Description("EmailOutlookSelectFile")] EmailOutlookSelectFile = 13,
        [Description("Export")] Export = 14,
        [Description("Export_ToExcel")] Export_ToExcel = 15,
        [Description("Export_ToPDF")] Export_ToPDF = 16,
        [Description("Export_ToRTF")] Export_ToRTF = 17,
        [Description("FastReportView")] FastReportView = 18,
        [Description("Fax")] Fax = 19,
        [Description("Image")] Image = 20,
        [Description("MailAsPDF")] MailAsPDF = 21,
        [Description("MdiView")] MdiView = 22,
        [Description("PDF_Arkiv")] PDF_Arkiv = 23,
        [Description("Pdf_NoDialog")] Pdf_NoDialog = 24,
        [Description("PreviewTilMDI")] PreviewTilMDI = 25,
        [Description("PrintDirectlyToPrinter")] PrintDirectlyToPrinter = 26,
        [Description("PrintPrev")] PrintPrev = 27,
        [Description("PrintPreview")] PrintPreview = 28,
        [Description("PrintPreviewToFile")] PrintPreviewToFile = 29,
        [Description("RepOutputType_Email")] RepOutputType_Email = 30,
        [Description("RepOutputType_OpenReport")] RepOutputType_OpenReport = 31,
        [Description("RepOutputType_Pdf")] RepOutputType_Pdf = 32,
        [Description("SaveAsPDFFile")] SaveAsPDFFile = 33,
        [Description("Skærm")] Show = Screen,
        [Description("TilMDI")] TilMDI = 35,
        [Description("TilPDF")] TilPDF = 36,
        [Description("ToFile")] ToFile = 37,
        [Description("ToQue")] ToQue = 38,
        [Description("ViewOnScreen")] ViewOnScreen = 39,
        [Description("Skærm")] Vis = Screen,
        [Description("XmlFile")] XmlFile = 41,
        [Description("preview")] preview = Preview,
        [Description("store")] store = 42,
        [Description("view")] view = 43,
        email = Email,
        [Description("PDF")] pdf = PDF,
        /// <summary>
        /// fax is 44 while Fax is 19, so the two spellings are different outputs by number.
        /// </summary>
        [Description("Fax")] fax = 44,
        [Description("CloseRep")] CloseRep = 45,
        [Description("Ikke gyldig")] _Not_valid = 46,
        /// <summary>
        /// Email_PDF and PDF_Email both equal EmailAsPdf (10), but PDF_Email shows "PDF og email"
        /// and Email_PDF "Mail som PDF", so the text for 10 depends on which name it resolves to.
        /// </summary>
        [Description("Mail som PDF")] Email_PDF = EmailAsPdf,
        [Description("Database")] Database = 47,
        print = Print,
        [Description("HTML")] html = 48,
        [Description("PrintPreview")] Print_preview = PrintPreview,
        [Description("Arkiv")] Arkiv = 49,
        [Description("FTP")] FTP = 50,
        [Description("Label")] Label = 51,
        [Description("Separat vindue")] Separate_window = 52,
        [Description("EjLaast")] EjLaast = 53,
        eMail = Email,
        [Description("Mailservice")] emaily = Email,
        [Description("Mailservice")] mailservice = Email,
        [Description("Outlook")] MailOutlook = Outlook,
        [Description("Documents")] Documents = 54,
        [Description("File")] File = 55,
        [Description("TextFile")] TextFile = 56,
        [Description("cancel")] cancel = 57,
        [Description("edi")] edi = 58,
        /// <summary>
        /// None is 59, far from 0, so an unset field reads as Screen, not None.
        /// </summary>
        [Description("Ingen")] None = 59,
        [Description("Skærm")] Skaerm = Screen,
        [Description("PDF og email")] PDF_Email = EmailAsPdf,
        [Description("Fil")] Fil = 60,
        eExcelXls = Excel,
        [Description("Excel")] eExcelXlsX = Excel,
        [Description("PDF")] ePDF = PDF,
        [Description("ToBackgroundPrinter")] ToBackgroundPrinter = 61,
        Print2Pdf = PDF,
        [Description("Excel")] Print2Xls = Excel,
        [Description("Web")] Web = 62,
        ToScreen = Screen,
        [Description("Printer")] ToPrintOnly = Printer,
        [Description("PDF")] ToPdf = PDF,
        [Description("Mailservice")] Send_email = Email,
        [Description("ToPdfAndEmail")] ToPdfAndEmail = 63,
        [Description("PDF_Preview")] PDF_Preview = 64,
        [Description("PDF_Preview_Email")] PDF_Preview_Email = 65,
        [Description("OIOXML")] OIOXML = 66,
        [Description("Send_Mail")] Send_Mail = 67,
        [Description("Peppol")] Peppol = 68,
        Udskriv = Printer,
        [Description("Skærm")] Skærm = Screen,
        [Description("MailOwn")] MailOwn = 69,
        [Description("Excel")] EXCEL = Excel,
        [Description("Export_ToExcel")] ExportExcel = Export_ToExcel,
        [Description("Indlejret vindue")] IndlejetWindow = 70,
        [Description("PowerBI")] PowerBI = 71,
        [Description("Word")] WORD = 72,
        [Description("Send")] Send = 73,
        [Description("Disk")] Disk = 74,
    }
    /// <summary>
    /// The Descriptions equal the member names. Value 1 means a transaction is begun.
    /// </summary>
    public enum SqlConnectTranactionsType { [Description("WithOutTranactionsBegin")]WithOutTranactionsBegin = 0, [Description("WithTranactionsBegin")]WithTranactionsBegin = 1,
        /// <summary>
        /// Beyond 0 and 1, separate members take 2 to 5, 7 to 10, 17 to 23, 26 and 28 to 30; 6, 11
        /// to 16, 24, 25 and 27 have no name. Every other member aliases 0 or 1, or SqlCon (4).
        /// </summary>
        [Description("classic")] classic = 2,
        [Description("Transactional")] Transactional = 3,
        [Description("SqlCon")] SqlCon = 4,
        [Description("sqlTransactions")] sqlTransactions = 5,
        Transaction = WithTranactionsBegin,
        /// <summary>
        /// Transaction_tracking is 7 and transactiontracking 18, while TransactionTracking and
        /// Transactiontracking further down equal 1, so these near-identical names are three
        /// different numbers.
        /// </summary>
        [Description("Transaction_tracking")] Transaction_tracking = 7,
        /// <summary>
        /// SqlDataAdapter is 8 but sqlDataAdapter below is 0; likewise SqlCon is 4 while SqlConnect
        /// is 0.
        /// </summary>
        [Description("SqlDataAdapter")] SqlDataAdapter = 8,
        [Description("_sqlConn")] _sqlConn = 9,
        [Description("_sqlTA")] _sqlTA = 10,
        Normal_Connection = WithOutTranactionsBegin,
        [Description("WithTranactionsBegin")] Transaction_Connection = WithTranactionsBegin,
        [Description("WithOutTranactionsBegin")] Normal = WithOutTranactionsBegin,
        [Description("WithTranactionsBegin")] Transactions = WithTranactionsBegin,
        [Description("WithOutTranactionsBegin")] No_Transactions_used = WithOutTranactionsBegin,
        [Description("WithTranactionsBegin")] Transactions_used = WithTranactionsBegin,
        [Description("nonTransaction")] nonTransaction = 17,
        [Description("transactiontracking")] transactiontracking = 18,
        [Description("NoType")] NoType = 19,
        /// <summary>
        /// Open, like Transaction, Update and Commit, equals 1 without a Description;
        /// Normal_Connection, OnlyCreateConnText and NoTransactions are 0 without one, and the
        /// remaining aliases repeat the base texts.
        /// </summary>
        Open = WithTranactionsBegin,
        [Description("WithOutTranactionsBegin")] A = WithOutTranactionsBegin,
        [Description("WithTranactionsBegin")] T = WithTranactionsBegin,
        [Description("WithOutTranactionsBegin")] normal = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] NoTransaction = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] noTransaction = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] None = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] SingleConnect = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] Single = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] Connect = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] SqlConnect = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] SQLConnectType = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] NoTACreateCommandAndDataAdapter = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] sqlDataAdapter = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] Standard = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] txStandard = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] Regular = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] NormalHardConn = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] normal_connect = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] Old = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] ToRegnskab = WithOutTranactionsBegin,
        [Description("WithOutTranactionsBegin")] without_transaction = WithOutTranactionsBegin,
        [Description("WithTranactionsBegin")] ta = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] TransactionTracking = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] Transactiontracking = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] Tracking = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] TransactionSql = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] SQLTransaction = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] SqlTransaction = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] SQLTransactionType = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] BeginTransaction = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] MultiConnectTA = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] TACreateCommandAndDataAdapter = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] sqlTransactionConnection = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] ToTransaction = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] TransactionAccess = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] txTransaction = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] use_transaction = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] with_transaction = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] NewNewAndInsertNotSql = WithTranactionsBegin,
        [Description("From_Order_Line_Insert_reeft")]From_Order_Line_Insert_reeft = 20,
        SqlConn = SqlCon,
        [Description("TransactionOpenIfNotOpen")] TransactionOpenIfNotOpen = 21,
        [Description("ExternalConnection")] ExternalConnection = 22,
        [Description("SaveBeforeTransaction")] SaveBeforeTransaction = 23,
        Update = WithTranactionsBegin,
        [Description("WithTranactionsBegin")] Own = WithTranactionsBegin,
        [Description("WithOutTranactionsBegin")] Default = WithOutTranactionsBegin,
        [Description("ThisUser")] ThisUser = 26,
        OnlyCreateConnText = WithOutTranactionsBegin,
        [Description("Internal")] Internal = 28,
        /// <summary>
        /// NoTransactions is defined through NoTransaction, itself 0, while nonTransaction is a
        /// separate value, 17.
        /// </summary>
        NoTransactions = NoTransaction,
        [Description("DataTable")] DataTable = 29,
        [Description("OpenAndCommit")] OpenAndCommit = 30,
        Commit = WithTranactionsBegin,
    }
    /// <summary>
    /// salesPrice is 0, the default; from_sales aliases it without a Description, from_cost_prices
    /// aliases costPrice (1), and total_sales adds 3.
    /// </summary>
    public enum calc_distribution_DB_DG_From { [Description("Fordel %vis efter Salgspris")]salesPrice = 0, [Description("Fordel %vis efter Kostpris")]costPrice = 1, [Description("Fordel %vis efter Ingen")]noDistribution = 2,
        from_sales = salesPrice,
        [Description("Fordel %vis efter Kostpris")] from_cost_prices = costPrice,
        [Description("Fordel efter faktureret salg")] total_sales = 3,
    }
    /// <summary>
    /// Two values with one alias each that repeats its text: INDREGNELIFOR is 0 and HEREDINDELIEN
    /// 1.
    /// </summary>
    public enum copyDataToOrFromType { [Description("Kopier TIL/FRA")]CopyToFrom = 0, [Description("Kopier FRA/TIL")]CopyFromTo = 1,
        [Description("Kopier TIL/FRA")] INDREGNELIFOR = CopyToFrom,
        [Description("Kopier FRA/TIL")] HEREDINDELIEN = CopyFromTo,
    }
    /// <summary>
    /// Two values; an unset field is ThisAccounting (0).
    /// </summary>
    public enum copyDataToType { [Description("Dette regnskab")]ThisAccounting = 0, [Description("Andet regnskab")]OtherAccounting = 1 }

    /// <summary>
    /// The seven sources 0 to 6 come first, then Auto (7) to _UnKnow (16) one per line, with no
    /// aliases and no gaps; an unset field is the source at 0.
    /// </summary>
    public enum annex_added_from { [Description("Landaro")]Landaro = 0, [Description("Lemvigh Müller")]LMe = 1, [Description("Solar")]Solar = 2, [Description("AO")]AO = 3, [Description("Bilagscan")]Bilagscan = 4, [Description("Jens A")]Jens_A = 5, [Description("Apacta")]Apacta = 6,
        [Description("Auto")]Auto = 7,
        [Description("NaN")]NaN = 8,
        [Description("header")] header = 9,
        [Description("app_full_update")]app_full_update = 10,
        [Description("process_worder_fromothersources")]process_worder_fromothersources = 11,
        [Description("scan_untold")]scan_untold = 12,
        [Description("OIO")]OIO = 13,
        [Description("OIO factoring faktura")]OIO_factoring_invoice = 14,
        [Description("Nemhandel OIO faktura")]Nemhandel_OIO_invoice = 15,
        [Description("_UnKnow")] _UnKnow = 16,
    }
    /// <summary>
    /// sales, purch and mps are 0 to 2; Salgsbilag (3) to PurchaseOrder (21) add values without
    /// gaps. Sales and salg equal sales (0), KOEB equals purch (1), and Work_Order and Work_order
    /// equal work_order (19), while wo_line (18) and work_order_line (20) are separate.
    /// </summary>
    public enum batch_seriel_line_module_type { [Description("Salg")]sales = 0, [Description("Køb")]purch = 1, [Description("Produktion")]mps = 2,
        [Description("Salgsbilag")] Salgsbilag = 3,
        [Description("Salg")] Sales = sales,
        [Description("Køb")] KOEB = purch,
        [Description("CreatePurchaseOrder")] CreatePurchaseOrder = 4,
        [Description("EMPTY")] EMPTY = 5,
        [Description("InvenSalesWorkOrderTempLine")] InvenSalesWorkOrderTempLine = 6,
        [Description("Invoice")] Invoice = 7,
        [Description("MiliageSalesInvoice")] MiliageSalesInvoice = 8,
        [Description("No_stock")] No_stock = 9,
        [Description("ORDRE")] ORDRE = 10,
        [Description("OrderLinie")] OrderLinie = 11,
        [Description("both")] both = 12,
        [Description("creditor_inven_purch_line")] creditor_inven_purch_line = 13,
        [Description("is_cash_register")] is_cash_register = 14,
        [Description("is_workorder")] is_workorder = 15,
        [Description("salesline")] salesline = 16,
        [Description("salesline_return")] salesline_return = 17,
        [Description("wo_line")] wo_line = 18,
        [Description("work_order")] work_order = 19,
        Work_Order = work_order,
        [Description("work_order")] Work_order = work_order,
        [Description("work_order_line")] work_order_line = 20,
        [Description("PurchaseOrder")] PurchaseOrder = 21,
        salg = sales,
    }
    /// <summary>
    /// Nej is 0 and Ja is 1, so a stored boolean-like 0 or 1 casts directly to this enum.
    /// </summary>
    public enum NejJa { [Description("Nej")]Nej = 0, [Description("Ja")]Ja = 1 }
    /// <summary>
    /// OriginalRapport, value 0, is labelled as not editable.
    /// </summary>
    public enum ReportInUse { [Description("Original (ikke editerbar)")]OriginalRapport = 0, [Description("Standard")]StandardRapport = 1, [Description("Særligt tilpasset")]TilpassetRapport = 2,
        /// <summary>
        /// No (3) and None (4) are separate values after the three report choices, so an unset
        /// field is OriginalRapport.
        /// </summary>
        [Description("No")] No = 3,
        [Description("None")] None = 4
    }
    /// <summary>
    /// Numbering starts at 1 so a value casts directly to and from a calendar month number. Value 0
    /// is not defined.
    /// </summary>
    public enum Months { [Description("Januar")]Januar = 1, [Description("Februar")]Februar = 2, [Description("Marts")]Marts = 3, [Description("April")]April = 4, [Description("Maj")]Maj = 5, [Description("Juni")]Juni = 6, [Description("Juli")]Juli = 7, [Description("August")]August = 8, [Description("September")]September = 9, [Description("Oktober")]Oktober = 10, [Description("November")]November = 11, [Description("December")]December = 12 }
    /// <summary>
    /// IngenGruppe is 0, so an unset field means no group; the nine groups follow at 1 to 9 and
    /// None is 10, a different value from IngenGruppe.
    /// </summary>
    public enum ReportGroups { [Description("Ingen gruppe")]IngenGruppe = 0, [Description("Salgsbilag")]Salgsbilag = 1, [Description("Købsbilag")]Købsbilag = 2, [Description("Ordre salg")]Ordre = 3, [Description("Printliste Arbejdsordre")]ArbejdsordrePrintListe = 4, [Description("Arbejdsordre")]Arbejdsordre = 5, [Description("Printliste Projekt")]ProjektPrintListe = 6, [Description("Projekt")]Projekt = 7, [Description("Ordre køb")]PurchOrdre = 8, [Description("MPS")]MPS = 9,
        [Description("None")] None = 10
    }
    /// <summary>
    /// Value 0 means no document type. Values 4 to 6 line up with doc_type and must keep those
    /// numbers.
    /// </summary>
    /// <summary>
    /// Kind of document a print is made for; its number is the ReportDocTyper it prints as.
    /// </summary>
    /// <summary>
    /// line_status of the stock transactions a document makes (see Inven_trans_line_status).
    /// </summary>
    public enum InvenTransType { [Description("Faktura udgående")] investransFakturaUdgående = 0 }
    /// <summary>
    /// PurchBill and Arbejdsordre are both 4 with different texts, so the text found for 4 depends
    /// on which name the value resolves to, and a switch can hold only one of them; Kredit is 5.
    /// </summary>
    public enum DocType { [Description("Faktura")] PurchBill = 4, [Description("Kredit")] Kredit = 5, [Description("Arbejdsordre")] Arbejdsordre = 4 }
    /// <summary>
    /// IngenType (0) to OVERSIGT (7) are the document kinds, and from 8 to 14 the members extend
    /// the run. Faktura equals FAKTURA (4), and None equals NONE (11), a different value from
    /// IngenType, so an unset field reads as IngenType.
    /// </summary>
    public enum ReportDocTyper { [Description("Ingen type")]IngenType = 0, [Description("Tilbud")]TILBUD = 1, [Description("Ordre")]ORDRE = 2, [Description("Arbejdskort")]ARBEJDSKORT = 3, [Description("Faktura")]FAKTURA = 4, [Description("Kreditnota")]KREDITNOTA = 5, [Description("Følgeseddel")]FØLGESEDDEL = 6, [Description("Oversigt")]OVERSIGT = 7,
        [Description("ArbejdsOrdreLabel")] ArbejdsOrdreLabel = 8,
        [Description("Faktura")] Faktura = FAKTURA,
        [Description("HAR_INGEN_DOC_TYPE")] HAR_INGEN_DOC_TYPE = 9,
        [Description("Instruks")] Instruks = 10,
        [Description("NONE")] NONE = 11,
        [Description("None")] None = NONE,
        [Description("ProjektUdskrift")] ProjektUdskrift = 12,
        [Description("Purchase_Bilag")] Purchase_Bilag = 13,
        [Description("Undefined")] Undefined = 14
    }
    /// <summary>
    /// Balance is 0, so an unset field reads as Balance; Materialeliste 3 and None 4 follow the
    /// three main types.
    /// </summary>
    public enum ReportTypes { [Description("Balance")]Balance = 0, [Description("System")]System = 1, [Description("Egne")]User = 2,
        [Description("Materialeliste")] Materialeliste = 3,
        [Description("None")] None = 4
    }
    /// <summary>
    /// Three methods, 0 to 2; every alias maps to one of them, e.g. OIO and
    /// Vis_kun_oversigten_ingen_udskrift_gem_til_email are both IngenUdskrivning (2). Rykker_Mail
    /// alone has no Description.
    /// </summary>
    public enum OutputMetodeRenteRykker { [Description("Debitor opsætning")]DebitorOpsat = 0, [Description("Valgt (Denne opsætning)")]ValgtHer = 1, [Description("Ingen udskrivning (Kun bogfør)")]IngenUdskrivning = 2,
        Rykker_Mail = DebitorOpsat,
        [Description("Ingen udskrivning (Kun bogfør)")] OIO = IngenUdskrivning,
        [Description("Debitor opsætning")] Standard = DebitorOpsat,
        [Description("Valgt (Denne opsætning)")] Forced = ValgtHer,
        [Description("Valgt (Denne opsætning)")] Skal_debitors_udskrives_manuelt_pr_mail = ValgtHer,
        [Description("Debitor opsætning")] Udskriv_debitors_manuelt_gem_til_email = DebitorOpsat,
        [Description("Ingen udskrivning (Kun bogfør)")] Vis_kun_oversigten_ingen_udskrift_gem_til_email = IngenUdskrivning,
    }

    /// <summary>
    /// These values follow the same 0 to 5 progression as OrdreStatus, from created to booked
    /// invoice.
    /// </summary>
    /// <summary>
    /// Purchase document type (BilagsType) as booked: 4 invoice, 5 credit note.
    /// </summary>
    public enum PurchReceipttype { Delevering = 4, Retur = 5 }
    /// <summary>
    /// The base stages are 0 to 5 like OrdreStatus, and 0, 3, 4 and 5 carry the same texts there
    /// while 1 and 2 differ. Faktureret is 6, AllPurchase 8, Tilbud 9, Leveret 10 and Slettet 11,
    /// so 7 has no name.
    /// </summary>
    public enum PurchStatus { [Description("Oprettet")]PurchCreatedNote = 0, [Description("Forespørgsel")]PurchRequestNote = 1, [Description("Rekvisition")]PurchOrderNote = 2, [Description("Følgeseddel")]PurchDeliveryNote = 3, [Description("Udlæst faktura")]PurchOutputInvoice = 4, [Description("Bogført faktura")]PurchBookedInvoice = 5,
        /// <summary>
        /// Oprettet and oprettet differ only by case and both equal PurchCreatedNote (0) without a
        /// Description; Created, Nyoprettet, Kladde and Active are 0 as well.
        /// </summary>
        Oprettet = PurchCreatedNote,
        [Description("Oprettet")] Created = PurchCreatedNote,
        [Description("Faktureret")]Faktureret = 6,
        [Description("Forespørgsel")] Forespøgsel = PurchRequestNote,
        [Description("Forespørgsel")] Request = PurchRequestNote,
        [Description("Rekvisition")] Rekvisition = PurchOrderNote,
        [Description("Rekvisition")] Requisition = PurchOrderNote,
        [Description("Følgeseddel")] FolgeSeddel = PurchDeliveryNote,
        [Description("Udlæst faktura")] Faktura = PurchOutputInvoice,
        [Description("Faktureret")] Invoiced = Faktureret,
        /// <summary>
        /// Ordre, Order, OrderForReception, Rekvisition and Requisition all equal PurchOrderNote
        /// (2) and show "Rekvisition".
        /// </summary>
        [Description("Rekvisition")] Ordre = PurchOrderNote,
        [Description("Rekvisition")] Order = PurchOrderNote,
        [Description("Rekvisition")] OrderForReception = PurchOrderNote,
        [Description("Oprettet")] Nyoprettet = PurchCreatedNote,
        [Description("Oprettet")] Kladde = PurchCreatedNote,
        [Description("Oprettet")] Active = PurchCreatedNote,
        [Description("Følgeseddel")] Followups = PurchDeliveryNote,
        [Description("AllPurchase")] AllPurchase = 8,
        [Description("Bogført faktura")] Bogført = PurchBookedInvoice,
        [Description("Tilbud")] Tilbud = 9,
        [Description("Leveret")] Leveret = 10,
        [Description("Slettet")] Slettet = 11,
        oprettet = PurchCreatedNote,
        /// <summary>
        /// Bogføres equals PurchOutputInvoice (4), while Bogført equals PurchBookedInvoice (5).
        /// </summary>
        [Description("Udlæst faktura")] Bogføres = PurchOutputInvoice,
    }
    /// <summary>
    /// This uses the same sources as WorkOrdreCreatedFrom, but 0 and 4 are swapped between the two
    /// enums, so they must not be cast into each other.
    /// </summary>
    public enum PurchOrdreCreatedFrom { [Description("IndkøbsOrdre")]PurchOrdre = 0, [Description("SalgsOrdre")]SalgsOrdre = 1, [Description("Service")]Service = 2, [Description("Projekt")]Project = 3, [Description("Arbejdsordre")]ArbejdsOrdre = 4,
        /// <summary>
        /// Projekt aliases Project (3) without a Description; from 5 on the values differ from
        /// WorkOrdreCreatedFrom, where 5 is Forsikringssag and here it is Søgning.
        /// </summary>
        Projekt = Project,
        [Description("Søgning")]Søgning = 5,
        [Description("Manuel")]Manual = 6,
        /// <summary>
        /// Direkte and the member after it both equal Manual (6), the first without a Description.
        /// </summary>
        Direkte = Manual,
        [Description("Manuel")] Landaro = Manual,
        /// <summary>
        /// Ejsmanuelt (7), NotCreatedYet (8) and Disk (9) are separate values after Manual.
        /// </summary>
        [Description("Ej manuelt")]Ejsmanuelt = 7,
        [Description("Ikke oprettet")]NotCreatedYet = 8,
        [Description("Disk")] Disk = 9,
    }
    /// <summary>
    /// PurchOrder, value 0, likewise shows a single space.
    /// </summary>
    public enum purche_arbj_proj_type { [Description(" ")]PurchOrder = 0, [Description("Arbj.O.")]WorkOrder = 1, [Description("Projekt")]Project = 2 }
    /// <summary>
    /// Ja is 2 and Nej is 3, so the values do not follow NejJa; do not cast between them.
    /// </summary>
    public enum Rykkerkoder { [Description("Ingen")]Ingen = 0, [Description("Ja, Uden gebyr")]Ja_Uden_Gebyr = 1, [Description("Ja")]Ja = 2, [Description("Nej")]Nej = 3 }
    /// <summary>
    /// Begge (2) sits after the two single types 0 and 1, and Ingen_type is 3, so an unset field is
    /// Projekt rather than Ingen_type.
    /// </summary>
    public enum ProjOpg_Types { [Description("Projekt")]Projekt = 0, [Description("Arbejdsordre/Service")]Arbejdsordre = 1, [Description("Projekt/Arbejdsordre/Service")]Begge = 2,
        [Description("Ingen type")]Ingen_type = 3 }
    /// <summary>
    /// Members are declared out of numeric order: Afventer is 3 and Igang is 2, the same numbers
    /// ProjStatusTypes uses. Anything that lists the members in declaration order shows Afventer
    /// before Igang, while the stored value still follows the numbers. Reordering the lines changes
    /// only the display order; changing the numbers changes what stored statuses mean.
    /// </summary>
    public enum OpgaveStatusTypes { [Description("Oprettet")]Oprettet = 0, [Description("Planlagt")]Planlagt = 1, [Description("Afventer")]Afventer = 3, [Description("Igang")]Igang = 2, [Description("Udskudt")]Udskudt = 4, [Description("Færdig")]Færdig = 5, [Description("Afsluttet")]Afsluttet = 6,
        /// <summary>
        /// From Ubehandlet (7) up the numbers have no partner in ProjStatusTypes, which stops at
        /// Afsluttet (6), so casting a value of 7 or more gives an unnamed ProjStatusTypes value.
        /// </summary>
        [Description("Ubehandlet")]Ubehandlet = 7,
        [Description("Kun udført")]KunUdført = 8,
        [Description("Henstilling af arbejdsordre")]HenstillingAfArbejdsordre = 9,
        [Description("Fakturaklar")]Fakturaklar = 10,
        [Description("Ingen")]none = 11,
        /// <summary>
        /// AKTIV and OrdreSendt below are both 12 but carry different texts, and Sendt, defined
        /// through OrdreSendt, is 12 too; the text found for 12 depends on which name it resolves
        /// to.
        /// </summary>
        [Description("AKTIV")]AKTIV = 12,
        /// <summary>
        /// Ingen is defined through none and so is 11, without a Description of its own.
        /// </summary>
        Ingen = none,
        [Description("Ordre sendt")]OrdreSendt = 12,
        Ny = Oprettet,
        /// <summary>
        /// Aktiv, Active, Start, Montør_er_på_opgaven, igang and Igangværende all equal Igang (2).
        /// </summary>
        [Description("Igang")] Aktiv = Igang,
        [Description("Igang")] Active = Igang,
        [Description("Asku")]Asku = 13,
        [Description("Draft")]Draft = 14,
        [Description("Ingenting")]Ingenting = 15,
        [Description("NotPlanned")]NotPlanned = 16,
        [Description("Temp")]Temp = 17,
        [Description("AfsluttetFaktureret")] AfsluttetFaktureret = 18,
        [Description("Normal")] Normal = 19,
        [Description("Nyoprettet")] Nyoprettet = 20,
        [Description("Ordreseddel_Oprettet")] Ordreseddel_Oprettet = 21,
        [Description("Tilbud")] Tilbud = 22,
        /// <summary>
        /// _0 is 23, not 0; it is an ordinary member whose name begins with an underscore.
        /// </summary>
        [Description("_0")] _0 = 23,
        [Description("arkiveret")] arkiveret = 24,
        [Description("Annulleret")] Annulleret = 25,
        [Description("Arbejdsseddel")] Arbejdsseddel = 26,
        [Description("Archived")] Archived = 27,
        [Description("Final_done_and_send")] Final_done_and_send = 28,
        [Description("InvoiceSent")] InvoiceSent = 29,
        [Description("Kladde")] Kladde = 30,
        [Description("NotStarted")] NotStarted = 31,
        [Description("ReadyForInvoicing")] ReadyForInvoicing = 32,
        [Description("ReadyForInvoicingPartly")] ReadyForInvoicingPartly = 33,
        [Description("StatusBetalt")] StatusBetalt = 34,
        [Description("StatusErstatning")] StatusErstatning = 35,
        [Description("StatusKreditnota")] StatusKreditnota = 36,
        [Description("StatusOrdre")] StatusOrdre = 37,
        [Description("StatusReservation")] StatusReservation = 38,
        [Description("StatusTilbud")] StatusTilbud = 39,
        [Description("TilSlutSeddel")] TilSlutSeddel = 40,
        [Description("Ukendt")] Ukendt = 41,
        [Description("WaitingOnCustomer")] WaitingOnCustomer = 42,
        [Description("WorkInProcess")] WorkInProcess = 43,
        [Description("Undefined")] Undefined = 44,
        /// <summary>
        /// TakenOver and Klar_til_montør equal Planlagt (1), the first without a Description;
        /// Dormant and Sat_på_pause equal Udskudt (4).
        /// </summary>
        TakenOver = Planlagt,
        [Description("Igang")] Start = Igang,
        [Description("Udskudt")] Dormant = Udskudt,
        [Description("Færdig")] Finish = Færdig,
        [Description("Afsluttet")] Afslutter = Afsluttet,
        [Description("Færdig")] Done = Færdig,
        [Description("Oprettet")] Created = Oprettet,
        [Description("Ordre sendt")] Sendt = OrdreSendt,
        [Description("Afventer")] Venter = Afventer,
        /// <summary>
        /// Deleted (45) to Ændret (60) continue the run one per line; Slettet below is defined
        /// through Deleted and is also 45.
        /// </summary>
        [Description("Deleted")] Deleted = 45,
        [Description("InvoiceOrder")] InvoiceOrder = 46,
        [Description("Rekvireret")] Rekvireret = 47,
        [Description("Udfoert")] Udfoert = 48,
        [Description("ClosedAndInvoice")] ClosedAndInvoice = 49,
        [Description("Dagsorden_Klar")] Dagsorden_Klar = 50,
        [Description("Fakturabar")] Fakturabar = 51,
        [Description("Godkendt")] Godkendt = 52,
        [Description("GodkendtDETAIL")] GodkendtDETAIL = 53,
        [Description("IKKE_OPRETTEDE_OPGAVER")] IKKE_OPRETTEDE_OPGAVER = 54,
        [Description("Intern")] Intern = 55,
        [Description("New")] New = 56,
        [Description("Stoppet_afventer_indberetning")] Stoppet_afventer_indberetning = 57,
        [Description("Udfyldt_udskriv")] Udfyldt_udskriv = 58,
        [Description("Udskrevet")] Udskrevet = 59,
        [Description("Ændret")] Ændret = 60,
        AFSLUTTET = Afsluttet,
        /// <summary>
        /// Invoiced equals AfsluttetFaktureret (18) and shows its text, not "Faktura", which
        /// belongs to the separate value 62.
        /// </summary>
        [Description("AfsluttetFaktureret")] Invoiced = AfsluttetFaktureret,
        [Description("Ordre")] Ordre = 61,
        [Description("Faktura")] Faktura = 62,
        [Description("Lukket")] Lukket = 63,
        [Description("Aflyst")] Aflyst = 64,
        [Description("FaerdigMeldt")] FaerdigMeldt = 65,
        KLADDE = Kladde,
        [Description("Udfoert")] UDFORT = Udfoert,
        /// <summary>
        /// EXPORTERET (66) to AdvancedInvoice (81) finish the run without gaps; the aliases among
        /// them add no new numbers.
        /// </summary>
        [Description("Exporteret")] EXPORTERET = 66,
        [Description("Afventer virksomhed")] AFVENTE_VIRKSOMHED = 67,
        [Description("Afventer anden VVS virksomhed")] AFVENTER_ANDEN_VVS_VIRKSOMHED = 68,
        [Description("Afventer kunde")] AFVENTER_KUNDE = 69,
        [Description("Afventer materiale")] AFVENTER_MATERIALE = 70,
        [Description("Afventer planlægning")] WaitToPlan = 71,
        [Description("Open")] Open = 72,
        [Description("til_faktura")] til_faktura = 73,
        afsluttet = Afsluttet,
        [Description("pauseret")] pauseret = 74,
        oprettet = Oprettet,
        [Description("klar_oms")] klar_oms = 75,
        igang = Igang,
        [Description("TilRetur")] TilRetur = 76,
        [Description("Tav")] Tav = 77,
        [Description("Standard")] Standard = 78,
        [Description("ReparationAfventeDele")] ReparationAfventeDele = 79,
        [Description("Reparation")] Reparation = 80,
        Igangværende = Igang,
        [Description("Annulleret")] Annuleret = Annulleret,
        [Description("Deleted")] Slettet = Deleted,
        [Description("Udskudt")] Sat_på_pause = Udskudt,
        /// <summary>
        /// Kunde_retter_til equals WaitingOnCustomer (42), and Færdig__klar_til_fakturering equals
        /// Fakturaklar (10); each repeats the text of the member it names.
        /// </summary>
        [Description("WaitingOnCustomer")] Kunde_retter_til = WaitingOnCustomer,
        [Description("Planlagt")] Klar_til_montør = Planlagt,
        [Description("Igang")] Montør_er_på_opgaven = Igang,
        [Description("Færdig")] Opgaven_er_færdig = Færdig,
        [Description("Fakturaklar")] Færdig__klar_til_fakturering = Fakturaklar,
        [Description("AdvancedInvoice")] AdvancedInvoice = 81,
    }
    /// <summary>
    /// These numbers match OpgaveStatusTypes member for member, so the two enums can be cast into
    /// each other.
    /// </summary>
    public enum ProjStatusTypes { [Description("Oprettet")]Oprettet = 0, [Description("Planlagt")]Planlagt = 1, [Description("Igang")]Igang = 2, [Description("Afventer")]Afventer = 3, [Description("Udskudt")]Udskudt = 4, [Description("Færdig")]Færdig = 5, [Description("Afsluttet")]Afsluttet = 6,
        /// <summary>
        /// Created and Ny equal Oprettet (0), and Faerdig equals Færdig (5); all three repeat the
        /// texts of those members.
        /// </summary>
        [Description("Oprettet")]Created = Oprettet,
        [Description("Oprettet")]Ny = Oprettet,
        [Description("Færdig")]Faerdig = Færdig }
    /// <summary>
    /// Numbering starts at 1 with no "none" member, and Inkasso is 4. In ReminderCodeOLD, 4 is
    /// "Rykker 4" and Inkasso is 5, so a stored number reads differently depending on which enum it
    /// is cast to.
    /// </summary>
    public enum ReminderCode { [Description("Rykker 1")] ReminderCode1 = 1, [Description("Rykker 2")] ReminderCode2 = 2, [Description("Rykker 3")] ReminderCode3 = 3, [Description("Inkasso")] ReminderCode4 = 4,
        /// <summary>
        /// Rykker1 equals ReminderCode1 (1) and has no Description.
        /// </summary>
        Rykker1 = ReminderCode1 }
    /// <summary>
    /// Invoice is 0, the default; Faktura and purchaseorder alias Invoice and PurchaseOrder, and
    /// Bevilling, PostingsList and workorder add 3 to 5.
    /// </summary>
    public enum OrderFormType { [Description("Faktura")]Invoice = 0, [Description("Ordre")]Order = 1, [Description("Købsordre")]PurchaseOrder = 2,
        [Description("Faktura")] Faktura = Invoice,
        [Description("Bevilling")] Bevilling = 3,
        [Description("Posteringsliste")] PostingsList = 4,
        purchaseorder = PurchaseOrder,
        [Description("Arbejdsordre")] workorder = 5,
    }

    /// <summary>
    /// Value 0 is the empty-text entry. Values 4 and 5 do not mean the same as in ReminderCode.
    /// </summary>
    public enum ReminderCodeOLD { [Description("")] ReminderCode0 = 0, [Description("Rykker 1")] ReminderCode1 = 1, [Description("Rykker 2")] ReminderCode2 = 2, [Description("Rykker 3")] ReminderCode3 = 3, [Description("Rykker 4")] ReminderCode4 = 4, [Description("Inkasso")] ReminderCode5 = 5 }
    /// <summary>
    /// The int results of the table helpers: On (1) is success, Off (0) failure; as a field
    /// number On skips the identity column.
    /// </summary>
    public enum GeneralDatabaseIntegerReturnValue { Off = 0, On = 1 }
    /// <summary>
    /// not_invoiceable is 0, so a line whose type was never set reads as not invoiceable; travel
    /// and re_invoiceable are 1 and 2.
    /// </summary>
    public enum work_task_lines_invoiceType { [Description("Ikke fakturerbar")] not_invoiceable = 0, [Description("Kørsel")] travel = 1, [Description("Viderefakturerbar")] re_invoiceable = 2 }
    /// <summary>
    /// Three separators numbered 0 to 2, with no Description attributes, unlike most enums here.
    /// </summary>
    public enum TypesCSV { Komma = 0, Semikolon = 1, Tabstop = 2 }
    /// <summary>
    /// Each member takes the number of its TypesCSV counterpart, Comma 0, SemiColon 1 and Tab 2, so
    /// a value converts between the two enums by a cast through the number.
    /// </summary>
    public enum ConvertFileTypes { Comma = TypesCSV.Komma, SemiColon = TypesCSV.Semikolon, Tab = TypesCSV.Tabstop }
    /// <summary>
    /// A single member, serviceCall, at 0, which is also the value of an unset field.
    /// </summary>
    public enum LandaroLastUsedTable { serviceCall = 0 }
}
