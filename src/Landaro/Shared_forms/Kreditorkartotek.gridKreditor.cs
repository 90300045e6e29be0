/*
 * Sets up and drives the creditor grid on the Kreditorkartotek form. When the grid's layout
 * initializes, a fixed column layout is built, and a snapshot of it is kept in df_grid_display_kre
 * for the column chooser. Each row's balances have their sign flipped once as the row first loads.
 * Activating a row fills the window title and the balance and date boxes, loads postings through
 * GetPosts, and toggles toolbar tools from the CreditorHasDocumentList, CreditorHasPurchaseList
 * and CreditorHasPostList lookups. Double-click and Enter switch to the second tab and call
 * fnDisplayPosition, while Delete is only let through to a cell editor.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using GlobalFormLib;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : System.Windows.Forms.Form
    {

        #region Settings.Settings

        #region "Grid read/update single rows
        /// <summary>
        /// Rebuilds the grid's default column layout from scratch. It first hides every column and
        /// keeps only a whitelist in the column chooser, then positions, sizes and captions the
        /// visible columns in a fixed order. Every column key used below must exist in band 0 of
        /// the bound data, including Momskode and vat_code.
        /// </summary>
        private void gridKreditor_reset_displaylayout()
        {
            // Counter for Header.VisiblePosition; it is incremented once per visible column, so
            // the layout order follows the order of the regions below.
            int index = 0;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = gridKreditor.DisplayLayout.Bands[0];

            // Whitelist of the column keys that stay offered in the column chooser; all other
            // columns are excluded from it. KreSaldo, ForfaldenKreSaldo and SidsteBevaegelse are
            // not listed, so they are shown but cannot be toggled by the user.
            string[] selected_fields = {"Adresse1","Adresse2","BankForslag","Betalingskode","Bynavn",
                                        "Dim","Email","Forfalden","Gruppe","Homepage","Kontakt",
                                        "KreditorNr","Land","Navn","PostNr","Saldo","SECVR",
                                        "Valuta","vat_code","VortNr","tags"
                                       };



            // Resets every column to hidden, gives each header the red-font style, and excludes it
            // from the chooser before the whitelist check re-includes it; later regions then
            // unhide columns one by one.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                Landaro.Utilities.GridFilter.Header_Appearance_red_font(band.Columns[x]);
                band.Columns[x].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // Exact, case-sensitive key match against the whitelist, e.g. "vat_code" matches
                // but "VAT_CODE" would not.
                if (selected_fields.Any(band.Columns[x].Key.Equals))
                    band.Columns[x].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            // Moves the counter to 1 before the first column, so KreditorNr gets position 1, SECVR
            // 2, Navn 3, and so on up to tags at 12.
            index++;
            #region "KreditorNr"

            band.Columns["KreditorNr"].Header.Caption = "KreditorNr";
            band.Columns["KreditorNr"].Width = 125;
            band.Columns["KreditorNr"].Header.VisiblePosition = index;
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            index++;
            #endregion

            #region "SECVR"
            band.Columns["SECVR"].Header.Caption = "CVR-Nr";
            band.Columns["SECVR"].Width = 150;
            band.Columns["SECVR"].Header.VisiblePosition = index;
            band.Columns["SECVR"].Hidden = false;
            band.Columns["SECVR"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            index++;
            #endregion

            #region "Navn"
            band.Columns["Navn"].Header.Caption = "KreditorNavn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = index;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            index++;
            #endregion

            #region "Kontakt"
            band.Columns["Kontakt"].Header.Caption = "KreditorAtt.";
            band.Columns["Kontakt"].Width = 150;
            band.Columns["Kontakt"].Header.VisiblePosition = index;
            band.Columns["Kontakt"].Hidden = false;
            band.Columns["Kontakt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            index++;
            #endregion

            #region "Adresse1"
            band.Columns["Adresse1"].Header.Caption = "KreditorAdr1";
            band.Columns["Adresse1"].Width = 150;
            band.Columns["Adresse1"].Header.VisiblePosition = index;
            band.Columns["Adresse1"].Hidden = false;
            band.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            index++;
            #endregion

            #region "PostNr"
            band.Columns["PostNr"].Header.Caption = "KreditorPostNr";
            band.Columns["PostNr"].Width = 60;
            band.Columns["PostNr"].Header.VisiblePosition = index;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            index++;
            #endregion

            #region "Bynavn"
            band.Columns["Bynavn"].Header.Caption = "KreditorBy";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = index;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            index++;
            #endregion

            #region "SidsteBevaegelse"
            // The date is shown as plain read-only text; the row activation handler reads this
            // cell again to fill the last-movement box.
            band.Columns["SidsteBevaegelse"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            band.Columns["SidsteBevaegelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["SidsteBevaegelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["SidsteBevaegelse"].Width = 80;
            band.Columns["SidsteBevaegelse"].Header.VisiblePosition = index;
            band.Columns["SidsteBevaegelse"].Hidden = false;
            band.Columns["SidsteBevaegelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["SidsteBevaegelse"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            index++;
            #endregion

            #region "KreSaldo"
            // Displays the balance read-only with thousands separators and two decimals, e.g.
            // 1234.5 renders as "1,234.50". The value here has already had its sign flipped by
            // gridKreditor_InitializeRow.
            band.Columns["KreSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            band.Columns["KreSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["KreSaldo"].Header.Caption = "Saldo";
            band.Columns["KreSaldo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["KreSaldo"].Width = 100;
            band.Columns["KreSaldo"].Header.VisiblePosition = index;
            band.Columns["KreSaldo"].Hidden = false;
            band.Columns["KreSaldo"].Format = "#,##0.00";
            band.Columns["KreSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["KreSaldo"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            index++;
            #endregion

            #region "Forfalden"
            // Same formatting as KreSaldo; the value is the sign-adjusted overdue amount set in
            // gridKreditor_InitializeRow.
            band.Columns["ForfaldenKreSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            band.Columns["ForfaldenKreSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["ForfaldenKreSaldo"].Header.Caption = "Forfalden";
            band.Columns["ForfaldenKreSaldo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["ForfaldenKreSaldo"].Width = 100;
            band.Columns["ForfaldenKreSaldo"].Header.VisiblePosition = index;
            band.Columns["ForfaldenKreSaldo"].Hidden = false;
            band.Columns["ForfaldenKreSaldo"].Format = "#,##0.00";
            band.Columns["ForfaldenKreSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ForfaldenKreSaldo"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            index++;
            #endregion

            #region "vat_code"
            
            band.Columns["vat_code"].Header.Caption = "M.Kode";
            band.Columns["vat_code"].Width = 70;
            band.Columns["vat_code"].Header.VisiblePosition = index;
            // Takes a visible position but stays hidden; because vat_code is in the whitelist, a
            // user can still show it through the column chooser.
            band.Columns["vat_code"].Hidden = true;
            band.Columns["vat_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Clears the old value list before building a new one from _dt_tax_code's
            // vat_short_code and id columns, so a layout reset picks up the current tax codes.
            band.Columns["vat_code"].ValueList = null;
            band.Columns["vat_code"].ValueList = Landaro.Functions.ultragrid_valuelist.datatable_to_valuelist(_dt_tax_code, "vat_short_code", "id", true);

            // An empty cell is stored as an empty string and drawn as a single space rather than a
            // null marker.
            band.Columns["vat_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["vat_code"].NullText = " ";
            band.Columns["vat_code"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["vat_code"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns["vat_code"].TabStop = false;
            band.Columns["vat_code"].MinWidth = 60;
            band.Columns["vat_code"].MaxWidth = 70;
            index++;
            #endregion

            #region "tags"
            // The last positioned column; no increment follows, because nothing after it uses
            // index.
            band.Columns["tags"].Header.Caption = "Søgeord";
            band.Columns["tags"].Width = 120;
            band.Columns["tags"].Header.VisiblePosition = index;
            band.Columns["tags"].Hidden = false;
            band.Columns["tags"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion
            
            
            #region "Captions:
            
            // Columns below get captions only; they stay hidden unless the user shows them through
            // the chooser, and only if their keys are in the whitelist.
            band.Columns["Adresse2"].Header.Caption = "KreditorAdr2";
            band.Columns["BankForslag"].Header.Caption = "Betalings forslag";
            band.Columns["Betalingskode"].Header.Caption = "Betaling";
            band.Columns["Dim"].Header.Caption = "Dimension";

            band.Columns["Email"].Header.Caption = "KreditorEmail";

            band.Columns["Gruppe"].Header.Caption = "KreditorGr.";
            band.Columns["Homepage"].Header.Caption = "www";
            band.Columns["Land"].Header.Caption = "KreditorLand";
            band.Columns["Momskode"].Header.Caption = "Momskode";

            band.Columns["Valuta"].Header.Caption = "Valuta";
            band.Columns["VortNr"].Header.Caption = "Vores KundeNr.";
            band.Columns["SidsteBevaegelse"].Header.Caption = "S.Bevægelse";
            #endregion

            //ultragrid_change_settings
            Landaro.Functions.ultragrid.set_grid_override_settings(gridKreditor, true, true, true, true, auto_fit_style: 0);
            // The layout snapshot is taken after the code defaults and override settings are
            // applied, but before sel_displaylayout runs. The column chooser handler therefore
            // receives these defaults as its reference layout.
            df_grid_display_kre = Landaro.Functions.ultragrid.get_displaylayout(gridKreditor);

            // Runs last, with the form's Name, so anything it applies to the grid comes on top of
            // the defaults captured just above.
            Landaro.Functions.ultragrid.sel_displaylayout(gridKreditor, this.Name);

        }

        #region "Grid"

        //sorted columns and all columns set style settings for displayLayout

        private void gridKreditor_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Every layout initialization rebuilds the default layout, including the value list
            // for vat_code.
            gridKreditor_reset_displaylayout();
        }

        /// <summary>
        /// Flips the sign of KreSaldo on each row's first initialization, and sets
        /// ForfaldenKreSaldo to the negated overdue amount only when it has the same sign as the
        /// original balance; otherwise it becomes 0.00. Examples: KreSaldo 500 and overdue 200 give
        /// -500 and -200; KreSaldo 500 and overdue -200 give -500 and 0.00.
        /// </summary>
        private void gridKreditor_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Skipping re-initialization keeps the values from being negated a second time when
            // the grid re-initializes an existing row.
            if (!e.ReInitialize)
            {
                decimal saldo = 0;
                // A value that does not parse leaves saldo at 0, so the cell becomes 0 and the
                // overdue amount falls to the 0.00 branch.
                decimal.TryParse(e.Row.Cells["KreSaldo"].Value.ToString(), out saldo);
                e.Row.Cells["KreSaldo"].Value = -1 * saldo;

                decimal forfalden = 0;
                decimal.TryParse(e.Row.Cells["ForfaldenKreSaldo"].Value.ToString(), out forfalden);
                // Both tests use the original, un-negated saldo, not the cell value just written.
                if (forfalden > 0 && saldo > 0)
                {
                    e.Row.Cells["ForfaldenKreSaldo"].Value = -1 * forfalden;
                }
                else
                {
                    if (forfalden < 0 && saldo < 0)
                    {
                        e.Row.Cells["ForfaldenKreSaldo"].Value = -1 * forfalden;
                    }
                    else
                    {
                        e.Row.Cells["ForfaldenKreSaldo"].Value = 0.00M;
                    }
                }
                // Commits the changed cell values to the row's underlying data.
                e.Row.Update();
            }
        }

        //Ved dobbeltklik i general ledger

        private void gridKreditor_DoubleClick(object sender, EventArgs e)
        {
            //go to position
            mcTab.SelectedTab = mcTab.Tabs[1];// Stamdata
            // Tab index 1 is the master data (Stamdata) tab; the tab is switched before
            // fnDisplayPosition runs.
            fnDisplayPosition();
        }

        private void gridKreditor_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            // Activates and selects the clicked row first, so the row used afterwards is the one
            // under the cursor.
            e.Cell.Row.Activate();
            e.Cell.Row.Selected = true;
            mcTab.SelectedTab = mcTab.Tabs[1];
            fnDisplayPosition();
        }



        //if move arrow down/up

        private void gridKreditor_Click(object sender, EventArgs e)
        {
            // A single click also calls fnDisplayPosition, without switching tabs.
            fnDisplayPosition();
        }


        /// <summary>
        /// Displayposition benytter sig af en første row active
        /// </summary>
        private void gridKreditor_AfterRowActivate(object sender, EventArgs e)
        {
            // Runs on each row activation; an index below zero means the active row is not a data
            // row, and then nothing is updated.
            if (gridKreditor.ActiveRow.Index >= 0)
            {
                //this will update position page

                try
                {
                    // Names longer than 20 characters are cut for the title, e.g. a 25-character
                    // name becomes its first 20 characters plus "...".
                    string navn = gridKreditor.ActiveRow.Cells["Navn"].Value.ToString().Length > 20 ? gridKreditor.ActiveRow.Cells["Navn"].Value.ToString().Substring(0, 20) + "..." : gridKreditor.ActiveRow.Cells["Navn"].Value.ToString();

                    // Title format: "Kreditor (<KreditorNr>) <short name>".
                    this.Text = "Kreditor (" + gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString() + ") " + navn;


                    decimal saldo = 0;
                    // Reads the already sign-flipped balance; a value that does not parse is shown
                    // as 0.00.
                    decimal.TryParse(gridKreditor.ActiveRow.Cells["KreSaldo"].Value.ToString(), out saldo);
                    eSaldo.Text = saldo.ToString("#,##0.00");

                    //saldo Forfalden
                    decimal forfalden = 0;
                    decimal.TryParse(gridKreditor.ActiveRow.Cells["ForfaldenKreSaldo"].Value.ToString(), out forfalden);
                    tbForfaldenSaldo.Text = forfalden.ToString("#,##0.00");

                    //Sidste bevægelse
                    if (gridKreditor.ActiveRow.Cells["SidsteBevaegelse"].Value != null)
                    {
                        DateTime dt_sidstebevaelgse;
                        // If parsing fails, the result is DateTime.MinValue (year 1), which falls
                        // to the "00-00-0000" branch; a database null is not a C# null, so it
                        // takes this path too.
                        DateTime.TryParse(gridKreditor.ActiveRow.Cells["SidsteBevaegelse"].Value.ToString(), out dt_sidstebevaelgse);
                        if (dt_sidstebevaelgse.Year > 1900)// has a value
                        {
                            eSidstebevægelse.Text = dt_sidstebevaelgse.ToShortDateString();
                        }
                        else
                        {
                            eSidstebevægelse.Text = "00-00-0000";
                        }
                    }
                    else
                    {
                        eSidstebevægelse.Text = "";
                    }

                    // Loads the postings for the selected creditor; any failure in this block is
                    // reported and the balance and date fields are cleared.
                    string pos_kreditorNr = Convert.ToString(gridKreditor.ActiveRow.Cells["KreditorNr"].Value);
                    // The false argument is passed through to GetPosts unchanged; any exception
                    // from it is caught below, and the three boxes are cleared.
                    GetPosts(pos_kreditorNr, false);
                }
                catch (Exception ex)
                {
                    eSaldo.Text = "";
                    tbForfaldenSaldo.Text = "";
                    eSidstebevægelse.Text = "";
                    LandaroMessageBox.Show(ex.Message, "Kreditor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Read outside the try above, so the toolbar update below still runs after a
                // failure in the block above.
                string CreditorNo = Convert.ToString(this.gridKreditor.ActiveRow.Cells["KreditorNr"].Value);

                //documents exists?? is there a value on docnonodup
                try
                {
                    // Looks up the first entry whose Number equals the creditor number; no match
                    // means no documents and a count of 0.
                    Landaro.Utilities.NumberAndCount CreditorDocument = CreditorHasDocumentList.Where(w => w.Number == CreditorNo).FirstOrDefault();
                    bool existsDocuments = false;
                    int documentCount = 0;

                    if (CreditorDocument != null)
                    {
                        existsDocuments = true;
                        documentCount = CreditorDocument.Count;
                    }
                    // Sets the documents tool's state and image from existsDocuments and the
                    // count, choosing between the two document images.
                    Landaro.Functions.RibbonMenu.Documents(ultraToolbarsManager1, "documents", existsDocuments, documentCount,_image_documents_exits, _image_documents);

                    //transactions exists
                    if (CreditorHasPurchaseList.Contains(CreditorNo))
                    {
                        // The booked tool shows the "exists" image only when the creditor number
                        // is in CreditorHasPurchaseList.
                        ultraToolbarsManager1.Tools["booked"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["booked"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                    }

                    //posts exists
                    if (CreditorHasPostList.Contains(CreditorNo))
                    {
                        // A creditor with postings gets the currency box locked and the posting,
                        // settlement and period tools enabled; without postings it is the reverse.
                        eValuta.Enabled = false;
                        ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["period"].SharedProps.Enabled = true;
                    }
                    else
                    {
                        eValuta.Enabled = true;
                        ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["udligninger"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["period"].SharedProps.Enabled = false;
                    }

                }
                catch (Exception)
                {
                }

            }
        }



        /// <summary>
        /// To set ColumnLayout set using _u_DisplayGrid1.ColumnLayout
        /// </summary>
        private void gridKreditor_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // Hands the chooser event to the shared helper along with the form name and the
            // default layout snapshot taken in gridKreditor_reset_displaylayout.
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_kre, gridKreditor, this.Name, e, df_grid_display_kre);
        }
        #endregion
        /// <summary>
        /// Enter opens the master data tab. Delete is let through only to a cell being edited;
        /// otherwise it is consumed or answered with an alert.
        /// </summary>
        private void gridKreditor_KeyDown(object sender, KeyEventArgs e)
        {

            // Both sides of the OR reduce to the Return test, so Enter acts whatever has focus.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return && gridKreditor.Focused)
            {
                mcTab.SelectedTab = mcTab.Tabs[1]; //Stamdata
                fnDisplayPosition();
            }
            else if (e.KeyCode == Keys.Delete && gridKreditor.ActiveRow != null && gridKreditor.ActiveRow.Index != -1)
            {
                if (gridKreditor.ActiveCell != null && gridKreditor.ActiveCell.IsInEditMode)
                {
                    // Leaves the key unhandled so the cell editor deletes characters rather than
                    // the row.
                    e.Handled = false;// delete characters from editcell   
                    return;
                }
                // With exactly one fully selected row, the key is marked handled and the method
                // returns without deleting anything here.
                if (gridKreditor.ActiveRow != null && gridKreditor.Selected.Rows.Count == 1)//active row seleceted
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    // Shown when the active row is not the single selected row, e.g. when no row
                    // or several rows are selected.
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Slet Kreditor", "Den linje som skal slettes, skal være fuldt markeret", "SletKreditor", "KreditorKartotek", new Size(300, 200));
                }

            }
        }

        /// <summary>
        /// When focus leaves the grid, the active row is re-activated and selected, so it stays
        /// selected while other controls have focus.
        /// </summary>
        private void gridKreditor_Leave(object sender, EventArgs e)
        {
            if (gridKreditor.ActiveRow != null)
            {
                gridKreditor.ActiveRow.Activate();
                gridKreditor.ActiveRow.Selected = true;
            }
        }


        #endregion grid functions

        #endregion variables


    }

}
