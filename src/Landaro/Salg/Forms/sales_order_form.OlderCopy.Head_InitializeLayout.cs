/*
 * Sets up the columns of the first band of the Head order grid when the grid raises
 * InitializeLayout. Every column is first hidden and given filter defaults, and only a name list
 * is offered in the column chooser. A fixed sequence of columns then gets captions, widths,
 * alignment, formats and visibility, with a counter giving each the next visible position. A
 * department pair of columns is added only when the department module is licensed. Last, shared
 * grid helpers apply override settings, store the resulting layout in df_grid_display, and call
 * sel_displaylayout with the form's name.
 */
using System;
using System.Linq;
using Landaro.Utilities;
using Landaro.DAL;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Infragistics.Shared;
using Infragistics.Win;
using System.Data.Entity;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        #region Salesorders

        /// <summary>
        /// Configures only Bands[0]; any child bands keep their defaults. It runs each time the
        /// grid initializes its layout, so every step must tolerate being repeated.
        /// </summary>
        private void Head_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Counter for Header.VisiblePosition, incremented before each configured column, so
            // the order of the blocks below is the left-to-right order. Hidden columns still use
            // up a number: OrdreStatus gets 1, FakKundeLand 10 (hidden), Subtotal 13, Moms 14
            // (hidden), Ialt 15.
            int visiblepos = 0;
            UltraGridBand band = Head.DisplayLayout.Bands[0];

            // Despite its name, this list holds the keys that stay available in the column chooser
            // after the loop below; every other column is excluded from it.
            var hidelist = new[] { "FakKundeAdr1","FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "FakKundeAtt", "LockedBy",
                                   "Valuta","FakKundePostNr","FakKundeLand","OrdreStatus","Moms","Subtotal","Ialt","EANNr",
                                   "EANKontakt","LevKundeNavn","LevKundeAdr1","OrdreReference","KundeReference","PDFEmail",
                                   "Alfa1","LeveringsDato","Alfa2","Alfa3" };

            // Reset pass over every column in the band, including any that are never configured by
            // name below.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                // Hiding everything first means a column appears only if a block below sets Hidden
                // to false, so new data-source columns stay out of sight by default.
                band.Columns[x].Hidden = true;
                // Runs before the per-column settings, so for any property both touch, such as
                // BilagsNr's filter options, the later assignment below is what remains.
                GridFilter.Apply_Filter_Defaults(band.Columns[x]);
                band.Columns[x].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Key.Equals is an ordinal, case-sensitive comparison, so a key must match its
                // list entry exactly, including case, to stay in the chooser.
                if(hidelist.Any(band.Columns[x].Key.Equals))
                    band.Columns[x].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            // Captions set here for columns that have no full block of their own further down.
            band.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            band.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            band.Columns["EANKontakt"].Header.Caption = "EAN Kontakt";
            band.Columns["EANNr"].Header.Caption = "EAN Nr.";

            //Order Status
            visiblepos++;
            band.Columns["OrdreStatus"].Header.Caption = "Status";
            // Width, MinWidth and MaxWidth are all 120, so the status column cannot be resized by
            // the user.
            band.Columns["OrdreStatus"].Width = 120;
            band.Columns["OrdreStatus"].MinWidth = 120;
            band.Columns["OrdreStatus"].MaxWidth = 120;
            band.Columns["OrdreStatus"].Header.VisiblePosition = visiblepos;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Left;

            //Bilagsnummer
            visiblepos++;
            band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            // No per-column filter clear button, and the operator is shown inside the operand cell
            // rather than separately.
            band.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band.Columns["BilagsNr"].Header.VisiblePosition = visiblepos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            //Bilagsdato
            visiblepos++;
            band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = visiblepos;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;

            //Kunde nr
            visiblepos++;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            //Kunde navn
            visiblepos++;
            band.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            //Kunde reference
            visiblepos++;
            // No caption is set, so the header keeps whatever default caption the band gives this
            // column.
            band.Columns["KundeReference"].Width = 150;
            band.Columns["KundeReference"].Header.VisiblePosition = visiblepos;
            band.Columns["KundeReference"].Hidden = false;
            band.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;

            //Kunde adresse
            visiblepos++;
            band.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            //Kunde post by
            visiblepos++;
            band.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

            visiblepos++;
            band.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = visiblepos;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

            //Kunde land
            visiblepos++;
            band.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            band.Columns["FakKundeLand"].Width = 150;
            band.Columns["FakKundeLand"].Header.VisiblePosition = visiblepos;
            // Gets a position but stays hidden; because it is in the chooser list, a user can show
            // it, and it then appears in slot 10.
            band.Columns["FakKundeLand"].Hidden = true;
            band.Columns["FakKundeLand"].CellAppearance.TextHAlign = HAlign.Left;

            //Ordre tekst
            visiblepos++;
            band.Columns["Alfa1"].Header.Caption = "Ordretekst";  //alfa Tekst in order
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = visiblepos;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;

            visiblepos++;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = visiblepos;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            //Subtotal
            visiblepos++;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = visiblepos;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // Group separators every three digits and exactly two decimals: 1234567.5 renders as
            // 1,234,567.50 in the pattern's terms, with the actual group and decimal characters
            // taken from the FormatInfo on the next line.
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            //Moms
            visiblepos++;
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Width = 100;
            band.Columns["Moms"].Header.VisiblePosition = visiblepos;
            // Hidden by default but still offered in the column chooser, in position 14 between
            // Subtotal and Ialt.
            band.Columns["Moms"].Hidden = true;
            band.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Moms"].Format = "###,###,###,##0.00";
            band.Columns["Moms"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            //Ialt
            visiblepos++;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = visiblepos;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Ialt"].Format = "###,###,###,##0.00";
            band.Columns["Ialt"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            //Department
            if (LicenseUtils.ModDepartments)
            {
                // This block consumes two positions only when the module is licensed, so
                // LeveringsDato gets 18 with it and 16 without; the positions after it shift
                // accordingly.
                visiblepos++;
                band.Columns["department"].Width = 100;
                band.Columns["department"].Header.VisiblePosition = visiblepos;
                band.Columns["department"].Hidden = true;
                band.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
                // The raw department column is kept out of the chooser; the text column below is
                // the one offered to the user.
                band.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                visiblepos++;

                // Added as an unbound column only when absent, so a repeated layout initialization
                // does not try to add the same key twice. Its cell values are not filled in here.
                if (!band.Columns.Exists("department_str"))
                    band.Columns.Add("department_str");
                band.Columns["department_str"].Header.Caption = "Afdeling";
                band.Columns["department_str"].Width = 100;
                band.Columns["department_str"].Header.VisiblePosition = visiblepos;
                band.Columns["department_str"].Hidden = true;
                band.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
                // NoEdit lets the cells be read and selected but not edited.
                band.Columns["department_str"].CellActivation = Activation.NoEdit;
                band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            // Levering dato
            visiblepos++;
            // Delivery date and the two text columns below start hidden and can be turned on from
            // the column chooser, since all three are in the list.
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = visiblepos;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

            // Text
            visiblepos++;
            band.Columns["Alfa2"].Header.Caption = "Tekst(1)";
            band.Columns["Alfa2"].Width = 150;
            band.Columns["Alfa2"].Header.VisiblePosition = visiblepos;
            band.Columns["Alfa2"].Hidden = true;
            band.Columns["Alfa2"].CellAppearance.TextHAlign = HAlign.Left;
            // Text
            visiblepos++;
            band.Columns["Alfa3"].Header.Caption = "Tekst(2)";
            band.Columns["Alfa3"].Width = 150;
            band.Columns["Alfa3"].Header.VisiblePosition = visiblepos;
            band.Columns["Alfa3"].Hidden = true;
            band.Columns["Alfa3"].CellAppearance.TextHAlign = HAlign.Left;

            // Called only after every column above is configured, so these grid-wide settings are
            // applied on top of the finished column layout.
            ultragrid.set_grid_override_settings(Head, true, true, true, true);
            // Read before sel_displaylayout runs, so df_grid_display holds the layout built by
            // this method rather than anything that call changes.
            df_grid_display = ultragrid.get_displaylayout(Head); ;
            // Receives the form's Name alongside the grid, so whatever it applies is tied to this
            // form.
            ultragrid.sel_displaylayout(Head, this.Name);
        }

        #endregion
    }
}
