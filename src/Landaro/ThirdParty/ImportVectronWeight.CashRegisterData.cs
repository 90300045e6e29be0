/*
 * Defines plain data holders with no behavior: CashRegisterData pairs a name with two lists, one
 * of KasseInfoEntry records, each an integer type with three string values, and one of
 * TransaktionEntry records, each carrying file, register, line, group and field identifiers plus a
 * string value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;
using Landaro.ImportDef.Forms;
using Landaro.StandardEvents;

namespace Landaro.ThirdParty
{
    public partial class ImportVectronWeight : Form
    {
    }

    #region Class Definitions
    public class CashRegisterData
    {
        public string Name { get; set; }
        /// <summary>
        /// Both lists start empty, so callers can add entries without a null check unless a setter
        /// assigns null.
        /// </summary>
        public List<KasseInfoEntry> KasseInfo { get; set; } = new List<KasseInfoEntry>();
        public List<TransaktionEntry> Transaktioner { get; set; } = new List<TransaktionEntry>();
    }

    public class KasseInfoEntry
    {
        public int Type { get; set; }
        public string Value01 { get; set; }
        public string Value02 { get; set; }
        public string Value03 { get; set; }
    }

    public class TransaktionEntry
    {
        public string FileName { get; set; }
        public string CashRegister { get; set; }
        public int LineType { get; set; }
        public int GroupNo { get; set; }
        public int FieldId { get; set; }
        /// <summary>
        /// The value stays a string here, and nothing in these classes parses or converts it.
        /// </summary>
        public string Value { get; set; }
    }

    #endregion
}
