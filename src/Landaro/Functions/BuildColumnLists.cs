/*
 * Turns a table of database column metadata into the list of columns a screen may show, with one
 * static method per screen. Each method reads COLUMN_NAME and DATA_TYPE from every row and maps
 * known column names to fixed Danish display labels through a switch. It keeps only the rows that
 * got a label and returns them sorted by that label. The methods share no state and can be called
 * in any order, and each returns a list built by ToList, so a caller can change it without
 * touching the others.
 */
using System.Collections.Generic;
using System.Linq;
using ColumnNameList = Landaro.GemDocuments.ColumnNameList;

namespace Landaro.Functions
{
    /// <summary>
    /// Has no fields; every builder is static and works only on the table passed in.
    /// </summary>
    public class BuildColumnLists
    {
        #region ColumnName List Builder Methods

        /// <summary>
        /// Builds the ledger journal column list. The table must have COLUMN_NAME and DATA_TYPE
        /// columns or the row indexer throws, and an empty table yields an empty list.
        /// </summary>
        public static List<ColumnNameList> LedgerJournal(System.Data.DataTable DbColumns)
        {
            var TempList = new List<ColumnNameList>();

            // Each row describes one database column, so the result has at most as many entries as
            // the table has rows.
            foreach (System.Data.DataRow row in DbColumns.Rows)
            {
                // A new object per row keeps entries independent even when two rows share a name.
                var Column = new ColumnNameList();
                // OriginalName keeps the database name so a picked label can be traced back to its
                // real column; Convert.ToString turns a DBNull cell into an empty string.
                Column.OriginalName = System.Convert.ToString(row["COLUMN_NAME"]);
                Column.DataType     = System.Convert.ToString(row["DATA_TYPE"]);

                // Matching is ordinal and case-sensitive: "Dato" matches but "dato" or "DATO" does
                // not. Cases whose label equals the name, such as Valuta, still matter because
                // only labelled columns are kept.
                switch (System.Convert.ToString(row["COLUMN_NAME"]))
                {
                    case "Dato":        Column.DisplayName = "Dato"; break;
                    case "BilagsNr":    Column.DisplayName = "BilagNr"; break;
                    case "Eksternt_BilagsNr": Column.DisplayName = "Eksternt bilagNr"; break;
                    case "DType":       Column.DisplayName = "Type"; break;
                    case "DKontoNr":    Column.DisplayName = "Konto"; break;
                    case "Valuta":      Column.DisplayName = "Valuta"; break;
                    case "Tekst":       Column.DisplayName = "Tekst"; break;
                    case "Dim":         Column.DisplayName = "Dim"; break;
                    case "proj_hvd_id": Column.DisplayName = "Projekt id"; break;
                    case "art_id":      Column.DisplayName = "Art id"; break;
                    case "employee_id": Column.DisplayName = "Medarbejder id"; break;
                    case "Belob":       Column.DisplayName = "Beløb"; break;
                    case "Netto":       Column.DisplayName = "Netto beløb"; break;
                    case "post_type":   Column.DisplayName = "Posttype"; break;
                    case "Momskode":    Column.DisplayName = "Momskode"; break;
                    case "Moms":        Column.DisplayName = "Moms"; break;
                    case "Mkonto":      Column.DisplayName = "Modkonto"; break;
                    case "due_date":    Column.DisplayName = "Forfaldsdato"; break;
                    case "line_note":   Column.DisplayName = "Linje note"; break;
                    case "Kurs":        Column.DisplayName = "Valutakurs"; break;
                }

                // Only rows whose DisplayName is non-empty get through, so any name with no case
                // above is dropped; duplicate input rows with the same name both pass.
                if (!string.IsNullOrEmpty(Column.DisplayName)) TempList.Add(Column);
            }

            // OrderBy is stable and uses the current culture's string order. For example, labels
            // Tekst, Beløb and Dato come out as Beløb, Dato, Tekst, and equal labels keep their
            // input order.
            List<ColumnNameList> ReturnList = TempList.OrderBy(o => o.DisplayName).ToList();
            return ReturnList;
        }

        /// <summary>
        /// Builds the invoice line column list with the same steps. For example, rows Pris,
        /// RabatPct and Id give "Pris" then "Rabat %", and Id is dropped.
        /// </summary>
        public static List<ColumnNameList> InvoiceTmp(System.Data.DataTable DbColumns)
        {
            var TempList = new List<ColumnNameList>();

            foreach (System.Data.DataRow row in DbColumns.Rows)
            {
                var Column = new ColumnNameList();
                Column.OriginalName = System.Convert.ToString(row["COLUMN_NAME"]);
                Column.DataType = System.Convert.ToString(row["DATA_TYPE"]);

                switch (System.Convert.ToString(row["COLUMN_NAME"]))
                {
                    case "LeveringsDato":    Column.DisplayName = "Leveringsdato"; break;
                    case "LinieType":        Column.DisplayName = "Linietype"; break;
                    // The label here carries a trailing period, "VareNr.", while the work order
                    // list uses "VareNr", so labels are set per screen and not shared.
                    case "VareNr":           Column.DisplayName = "VareNr."; break;
                    case "Betegnelse":       Column.DisplayName = "Betegnelse"; break;
                    case "Antal":            Column.DisplayName = "Antal"; break;
                    case "LevAntal":         Column.DisplayName = "Lever nu"; break;
                    case "Lokation":         Column.DisplayName = "Lagersted"; break;
                    // Dim becomes "Dimensioner" here but stays "Dim" in the ledger journal, so
                    // changing one mapping does not change the other.
                    case "Dim":              Column.DisplayName = "Dimensioner"; break;
                    case "VareKøbsPris":     Column.DisplayName = "Kostpris"; break;
                    case "list_price":       Column.DisplayName = "Listepris"; break;
                    case "avance":           Column.DisplayName = "Avance"; break;
                    case "Pris":             Column.DisplayName = "Pris"; break;
                    case "RabatPct":         Column.DisplayName = "Rabat %"; break;
                    case "Enhed":            Column.DisplayName = "Enhed"; break;
                    case "Ialt":             Column.DisplayName = "I alt"; break;
                    case "note":             Column.DisplayName = "Intern note"; break;
                    case "MomsPct":          Column.DisplayName = "Moms %"; break;
                    case "Moms":             Column.DisplayName = "Moms"; break;
                    case "serial_number":    Column.DisplayName = "Serienummer"; break;
                    case "batch_number":     Column.DisplayName = "Batchnummer"; break;
                }

                if (!string.IsNullOrEmpty(Column.DisplayName)) TempList.Add(Column);
            }

            List<ColumnNameList> ReturnList = TempList.OrderBy(o => o.DisplayName).ToList();
            return ReturnList;
        }

        /// <summary>
        /// Builds the chart of accounts column list. The source names mix English and Danish, such
        /// as account_no and Beskrivelse, and each must be written exactly as stored.
        /// </summary>
        public static List<ColumnNameList> ChartOfAccounts(System.Data.DataTable DbColumns)
        {
            var TempList = new List<ColumnNameList>();

            foreach (System.Data.DataRow row in DbColumns.Rows)
            {
                var Column = new ColumnNameList();
                Column.OriginalName = System.Convert.ToString(row["COLUMN_NAME"]);
                Column.DataType = System.Convert.ToString(row["DATA_TYPE"]);

                switch (System.Convert.ToString(row["COLUMN_NAME"]))
                {
                    case "account_no":              Column.DisplayName = "KontoNr"; break;
                    case "Beskrivelse":             Column.DisplayName = "Beskrivelse"; break;
                    case "Type":                    Column.DisplayName = "Type"; break;
                    case "KontoType":               Column.DisplayName = "KontoType"; break;
                    case "tax_code":                Column.DisplayName = "Momskode id"; break;
                    case "Sammentaelling":          Column.DisplayName = "Sammentaelling"; break;
                    case "TvungenDim":              Column.DisplayName = "Tvungen Dim"; break;
                    // Blocked keeps its name as its label. After sorting it falls between
                    // Beskrivelse and KontoNr.
                    case "Blocked":                 Column.DisplayName = "Blocked"; break;
                    case "LineText":                Column.DisplayName = "Linje text"; break;
                    case "Valuta":                  Column.DisplayName = "Valuta"; break;
                    case "accrual":                 Column.DisplayName = "Periodsering"; break;
                    case "Standard_DK_Account":     Column.DisplayName = "Offentlige standardkontonr"; break;
                }

                if (!string.IsNullOrEmpty(Column.DisplayName)) TempList.Add(Column);
            }

            List<ColumnNameList> ReturnList = TempList.OrderBy(o => o.DisplayName).ToList();
            return ReturnList;
        }

        /// <summary>
        /// Builds the inventory journal column list, where the source names are lowercase or
        /// snake_case. Here only the lowercase "dato" matches, unlike the ledger and bank lists.
        /// </summary>
        public static List<ColumnNameList> InventoryJournal(System.Data.DataTable DbColumns)
        {
            var TempList = new List<ColumnNameList>();

            foreach (System.Data.DataRow row in DbColumns.Rows)
            {
                var Column = new ColumnNameList();
                Column.OriginalName = System.Convert.ToString(row["COLUMN_NAME"]);
                Column.DataType = System.Convert.ToString(row["DATA_TYPE"]);

                switch (System.Convert.ToString(row["COLUMN_NAME"]))
                {
                    case "dato":            Column.DisplayName = "Dato"; break;
                    case "annex_no":        Column.DisplayName = "BilagNr."; break;
                    case "item_number":     Column.DisplayName = "Varenummer"; break;
                    case "posting_text":    Column.DisplayName = "Tekst"; break;
                    case "quantity":        Column.DisplayName = "Antal"; break;
                    case "location_id":     Column.DisplayName = "Lagersted"; break;
                    case "amount":          Column.DisplayName = "Kostpris"; break;
                    // location_id and location_to_id produce two separate entries with different
                    // labels, so a caller can tell the source and target location apart.
                    case "location_to_id":  Column.DisplayName = "2.Lagersted"; break;
                }

                if (!string.IsNullOrEmpty(Column.DisplayName)) TempList.Add(Column);
            }

            List<ColumnNameList> ReturnList = TempList.OrderBy(o => o.DisplayName).ToList();
            return ReturnList;
        }

        /// <summary>
        /// Builds the bank reconciliation list, which keeps just three columns. For example, rows
        /// Id, Tekst, Belob and Dato give Beløb, Dato, Tekst, and Id is dropped.
        /// </summary>
        public static List<ColumnNameList> BankReconciliation(System.Data.DataTable DbColumns)
        {
            var TempList = new List<ColumnNameList>();

            foreach (System.Data.DataRow row in DbColumns.Rows)
            {
                var Column = new ColumnNameList();
                Column.OriginalName = System.Convert.ToString(row["COLUMN_NAME"]);
                Column.DataType = System.Convert.ToString(row["DATA_TYPE"]);

                switch (System.Convert.ToString(row["COLUMN_NAME"]))
                {
                    case "Dato":        Column.DisplayName = "Dato"; break;
                    case "Tekst":       Column.DisplayName = "Tekst"; break;
                    case "Belob":       Column.DisplayName = "Beløb"; break;
                }

                if (!string.IsNullOrEmpty(Column.DisplayName)) TempList.Add(Column);
            }

            List<ColumnNameList> ReturnList = TempList.OrderBy(o => o.DisplayName).ToList();
            return ReturnList;
        }

        /// <summary>
        /// Builds the work order line list, which exposes only item number and quantity. A table
        /// with neither column returns an empty list.
        /// </summary>
        public static List<ColumnNameList> WorkOrderLines(System.Data.DataTable DbColumns)
        {
            var TempList = new List<ColumnNameList>();

            foreach (System.Data.DataRow row in DbColumns.Rows)
            {
                var Column = new ColumnNameList();
                Column.OriginalName = System.Convert.ToString(row["COLUMN_NAME"]);
                Column.DataType = System.Convert.ToString(row["DATA_TYPE"]);

                switch (System.Convert.ToString(row["COLUMN_NAME"]))
                {
                    case "VareNr":          Column.DisplayName = "VareNr"; break;
                    case "Antal":           Column.DisplayName = "Antal"; break;
                }

                if (!string.IsNullOrEmpty(Column.DisplayName)) TempList.Add(Column);
            }

            List<ColumnNameList> ReturnList = TempList.OrderBy(o => o.DisplayName).ToList();
            return ReturnList;
        }

        #endregion

    }
}
