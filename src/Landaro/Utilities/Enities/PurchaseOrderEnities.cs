/*
 * Reads purchase-order header rows for the active company and copies them into flat
 * PurchaseOrder_HeaderList objects, turning each nullable column into 0, false or
 * default(DateTime) so callers never see nulls. Each of the two static methods queries PurchTable
 * when IsArchive is true, keeping only rows whose BilagsDato lies in the half-open window
 * [StartDate, EndDateAddDay), and otherwise queries PurchTable_TMP with no date filter.
 * BuildPurchaseOrder_HeaderList_IQueryable works on a context the caller owns and hands back its
 * list through a ref parameter. BuildPurchaseOrder_HeaderList opens and disposes its own context
 * and returns the list. Both read GlobalVar.ActiveId at the moment the query runs, so it must be
 * set before either is called.
 */
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Utilities.Enities
{
    /// <summary>
    /// Holds no instance state of its own; it only groups the nested row type and the two static
    /// builders, so it never needs to be instantiated.
    /// </summary>
    public class PurchaseOrderEnities
    {
        
        /// <summary>
        /// Plain holder for one header row; every string starts as an empty string and every number
        /// or flag as zero or false, so a row built in code without the query is still fully
        /// populated.
        /// </summary>
        public class PurchaseOrder_HeaderList
        {
            
            /// <summary>
            /// Taken unchanged from the table's id column; the builders do not check it for
            /// uniqueness.
            /// </summary>
            public int id { get; set; } = 0;
            
            /// <summary>
            /// The builders only return rows whose Company equals GlobalVar.ActiveId, so within one
            /// list this value is the same for every row.
            /// </summary>
            public int Company { get; set; } = 0;
            
            public int BilagsType { get; set; } = 0;
            
            public int BilagsNr { get; set; } = 0;
            
            public string requisition_number { get; set; } = "";
            
            public string KreBilagsNr { get; set; } = "";
            
            public string OrdreStatus { get; set; } = "";
            
            /// <summary>
            /// The query writes 0 here when the column is null, so a stored 0 and a missing value
            /// look the same to callers.
            /// </summary>
            public int OrdreStatus_id { get; set; } = 0;
            
            public string OrdreReference { get; set; } = "";
            
            public int order_processing { get; set; } = 0;
            
            /// <summary>
            /// A null column becomes false, so rows with no stored value read as unlocked.
            /// </summary>
            public bool Locked { get; set; } = false;
            
            public string LockedBy { get; set; } = "";

            /// <summary>
            /// No initializer, so a freshly constructed row holds default(DateTime), the same value
            /// the query writes for a null column.
            /// </summary>
            private DateTime _BilagsDato;
            /// <summary>
            /// This is the field the archive branch filters on; because of the null mapping, a row
            /// with no stored date is compared as default(DateTime) and falls outside any window
            /// whose StartDate is later than that.
            /// </summary>
            public DateTime BilagsDato { get => _BilagsDato; set => _BilagsDato = value; }
            
            public string FakKundeNr { get; set; } = "";
            
            public string FakKundeNavn { get; set; } = "";
            
            public string FakKundeAtt { get; set; } = "";
            
            public string FakKundeAdr1 { get; set; } = "";
            
            public string FakKundeAdr2 { get; set; } = "";
            
            public string FakKundePostNr { get; set; } = "";
            
            public string FakKundeBy { get; set; } = "";
            
            public string FakKundeLand { get; set; } = "";
            
            /// <summary>
            /// Subtotal, Moms and Ialt are copied independently from their own columns; nothing
            /// here checks that they add up.
            /// </summary>
            public decimal Subtotal { get; set; } = 0.00m;
            
            public decimal Moms { get; set; } = 0.00m;
            
            public decimal Ialt { get; set; } = 0.00m;
            
            /// <summary>
            /// Null in the column becomes false, and a null total_check_value below becomes 0, so
            /// the two can be read together without null checks.
            /// </summary>
            public bool use_total_check { get; set; } = false;
            
            public decimal total_check_value { get; set; } = 0.00m;
            /// <summary>
            /// ForfaldsDato, LeveringsDato, c_date and m_date all follow the BilagsDato pattern: no
            /// initializer, and null columns become default(DateTime).
            /// </summary>
            private DateTime _ForfaldsDato;
            public DateTime ForfaldsDato { get => _ForfaldsDato; set => _ForfaldsDato = value; }
            private DateTime _LeveringsDato;
            public DateTime LeveringsDato { get => _LeveringsDato; set => _LeveringsDato = value; }
            public string Alfa1 { get; set; } = "";

            public string Alfa2 { get; set; } = "";

            public string Alfa3 { get; set; } = "";

            public string Alfa4 { get; set; } = "";

            public string Alfa5 { get; set; } = "";

            public string PDFEmail { get; set; } = "";

            public string KundeReference { get; set; } = "";

            public string Valuta { get; set; } = "";

            /// <summary>
            /// A null column becomes 0, so a caller dividing or multiplying by this value gets zero
            /// rather than an exception on missing data.
            /// </summary>
            public decimal Kurs { get; set; } = 0.00m;

            public int added_from { get; set; } = 0;

            /// <summary>
            /// c_by and m_by become 0 when the column is null.
            /// </summary>
            public int c_by { get; set; } = 0;
            private DateTime _c_date;
            public DateTime c_date { get => _c_date; set => _c_date = value; }
            public int m_by { get; set; } = 0;
            private DateTime _m_date;
            public DateTime m_date { get => _m_date; set => _m_date = value; }
            
            public string BankNavn { get; set; } = "";
            
            public string BankRegNr { get; set; } = "";
            
            public string BankKontoNr { get; set; } = "";
            
            public string BankIBAN { get; set; } = "";
            
            public string BankSWITFT { get; set; } = "";
            
            public string scan_id { get; set; } = "";

            /// <summary>
            /// Only BuildPurchaseOrder_HeaderList_IQueryable copies this column; rows from
            /// BuildPurchaseOrder_HeaderList keep the default 0.
            /// </summary>
            public long TransAkt { get; set; } = 0;
        }

        /// <summary>
        /// Runs the query on the supplied DataContext and replaces the caller's list with the
        /// result. The context is neither created nor disposed here, so the caller controls its
        /// lifetime and connection string. Example: with StartDate at midnight of day D and
        /// EndDateAddDay at midnight of day D+1, an archive call keeps every BilagsDato on day D,
        /// including its last minute, and drops one at exactly midnight of D+1.
        /// </summary>
        public static void BuildPurchaseOrder_HeaderList_IQueryable(ref List<PurchaseOrder_HeaderList> List, LandaroPurchaseOrdersEntities DataContext, bool IsArchive, DateTime StartDate, DateTime EndDateAddDay)
        {
            // Starts empty so that, if the query throws, the caller still receives an empty list
            // rather than null or its old contents.
            List<PurchaseOrder_HeaderList> response = new List<PurchaseOrder_HeaderList>();

            // The date window applies only on this branch; the other branch returns every row of
            // the active company whatever its dates.
            if (IsArchive == true)
            {
                // Any exception from building or running the query is caught and discarded, and
                // response is then left as the empty list.
                try
                {
                    // The Company filter runs before the projection, while the date filter runs on
                    // the projected BilagsDato, which already has nulls replaced by
                    // default(DateTime). The query executes at ToList, inside the try.
                    response = DataContext.PurchTable
                    .Where(w => w.Company == GlobalVar.ActiveId)
                    .Select(p => new PurchaseOrder_HeaderList()
                    {
                        id = p.id,
                        Company = p.Company,
                        BilagsType = p.BilagsType,
                        BilagsNr = p.BilagsNr,
                        requisition_number = p.requisition_number,
                        KreBilagsNr = p.KreBilagsNr,
                        OrdreStatus = p.OrdreStatus,
                        OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
                        OrdreReference = p.OrdreReference,
                        order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
                        Locked = p.Locked == null ? false : (bool)p.Locked,
                        LockedBy = p.LockedBy,
                        BilagsDato = p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato,
                        ForfaldsDato = p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato,
                        LeveringsDato = p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato,
                        FakKundeNr = p.FakKundeNr,
                        FakKundeNavn = p.FakKundeNavn,
                        FakKundeAtt = p.FakKundeAtt,
                        FakKundeAdr1 = p.FakKundeAdr1,
                        FakKundeAdr2 = p.FakKundeAdr2,
                        FakKundePostNr = p.FakKundePostNr,
                        FakKundeBy = p.FakKundeBy,
                        FakKundeLand = p.FakKundeLand,
                        Subtotal = p.Subtotal == null ? 0 : (decimal)p.Subtotal,
                        Moms = p.Moms == null ? 0 : (decimal)p.Moms,
                        Ialt = p.Ialt == null ? 0 : (decimal)p.Ialt,
                        use_total_check = p.use_total_check == null ? false : (bool)p.use_total_check,
                        total_check_value = p.total_check_value == null ? 0 : (decimal)p.total_check_value,
                        Alfa1 = p.Alfa1,
                        Alfa2 = p.Alfa2,
                        Alfa3 = p.Alfa3,
                        Alfa4 = p.Alfa4,
                        Alfa5 = p.Alfa5,
                        PDFEmail = p.PDFEmail,
                        KundeReference = p.KundeReference,
                        Valuta = p.Valuta,
                        Kurs = p.Kurs == null ? 0 : (decimal)p.Kurs,
                        added_from = p.added_from == null ? 0 : (int)p.added_from,
                        c_by = p.c_by == null ? 0 : (int)p.c_by,
                        c_date = p.c_date == null ? new DateTime() : (DateTime)p.c_date,
                        m_by = p.m_by == null ? 0 : (int)p.m_by,
                        m_date = p.m_date == null ? new DateTime() : (DateTime)p.m_date,
                        BankNavn = p.BankNavn,
                        BankRegNr = p.BankRegNr,
                        BankKontoNr = p.BankKontoNr,
                        BankIBAN = p.BankIBAN,
                        BankSWITFT = p.BankSWITFT,
                        scan_id = p.scan_id,
                        TransAkt = p.TransAkt == null ? 0 : (long)p.TransAkt,
                    }).Where(w => w.BilagsDato >= StartDate && w.BilagsDato < EndDateAddDay)
                    .ToList();

                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                // Errors here are handled the same way as on the other branch: discarded, leaving
                // response empty.
                try
                {
                    // Same projection as the archive branch, including TransAkt, but read from
                    // PurchTable_TMP and with no date condition, so StartDate and EndDateAddDay
                    // have no effect here.
                    response = DataContext.PurchTable_TMP
                    .Where(w => w.Company == GlobalVar.ActiveId)
                    .Select(p => new PurchaseOrder_HeaderList()
                    {
                        id = p.id,
                        Company = p.Company,
                        BilagsType = p.BilagsType,
                        BilagsNr = p.BilagsNr,
                        KreBilagsNr = p.KreBilagsNr,
                        requisition_number = p.requisition_number,
                        OrdreStatus = p.OrdreStatus,
                        OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
                        OrdreReference = p.OrdreReference,
                        order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
                        Locked = p.Locked == null ? false : (bool)p.Locked,
                        LockedBy = p.LockedBy,
                        BilagsDato = p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato,
                        ForfaldsDato = p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato,
                        LeveringsDato = p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato,
                        FakKundeNr = p.FakKundeNr,
                        FakKundeNavn = p.FakKundeNavn,
                        FakKundeAtt = p.FakKundeAtt,
                        FakKundeAdr1 = p.FakKundeAdr1,
                        FakKundeAdr2 = p.FakKundeAdr2,
                        FakKundePostNr = p.FakKundePostNr,
                        FakKundeBy = p.FakKundeBy,
                        FakKundeLand = p.FakKundeLand,
                        Subtotal = p.Subtotal == null ? 0 : (decimal)p.Subtotal,
                        Moms = p.Moms == null ? 0 : (decimal)p.Moms,
                        Ialt = p.Ialt == null ? 0 : (decimal)p.Ialt,
                        use_total_check = p.use_total_check == null ? false : (bool)p.use_total_check,
                        total_check_value = p.total_check_value == null ? 0 : (decimal)p.total_check_value,
                        Alfa1 = p.Alfa1,
                        Alfa2 = p.Alfa2,
                        Alfa3 = p.Alfa3,
                        Alfa4 = p.Alfa4,
                        Alfa5 = p.Alfa5,
                        PDFEmail = p.PDFEmail,
                        KundeReference = p.KundeReference,
                        Valuta = p.Valuta,
                        Kurs = p.Kurs == null ? 0 : (decimal)p.Kurs,
                        added_from = p.added_from == null ? 0 : (int)p.added_from,
                        c_by = p.c_by == null ? 0 : (int)p.c_by,
                        c_date = p.c_date == null ? new DateTime() : (DateTime)p.c_date,
                        m_by = p.m_by == null ? 0 : (int)p.m_by,
                        m_date = p.m_date == null ? new DateTime() : (DateTime)p.m_date,
                        BankNavn = p.BankNavn,
                        BankRegNr = p.BankRegNr,
                        BankKontoNr = p.BankKontoNr,
                        BankIBAN = p.BankIBAN,
                        BankSWITFT = p.BankSWITFT,
                        scan_id = p.scan_id,
                        TransAkt = p.TransAkt == null ? 0 : (long)p.TransAkt,
                    }).ToList();
                }
                catch (Exception ex)
                {

                }
            }

            // Assigns a new list object to the caller's variable rather than filling the one
            // passed in, so other references to the old list still see its old contents.
            List = response;
        }

        /// <summary>
        /// Same selection rules as BuildPurchaseOrder_HeaderList_IQueryable, but opens its own
        /// context and returns the list instead of writing through a ref parameter. Its projection
        /// does not set TransAkt.
        /// </summary>
        public static List<PurchaseOrder_HeaderList> BuildPurchaseOrder_HeaderList(bool IsArchive, DateTime StartDate, DateTime EndDateAddDay)
        {
            // An empty list is returned unchanged when the query throws, so callers cannot tell a
            // failure apart from no matching rows.
            List<PurchaseOrder_HeaderList> response = new List<PurchaseOrder_HeaderList>();
            // The connection string comes from EF_Tools.ChangeConnStr for the named entry, and the
            // using block disposes the context before returning; ToList runs inside the block, so
            // the rows are fully loaded before the connection is closed.
            using (LandaroPurchaseOrdersEntities DataContext = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
            {
                // Only this branch uses StartDate and EndDateAddDay; the end is exclusive, so
                // callers pass the day after the last day they want.
                if (IsArchive == true)
                {
                    // Any exception is discarded here and response stays empty.
                    try
                    {
                        // The Company filter comes first and the date window is applied to the
                        // projected BilagsDato, where a null column has already become
                        // default(DateTime).
                        response = DataContext.PurchTable
                        .Where(w => w.Company == GlobalVar.ActiveId)
                        .Select(p => new PurchaseOrder_HeaderList()
                        {
                            id = p.id,
                            Company = p.Company,
                            BilagsType = p.BilagsType,
                            BilagsNr = p.BilagsNr,
                            KreBilagsNr = p.KreBilagsNr,
                            requisition_number = p.requisition_number,
                            OrdreStatus = p.OrdreStatus,
                            OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
                            OrdreReference = p.OrdreReference,
                            order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
                            Locked = p.Locked == null ? false : (bool)p.Locked,
                            LockedBy = p.LockedBy,
                            BilagsDato = p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato,
                            ForfaldsDato = p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato,
                            LeveringsDato = p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato,
                            FakKundeNr = p.FakKundeNr,
                            FakKundeNavn = p.FakKundeNavn,
                            FakKundeAtt = p.FakKundeAtt,
                            FakKundeAdr1 = p.FakKundeAdr1,
                            FakKundeAdr2 = p.FakKundeAdr2,
                            FakKundePostNr = p.FakKundePostNr,
                            FakKundeBy = p.FakKundeBy,
                            FakKundeLand = p.FakKundeLand,
                            Subtotal = p.Subtotal == null ? 0 : (decimal)p.Subtotal,
                            Moms = p.Moms == null ? 0 : (decimal)p.Moms,
                            Ialt = p.Ialt == null ? 0 : (decimal)p.Ialt,
                            use_total_check = p.use_total_check == null ? false : (bool)p.use_total_check,
                            total_check_value = p.total_check_value == null ? 0 : (decimal)p.total_check_value,
                            Alfa1 = p.Alfa1,
                            Alfa2 = p.Alfa2,
                            Alfa3 = p.Alfa3,
                            Alfa4 = p.Alfa4,
                            Alfa5 = p.Alfa5,
                            PDFEmail = p.PDFEmail,
                            KundeReference = p.KundeReference,
                            Valuta = p.Valuta,
                            Kurs = p.Kurs == null ? 0 : (decimal)p.Kurs,
                            added_from = p.added_from == null ? 0 : (int)p.added_from,
                            c_by = p.c_by == null ? 0 : (int)p.c_by,
                            c_date = p.c_date == null ? new DateTime() : (DateTime)p.c_date,
                            m_by = p.m_by == null ? 0 : (int)p.m_by,
                            m_date = p.m_date == null ? new DateTime() : (DateTime)p.m_date,
                            BankNavn = p.BankNavn,
                            BankRegNr = p.BankRegNr,
                            BankKontoNr = p.BankKontoNr,
                            BankIBAN = p.BankIBAN,
                            BankSWITFT = p.BankSWITFT,
                            scan_id = p.scan_id,
                        }).Where(w => w.BilagsDato >= StartDate && w.BilagsDato < EndDateAddDay)
                        .ToList();

                    }
                    catch (Exception ex)
                    {

                    }
                }
                else
                {
                    // Failures on this branch are likewise ignored, leaving the empty list.
                    try
                    {
                        // Returns every PurchTable_TMP row for the active company with no date
                        // limit, and TransAkt keeps its default 0 on each row.
                        response = DataContext.PurchTable_TMP
                        .Where(w => w.Company == GlobalVar.ActiveId)
                        .Select(p => new PurchaseOrder_HeaderList()
                        {
                            id = p.id,
                            Company = p.Company,
                            BilagsType = p.BilagsType,
                            BilagsNr = p.BilagsNr,
                            KreBilagsNr = p.KreBilagsNr,
                            requisition_number = p.requisition_number,
                            OrdreStatus = p.OrdreStatus,
                            OrdreStatus_id = p.OrdreStatus_id == null ? 0 : (int)p.OrdreStatus_id,
                            OrdreReference = p.OrdreReference,
                            order_processing = p.order_processing == null ? 0 : (int)p.order_processing,
                            Locked = p.Locked == null ? false : (bool)p.Locked,
                            LockedBy = p.LockedBy,
                            BilagsDato = p.BilagsDato == null ? new DateTime() : (DateTime)p.BilagsDato,
                            ForfaldsDato = p.ForfaldsDato == null ? new DateTime() : (DateTime)p.ForfaldsDato,
                            LeveringsDato = p.LeveringsDato == null ? new DateTime() : (DateTime)p.LeveringsDato,
                            FakKundeNr = p.FakKundeNr,
                            FakKundeNavn = p.FakKundeNavn,
                            FakKundeAtt = p.FakKundeAtt,
                            FakKundeAdr1 = p.FakKundeAdr1,
                            FakKundeAdr2 = p.FakKundeAdr2,
                            FakKundePostNr = p.FakKundePostNr,
                            FakKundeBy = p.FakKundeBy,
                            FakKundeLand = p.FakKundeLand,
                            Subtotal = p.Subtotal == null ? 0 : (decimal)p.Subtotal,
                            Moms = p.Moms == null ? 0 : (decimal)p.Moms,
                            Ialt = p.Ialt == null ? 0 : (decimal)p.Ialt,
                            use_total_check = p.use_total_check == null ? false : (bool)p.use_total_check,
                            total_check_value = p.total_check_value == null ? 0 : (decimal)p.total_check_value,
                            Alfa1 = p.Alfa1,
                            Alfa2 = p.Alfa2,
                            Alfa3 = p.Alfa3,
                            Alfa4 = p.Alfa4,
                            Alfa5 = p.Alfa5,
                            PDFEmail = p.PDFEmail,
                            KundeReference = p.KundeReference,
                            Valuta = p.Valuta,
                            Kurs = p.Kurs == null ? 0 : (decimal)p.Kurs,
                            added_from = p.added_from == null ? 0 : (int)p.added_from,
                            c_by = p.c_by == null ? 0 : (int)p.c_by,
                            c_date = p.c_date == null ? new DateTime() : (DateTime)p.c_date,
                            m_by = p.m_by == null ? 0 : (int)p.m_by,
                            m_date = p.m_date == null ? new DateTime() : (DateTime)p.m_date,
                            BankNavn = p.BankNavn,
                            BankRegNr = p.BankRegNr,
                            BankKontoNr = p.BankKontoNr,
                            BankIBAN = p.BankIBAN,
                            BankSWITFT = p.BankSWITFT,
                            scan_id = p.scan_id,
                        }).ToList();
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            // Either the loaded rows or the empty list from the start of the method; null is never
            // returned.
            return response;
        }

    }
}
