/*
 * Holds the settings for a file import profile and a per-column mapping between file fields and
 * target fields, and builds lists of selectable database columns with display labels. Each
 * BuildColumnLists method takes a DataTable of column metadata, with one row per column carrying
 * COLUMN_NAME and DATA_TYPE. It turns every row whose name is in its fixed mapping into a
 * ColumnNameList entry, drops the rest, and returns the entries sorted by label. The two methods
 * follow the same steps and differ only in their name-to-label mapping, and they keep no state
 * between calls.
 */
using System;
using System.Data;
using System.Linq;

namespace Landaro.GemDocuments
{
    /// <summary>
    /// A plain property bag: the column separator defaults to ";", most strings start empty,
    /// numbers start at zero, flags start false and byte arrays start null.
    /// </summary>
    public class FilProfileSettings
    {
        public FilProfileSettings() { }
        public string SelectedFileToImport { get; set; } = "";
        public string ColumnSeperator { get; set; } = ";";
        public int ImportFileType { get; set; } = 0;
        /// <summary>
        /// ImportDefFile, FileToRead and ActionSettings start as null rather than as empty arrays,
        /// so readers must check for null before using their length or contents.
        /// </summary>
        public byte[] ImportDefFile { get; set; } = null;
        public int TypeSCV { get; set; } = 0;
        /// <summary>
        /// Unlike ColumnSeperator, the decimal separator has no default character and starts as an
        /// empty string.
        /// </summary>
        public string DecimalSeperator { get; set; } = "";
        public int CodePage { get; set; } = 0;
        public bool ParseNumbers { get; set; } = false;
        public string ReadToTable { get; set; } = "";
        public int CountLinesToDef { get; set; } = 0;
        public string FileNameToRead { get; set; } = "";
        public byte[] FileToRead { get; set; } = null;
        public byte[] ActionSettings { get; set; } = null;
        public bool ColumnHeaders { get; set; } = false;
        public int NumberOfColumns { get; set; } = 0;
        public int NumberOfRows { get; set; } = 0;
        public int StartRow { get; set; } = 0;
        public int StartColumn { get; set; } = 0;
        /// <summary>
        /// This is the only string without an initializer, so it starts as null rather than empty.
        /// </summary>
        public string Resolution {get;set;}
    }

    /// <summary>
    /// Pairs a source field (name, type and data taken from the file) with a target field, plus two
    /// flags; with no initializers, every string starts null and every flag starts false.
    /// </summary>
    public class ColumnSettings
    {
        public string FromFeltNavn { get; set; }
        public string FromFeltType { get; set; }
        public string DataFromFile { get; set; }
        public bool DataToColoumn { get; set; }
        public string ToFeltNavn { get; set; }
        public string ToFeltType { get; set; }
        public bool ActionColoumn { get; set; }
    }

    /// <summary>
    /// OriginalName keeps the column name exactly as it appears in the metadata, so it can be used
    /// to address the column, while DisplayName is only the label shown for it.
    /// </summary>
    public class ColumnNameList
    {
        public string OriginalName { get; set; }
        public string DisplayName { get; set; }
        public string DataType { get; set; }
    }

    public class BuildColumnLists
    {
        /// <summary>
        /// DbColumns must contain COLUMN_NAME and DATA_TYPE columns, or the row indexer throws; a
        /// table with no rows yields an empty list.
        /// </summary>
        public static System.Collections.Generic.List<ColumnNameList> KasseKladde(DataTable DbColumns)
        {
            System.Collections.Generic.List<ColumnNameList> FieldList = new System.Collections.Generic.List<ColumnNameList>();
            foreach (DataRow rr in DbColumns.Rows)
            {
                ColumnNameList Field = new ColumnNameList();
                // Convert.ToString turns a DBNull name into an empty string, which matches no case
                // below, so such a row is dropped.
                Field.OriginalName = Convert.ToString(rr["COLUMN_NAME"]);
                Field.DataType = Convert.ToString(rr["DATA_TYPE"]);
                // The string switch compares exactly and is case-sensitive, so "BilagsNr" becomes
                // "BilagNr" while "bilagsnr" or any unlisted name leaves DisplayName null.
                switch (Convert.ToString(rr["COLUMN_NAME"]))
                {
                    case "Dato":
                        Field.DisplayName = "Dato";
                        break;
                    case "BilagsNr":
                        Field.DisplayName = "BilagNr";
                        break;
                    case "Eksternt_BilagsNr":
                        Field.DisplayName = "Eksternt bilagNr";
                        break;
                    case "DType":
                        Field.DisplayName = "Type";
                        break;
                    case "DKontoNr":
                        Field.DisplayName = "Konto";
                        break;
                    case "Valuta":
                        Field.DisplayName = "Valuta";
                        break;
                    case "Tekst":
                        Field.DisplayName = "Tekst";
                        break;
                    case "Dim":
                        Field.DisplayName = "Dim";
                        break;
                    case "proj_hvd_id":
                        Field.DisplayName = "Projekt id";
                        break;
                    case "art_id":
                        Field.DisplayName = "Art id";
                        break;
                    case "employee_id":
                        Field.DisplayName = "Medarbejder id";
                        break;
                    case "Belob":
                        Field.DisplayName = "Beløb";
                        break;
                    case "Netto":
                        Field.DisplayName = "Netto beløb";
                        break;
                    case "BelobRV":
                        Field.DisplayName = "Beløb RV";
                        break;
                    case "NettoRV":
                        Field.DisplayName = "Netto beløb RV";
                        break;
                    case "post_type":
                        Field.DisplayName = "Posttype";
                        break;
                    case "Momskode":
                        Field.DisplayName = "Momskode";
                        break;
                    case "Moms":
                        Field.DisplayName = "Moms";
                        break;
                    case "Mkonto":
                        Field.DisplayName = "Modkonto";
                        break;
                    case "due_date":
                        Field.DisplayName = "Forfaldsdato";
                        break;
                    case "line_note":
                        Field.DisplayName = "Linje note";
                        break;
                    case "Kurs":
                        Field.DisplayName = "Valutakurs";
                        break;
                }
                // This check is the only filter: unmatched rows are dropped here, but a column
                // name that appears twice in the table is added twice.
                if (!String.IsNullOrEmpty(Field.DisplayName))
                    FieldList.Add(Field);
            }
            // OrderBy uses the default culture-sensitive string comparison, so the position of
            // labels with letters such as "ø" depends on the current culture; the sort is stable,
            // so equal labels keep their table order.
            System.Collections.Generic.List<ColumnNameList> FieldList2 = FieldList.OrderBy(s => s.DisplayName).ToList();
            return FieldList2;
        }

        /// <summary>
        /// Runs the same steps as KasseKladde with a different mapping, so a change to the shared
        /// steps has to be made in both methods.
        /// </summary>
        public static System.Collections.Generic.List<ColumnNameList> FAKLIN_TMP(DataTable DbColumns)
        {
            System.Collections.Generic.List<ColumnNameList> FieldList = new System.Collections.Generic.List<ColumnNameList>();
            foreach (DataRow rr in DbColumns.Rows)
            {
                ColumnNameList Field = new ColumnNameList();
                Field.OriginalName = Convert.ToString(rr["COLUMN_NAME"]);
                Field.DataType = Convert.ToString(rr["DATA_TYPE"]);
                // Each mapping stands alone: "Dim" becomes "Dimensioner" here but stays "Dim" in
                // KasseKladde.
                switch (Convert.ToString(rr["COLUMN_NAME"]))
                {
                    case "LeveringsDato":
                        Field.DisplayName = "Leveringsdato";
                        break;
                    case "LinieType":
                        Field.DisplayName = "Linietype";
                        break;
                    case "VareNr":
                        Field.DisplayName = "VareNr.";
                        break;
                    case "Betegnelse":
                        Field.DisplayName = "Betegnelse";
                        break;
                    case "Antal":
                        Field.DisplayName = "Antal";
                        break;
                    case "LevAntal":
                        Field.DisplayName = "Lever nu";
                        break;
                    case "Lokation":
                        Field.DisplayName = "Lagersted";
                        break;
                    case "Dim":
                        Field.DisplayName = "Dimensioner";
                        break;
                    // This name contains a non-ASCII letter, so it matches only if the metadata
                    // gives the exact same characters.
                    case "VareKøbsPris":
                        Field.DisplayName = "Kostpris";
                        break;
                    case "list_price":
                        Field.DisplayName = "Listepris";
                        break;
                    case "avance":
                        Field.DisplayName = "Avance";
                        break;
                    case "Pris":
                        Field.DisplayName = "Pris";
                        break;
                    case "RabatPct":
                        Field.DisplayName = "Rabat %";
                        break;
                    case "Enhed":
                        Field.DisplayName = "Enhed";
                        break;
                    case "Ialt":
                        Field.DisplayName = "I alt";
                        break;
                    case "note":
                        Field.DisplayName = "Intern note";
                        break;
                    case "MomsPct":
                        Field.DisplayName = "Moms %";
                        break;
                    case "Moms":
                        Field.DisplayName = "Moms";
                        break;
                    case "serial_number":
                        Field.DisplayName = "Serienummer";
                        break;
                    case "batch_number":
                        Field.DisplayName = "Batchnummer";
                        break;
                }
                // Rows whose names are missing from the switch above are dropped here, in the same
                // way as in KasseKladde.
                if (!String.IsNullOrEmpty(Field.DisplayName))
                    FieldList.Add(Field);
            }
            // The same culture-sensitive, stable sort by label as in KasseKladde, so both lists
            // are ordered by the same rules.
            System.Collections.Generic.List<ColumnNameList> FieldList2 = FieldList.OrderBy(s => s.DisplayName).ToList();
            return FieldList2;
        }
    }
}
