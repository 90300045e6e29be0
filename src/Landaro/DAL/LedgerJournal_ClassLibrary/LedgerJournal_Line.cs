/*
 * Holds the values of one ledger journal line as plain auto-properties, which callers fill and
 * read field by field.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL.LedgerJournal_ClassLibrary
{
    /// <summary>
    /// Data of one journal line. It has no logic, and a new instance leaves strings null, numbers 0
    /// and dates DateTime.MinValue.
    /// </summary>
    public class LedgerJournal_Line
    {
        public int id { get; set; }
        public int Company { get; set; }
        /// <summary>
        /// KladdeId holds the kind of value LedgerJournal_Header takes as kladde_id and keeps as
        /// its Id.
        /// </summary>
        public int KladdeId { get; set; }
        public DateTime Dato { get; set; }
        public int BilagsNr { get; set; }
        public string DType { get; set; }
        public string DKontoNr { get; set; }
        public string Tekst { get; set; }
        public string MomsKode { get; set; }
        /// <summary>
        /// Belob, Moms and Netto are decimal, so amounts keep exact decimal fractions without
        /// floating-point rounding.
        /// </summary>
        public decimal Belob { get; set; }
        public string MType { get; set; }
        public string Mkonto { get; set; }
        public string Dim { get; set; }
        public String Valuta { get; set; }
        public decimal Kurs { get; set; }
        public decimal Moms { get; set; }
        public decimal Netto { get; set; }
        public string Eksternt_BilagsNr { get; set; }
        public int line_no { get; set; }
        public string post_type { get; set; }
        /// <summary>
        /// due_date is not nullable, so a line without a due date shows only DateTime.MinValue.
        /// </summary>
        public DateTime due_date { get; set; }
        /// <summary>
        /// These references are plain ints, so 0 is the only way to show that there is no link.
        /// </summary>
        public int proj_hvd_id { get; set; }
        public int art_id { get; set; }
        public int employee_id { get; set; }
        //---
        public decimal BelobRV { get; set; }
        public decimal NettoRV { get; set; }
        public string line_note { get; set; }
        public int tax_code { get; set; }
        /// <summary>
        /// This is a string, not a Guid, so its format is not checked here.
        /// </summary>
        public string unique_guid_line  { get; set; }
        //--
        public string Filename { get; set; }
        // Markeret i listen (valgt til oprettelse)
        public bool Selected { get; set; }

        public LedgerJournal_Line()
        {
        }
    }
}
