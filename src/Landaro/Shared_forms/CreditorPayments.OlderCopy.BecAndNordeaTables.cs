/*
 * Builds empty DataTable schemas, one per payment record layout, each made entirely of string
 * columns in a fixed order. Every method is static, so it uses no form state; each call returns a
 * new, independent table with no rows, and the methods can be called in any order. Every column
 * refuses DBNull, caps its text with MaxLength and defaults to an empty string, with two
 * exceptions: the StraksOverfor column defaults to "0", and the Felt1 column of the start-record
 * table has a fixed literal default. Placeholder columns are named with their 1-based position in
 * the table, so the column order is part of the layout and must be kept.
 */
using System;
using System.Data;
using System.Security.Permissions;
using System.Windows.Forms;
namespace Landaro.Shared_forms
{
public partial class CreditorPayments : System.Windows.Forms.Form
{
    /// <summary>
    /// Returns a 38-column table. The numbered placeholders show the positions: PayType is column
    /// 1, KortRef is 11, Resv12 to Resv19 are 12 to 19, Kvittering is 20, Resv21 to Resv25 are 21
    /// to 25, Bemrk1 and Bemrk2 are 26 and 27, Altafs28 to Altafs32 are 28 to 32, and Text1 to
    /// Text6 are 33 to 38. Inserting, removing or reordering a column moves every later position,
    /// so those numbered names would no longer match.
    /// </summary>
    private static System.Data.DataTable CreateTableToBEC_ERH356()
    {
        // The local is built fresh on each call and returned to the caller. No table is cached
        // between calls, so rows added by one caller never appear in a table returned later.
        System.Data.DataTable DTremADB = new System.Data.DataTable();
        // The table was just created, so Clear finds no rows. The table leaves this method with
        // its schema only.
        DTremADB.Clear();
        System.Data.DataColumn DC1 = new System.Data.DataColumn("PayType");
        // Type.GetType("System.String") resolves to the same type as typeof(string). Every column
        // in this file uses it, so each cell holds a string, numbers and dates included.
        DC1.DataType = System.Type.GetType("System.String");
        // Non-null columns make assigning DBNull to a cell throw. The empty-string default set
        // below is what lets a row created with NewRow be added without filling every column.
        DC1.AllowDBNull = false;
        // For a string column, assigning a longer value throws instead of truncating it. Shorter
        // values are stored as given and are not padded, so any fixed-width padding has to happen
        // when the rows are written out.
        DC1.MaxLength = 6;
        DC1.DefaultValue = "";
        // Adding a column whose name already exists in the table throws. Every column name in each
        // table here is therefore distinct, including the names built in loops.
        DTremADB.Columns.Add(DC1);

        DC1 = new System.Data.DataColumn("FromKonto");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 14;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("MyRef");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ToKonto");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 14;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ToCreditorName");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Frekvens");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 2;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("AntalGange");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 2;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("SlutDato");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 8;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Belob");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 12;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("BetalingsDato");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 8;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KortRef");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Eight placeholder columns, Resv12 to Resv19. The loop counter is both the name suffix
        // and the column's position, so the loop starts at 12, right after KortRef in column 11.
        for (Int32 i = 12; i <= 19; i++)
        {
            DC1 = new System.Data.DataColumn("Resv" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        // Kvittering is column 20 and holds only one character, so assigning a two-character value
        // throws.
        DC1 = new System.Data.DataColumn("Kvittering");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Resv21 to Resv25 take columns 21 to 25. Together with the earlier loop, Kvittering is
        // the only column in the range 12 to 25 that is not a placeholder.
        for (Int32 i = 21; i <= 25; i++)
        {
            DC1 = new System.Data.DataColumn("Resv" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        DC1 = new System.Data.DataColumn("Bemrk1");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Bemrk2");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Altafs28 to Altafs32 keep the same position-numbered naming as the Resv placeholders.
        // Here columns 28 to 32 follow Bemrk2 in column 27.
        for (Int32 i = 28; i <= 32; i++)
        {
            DC1 = new System.Data.DataColumn("Altafs" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        // Text1 to Text6 take the last six columns, 33 to 38, each up to 35 characters.
        DC1 = new System.Data.DataColumn("Text1");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Text2");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Text3");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Text4");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Text5");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Text6");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);

        // The schema is complete at this point. Column positions are fixed by the order of the Add
        // calls above, not by the column names.
        return DTremADB;
    }
    /// <summary>
    /// Returns a 20-column table whose columns are the same, with the same lengths and defaults, as
    /// the first 20 columns of the ERH356 table, from PayType through Kvittering. It has none of
    /// the Bemrk, Altafs or Text columns. A change to a shared column in one builder is not carried
    /// over to the other.
    /// </summary>
    private static System.Data.DataTable CreateTableToBEC_FI_GIRO()
    {
        System.Data.DataTable DTremADB = new System.Data.DataTable();
        DTremADB.Clear();
        // PayType allows six characters here, while the same-named column in the last
        // table-building method allows only two. The limits are set per table and are not shared.
        System.Data.DataColumn DC1 = new System.Data.DataColumn("PayType");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 6;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);

        DC1 = new System.Data.DataColumn("FromKonto");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 14;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("MyRef");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ToKonto");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 14;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ToCreditorName");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Frekvens");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 2;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("AntalGange");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 2;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("SlutDato");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 8;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Belob");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 12;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("BetalingsDato");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 8;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KortRef");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Placeholders Resv12 to Resv19 again sit at columns 12 to 19, after KortRef in column 11.
        for (Int32 i = 12; i <= 19; i++)
        {
            DC1 = new System.Data.DataColumn("Resv" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        // Kvittering is the final column, number 20, with a one-character limit.
        DC1 = new System.Data.DataColumn("Kvittering");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);

        return DTremADB;
    }
    /// <summary>
    /// Returns a 36-column table. It shares the first three columns and the Bemrk and Text names
    /// with the ERH356 table but uses its own layout in between: IBAN in column 4, three AfsAdr
    /// lines in 6 to 8, SWIFT, ClearingsKode, Valuta and BelobVal in 11 to 14, bank name and
    /// address in 16 to 19, single-character codes in 20 to 25, then Bemrk1 and Bemrk2 in 26 and
    /// 27, Resv28 to Resv32 in 28 to 32 and Text1 to Text4 in 33 to 36.
    /// </summary>
    private static System.Data.DataTable CreateTableToBEC_ERH400()
    {
        System.Data.DataTable DTremADB = new System.Data.DataTable();
        DTremADB.Clear();
        // The PayType, FromKonto and MyRef limits (6, 14 and 20) match the other two tables that
        // start with PayType, so those three leading columns line up across them.
        System.Data.DataColumn DC1 = new System.Data.DataColumn("PayType");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 6;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);

        DC1 = new System.Data.DataColumn("FromKonto");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 14;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("MyRef");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // IBAN takes column 4, where the other two tables that start with PayType have ToKonto. It
        // allows 35 characters instead of 14.
        DC1 = new System.Data.DataColumn("IBAN");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ToCreditorName");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("AfsAdr1");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("AfsAdr2");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("AfsAdr3");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Belob");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 12;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("BetalingsDato");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 8;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // SWIFT holds at most 11 characters. The last table-building method gives its SWIFTKode
        // column the same limit.
        DC1 = new System.Data.DataColumn("SWIFT");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 11;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ClearingsKode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 34;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Valuta");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 3;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("BelobVal");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 12;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Resv15 is the only placeholder in this table that keeps the 35-character limit. Resv25
        // and Resv28 to Resv32 accept only one character each, so a longer value assigned to them
        // throws.
        DC1 = new System.Data.DataColumn("Resv15");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KreditorBankNavn");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KreditorBankAdr1");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KreditorBankAdr2");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KreditorBankAdr3");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // OverfoerselsType, LeveringsKode, OmkostningsKode and AdviserModtager occupy columns 20
        // to 23, with limits of 2, 1, 1 and 1 characters.
        DC1 = new System.Data.DataColumn("OverfoerselsType");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 2;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("LeveringsKode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("OmkostningsKode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("AdviserModtager");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ModtagerFax");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Resv25 is column 25, between ModtagerFax in column 24 and Bemrk1 in column 26.
        DC1 = new System.Data.DataColumn("Resv25");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Bemrk1");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Bemrk2");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Resv28 to Resv32 are added one by one rather than in a loop. They still take columns 28
        // to 32 with one-character limits.
        DC1 = new System.Data.DataColumn("Resv28");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Resv29");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Resv30");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Resv31");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Resv32");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Only Text1 to Text4 exist here, ending the table at column 36, whereas the ERH356 table
        // runs to Text6.
        DC1 = new System.Data.DataColumn("Text1");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Text2");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Text3");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Text4");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);

        // The table has 36 columns and no rows. Any rows are added by the caller.
        return DTremADB;
    }
    /// <summary>
    /// Returns a 114-column table. The position-numbered names confirm the count: Resv3 to Resv10
    /// fill 3 to 10, Resv35 and Resv36 fill 35 and 36, Resv39 to Resv42 fill 39 to 42, Resv48 is
    /// 48, and Felter95 to Felter114 fill the last 20 positions. Columns with the same names as in
    /// the other tables here often have different limits: PayType allows 2, FromKonto and MyRef
    /// allow 35, and Belob allows 15.
    /// </summary>
    private static System.Data.DataTable CreateTableToNordea()
    {
        System.Data.DataTable DTremADB = new System.Data.DataTable();
        DTremADB.Clear();
        // RecordType is column 1 and holds a single character, so PayType moves to column 2.
        System.Data.DataColumn DC1 = new System.Data.DataColumn("RecordType");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);

        DC1 = new System.Data.DataColumn("PayType");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 2;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Eight one-character placeholders, Resv3 to Resv10. The loop starts at 3 because
        // RecordType and PayType fill columns 1 and 2.
        for (Int32 i = 3; i <= 10; i++)
        {
            DC1 = new System.Data.DataColumn("Resv" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 1;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        // Landekode is column 11. The Modtager1 to Modtager4 loop that follows fills columns 12 to
        // 15.
        DC1 = new System.Data.DataColumn("Landekode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 2;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // This loop counts from 1 because its counter numbers the lines, not the table positions.
        // Modtager1 lands in column 12, so only the Resv and Felter suffixes match positions.
        for (Int32 i = 1; i <= 4; i++)
        {
            DC1 = new System.Data.DataColumn("Modtager" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        DC1 = new System.Data.DataColumn("Bankkode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 17;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ToKontoNr");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // ModtagerBank1 to ModtagerBank4 fill columns 18 to 21, after Bankkode in column 16 and
        // ToKontoNr in column 17.
        for (Int32 i = 1; i <= 4; i++)
        {
            DC1 = new System.Data.DataColumn("ModtagerBank" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        DC1 = new System.Data.DataColumn("SWIFTKode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 11;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Meddelse1 to Meddelse4 fill columns 23 to 26. The numbering continues in the Meddelse5
        // to Meddelse41 loop further down, so the two loops together produce 41 distinctly named
        // message columns, and none repeats a name.
        for (Int32 i = 1; i <= 4; i++)
        {
            DC1 = new System.Data.DataColumn("Meddelse" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        DC1 = new System.Data.DataColumn("AlternativAfsender");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // AltAfsender1 to AltAfsender3 fill columns 28 to 30, right after the one-character
        // AlternativAfsender column in column 27.
        for (Int32 i = 1; i <= 3; i++)
        {
            DC1 = new System.Data.DataColumn("AltAfsender" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        DC1 = new System.Data.DataColumn("Valuta");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 3;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Modvaerdi");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Belob allows 15 characters in this table, three more than the 12 allowed by the Belob
        // columns in the other tables with that column.
        DC1 = new System.Data.DataColumn("Belob");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 15;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Overforselsdato");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 8;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Resv35 and Resv36 fill columns 35 and 36, after Overforselsdato in column 34. FromKonto
        // then follows in column 37.
        for (Int32 i = 35; i <= 36; i++)
        {
            DC1 = new System.Data.DataColumn("Resv" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 1;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        DC1 = new System.Data.DataColumn("FromKonto");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("MyRef");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Resv39 to Resv42 fill columns 39 to 42, after MyRef in column 38. CheckLev follows in
        // column 43.
        for (Int32 i = 39; i <= 42; i++)
        {
            DC1 = new System.Data.DataColumn("Resv" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 1;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        DC1 = new System.Data.DataColumn("CheckLev");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KursRef");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 11;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KontoArtKode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 2;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("BetalingsRef");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 19;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Kurs");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 12;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Resv48 is added without a loop and sits at column 48, after Kurs in column 47.
        DC1 = new System.Data.DataColumn("Resv48");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("MeddelseNordea1");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("MeddelseNordea2");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("TekstKode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 3;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("SamlerPostnr");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 3;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("KortMeddelse");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 20;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // Thirty-seven message columns, Meddelse5 to Meddelse41, fill columns 54 to 90. For
        // example, Meddelse5 follows KortMeddelse in column 53, and 54 plus 36 gives 90 for
        // Meddelse41.
        for (Int32 i = 5; i <= 41; i++)
        {
            DC1 = new System.Data.DataColumn("Meddelse" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 35;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        // StraksOverfor is the only column in this table with a non-empty default. A new row holds
        // "0" here unless the caller assigns another value.
        DC1 = new System.Data.DataColumn("StraksOverfor");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "0";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("ModtagerIdentifikation");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("RefPrimaertDoc");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 35;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("OmkostningsKode");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 1;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        // The bound 95 + 16 is 111, so this loop adds 17 one-character columns, Felter95 to
        // Felter111. The next loop continues with 112 to 114, and the two loops together fill
        // columns 95 to 114 with no gap or repeat.
        for (Int32 i = 95; i <= (95 + 16); i++)
        {
            DC1 = new System.Data.DataColumn("Felter" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 1;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }
        for (Int32 i = 112; i <= 114; i++)
        {
            DC1 = new System.Data.DataColumn("Felter" + i.ToString());
            DC1.DataType = System.Type.GetType("System.String");
            DC1.AllowDBNull = false;
            DC1.MaxLength = 1;
            DC1.DefaultValue = "";
            DTremADB.Columns.Add(DC1);
        }

        // The finished table ends with Felter114, so its column count equals the last position
        // number, 114.
        return DTremADB;
    }
    /// <summary>
    /// Returns a six-column table named Felt1 to Felt6. Felt1 carries a fixed default, Felt2 holds
    /// 8 characters, Felt3 holds 90, and Felt4 to Felt6 each hold up to 255.
    /// </summary>
    private static System.Data.DataTable CreateTableToJyske_start_record()
    {
        System.Data.DataTable DTremADB = new System.Data.DataTable();
        DTremADB.Clear();
        System.Data.DataColumn DC1 = new System.Data.DataColumn("Felt1");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 14;
        // The default literal is exactly 14 characters, equal to MaxLength, so a row created with
        // NewRow is valid without touching Felt1. Lowering the limit below 14 would make that
        // default too long for the column.
        DC1.DefaultValue = "IB000000000000";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Felt2");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 8;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Felt3");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        // Felt3 allows 90 characters, and the three columns after it allow 255 each. Together the
        // six limits allow up to 877 characters per row.
        DC1.MaxLength = 90;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Felt4");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 255;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Felt5");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 255;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);
        DC1 = new System.Data.DataColumn("Felt6");
        DC1.DataType = System.Type.GetType("System.String");
        DC1.AllowDBNull = false;
        DC1.MaxLength = 255;
        DC1.DefaultValue = "";
        DTremADB.Columns.Add(DC1);

        // Unlike the other tables, this one uses generic Felt names and has no placeholders
        // numbered by position. Its column order still comes only from the order of the Add calls.
        return DTremADB;
    }


}
}
