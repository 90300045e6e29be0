/*
 * Builds empty DataTable schemas, one per private static method, each an ordered list of string
 * columns that reject DBNull, cap their text with MaxLength and mostly default to an empty string.
 * Each call creates a new table and returns it with zero rows, so the methods share no state and
 * need no particular call order. Column order is the order of the Columns.Add calls, and in the
 * Resv, Altafs, Felter and Felt names the number equals the column's 1-based position in its
 * table. The five tables end with 38, 20, 36, 114 and 6 columns, in the order the methods appear.
 */
#region

using System;
using System.ComponentModel;
using System.Data;

#endregion

namespace Landaro.Bank
{
    public partial class CreditorPayments
    {
        #region CreateTableToBEC_ERH356

        /// <summary>
        /// Returns a 38-column table. Its first 20 columns match the 20-column table built by the
        /// next method column for column: the same name, width and default in the same order.
        /// Columns 21 to 38 add Resv21-25, Bemrk1-2, Altafs28-32 and Text1-6.
        /// </summary>
        private static DataTable CreateTableToBEC_ERH356()
        {
            // A new table on every call means rows added to one returned table never appear in a
            // table returned by another call.
            var mytable = new DataTable();
            mytable.Clear();

            #region Pay Type

            // Every column in this table, and in the tables below, is built the same way. The type
            // is string, DBNull is refused and MaxLength sets the width. An empty-string default
            // means a row made by NewRow already meets the non-null rule.
            var myColumn = new DataColumn("PayType");

            myColumn.DataType = typeof(string);

            // With AllowDBNull false, the table rejects DBNull in this column with
            // NoNullAllowedException. The empty-string default on the following lines is what
            // keeps a cell that was never assigned legal.
            myColumn.AllowDBNull = false;

            // MaxLength limits the stored string rather than padding or cutting it. Assigning a
            // 7-character value to this 6-character column throws ArgumentException, while a
            // 3-character value is stored as 3 characters.
            myColumn.MaxLength = 6;

            myColumn.DefaultValue = "";

            // Columns.Add appends at the end, so PayType takes index 0, or position 1. Moving any
            // block below shifts the index of every column after it.
            mytable.Columns.Add(myColumn);

            #endregion

            #region FromKonto

            myColumn = new DataColumn("FromKonto");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            // FromKonto and ToKonto are both 14 characters wide in this table. The 36-column table
            // has no ToKonto, and the 114-column table widens FromKonto to 35.
            myColumn.MaxLength = 14;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region My Ref

            myColumn = new DataColumn("MyRef");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            // MyRef and KortRef are both 20 characters wide here, at positions 3 and 11.
            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ToKonto

            myColumn = new DataColumn("ToKonto");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 14;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ToCreditorName

            // At 35 characters, ToCreditorName uses the widest width in this table. The Resv,
            // Bemrk, Altafs and Text columns share it, while Kvittering at 1 is the narrowest.
            myColumn = new DataColumn("ToCreditorName");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Frekvens

            // Frekvens and AntalGange, at positions 6 and 7, both hold at most 2 characters.
            myColumn = new DataColumn("Frekvens");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 2;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region AntalGange

            myColumn = new DataColumn("AntalGange");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 2;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region SlutDato

            // Because DataType is string, nothing here checks that the 8 characters of SlutDato,
            // or of BetalingsDato further down, form a date. Any text of up to 8 characters is
            // accepted.
            myColumn = new DataColumn("SlutDato");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 8;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Belob

            // Belob is a string column too, so the amount is kept as text of at most 12
            // characters. The table performs no numeric check or arithmetic on it.
            myColumn = new DataColumn("Belob");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 12;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region BetalingsDato

            myColumn = new DataColumn("BetalingsDato");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 8;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region KortRef

            myColumn = new DataColumn("KortRef");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv12-19

            // The loop runs for i = 12 through 19 inclusive, adding eight columns, Resv12 to
            // Resv19, at positions 12 to 19, right after KortRef at position 11.
            for (var i = 12; i <= 19; i++)
            {
                myColumn = new DataColumn("Resv" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region Kvittering

            // Kvittering holds a single character and sits at position 20, between the two Resv
            // loops.
            myColumn = new DataColumn("Kvittering");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv21-25

            // Five columns, Resv21 to Resv25, take positions 21 to 25. There is no Resv20 because
            // position 20 is Kvittering, which keeps each Resv number equal to its position.
            for (var i = 21; i <= 25; i++)
            {
                myColumn = new DataColumn("Resv" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region Bemrk1

            // Bemrk1 and Bemrk2 take positions 26 and 27, so the Altafs loop that follows can
            // start its numbering at 28.
            myColumn = new DataColumn("Bemrk1");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Bemrk2

            myColumn = new DataColumn("Bemrk2");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Altafs28-32

            // For i = 28 to 32 this adds five 35-character columns at positions 28 to 32. The
            // 36-column table puts Resv28-32 at the same positions, but each of those is only 1
            // character wide.
            for (var i = 28; i <= 32; i++)
            {
                myColumn = new DataColumn("Altafs" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region Text1-6
            // Text1 to Text6 are added one at a time with identical settings, taking positions 33
            // to 38. They bring the column count to 38. Column names must be unique within a
            // table, and adding a name twice throws DuplicateNameException.
            myColumn = new DataColumn("Text1");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Text2");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Text3");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Text4");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Text5");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Text6");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);
            #endregion
            // Only the schema is returned; the table holds zero rows at this point.
            return mytable;
        }

        #endregion

        #region CreateTableToBEC_FI_GIRO

        /// <summary>
        /// Returns a 20-column table that ends at Kvittering. From PayType onward its names, order,
        /// widths and defaults equal the first 20 columns of the 38-column table. It has no Bemrk,
        /// Altafs or Text columns.
        /// </summary>
        private static DataTable CreateTableToBEC_FI_GIRO()
        {
            var mytable = new DataTable();
            mytable.Clear();

            #region Pay Type

            // These columns are built separately from the identical ones in the 38-column table. A
            // width changed here is not reflected there, so keeping the two layouts equal means
            // editing both methods.
            var myColumn = new DataColumn("PayType");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 6;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region FromKonto

            myColumn = new DataColumn("FromKonto");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 14;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region My Ref

            myColumn = new DataColumn("MyRef");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ToKonto

            myColumn = new DataColumn("ToKonto");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 14;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ToCreditorName

            myColumn = new DataColumn("ToCreditorName");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Frekvens

            myColumn = new DataColumn("Frekvens");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 2;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region AntalGange

            myColumn = new DataColumn("AntalGange");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 2;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region SlutDato

            myColumn = new DataColumn("SlutDato");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 8;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Belob

            myColumn = new DataColumn("Belob");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 12;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region BetalingsDato

            myColumn = new DataColumn("BetalingsDato");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 8;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region KortRef

            myColumn = new DataColumn("KortRef");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv12-19

            // As in the 38-column table, i runs 12 to 19 inclusive, giving eight 35-character Resv
            // columns at positions 12 to 19.
            for (var i = 12; i <= 19; i++)
            {
                myColumn = new DataColumn("Resv" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region Kvittering

            // Kvittering is the 20th and last column of this table, 1 character wide.
            myColumn = new DataColumn("Kvittering");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            return mytable;
        }

        #endregion

        #region CreateTableToBEC_ERH400

        /// <summary>
        /// Returns a 36-column table. It shares PayType, FromKonto, MyRef, ToCreditorName, Belob,
        /// BetalingsDato, Bemrk1-2 and Text1-4 with the two tables above. At position 4 it has IBAN
        /// where those tables have ToKonto. It adds AfsAdr1-3, SWIFT, ClearingsKode, Valuta,
        /// BelobVal and the KreditorBank columns.
        /// </summary>
        private static DataTable CreateTableToBEC_ERH400()
        {
            var mytable = new DataTable();
            mytable.Clear();

            #region Pay Type

            var myColumn = new DataColumn("PayType");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 6;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region FromKonto

            myColumn = new DataColumn("FromKonto");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 14;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region My Ref

            myColumn = new DataColumn("MyRef");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region IBAN

            // IBAN is 35 characters wide, where ToKonto at the same position 4 in the other two
            // tables is 14.
            myColumn = new DataColumn("IBAN");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ToCreditorName

            myColumn = new DataColumn("ToCreditorName");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region AfsAdrElementer

            // AfsAdr1, AfsAdr2 and AfsAdr3 are written out one by one at positions 6 to 8, each 35
            // characters wide.
            myColumn = new DataColumn("AfsAdr1");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("AfsAdr2");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("AfsAdr3");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Belob

            // Belob keeps the 12-character width it has in the two tables above. BelobVal at
            // position 14 uses the same width.
            myColumn = new DataColumn("Belob");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 12;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region BetalingsDato

            myColumn = new DataColumn("BetalingsDato");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 8;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region SWIFT

            // SWIFT, at position 11, holds up to 11 characters, the same width as SWIFTKode in the
            // 114-column table.
            myColumn = new DataColumn("SWIFT");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 11;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ClearingsKode

            // ClearingsKode, at position 12, is the only 34-character column built in this file.
            myColumn = new DataColumn("ClearingsKode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 34;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Valuta

            // Valuta, at position 13, allows 3 characters, matching the Valuta column of the
            // 114-column table.
            myColumn = new DataColumn("Valuta");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 3;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region BelobVal

            myColumn = new DataColumn("BelobVal");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 12;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv15

            // Resv15 stands alone at position 15 and is 35 characters wide. Resv25 and Resv28-32
            // later in this table are each 1 character wide.
            myColumn = new DataColumn("Resv15");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region BankInformation

            // KreditorBankNavn and KreditorBankAdr1-3 take positions 16 to 19, each 35 characters
            // wide.
            myColumn = new DataColumn("KreditorBankNavn");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("KreditorBankAdr1");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("KreditorBankAdr2");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("KreditorBankAdr3");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region OverfoerselsType

            // OverfoerselsType, at position 20, allows 2 characters.
            myColumn = new DataColumn("OverfoerselsType");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 2;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region LeveringsKode

            // LeveringsKode, OmkostningsKode and AdviserModtager take positions 21 to 23, each
            // limited to a single character.
            myColumn = new DataColumn("LeveringsKode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region OmkostningsKode

            myColumn = new DataColumn("OmkostningsKode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region AdviserModtager

            myColumn = new DataColumn("AdviserModtager");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ModtagerFax

            // ModtagerFax, at position 24, is 20 characters wide.
            myColumn = new DataColumn("ModtagerFax");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv25

            // Resv25 is a 1-character column at position 25, which keeps the Resv numbering equal
            // to the column position.
            myColumn = new DataColumn("Resv25");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Bemrk1

            // Bemrk1 and Bemrk2 sit at positions 26 and 27, the same positions they hold in the
            // 38-column table.
            myColumn = new DataColumn("Bemrk1");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Bemrk2

            myColumn = new DataColumn("Bemrk2");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv28-32

            // Resv28 to Resv32 are added one at a time, each 1 character wide, at positions 28 to
            // 32.
            myColumn = new DataColumn("Resv28");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Resv29");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Resv30");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Resv31");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Resv32");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Text1-4
            // Text1 to Text4 take positions 33 to 36. This table has no Text5 or Text6, so it ends
            // at 36 columns.
            myColumn = new DataColumn("Text1");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Text2");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Text3");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Text4");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            // The 36-column schema is returned with zero rows.
            return mytable;
        }

        #endregion

        #region CreateTableToNordea

        /// <summary>
        /// Returns the largest table, with 114 columns. RecordType is at position 1 and PayType is
        /// only 2 wide, against 6 in the tables above. Resv3-10, Resv35-36, Resv39-42, Resv48 and
        /// Felter95-114 each sit at the position their number gives, so counting the columns before
        /// one of them checks the layout after an edit.
        /// </summary>
        private static DataTable CreateTableToNordea()
        {
            var mytable = new DataTable();
            mytable.Clear();

            #region RecordType

            var myColumn = new DataColumn("RecordType");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            // RecordType holds a single character and is the first column, ahead of PayType.
            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region PayType

            // PayType here is 2 characters wide, against 6 in the other tables that have a PayType
            // column.
            myColumn = new DataColumn("PayType");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 2;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv3-10

            // For i = 3 to 10 this adds eight 1-character columns, Resv3 to Resv10, at positions 3
            // to 10.
            for (var i = 3; i <= 10; i++)
            {
                myColumn = new DataColumn("Resv" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 1;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region Landekode

            // Landekode, at position 11, holds 2 characters.
            myColumn = new DataColumn("Landekode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 2;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Modtager

            // Modtager1 to Modtager4 take positions 12 to 15, each 35 characters wide.
            for (var i = 1; i <= 4; i++)
            {
                myColumn = new DataColumn("Modtager" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region BankKode

            // The name is spelled Bankkode. At position 16 with a width of 17, it is the only
            // 17-character column in this file.
            myColumn = new DataColumn("Bankkode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 17;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ToKontoNr

            // ToKontoNr, at position 17, is 35 characters wide, much wider than the 14-character
            // ToKonto in the 38- and 20-column tables.
            myColumn = new DataColumn("ToKontoNr");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ModtagerBank

            // ModtagerBank1 to ModtagerBank4 take positions 18 to 21. SWIFTKode is added after the
            // loop, at position 22.
            for (var i = 1; i <= 4; i++)
            {
                myColumn = new DataColumn("ModtagerBank" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            myColumn = new DataColumn("SWIFTKode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 11;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Meddelse1-4

            // Meddelse1 to Meddelse4 take positions 23 to 26. The series resumes at Meddelse5 in
            // position 54, so unlike the Resv names these numbers do not give the position.
            for (var i = 1; i <= 4; i++)
            {
                myColumn = new DataColumn("Meddelse" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }


            #endregion

            #region AlternativAfsender

            // AlternativAfsender, at position 27, holds one character. It is followed by
            // AltAfsender1-3 at positions 28 to 30, each 35 wide.
            myColumn = new DataColumn("AlternativAfsender");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region AltAfsender

            for (var i = 1; i <= 3; i++)
            {
                myColumn = new DataColumn("AltAfsender" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region Valuta

            // Valuta, at position 31, allows 3 characters, and Modvaerdi at position 32 allows 1.
            myColumn = new DataColumn("Valuta");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 3;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Modvaerdi

            myColumn = new DataColumn("Modvaerdi");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Belob

            // Belob here is 15 characters wide, three more than the 12 used in the other three
            // tables.
            myColumn = new DataColumn("Belob");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 15;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Overforselsdato

            // Overforselsdato, at position 34, is 8 characters of unchecked text, like the date
            // columns of the other tables.
            myColumn = new DataColumn("Overforselsdato");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 8;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv35-36

            // Two 1-character columns, Resv35 and Resv36, fill positions 35 and 36.
            for (var i = 35; i <= 36; i++)
            {
                myColumn = new DataColumn("Resv" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 1;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region FromKonto

            // FromKonto is at position 37 and MyRef at position 38, both 35 wide here. Elsewhere
            // FromKonto is 14 and MyRef 20.
            myColumn = new DataColumn("FromKonto");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region MyRef

            myColumn = new DataColumn("MyRef");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv39-42


            // For i = 39 to 42 this adds four 1-character columns at positions 39 to 42.
            for (var i = 39; i <= 42; i++)
            {
                myColumn = new DataColumn("Resv" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 1;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region CheckLev

            // CheckLev, at position 43, holds a single character.
            myColumn = new DataColumn("CheckLev");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region KursRef

            // KursRef, at position 44, is 11 characters wide, and KontoArtKode at position 45 is
            // 2.
            myColumn = new DataColumn("KursRef");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 11;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region KontoArtKode

            myColumn = new DataColumn("KontoArtKode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 2;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region BetalingsRef

            // BetalingsRef, at position 46, is the only 19-character column in this file.
            myColumn = new DataColumn("BetalingsRef");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 19;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Kurs

            // Kurs, at position 47, is stored as text of at most 12 characters, with no numeric
            // check.
            myColumn = new DataColumn("Kurs");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 12;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Resv48

            // Resv48 is a single 1-character column at position 48.
            myColumn = new DataColumn("Resv48");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region MeddelseNordea1-2

            // The two columns added here sit at positions 49 and 50. They are 20 characters wide,
            // not the 35 used by Meddelse1-41.
            myColumn = new DataColumn("MeddelseNordea1");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("MeddelseNordea2");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region TekstKode

            // TekstKode at position 51 and SamlerPostnr at position 52 both allow 3 characters.
            myColumn = new DataColumn("TekstKode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 3;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region SamlerPostnr

            myColumn = new DataColumn("SamlerPostnr");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 3;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region KortMeddelse

            // KortMeddelse, at position 53, is 20 characters wide.
            myColumn = new DataColumn("KortMeddelse");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 20;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region Meddelse5-41

            // i runs 5 to 41 inclusive, 41 - 5 + 1 = 37 columns, at positions 54 to 90. Together
            // with Meddelse1-4, this completes the Meddelse1-41 series in two separate places in
            // the table.
            for (var i = 5; i <= 41; i++)
            {
                myColumn = new DataColumn("Meddelse" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 35;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            #endregion

            #region StraksOverfor

            // StraksOverfor, at position 91, holds a single character.
            myColumn = new DataColumn("StraksOverfor");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            // Unlike the empty defaults around it, this column defaults to "0", which fills its
            // one allowed character. A new row therefore never has this cell blank unless it is
            // set that way.
            myColumn.DefaultValue = "0";

            mytable.Columns.Add(myColumn);

            #endregion

            #region ModtagerIdentifikation

            // ModtagerIdentifikation and RefPrimaertDoc take positions 92 and 93, each 35
            // characters wide.
            myColumn = new DataColumn("ModtagerIdentifikation");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region RefPrimaertDoc

            myColumn = new DataColumn("RefPrimaertDoc");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 35;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region OmkostningsKode

            // OmkostningsKode, at position 94, has the same 1-character width as the column of
            // that name in the 36-column table.
            myColumn = new DataColumn("OmkostningsKode");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 1;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            #region FelterNordea95-114
            // Two loops with identical settings add Felter95-111 (17 columns) and Felter112-114 (3
            // columns). That makes 20 one-character columns at positions 95 to 114. The result is
            // the same as one loop as long as the ranges stay contiguous and in order.
            for (var i = 95; i <= 111; i++)
            {
                myColumn = new DataColumn("Felter" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 1;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }

            for (var i = 112; i <= 114; i++)
            {
                myColumn = new DataColumn("Felter" + i);

                myColumn.DataType = typeof(string);

                myColumn.AllowDBNull = false;

                myColumn.MaxLength = 1;

                myColumn.DefaultValue = "";

                mytable.Columns.Add(myColumn);
            }
            #endregion

            // The 114-column schema is returned with zero rows.
            return mytable;
        }

        #endregion

        #region CreateTableToJyske_start_record

        /// <summary>
        /// Returns a 6-column table named Felt1 to Felt6 with widths 14, 8, 90, 255, 255 and 255.
        /// It shares no column names with the other four tables and is the only one with a
        /// non-empty default in its first column.
        /// </summary>
        private static DataTable CreateTableToJyske_start_record()
        {
            var mytable = new DataTable();
            mytable.Clear();

            #region Felt1-6

            var myColumn = new DataColumn("Felt1");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 14;

            // This default has exactly 14 characters, filling Felt1's MaxLength of 14. Every row
            // made by NewRow starts with it, so an untouched Felt1 is never blank.
            myColumn.DefaultValue = "IB000000000000";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Felt2");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            // Felt2 is limited to 8 characters and starts empty.
            myColumn.MaxLength = 8;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);


            myColumn = new DataColumn("Felt3");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            // Felt3 allows up to 90 characters, a width no other table in this file uses.
            myColumn.MaxLength = 90;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Felt4");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            // Felt4, Felt5 and Felt6 are each 255 characters wide, the largest MaxLength in this
            // file. A longer value still throws ArgumentException on assignment.
            myColumn.MaxLength = 255;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Felt5");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 255;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            myColumn = new DataColumn("Felt6");

            myColumn.DataType = typeof(string);

            myColumn.AllowDBNull = false;

            myColumn.MaxLength = 255;

            myColumn.DefaultValue = "";

            mytable.Columns.Add(myColumn);

            #endregion

            // The 6-column schema is returned with zero rows.
            return mytable;
        }

        #endregion
    }
}
