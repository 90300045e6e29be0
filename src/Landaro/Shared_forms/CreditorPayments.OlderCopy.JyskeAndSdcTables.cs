/*
 * Builds empty DataTable schemas for seven fixed-field record layouts, one static method per
 * layout. Each method creates a fresh table and appends string columns named Felt1 upward in
 * order. Each column is set to reject DBNull, has a maximum length and has a default value, and
 * the table is returned with no rows. The methods share no state and need no call order. Each
 * layout differs in its field count and widths and gives Felt1 its own fixed default, so a row
 * made with NewRow starts with every constant field already filled.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Landaro.Shared_forms {


    public partial class CreditorPayments:System.Windows.Forms.Form {
        #region Create record types
        /// <summary>
        /// Returns a 35-column layout. If every field is filled to its limit, a row spans 819
        /// characters. Only Felt1, Felt2, Felt6, Felt8, Felt11 and Felt35 carry non-empty defaults.
        /// Every other field starts as an empty string until it is assigned.
        /// </summary>
        private static DataTable CreateTableToJyske_Indland_index1() {
            // Each call builds a new table, so rows added to one returned table never show up in a
            // table returned by another call.
            DataTable myDataTable = new DataTable();
            myDataTable.Clear();
            // create the headers
            DataColumn column = new DataColumn("Felt1");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            // With AllowDBNull off, a row that holds DBNull in this column is rejected with
            // NoNullAllowedException. The empty or fixed DefaultValue given to every column is
            // what lets a row from NewRow pass this check without every field being set by hand.
            column.AllowDBNull = false;
            // MaxLength applies because the column holds strings. Assigning a 15-character value
            // throws ArgumentException rather than cutting the value down, so callers must trim or
            // validate text before they store it here.
            column.MaxLength = 14;
            // The default is exactly 14 characters long, so it fills the whole field. A row made
            // with NewRow keeps this constant unless the caller overwrites it.
            column.DefaultValue = "IB030202000006";
            // added column to the table
            myDataTable.Columns.Add(column);
            // If Felt1 is filled to its 14-character limit, this field starts at character 14. The
            // column's ordinal is 1, its Felt number minus one, because columns are appended in
            // order.
            column = new DataColumn("Felt2");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            column.MaxLength = 4;
            // Keeping this as a string preserves the leading zeros. Parsed as a number, the same
            // text would become 1 and would no longer fill the 4-character field.
            column.DefaultValue = "0001";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt3");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 8;
            // An empty-string default rather than no default means an unset Felt3 still passes the
            // non-null rule. The field silently stays blank instead of throwing, so a missing
            // value is not caught here.
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt4");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt5");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // A 3-character field. In the table from CreateTableToJyske_FI_index1, the Felt5 at
            // the same position is only 1 character and defaults to "2", so the two layouts part
            // ways from this point.
            column.MaxLength = 3;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt6");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            // Felt6 and Felt8 both default to the single character "2". Because each limit is 1,
            // any longer replacement throws on assignment.
            column.DefaultValue = "2";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt7");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // With every earlier field at its limit, this 15-character field starts at character
            // 44 and ends before character 59.
            column.MaxLength = 15;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt8");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            column.DefaultValue = "2";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt9");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt10");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 10;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt11");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            // A 1-character field defaulting to "1". It sits at character 74 when the fields
            // before it are full.
            column.DefaultValue = "1";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt12");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            // This 35-character field starts at character 75 when Felt1 to Felt11 are full. It is
            // followed by three 32-character fields, Felt13 to Felt15.
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt13");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt14");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt15");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt16");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // A short 4-character field between two wider text fields. Its value must be four
            // characters or fewer, and it stays empty unless set.
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt17");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt18");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);

            // Builds Felt19 to Felt23 in one loop. Each name comes from i, so the sequence runs on
            // unbroken from Felt18 and hands over to Felt24. Widening the bounds to 18 or 24 would
            // add a name that already exists and make Columns.Add throw DuplicateNameException.
            for (int i = 19; i <= 23; i++) {
                column = new DataColumn("Felt" + i.ToString());
                column.DataType = System.Type.GetType("System.String");
                column.AllowDBNull = false;
                // All five looped columns share the 35-character limit, so together they take 175
                // characters, from character 277 to 452 when the fields before them are full.
                column.MaxLength = 35;
                column.DefaultValue = "";
                myDataTable.Columns.Add(column);
            }

            // Added after the loop, so its ordinal is 23. It starts a written-out run of
            // 35-character columns that is broken only by the 3-character Felt29.
            column = new DataColumn("Felt24");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt25");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt26");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt27");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt28");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt29");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // A 3-character field inside a long run of 35-character fields. With everything before
            // it full, it covers characters 627 to 629.
            column.MaxLength = 3;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt30");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt31");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt32");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt33");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt34");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt35");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            // The default is a run of spaces within the 14-character limit rather than an empty
            // string, so a row that leaves Felt35 untouched holds blanks.
            column.DefaultValue = "              ";
            myDataTable.Columns.Add(column);

            // The returned table has 35 columns and no rows. Each column's ordinal is its Felt
            // number minus one, and its widths add up to 819 characters.
            return myDataTable;

        }

        /// <summary>
        /// Returns a 27-column layout whose widths add up to 814 characters. Felt1 to Felt4 have
        /// the same widths as in CreateTableToJyske_Indland_index1, and Felt2 has the same "0001"
        /// default. After that the fields differ in width and position.
        /// </summary>
        private static DataTable CreateTableToJyske_FI_index1() {
            DataTable myDataTable = new DataTable();
            myDataTable.Clear();
            // create the headers
            DataColumn column = new DataColumn("Felt1");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            // Another 14-character constant that fills the field. It is not the same as the Felt1
            // default in CreateTableToJyske_Indland_index1, which is what sets rows of the two
            // tables apart.
            column.DefaultValue = "IB030207000002";
            // added column to the table
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt2");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "0001";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt3");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 8;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt4");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt5");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            // A 1-character field defaulting to "2". It is the only other non-empty default in
            // this table besides Felt1 and Felt2.
            column.DefaultValue = "2";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt6");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 15;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt7");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // A 2-character field. With everything before it full it covers characters 56 and 57,
            // and it is followed by a 19-character field at character 58.
            column.MaxLength = 2;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt8");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 19;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt9");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt10");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 10;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt11");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // This Felt11 is 8 characters and empty by default. Its counterpart in the other Jyske
            // layout is 1 character and defaults to "1", so values cannot be copied across by name
            // alone.
            column.MaxLength = 8;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt12");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt13");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt14");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // This 35-character column starts a run of twelve equal columns, Felt14 to Felt25,
            // that takes 420 characters, from character 163 to 583. Here they are written out one
            // by one rather than looped, and any added copy must keep the names unique.
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt15");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt16");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt17");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt18");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt19");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt20");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt21");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt22");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt23");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt24");
            column.DataType = System.Type.GetType("System.String"); 
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt25");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt26");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // A 16-character field that breaks the 35-character run. With everything before it
            // full, it covers characters 583 to 598.
            column.MaxLength = 16;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt27");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // At 215 characters this is the widest field in the table, and it brings the full row
            // to 814 characters.
            column.MaxLength = 215;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            return myDataTable;
        }
        /// <summary>
        /// Returns an 8-column layout whose widths add up to 871 characters. Only Felt1 has a
        /// non-empty default, so every other field is blank until set.
        /// </summary>
        private static DataTable CreateTableToJyske_slut_record() {
            DataTable myDataTable = new DataTable();
            myDataTable.Clear();
            // create the headers
            DataColumn column = new DataColumn("Felt1");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            // A 14-character constant that fills Felt1 completely. It is unlike the Felt1 defaults
            // of the two other 14-character layouts above.
            column.DefaultValue = "IB999999999999";
            // added column to the table
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt2");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // An 8-character field starting at character 14 when Felt1 is full, followed by a
            // 6-character and a 14-character field.
            column.MaxLength = 8;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt3");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 6;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt4");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt5");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // A 64-character field. With the fields before it full it covers characters 42 to 105.
            column.MaxLength = 64;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt6");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // Felt6 to Felt8 are 255 characters each. Together they take 765 of the row's 871
            // characters, starting at character 106.
            column.MaxLength = 255;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt7");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 255;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt8");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 255;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            // The returned table has eight empty-default columns after Felt1. A row from NewRow
            // needs only the caller's own values added.
            return myDataTable;
        }

        /// <summary>
        /// Returns a 10-column layout whose widths add up to 95 characters. Felt1 is a single
        /// character here, not the 4- or 14-character leading fields of the other layouts.
        /// </summary>
        private static DataTable CreateTableToSDC_Indland_kort_record() {
            DataTable myDataTable = new DataTable();
            myDataTable.Clear();
            // create the headers
            DataColumn column = new DataColumn("Felt1");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            // A one-character string default. Kept as text, it passes the 1-character limit, and
            // NewRow stores it unchanged.
            column.DefaultValue = "3";
            // added column to the table
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt2");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt3");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 6;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt4");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 15;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt5");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            // The single character "N" is the default, so a row made with NewRow holds "N" here
            // until the caller replaces it with another one-character value.
            column.DefaultValue = "N";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt6");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 20;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt7");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt8");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 10;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt9");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            // The default is four spaces, which is exactly the 4-character limit. An untouched row
            // therefore holds blanks of full width rather than an empty string.
            column.DefaultValue = "    ";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt10");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 20;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            // The returned table has 10 columns. If every field is filled to its limit, Felt10
            // ends the row at character 95.
            return myDataTable;
        }

        /// <summary>
        /// Returns a 19-column layout whose widths add up to 282 characters. Felt2 and Felt4 to
        /// Felt11 match CreateTableToSDC_Indland_lang_wait_record in width. Felt1 is 1 character
        /// with default "6" instead of 4 characters, and Felt3 is 6 characters instead of 8.
        /// </summary>
        private static DataTable CreateTableToSDC_Indland_lang_straks_record() {
            DataTable myDataTable = new DataTable();
            myDataTable.Clear();
            // create the headers
            DataColumn column = new DataColumn("Felt1");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            column.DefaultValue = "6";
            // added column to the table
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt2");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt3");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 6;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt4");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 15;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt5");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            column.DefaultValue = "N";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt6");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 20;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt7");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            // A second one-character "N" default, after the one in Felt5. Both keep their value
            // unless overwritten.
            column.DefaultValue = "N";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt8");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 18;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt9");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt10");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt11");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt12");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // Felt12 to Felt14, at 18, 32 and 32 characters, have no match in
            // CreateTableToSDC_Indland_lang_wait_record. Because of them, the "001" field here is
            // Felt18 while in that layout it is Felt14, so code that picks fields by name must use
            // the right number for each table.
            column.MaxLength = 18;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt13");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt14");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt15");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt16");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt17");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 10;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt18");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 3;
            // The 3-character "001" default keeps its leading zeros because the column is a
            // string. With every earlier field full, it starts at character 244.
            column.DefaultValue = "001";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt19");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // The final 35-character field. It ends the row at character 282 when all fields are
            // full.
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            return myDataTable;
        }
        /// <summary>
        /// Returns a 15-column layout whose widths add up to 201 characters. It has the same field
        /// order as the straks layout above, minus that layout's three extra columns.
        /// </summary>
        private static DataTable CreateTableToSDC_Indland_lang_wait_record() {
            /*
             * Felt 14 = Betalingsmetode (normalt 001)
            */

            DataTable myDataTable = new DataTable();
            myDataTable.Clear();
            // create the headers
            DataColumn column = new DataColumn("Felt1");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            // A 4-character default that fills Felt1 exactly, unlike the 1-character Felt1 of the
            // other SDC Indland layouts.
            column.DefaultValue = "K061";
            // added column to the table
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt2");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt3");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // Felt3 is 8 characters here but 6 in both CreateTableToSDC_Indland_kort_record and
            // CreateTableToSDC_Indland_lang_straks_record, so the same value may fit one table and
            // throw in another.
            column.MaxLength = 8;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt4");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 15;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt5");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            column.DefaultValue = "N";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt6");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 20;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt7");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            column.DefaultValue = "N";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt8");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 18;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt9");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt10");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 32;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt11");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt12");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // A 4-character field that sits where the straks layout has its 18-character Felt12.
            // With everything before it full, it starts at character 149.
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt13");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 10;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt14");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 3;
            // With every earlier field full, this 3-character field starts at character 163. As a
            // string default, its leading zeros stay intact.
            column.DefaultValue = "001";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt15");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // The final 35-character field, ending the row at character 201.
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            return myDataTable;
        }

        /// <summary>
        /// Returns a 39-column layout whose widths add up to 922 characters, the widest total in
        /// this class. Felt1 defaults to a 4-character constant that fills it.
        /// </summary>
        private static DataTable CreateTableToSDC_Udland_record() {
            DataTable myDataTable = new DataTable();
            myDataTable.Clear();
            // create the headers
            DataColumn column = new DataColumn("Felt1");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "K037";
            // added column to the table
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt2");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 8;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt3");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 3;
            // A 3-character "001" default that keeps its zeros as text. It starts at character 12
            // when Felt1 and Felt2 are full.
            column.DefaultValue = "001";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt4");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt5");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // A 35-character field. With the fields before it full it covers characters 29 to 63,
            // and it is followed by alternating 3- and 14-character fields, Felt6 to Felt9.
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt6");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 3;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt7");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt8");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 3;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt9");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt10");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            // This column starts a run of eighteen 35-character columns, Felt10 to Felt27, written
            // out one by one. Together they take 630 characters, from character 98 to 728.
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt11");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt12");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt13");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt14");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt15");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt16");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt17");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt18");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt19");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt20");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt21");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt22");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt23");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt24");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt25");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt26");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt27");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 35;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt28");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            // Felt28 and Felt31 default to "N", and Felt33 defaults to "1". Each is a 1-character
            // field, so a longer replacement throws ArgumentException.
            column.DefaultValue = "N";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt29");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 10;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt30");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt31");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            column.DefaultValue = "N";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt32");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 14;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt33");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            column.DefaultValue = "1";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt34");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 1;
            // This 1-character field has an empty default, unlike its 1-character neighbours. It
            // stays blank unless set.
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt35");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 2;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt36");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 4;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt37");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            column.MaxLength = 6;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt38");
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // At 90 characters this is the widest field here. With everything before it full, it
            // starts at character 782.
            column.MaxLength = 90;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            column = new DataColumn("Felt39");
            // Then some of it's properties
            column.DataType = System.Type.GetType("System.String");
            column.AllowDBNull = false;
            // The last field, 50 characters wide, starting at character 872 and ending the row at
            // 922 when all fields are full.
            column.MaxLength = 50;
            column.DefaultValue = "";
            myDataTable.Columns.Add(column);
            // The returned table has 39 columns and no rows, with each column's ordinal equal to
            // its Felt number minus one.
            return myDataTable;
        }

        #endregion
    }
}
