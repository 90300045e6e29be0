/*
 * Sets up the order-head grid's columns each time its layout is initialized. First it hides every
 * column in the top band and keeps all of them out of the column chooser, except a fixed list of
 * keys. It then walks through the columns one by one, setting each one's caption, width,
 * alignment, visibility and number format. A running counter gives those columns consecutive
 * visible positions. Department columns are set up only when the departments licence flag is on.
 * Last, it hands the Head grid to the ultragrid helpers for shared overrides and layout handling.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlTypes;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Functions;
using Z.BulkOperations;
using Landaro.DAL;
using Landaro.ThirdParty;
using Landaro.EDI;
using Landaro.ImportDef;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        private void Head_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Running visible position. Each column block below adds one before using it, so the
            // first placed column, OrdreStatus, gets position 1.
            int field_index = 0;
            // The grid raising the event is cast directly, so this handler only works when it is
            // attached to an UltraGrid.
            var Grid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
            // Only the top band (index 0) is configured. Child bands keep their own defaults.
            var pager = Grid.DisplayLayout.Bands[0];
            // Keys listed here stay selectable in the column chooser even when hidden. The match
            // in the loop uses string Equals, which is ordinal and case-sensitive, so a key must
            // match the column Key exactly.
            string[] defaultColumns =
            {
                "FakKundeAdr1",
                "FakKundeBy",
                "BilagsDato",
                "BilagsNr",
                "FakKundeNr",
                "FakKundeNavn",
                "FakKundeAtt",
                "LockedBy",
                "Valuta",
                "FakKundePostNr",
                "FakKundeLand",
                "OrdreStatus",
                "Moms",
                "Subtotal",
                "Ialt",
                "EANNr",
                "EANKontakt",
                "LevKundeNavn",
                "LevKundeAdr1",
                "OrdreReference",
                "KundeReference",
                "PDFEmail",
                "Alfa1",
                "LeveringsDato",
                "Alfa2",
                "Alfa3"
            };
            // The count is read once before the loop. Columns added later in this method, such as
            // department_str, are not part of this reset pass.
            int columnsCount = pager.Columns.Count;
            for (int localIndex = 0; localIndex <= (columnsCount - 1); localIndex++)
            {
                // Each column starts hidden and excluded from the chooser. Only the explicit
                // blocks below make a column visible, so a column in the data source that is not
                // named anywhere stays hidden and cannot be chosen.
                pager.Columns[localIndex].Hidden = true;
                // This is assigned on every pass, so when the loop ends GridFilter.@default refers
                // to the band's last column.
                GridFilter.@default = pager.Columns[localIndex];
                pager.Columns[localIndex].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Any(Key.Equals) is true only for an exact match against one of the
                // defaultColumns entries.
                if (defaultColumns.Any(pager.Columns[localIndex].Key.Equals))
                {

                    pager.Columns[localIndex].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
            }
            // These captions are set before the ordering blocks. The blocks below leave the
            // caption of KundeReference, EANNr and EANKontakt unchanged, so those keep whatever is
            // set here or their default.
            pager.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            pager.Columns["Ialt"].Header.Caption = "I alt";
            pager.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            pager.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            pager.Columns["EANKontakt"].Header.Caption = "Ordrereference";
            pager.Columns["EANNr"].Header.Caption = "GLN / CVR nr.";

            {
                field_index += 1;
                pager.Columns["OrdreStatus"].Header.Caption = "Status";
                // Width, MinWidth and MaxWidth are all 120, so the status column cannot be resized
                // by the user.
                pager.Columns["OrdreStatus"].Width = 120;
                pager.Columns["OrdreStatus"].MinWidth = 120;
                pager.Columns["OrdreStatus"].MaxWidth = 120;
                pager.Columns["OrdreStatus"].Header.VisiblePosition = field_index;
                pager.Columns["OrdreStatus"].Hidden = false;
                pager.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Left;
            }

            {
                field_index += 1;
                pager.Columns["BilagsNr"].Header.Caption = "BilagNr.";
                pager.Columns["BilagsNr"].Width = 50;
                pager.Columns["BilagsNr"].MinWidth = 50;
                // The filter row for the document number shows no clear button, and its operator
                // sits inside the operand cell.
                pager.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
                pager.Columns["BilagsNr"].FilterOperatorLocation =
                    Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
                pager.Columns["BilagsNr"].Header.VisiblePosition = field_index;
                pager.Columns["BilagsNr"].Hidden = false;
                pager.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;
            }
            {
                field_index += 1;
                pager.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
                pager.Columns["BilagsDato"].Width = 75;
                pager.Columns["BilagsDato"].Header.VisiblePosition = field_index;
                pager.Columns["BilagsDato"].Hidden = false;
                pager.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;
            }
            {
                field_index += 1;
                pager.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
                pager.Columns["FakKundeNr"].Width = 75;
                pager.Columns["FakKundeNr"].Header.VisiblePosition = field_index;
                pager.Columns["FakKundeNr"].Hidden = false;
                pager.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
                pager.Columns["FakKundeNavn"].Width = 150;
                pager.Columns["FakKundeNavn"].Header.VisiblePosition = field_index;
                pager.Columns["FakKundeNavn"].Hidden = false;
                pager.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["KundeReference"].Width = 150;
                pager.Columns["KundeReference"].Header.VisiblePosition = field_index;
                pager.Columns["KundeReference"].Hidden = false;
                pager.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
                pager.Columns["FakKundeAdr1"].Width = 150;
                pager.Columns["FakKundeAdr1"].Header.VisiblePosition = field_index;
                pager.Columns["FakKundeAdr1"].Hidden = false;
                pager.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
                pager.Columns["FakKundePostNr"].Width = 60;
                pager.Columns["FakKundePostNr"].Header.VisiblePosition = field_index;
                pager.Columns["FakKundePostNr"].Hidden = false;
                pager.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;
            }
            {
                field_index += 1;
                pager.Columns["FakKundeBy"].Header.Caption = "KundeBy";
                pager.Columns["FakKundeBy"].Width = 150;
                pager.Columns["FakKundeBy"].Header.VisiblePosition = field_index;
                pager.Columns["FakKundeBy"].Hidden = false;
                pager.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["FakKundeLand"].Header.Caption = "KundeLand";
                pager.Columns["FakKundeLand"].Width = 150;
                pager.Columns["FakKundeLand"].Header.VisiblePosition = field_index;
                // KundeLand still takes a position (10) even though it is hidden. Showing it from
                // the chooser puts it between KundeBy and Ordretekst.
                pager.Columns["FakKundeLand"].Hidden = true;
                pager.Columns["FakKundeLand"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["Alfa1"].Header.Caption = "Ordretekst";
                pager.Columns["Alfa1"].Width = 150;
                pager.Columns["Alfa1"].Header.VisiblePosition = field_index;
                pager.Columns["Alfa1"].Hidden = false;
                pager.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["LockedBy"].Header.Caption = "Låst af";
                pager.Columns["LockedBy"].Width = 75;
                pager.Columns["LockedBy"].Header.VisiblePosition = field_index;
                pager.Columns["LockedBy"].Hidden = false;
                pager.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["Subtotal"].Header.Caption = "Subtotal";
                pager.Columns["Subtotal"].Width = 100;
                pager.Columns["Subtotal"].Header.VisiblePosition = field_index;
                pager.Columns["Subtotal"].Hidden = false;
                pager.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
                // This format always shows two decimals and at least one integer digit, with group
                // separators. For example, 1234.5 becomes 1,234.50 when a comma groups digits. The
                // actual separator characters come from the FormatInfo that tools.NumberFormat
                // returns.
                pager.Columns["Subtotal"].Format = "###,###,###,##0.00";
                pager.Columns["Subtotal"].FormatInfo = tools.NumberFormat();
            }
            {
                field_index += 1;
                pager.Columns["Moms"].Header.Caption = "Moms";
                pager.Columns["Moms"].Width = 100;
                pager.Columns["Moms"].Header.VisiblePosition = field_index;
                pager.Columns["Moms"].Hidden = true;
                pager.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
                pager.Columns["Moms"].Format = "###,###,###,##0.00";
                pager.Columns["Moms"].FormatInfo = tools.NumberFormat();
            }
            {
                field_index += 1;
                pager.Columns["Ialt"].Header.Caption = "I alt";
                pager.Columns["Ialt"].Width = 100;
                pager.Columns["Ialt"].Header.VisiblePosition = field_index;
                pager.Columns["Ialt"].Hidden = false;
                pager.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
                pager.Columns["Ialt"].Format = "###,###,###,##0.00";
                pager.Columns["Ialt"].FormatInfo = tools.NumberFormat();
            }

            // Both department columns are only set up under the licence flag. Without it,
            // LeveringsDato, Alfa2 and Alfa3 get positions 16 to 18. With it, they get 18 to 20,
            // after department (16) and department_str (17).
            if (LicenseUtils.Departments)
            {
                field_index += 1;
                pager.Columns["department"].Width = 100;
                pager.Columns["department"].Header.VisiblePosition = field_index;
                pager.Columns["department"].Hidden = true;
                pager.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
                // The raw department column is hidden and kept out of the chooser. The readable
                // department_str column is the one users can pick.
                pager.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                field_index += 1;
                // The column is added only if missing. This lets the handler run again on the same
                // band without a duplicate-key add, and it makes sure the indexer lookups below
                // find the column. This if governs only the Add call; the braced block after it
                // always runs when the flag is on.
                if (!pager.Columns.Exists("department_str"))
                    pager.Columns.Add("department_str");
                {
                    pager.Columns["department_str"].Header.Caption = "Afdeling";
                    pager.Columns["department_str"].Width = 100;
                    pager.Columns["department_str"].Header.VisiblePosition = field_index;
                    pager.Columns["department_str"].Hidden = true;
                    pager.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
                    // department_str is an added column with no source field behind it. Disabling
                    // activation stops users from editing or entering its cells.
                    pager.Columns["department_str"].CellActivation = Activation.Disabled;
                    pager.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
            }
            {
                field_index += 1;
                pager.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
                pager.Columns["LeveringsDato"].Width = 75;
                pager.Columns["LeveringsDato"].Header.VisiblePosition = field_index;
                pager.Columns["LeveringsDato"].Hidden = true;
                pager.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            }
            {
                field_index += 1;
                pager.Columns["Alfa2"].Header.Caption = "Tekst(1)";
                pager.Columns["Alfa2"].Width = 150;
                pager.Columns["Alfa2"].Header.VisiblePosition = field_index;
                pager.Columns["Alfa2"].Hidden = true;
                pager.Columns["Alfa2"].CellAppearance.TextHAlign = HAlign.Left;
            }
            {
                field_index += 1;
                pager.Columns["Alfa3"].Header.Caption = "Tekst(2)";
                pager.Columns["Alfa3"].Width = 150;
                pager.Columns["Alfa3"].Header.VisiblePosition = field_index;
                pager.Columns["Alfa3"].Hidden = true;
                pager.Columns["Alfa3"].CellAppearance.TextHAlign = HAlign.Left;
            }
            // This runs after all per-column settings, so the shared overrides are applied on top
            // of the band configured above. Note that it targets the Head field, not the sender.
            ultragrid.set_grid_override_settings(Head, true);

            // Read after the columns are configured and before the call below, so df_grid_display
            // is taken from the layout this method built.
            df_grid_display = ultragrid.get_displaylayout(Head);
            // The form's Name is passed along with the grid. The layout handling keyed by it
            // happens after the default layout has been stored.
            ultragrid.sel_displaylayout(Head, this.Name);
        }
    }
}
