/*
 * Sets up the columns of the Head grid's first band whenever that grid raises InitializeLayout. It
 * hides every column, applies a per-column filter, and allows only a fixed list of columns in the
 * column chooser. It then shows and orders a chosen set of columns with captions, widths,
 * alignment and number formats. A running index gives the configured columns consecutive visible
 * positions, including the ones left hidden, so they keep their place if a user brings them back.
 * Two department columns are set up only when the Departments license flag is on, and the grid
 * helper calls at the end run after every column setting is in place.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Net.Mail;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Data.Linq;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Mailservice;
using Landaro.MailService;
using Newtonsoft.Json;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Documents.Excel;


using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Microsoft.SqlServer.Server;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        private void Head_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Counter for VisiblePosition; each block adds one before use, so OrdreStatus gets 1,
            // BilagsNr 2, and so on in the order of the blocks below.
            int index = 0;
            // Only the keys listed here end up available in the column chooser; every other column
            // is excluded from it by the loop below. Matching uses string Equals, so keys must
            // match exactly, including case.
            string[] unwanted = { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "FakKundeAtt", "LockedBy",
                                "Valuta", "FakKundePostNr", "FakKundeLand", "OrdreStatus", "Moms", "Subtotal", "Ialt", "EANNr", "EANKontakt", "LevKundeNavn", "LevKundeAdr1", "OrdreReference", "KundeReference", "PDFEmail", "Alfa1",
                                "LeveringsDato", "Alfa2", "Alfa3"
                };


            // Only band 0 (the order header rows) is configured; child bands keep their own
            // settings.
            UltraGridBand band = Head.DisplayLayout.Bands[0];

            // Starts every column hidden and out of the chooser, so a column that no later block
            // names stays invisible and cannot be picked by the user.
            band.Columns.Cast<UltraGridColumn>().ToList().ForEach(c => {
                c.Hidden = true;
                GridFilter.CellFilter(c);
                c.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // Reverses the chooser exclusion for listed columns while leaving them hidden; the
                // blocks below decide which of them are shown at start.
                if (unwanted.Any(c.Key.Equals))
                {
                    c.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                }
            });

            // These captions are set up front and apply whether or not the column is shown
            // initially; Ialt gets its caption again in its own block further down.
            band.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            band.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            band.Columns["EANKontakt"].Header.Caption = "Ordrereference";
            band.Columns["EANNr"].Header.Caption = "GLN / CVR nr.";

            index += 1;
            band.Columns["OrdreStatus"].Header.Caption = "Status";
            // Equal Width, MinWidth and MaxWidth pin the status column at 120 pixels so the user
            // cannot resize it.
            band.Columns["OrdreStatus"].Width = 120;
            band.Columns["OrdreStatus"].MinWidth = 120;
            band.Columns["OrdreStatus"].MaxWidth = 120;
            band.Columns["OrdreStatus"].Header.VisiblePosition = index;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index += 1;
            band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            // Hides the filter-clear button for this column and places the filter operator beside
            // the operand in the filter row.
            band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            band.Columns["BilagsNr"].Header.VisiblePosition = index;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            index += 1;
            band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = index;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            index += 1;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = index;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index += 1;
            band.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = index;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index += 1;
            // No caption is set, so this column keeps the header text it already had.
            band.Columns["KundeReference"].Width = 150;
            band.Columns["KundeReference"].Header.VisiblePosition = index;
            band.Columns["KundeReference"].Hidden = false;
            band.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index += 1;
            band.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = index;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index += 1;
            band.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = index;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            index += 1;
            band.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = index;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index += 1;
            band.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            band.Columns["FakKundeLand"].Width = 150;
            band.Columns["FakKundeLand"].Header.VisiblePosition = index;
            // Hidden at start but still given position 10, so it appears between KundeBy and the
            // order text if the user shows it from the chooser.
            band.Columns["FakKundeLand"].Hidden = true;
            band.Columns["FakKundeLand"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


             index += 1;
            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = index;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index += 1;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = index;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            index += 1;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = index;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // In a .NET custom format, ',' and '.' stand for the group and decimal separators of
            // the FormatInfo object. With a culture that groups with '.' and uses ',' for
            // decimals, 1234567.5 shows as 1.234.567,50, and 0.5 shows as 0,50 because of the
            // "0.00" tail.
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);


            index += 1;
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Width = 100;
            band.Columns["Moms"].Header.VisiblePosition = index;
            band.Columns["Moms"].Hidden = true;
            band.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Moms"].Format = "###,###,###,##0.00";
            band.Columns["Moms"].FormatInfo = tools.NumberFormat(true);

            index += 1;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = index;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Ialt"].Format = "###,###,###,##0.00";
            band.Columns["Ialt"].FormatInfo = tools.NumberFormat(true);

            // When the flag is off, this block is skipped and index is not advanced, so
            // LeveringsDato, Alfa2 and Alfa3 get positions 16 to 18 instead of 18 to 20.
            if (LicenseUtils.Departments)
            {
                index += 1;
                band.Columns["department"].Width = 100;
                band.Columns["department"].Header.VisiblePosition = index;
                band.Columns["department"].Hidden = true;
                band.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // The raw department column is never offered in the chooser; users see the text
                // column below instead.
                band.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                index += 1;
                // InitializeLayout can fire again for the same grid, so the unbound column is
                // added only if it is missing, avoiding a second Add with the same key.
                if (!band.Columns.Exists("department_str"))
                {
                    // An unbound column has no data source field; this method never fills its
                    // cells.
                    band.Columns.Add("department_str");
                }
                band.Columns["department_str"].Header.Caption = "Afdeling";
                band.Columns["department_str"].Width = 100;
                band.Columns["department_str"].Header.VisiblePosition = index;
                band.Columns["department_str"].Hidden = true;
                band.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // NoEdit lets the cell be selected but not edited, since its text is not backed by
                // a bound field.
                band.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                // Set explicitly because the loop above ran before this column existed or excluded
                // it, and the key is not in the chooser list.
                band.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            index += 1;
            // Delivery date and the two extra text fields are hidden at start but are in the
            // chooser list, so users can show them at the end of the row.
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = index;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            index += 1;
            band.Columns["Alfa2"].Header.Caption = "Tekst(1)";
            band.Columns["Alfa2"].Width = 150;
            band.Columns["Alfa2"].Header.VisiblePosition = index;
            band.Columns["Alfa2"].Hidden = true;
            band.Columns["Alfa2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index += 1;
            band.Columns["Alfa3"].Header.Caption = "Tekst(2)";
            band.Columns["Alfa3"].Width = 150;
            band.Columns["Alfa3"].Header.VisiblePosition = index;
            band.Columns["Alfa3"].Hidden = true;
            band.Columns["Alfa3"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            // Runs after every column setting, so the helper sees the finished column
            // configuration.
            ultragrid.set_grid_override_settings(Head, true, true, true, true);
            // Called before sel_displaylayout, so df_grid_display is taken from the layout as this
            // method built it.
            df_grid_display = ultragrid.get_displaylayout(Head);
            // The form's Name is passed to the helper together with the grid.
            ultragrid.sel_displaylayout(Head, this.Name);
        }
    }
}
