/*
 * Sets up the columns of the Head grid's first band whenever that grid raises its
 * layout-initialization event. Every column is first hidden and dropped from the column chooser,
 * and only keys listed in csd_columns are put back into the chooser. A fixed set of columns is
 * then captioned, sized, aligned and placed left to right by a running position counter, and
 * department columns are added only when the departments license flag is on. Finally shared grid
 * overrides are applied, the layout built here is stored in df_grid_display, and only then is the
 * form-name-keyed layout call made.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using System.Drawing;
using System.Data;


using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.UltraWinTabControl;

using Landaro.DAL;


using Infragistics.Win.UltraWinSchedule;
using Landaro.BusinessLogic;

using Color = System.Drawing.Color;
using Size = System.Drawing.Size;
using Landaro.Functions;

using Landaro.Utilities;



namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        private void Head_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Incremented before each placed column, so the first one (OrdreStatus) gets position
            // 1 and position 0 is never assigned here. Without departments the order ends with
            // Ialt at 15, LeveringsDato at 16 and Alfa3 at 18. With departments, department and
            // department_str take 16 and 17, and LeveringsDato through Alfa3 become 18 to 20.
            int cur_col_pos = 0;
            UltraGridBand band = Head.DisplayLayout.Bands[0];

            // Keys that stay selectable in the column chooser. Matching is exact and
            // case-sensitive, so a key spelled with different casing here is not offered. Some
            // listed columns, such as Moms, LeveringsDato, Alfa2 and Alfa3, are hidden below, so
            // the user can only bring them in through the chooser.
            string[] csd_columns = { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn",
                                     "FakKundeAtt", "LockedBy", "Valuta", "FakKundePostNr", "FakKundeLand","OrdreStatus",
                                     "Moms","Subtotal","Ialt","EANNr","EANKontakt","LevKundeNavn","LevKundeAdr1",
                                     "OrdreReference","KundeReference","PDFEmail","Alfa1","LeveringsDato","Alfa2","Alfa3" };


            DataView dv = new DataView();
            dv = DBLabelsFunc.get_form_labels(this.Name, "dk");

          

            // This loop makes hidden-by-default the rule: any column not explicitly unhidden later
            // stays invisible. That includes columns from the data source that this method never
            // mentions.
            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
                // Each pass overwrites the assignment, so for a non-empty band GridFilter.@default
                // ends up referring to the band's last column.
                GridFilter.@default = band.Columns[j];
                band.Columns[j].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // The method-group call compares each list entry with the column key using
                // string.Equals, which is an ordinal, case-sensitive test.
                if (csd_columns.Any(band.Columns[j].Key.Equals)) band.Columns[j].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }



            // These columns only get captions; none of them is unhidden here, so the text is seen
            // only if the column is shown in some other way.
            band.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";


            band.Columns["Ialt"].Header.Caption = "I alt";

            band.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            band.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            band.Columns["EANKontakt"].Header.Caption = "EAN Kontakt";
            band.Columns["EANNr"].Header.Caption = "EAN Nr.";

            cur_col_pos++;
            band.Columns["OrdreStatus"].Header.Caption = "Status";
            // Setting Width, MinWidth and MaxWidth to the same value pins the Status column at 120
            // pixels so the user cannot resize it.
            band.Columns["OrdreStatus"].Width = 120;
            band.Columns["OrdreStatus"].MinWidth = 120;
            band.Columns["OrdreStatus"].MaxWidth = 120;
            band.Columns["OrdreStatus"].Header.VisiblePosition = cur_col_pos;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            cur_col_pos++;
            band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            // This affects only this column's filter cell: the operator is drawn beside the
            // operand and the clear button is hidden.
            band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["BilagsNr"].Header.VisiblePosition = cur_col_pos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            cur_col_pos++;
            band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = cur_col_pos;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            cur_col_pos++;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = cur_col_pos;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            cur_col_pos++;
            band.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = cur_col_pos;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            cur_col_pos++;
            // No caption is set here, so the grid's default header for KundeReference is used.
            band.Columns["KundeReference"].Width = 150;
            band.Columns["KundeReference"].Header.VisiblePosition = cur_col_pos;
            band.Columns["KundeReference"].Hidden = false;
            band.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cur_col_pos++;
            band.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = cur_col_pos;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            cur_col_pos++;
            band.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = cur_col_pos;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            cur_col_pos++;
            band.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = cur_col_pos;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cur_col_pos++;
            band.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            band.Columns["FakKundeLand"].Width = 150;
            band.Columns["FakKundeLand"].Header.VisiblePosition = cur_col_pos;
            // FakKundeLand still takes position 10 while hidden, so if it is shown from the
            // chooser it appears between KundeBy and Ordretekst.
            band.Columns["FakKundeLand"].Hidden = true;
            band.Columns["FakKundeLand"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            cur_col_pos++;
            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = cur_col_pos;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cur_col_pos++;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = cur_col_pos;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cur_col_pos++;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = cur_col_pos;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // In this .NET custom pattern, ',' and '.' stand for the group and decimal separators.
            // The actual characters come from the FormatInfo on the next line, so 1234567.5 shows
            // with grouping and two decimals, in the separators that tools.NumberFormat(true)
            // supplies.
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);


            cur_col_pos++;
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Width = 100;
            band.Columns["Moms"].Header.VisiblePosition = cur_col_pos;
            // Moms keeps position 14 while hidden, so Ialt stays at 15 whether or not Moms is ever
            // shown.
            band.Columns["Moms"].Hidden = true;
            band.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Moms"].Format = "###,###,###,##0.00";
            band.Columns["Moms"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);


            cur_col_pos++;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = cur_col_pos;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Ialt"].Format = "###,###,###,##0.00";
            band.Columns["Ialt"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            // The whole block, counter increments included, runs only when the departments module
            // is licensed. This is why the positions of the remaining columns differ by two
            // between the two cases.
            if (LicenseUtils.ModDepartments)
            {
                cur_col_pos++;

                band.Columns["department"].Width = 100;
                band.Columns["department"].Header.VisiblePosition = cur_col_pos;
                band.Columns["department"].Hidden = true;
                band.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // The raw department column is hidden and kept out of the chooser; department_str
                // is the one offered to the user.
                band.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                cur_col_pos++;

                // department_str is added as an unbound column only when the key is missing, so
                // repeated layout initialization does not add it twice.
                if (!band.Columns.Exists("department_str")) band.Columns.Add("department_str");
                band.Columns["department_str"].Header.Caption = "Afdeling";
                band.Columns["department_str"].Width = 100;
                band.Columns["department_str"].Header.VisiblePosition = cur_col_pos;
                band.Columns["department_str"].Hidden = true;
                band.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // Disabling activation keeps the derived department text read-only in the grid.
                band.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            }
            // This increment runs in both cases, giving LeveringsDato position 16 without
            // departments and 18 with them.
            cur_col_pos++;

            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = cur_col_pos;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            cur_col_pos++;
            band.Columns["Alfa2"].Header.Caption = "Tekst(1)";
            band.Columns["Alfa2"].Width = 150;
            band.Columns["Alfa2"].Header.VisiblePosition = cur_col_pos;
            band.Columns["Alfa2"].Hidden = true;
            band.Columns["Alfa2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            cur_col_pos++;
            band.Columns["Alfa3"].Header.Caption = "Tekst(2)";
            band.Columns["Alfa3"].Width = 150;
            band.Columns["Alfa3"].Header.VisiblePosition = cur_col_pos;
            band.Columns["Alfa3"].Hidden = true;
            band.Columns["Alfa3"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // This runs after every column has been configured, so the overrides apply to the
            // finished column set.
            ultragrid.set_grid_override_settings(Head, true, true, true, true, null, null);

            // The layout as built in this method is captured before the next call runs, so
            // df_grid_display holds the code-defined arrangement rather than whatever that call
            // produces.
            df_grid_display = ultragrid.get_displaylayout(Head);

            ultragrid.sel_displaylayout(Head, this.Name);
        }

    }





}
