/*
 * Declares the same kind of settings record as FasteKonti, using auto-properties instead of
 * hand-written fields, and adds further rabat, shortcut, user, Lag and rounding members plus
 * Nullable<int> and Nullable<bool> values. The using directive supplies the Nullable<T> type name.
 */
using System;

namespace Landaro.Utilities
{
    /// <summary>
    /// The compiler creates a hidden backing field for each auto-property, so the behaviour matches
    /// FasteKonti's explicit get/set pairs: there is no validation, and strings start null.
    /// </summary>
    public class FasteKonti_class
    {
        public int id { get; set; }
        public int Company { get; set; }
        public string Kasse { get; set; }
        public string Bank { get; set; }
        public string Giro { get; set; }
        /// <summary>
        /// GebyrSalg and GebyrKøb capitalise S and K differently from FasteKonti's Gebyrsalg and
        /// Gebyrkøb, so copying between the two classes by exact property name misses these
        /// members.
        /// </summary>
        public string GebyrSalg { get; set; }
        public string GebyrKøb { get; set; }
        public string MedSamle { get; set; }
        public string MedKontingent { get; set; }
        public string UdgMoms { get; set; }
        public string IndgMoms { get; set; }
        public string MomsAfr { get; set; }
        public string OvfRes { get; set; }
        public string Fejlkonto { get; set; }
        public string BundRabatSalg { get; set; }
        public string BundRabatKob { get; set; }
        public string LinjeRabatSalg { get; set; }
        public string LinjeRabatKob { get; set; }
        public string UserTxt1 { get; set; }
        public string UserTxt2 { get; set; }
        public string UserTxt3 { get; set; }
        public string UserTxt4 { get; set; }
        public string UserTxt5 { get; set; }
        public string UserTxt6 { get; set; }
        public string UserDef1 { get; set; }
        public string UserDef2 { get; set; }
        public string UserDef3 { get; set; }
        public string UserDef4 { get; set; }
        public string UserDef5 { get; set; }
        public string UserDef6 { get; set; }
        /// <summary>
        /// These counters are Nullable&lt;int&gt;, so null marks an absent value, distinct from
        /// zero. Reading .Value on a null one throws InvalidOperationException, while
        /// GetValueOrDefault() returns 0.
        /// </summary>
        public Nullable<int> FinBilagNr { get; set; }
        public Nullable<int> FakNr { get; set; }
        public Nullable<int> OrdNr { get; set; }
        public Nullable<int> MedNr { get; set; }
        public Nullable<int> ProjNr { get; set; }
        public string ShortCutK { get; set; }
        public string ShortCutB { get; set; }
        public string ShortCutG { get; set; }
        public string ShortCutU1 { get; set; }
        public string ShortCutU2 { get; set; }
        public string ShortCutU3 { get; set; }
        public string ShortCutU4 { get; set; }
        public string ShortCutU5 { get; set; }
        public string ShortCutU6 { get; set; }
        public string UserTxt7 { get; set; }
        public string UserTxt8 { get; set; }
        public string UserTxt9 { get; set; }
        public string UserTxt10 { get; set; }
        public string UserDef7 { get; set; }
        public string UserDef8 { get; set; }
        public string UserDef9 { get; set; }
        public string UserDef10 { get; set; }
        /// <summary>
        /// These flags have three states, so code testing them must decide how to treat null. A
        /// plain if needs == true or GetValueOrDefault().
        /// </summary>
        public Nullable<bool> BeholdKontoKasse { get; set; }
        public Nullable<bool> BeholdKontoBank { get; set; }
        public Nullable<bool> BeholdKontoGiro { get; set; }
        public string LagFinansKontoAfgang { get; set; }
        public string LagFinansKontoTilgang { get; set; }
        public string LagRegFinansKontoAfgang { get; set; }
        public string LagRegFinansKontoTilgang { get; set; }
        public string RoundingAccount { get; set; }
    }
}
