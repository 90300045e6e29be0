/*
 * A narrower header shape than WO_header. Every property here also appears in WO_header with the
 * same name and the same type, so filling one from the other is a direct property-by-property copy
 * with no conversion or null handling.
 */
using System;

namespace wo_class_library
{

    public class WO_listview
    {
        /// <summary>
        /// As in WO_header, these four are non-nullable ints and read as 0 when unset. Every other
        /// value-type property in this class is nullable.
        /// </summary>
        public Int32 Id { get; set; }

        public Int32 Company { get; set; }

        public Int32 BilagsType { get; set; }

        public Int32 BilagsNr { get; set; }

        public Boolean? Locked { get; set; }

        public String LockedBy { get; set; }

        public DateTime? BilagsDato { get; set; }

        public DateTime? LeveringsDato { get; set; }

        public String FakKundeNr { get; set; }

        public String FakKundeNavn { get; set; }

        public String FakKundeAdr1 { get; set; }

        public String FakKundePostNr { get; set; }

        public String FakKundeBy { get; set; }

        public String LevKundeNr { get; set; }

        public String LevKundeNavn { get; set; }

        public String LevKundeAtt { get; set; }

        public String LevKundeAdr1 { get; set; }

        public String LevKundePostNr { get; set; }

        public String LevKundeBy { get; set; }

        public Decimal? Subtotal { get; set; }

        public String PDFEmail { get; set; }

        public String KundeReference { get; set; }

        public String OpgTitle { get; set; }

        public String OpgBeskrivelse { get; set; }

        public String OpgInternTxt { get; set; }

        public DateTime? OpgPlanStartDate { get; set; }

        public DateTime? OpgPlanSlutDate { get; set; }

        public Int32? proj_no { get; set; }

        public Int32? CreatedFrom { get; set; }

        /// <summary>
        /// Three-state, as in WO_header: null is kept distinct from false.
        /// </summary>
        public Boolean? sync_to_mobil { get; set; }

        public Int32? OpgStatus { get; set; }

        public Int32? OpgAnsvarlig { get; set; }

        public Int32? ProjType { get; set; }
        public int? department { get; set; }
    }
}
