/*
 * Sets up the header grid's first band when the grid initializes its layout. It first hides every
 * column, adds a filter icon to each, and leaves only a preferred list of keys in the column
 * chooser. Then it sets caption, width, alignment, visibility and number format for a fixed
 * sequence of columns, numbering their positions with a running counter. Archive mode and the
 * departments license change which columns get positions. Last, it applies grid overrides, saves
 * the code-built layout as the default, and loads the layout stored for this form.
 */
using System;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.Data;
using Landaro.Salg;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Reports;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        private void Head_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // Running visible position, raised before each positioned column, so OrdreStatus gets
            // 1, BilagsNr 2 and so on up to Alfa1 at 11; hidden columns such as FakKundeLand also
            // take a number.
            int k = 0;

            // Only band 0 is configured; any child bands keep their own defaults.
            UltraGridBand band = Head.DisplayLayout.Bands[0];

            // Keys are matched with exact, case-sensitive Equals in the loop below. Listed columns
            // not re-shown later, such as Valuta or EANNr, start hidden but can be turned on
            // through the column chooser.
            string[] col_prefer_visible = { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "FakKundeAtt", "LockedBy", "Valuta", "FakKundePostNr", "FakKundeLand", "OrdreStatus", "Moms", "Subtotal", "Ialt", "EANNr", "EANKontakt", "LevKundeNavn", "LevKundeAdr1", "OrdreReference", "KundeReference", "PDFEmail", "Alfa1", "LeveringsDato", "Alfa2", "Alfa3" };

            DataView view = new DataView();
            // Label data is requested by this form's Name together with the code "dk".
            view = DBLabelsFunc.get_form_labels(this.Name, "dk");

            //define columns visible or not
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Hiding everything first means only columns set Hidden = false further down
                // appear initially; every other column, including ones added by the data source,
                // stays hidden.
                band.Columns[i].Hidden = true;                                                                                   //hide all columns
                // The filter icon goes onto every column, hidden or not, so it is already there if
                // a column is later shown.
                GridFilter.ev_load_FilterIcon(band.Columns[i]);
                // Each column starts excluded from the chooser, and the check below opens it again
                // only for preferred keys.
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                // Array.Exists runs the lambda immediately inside this iteration, so capturing i
                // reads the current column.
                if (Array.Exists(col_prefer_visible, x => band.Columns[i].Key.Equals(x)))
                {
                    band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;          //only preferred columns may be selected or deselected
                }                
            }


            //define columns captions
            band.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            band.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            band.Columns["EANKontakt"].Header.Caption = "EAN Kontakt";
            band.Columns["EANNr"].Header.Caption = "EAN Nr.";


            //OrdreStatus
            k = k + 1;
            band.Columns["OrdreStatus"].Header.Caption = "Status";
            // Width, MinWidth and MaxWidth are all 120, which fixes the Status column so users
            // cannot resize it.
            band.Columns["OrdreStatus"].Width = 120;
            band.Columns["OrdreStatus"].MinWidth = 120;
            band.Columns["OrdreStatus"].MaxWidth = 120;
            band.Columns["OrdreStatus"].Header.VisiblePosition = k;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //BilagsNr
            k = k + 1;
            band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            // The filter row for BilagsNr shows neither a clear button nor an operator selector,
            // leaving only the value entry.
            band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            band.Columns["BilagsNr"].Header.VisiblePosition = k;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            //BilagsDato
            k = k + 1;
            band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = k;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            //FakKundeNr
            k = k + 1;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = k;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            //FakKundeNavn
            k = k + 1;
            band.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = k;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;



            //KundeReference
            k = k + 1;
            // No caption is set here, so KundeReference keeps its existing header text.
            band.Columns["KundeReference"].Width = 150;
            band.Columns["KundeReference"].Header.VisiblePosition = k;
            band.Columns["KundeReference"].Hidden = false;
            band.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            //FakKundeAdr1
            k = k + 1;
            band.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = k;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            //FakKundePostNr
            k = k + 1;
            band.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = k;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            //FakKundeBy
            k = k + 1;
            band.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = k;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            //FakKundeLand
            k = k + 1;
            band.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            band.Columns["FakKundeLand"].Width = 150;
            band.Columns["FakKundeLand"].Header.VisiblePosition = k;
            // FakKundeLand is given position 10 while staying hidden, so it appears in that slot
            // if a user shows it.
            band.Columns["FakKundeLand"].Hidden = true;
            band.Columns["FakKundeLand"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;



            //Alfa1
            k = k + 1;
            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = k;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //LockedBy
            if (!is_archive)
            {
                k = k + 1;
                band.Columns["LockedBy"].Header.Caption = "Låst af";
                band.Columns["LockedBy"].Width = 75;
                band.Columns["LockedBy"].Header.VisiblePosition = k;
                band.Columns["LockedBy"].Hidden = false;
                band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }


            //Subtotal
            k = k + 1;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = k;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The pattern gives digit grouping and exactly two decimals, so 1234.5 is shown as
            // 1,234.50 or 1.234,50 depending on the separators in the FormatInfo provider set
            // next.
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);


            //Moms
            k = k + 1;
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Width = 100;
            band.Columns["Moms"].Header.VisiblePosition = k;
            // Moms is formatted like the other amounts but starts hidden; it can still be shown
            // from the chooser.
            band.Columns["Moms"].Hidden = true;
            band.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Moms"].Format = "###,###,###,##0.00";
            band.Columns["Moms"].FormatInfo = tools.NumberFormat(true);


            //Ialt
            k = k + 1;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = k;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Ialt"].Format = "###,###,###,##0.00";
            band.Columns["Ialt"].FormatInfo = tools.NumberFormat(true);

            // When this license flag is false, neither department column is touched, and
            // LeveringsDato, Alfa2 and Alfa3 take positions two lower than they would otherwise.
            if (LicenseUtils.ModDepartments)
            {

                //department
                k = k + 1;
                band.Columns["department"].Width = 100;
                band.Columns["department"].Header.VisiblePosition = k;
                band.Columns["department"].Hidden = true;
                band.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // The raw department column is kept out of the chooser, so users can only pick the
                // department_str column defined below.
                band.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                //department_str
                k = k + 1;
                // department_str is an unbound column that is added only when the band lacks it,
                // so running this handler again on the same band does not add it a second time.
                // Its cell values are not filled here.
                if (!band.Columns.Exists("department_str")) band.Columns.Add("department_str");
                band.Columns["department_str"].Header.Caption = "Afdeling";
                band.Columns["department_str"].Width = 100;
                band.Columns["department_str"].Header.VisiblePosition = k;
                band.Columns["department_str"].Hidden = true;
                band.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // Disabled activation keeps the department text from being selected or edited in
                // the grid.
                band.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            }

            //LeveringsDato
            k = k + 1;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = k;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

  
            //Alfa2
            k = k + 1;
            band.Columns["Alfa2"].Header.Caption = "Tekst(1)";
            band.Columns["Alfa2"].Width = 150;
            band.Columns["Alfa2"].Header.VisiblePosition = k;
            band.Columns["Alfa2"].Hidden = true;
            band.Columns["Alfa2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            //Alfa3
            k = k + 1;
            band.Columns["Alfa3"].Header.Caption = "Tekst(2)";
            band.Columns["Alfa3"].Width = 150;
            band.Columns["Alfa3"].Header.VisiblePosition = k;
            band.Columns["Alfa3"].Hidden = true;
            band.Columns["Alfa3"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Overrides are applied after all column settings so they act on the finished band.
            ultragrid.set_grid_override_settings(Head, true, true, true, true);

            // The snapshot must be taken before the stored layout is loaded; otherwise
            // df_grid_display would hold the user's saved layout instead of the one built above.
            df_grid_display = ultragrid.get_displaylayout(Head);                    //store default for luk_form
            // Called last, so whatever layout it loads for this form's Name is applied on top of
            // every setting made earlier in this method.
            ultragrid.sel_displaylayout(Head, this.Name);                           //retrieve display from database

        }
    }
}
