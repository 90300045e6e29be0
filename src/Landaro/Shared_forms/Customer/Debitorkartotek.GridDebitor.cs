/*
 * Sets up and fills the customer grid on this form. The layout routine first hides every band-0
 * column, then shows, orders, sizes, formats and captions a chosen set, stores the result and
 * passes the grid to the shared ultragrid helpers. InitializeLayout runs that routine.
 * InitializeRow fills the unbound salesperson name from _dt_SalesPersons and colours the overdue
 * balance the first time a row is initialized. upd_grid_row recomputes a row's total and overdue
 * balances from a set of DataRows. The click handlers call fnDisplayPosition, and double-clicks
 * also switch mcTab to its second tab.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using GlobalFormLib;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds band 0 in a fixed order: hide everything and lock it out of the column chooser,
        /// reopen the chooser for the whitelisted keys, give each shown column its place, size,
        /// alignment and format, set all captions, and finally hand the grid to the ultragrid
        /// helpers. Columns are looked up by key, so each key used here must already exist in band
        /// 0. The one exception is sales_person_str, which is created here when it is missing.
        /// </summary>
        private void gridDebitor_reset_displaylayout()
        {
            // Running visible position, raised before each column block, so DebitorNr gets
            // position 1, DebitorNr_02 gets 2, Navn gets 3, and so on in the order of the blocks
            // below.
            long _vp = 0;
            UltraGridBand _ugb = gridDebitor.DisplayLayout.Bands[0];
            // Keys the user may add back through the column chooser. A listed column still starts
            // hidden unless a block below sets Hidden to false. sales_person is listed but is
            // excluded again further down.
            string[] _columns_for_visible = { "Adresse1", "Adresse2", "AvanceGroupId", "Betalingskode", "Bynavn", "Blocked", "DebitorNr", "DebitorNr_02", "Dim", "DiscountGroupId", "EANKontakt", "EANNr", "Email", "FinansKontoNo", "FixedDiscountProcent", "Gruppe", "Homepage", "IndBetalingsId", "is_Active", "Kontakt", "KundeReference", "Land", "Mobil", "Navn", "OIO_invoice", "PDF", "PostNr", "print_invoice", "SalgPrisKode", "SECVR", "Telefon", "Valuta", "vat_code", "budget", "sales_person", "tags", "supplier_payment_service", "PDFMail", "email_s_offer", "email_s_order", "email_s_delivery_note", "email_s_book" };
            for (int _i = 0; _i <= _ugb.Columns.Count - 1; _i++)
            {
                // Every column starts hidden and excluded from the chooser. Any column not listed
                // above and not handled below therefore stays out of sight and out of the chooser.
                _ugb.Columns[_i].Hidden = true;
                // Filtering is applied to every column, hidden ones included, so a column shown
                // later through the chooser already has its filter set.
                GridFilter.ApplyFilter(_ugb.Columns[_i]);
                _ugb.Columns[_i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                // Exact, case-sensitive key match, because Any is given string.Equals as the
                // predicate. A key that differs only in case stays excluded.
                if (_columns_for_visible.Any(_ugb.Columns[_i].Key.Equals))
                {
                    _ugb.Columns[_i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                }
            }
            // ---
            _vp++;
            _ugb.Columns["DebitorNr"].Width = 125;
            _ugb.Columns["DebitorNr"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["DebitorNr"].Hidden = false;
            _ugb.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ---
            _vp++;
            _ugb.Columns["DebitorNr_02"].Width = 125;
            _ugb.Columns["DebitorNr_02"].Header.VisiblePosition = (int)_vp;
            // DebitorNr_02 keeps a position and a width but stays hidden. It can be shown through
            // the chooser because it is on the whitelist.
            _ugb.Columns["DebitorNr_02"].Hidden = true;
            _ugb.Columns["DebitorNr_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ---
            _vp++;
            _ugb.Columns["Navn"].Width = 350;
            _ugb.Columns["Navn"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["Navn"].Hidden = false;
            _ugb.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ---
            _vp++;
            _ugb.Columns["Kontakt"].Width = 350;
            _ugb.Columns["Kontakt"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["Kontakt"].Hidden = false;
            _ugb.Columns["Kontakt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ---
            _vp++;
            _ugb.Columns["Adresse1"].Width = 150;
            _ugb.Columns["Adresse1"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["Adresse1"].Hidden = false;
            _ugb.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ---
            _vp++;
            _ugb.Columns["PostNr"].Width = 60;
            _ugb.Columns["PostNr"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["PostNr"].Hidden = false;
            _ugb.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ---
            _vp++;
            _ugb.Columns["Bynavn"].Width = 120;
            _ugb.Columns["Bynavn"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["Bynavn"].Hidden = false;
            _ugb.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ---
            _vp++;
            // SidsteBevaegelse, DebSaldo and ForfaldenDebSaldo are not on the whitelist, so each
            // block re-enables the chooser for its column. Each is also made plain-text and
            // read-only, because these values are computed rather than entered.
            _ugb.Columns["SidsteBevaegelse"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _ugb.Columns["SidsteBevaegelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            _ugb.Columns["SidsteBevaegelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ugb.Columns["SidsteBevaegelse"].Width = 80;
            _ugb.Columns["SidsteBevaegelse"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["SidsteBevaegelse"].Hidden = false;
            _ugb.Columns["SidsteBevaegelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _ugb.Columns["SidsteBevaegelse"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            // ---
            _vp++;
            _ugb.Columns["DebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _ugb.Columns["DebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            _ugb.Columns["DebSaldo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ugb.Columns["DebSaldo"].Width = 100;
            _ugb.Columns["DebSaldo"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["DebSaldo"].Hidden = false;
            // Two decimals with thousands grouping. Formatting a decimal value of 1234.5 this way
            // gives 1,234.50, where the separators depend on the current culture.
            _ugb.Columns["DebSaldo"].Format = "#,##0.00";
            _ugb.Columns["DebSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _ugb.Columns["DebSaldo"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            // ---
            _vp++;
            _ugb.Columns["ForfaldenDebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _ugb.Columns["ForfaldenDebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            _ugb.Columns["ForfaldenDebSaldo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ugb.Columns["ForfaldenDebSaldo"].Width = 100;
            _ugb.Columns["ForfaldenDebSaldo"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["ForfaldenDebSaldo"].Hidden = false;
            _ugb.Columns["ForfaldenDebSaldo"].Format = "#,##0.00";
            _ugb.Columns["ForfaldenDebSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _ugb.Columns["ForfaldenDebSaldo"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            // ---
            _vp++;
            // vat_code is hidden but takes part in ordering and the chooser. Its cells show
            // entries from a value list instead of the raw stored value.
            _ugb.Columns["vat_code"].Width = 70;
            _ugb.Columns["vat_code"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["vat_code"].Hidden = true;
            _ugb.Columns["vat_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The old value list is cleared before a new one is built from _dt_vat_code. Each
            // layout reset therefore rebinds the column to the table's current rows.
            _ugb.Columns["vat_code"].ValueList = null;
            _ugb.Columns["vat_code"].ValueList = ultragrid_valuelist.datatable_to_valuelist(_dt_vat_code, "vat_short_code", "id", true);
            // An empty value is stored as an empty string and shown as a single space, so an unset
            // code shows as a blank cell instead of the grid's default null text.
            _ugb.Columns["vat_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            _ugb.Columns["vat_code"].NullText = " ";
            _ugb.Columns["vat_code"].SortIndicator = SortIndicator.Disabled;
            _ugb.Columns["vat_code"].Style = ColumnStyle.DropDownList;
            _ugb.Columns["vat_code"].TabStop = false;
            _ugb.Columns["vat_code"].MinWidth = 60;
            _ugb.Columns["vat_code"].MaxWidth = 70;
            // ---
            _vp++;
            _ugb.Columns["sales_person"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["sales_person"].Hidden = true;
            // The raw salesperson id stays hidden and out of the chooser, overriding the whitelist
            // entry. The readable name is shown through sales_person_str instead.
            _ugb.Columns["sales_person"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            // ---
            _vp++;
            // sales_person_str does not come from the data source. It is added as an unbound
            // column only when missing, so repeated resets do not try to add it twice, and
            // InitializeRow fills its value.
            if (!_ugb.Columns.Exists("sales_person_str"))
            {
                _ugb.Columns.Add("sales_person_str");
            }
            _ugb.Columns["sales_person_str"].Header.Caption = "Sælger";
            _ugb.Columns["sales_person_str"].Width = 100;
            _ugb.Columns["sales_person_str"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["sales_person_str"].Hidden = true;
            _ugb.Columns["sales_person_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _ugb.Columns["sales_person_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            // ---
            _vp++;
            _ugb.Columns["tags"].Header.Caption = "Søgeord";
            _ugb.Columns["tags"].Width = 120;
            _ugb.Columns["tags"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["tags"].Hidden = false;
            _ugb.Columns["tags"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ---
            _vp++;
            _ugb.Columns["supplier_payment_service"].Header.Caption = "Leverandørservice";
            _ugb.Columns["supplier_payment_service"].Width = 100;
            _ugb.Columns["supplier_payment_service"].Header.VisiblePosition = (int)_vp;
            _ugb.Columns["supplier_payment_service"].Hidden = true;
            _ugb.Columns["supplier_payment_service"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // ---
            _ugb.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            _ugb.Columns["DebitorNr_02"].Header.Caption = "Sekundær Nr.";
            _ugb.Columns["Navn"].Header.Caption = "DebitorNavn";
            _ugb.Columns["Kontakt"].Header.Caption = "DebitorAtt.";
            _ugb.Columns["Adresse1"].Header.Caption = "DebitorAdr1";
            _ugb.Columns["PostNr"].Header.Caption = "DebitorPostNr";
            _ugb.Columns["Bynavn"].Header.Caption = "DebitorBy";
            _ugb.Columns["DebSaldo"].Header.Caption = "Saldo";
            _ugb.Columns["ForfaldenDebSaldo"].Header.Caption = "Forfalden";
            _ugb.Columns["vat_code"].Header.Caption = "M.Kode";
            _ugb.Columns["Adresse2"].Header.Caption = "DebitorAdr2";
            _ugb.Columns["AvanceGroupId"].Header.Caption = "AvanceGr.";
            _ugb.Columns["Betalingskode"].Header.Caption = "Betaling";
            _ugb.Columns["Blocked"].Header.Caption = "Spærret";
            _ugb.Columns["Dim"].Header.Caption = "Dimension";
            _ugb.Columns["DiscountGroupId"].Header.Caption = "Rabatgruppe";
            _ugb.Columns["EANKontakt"].Header.Caption = "Ordrereference";
            _ugb.Columns["EANNr"].Header.Caption = "EAN Nr";
            _ugb.Columns["Email"].Header.Caption = "DebitorEmail";
            _ugb.Columns["FinansKontoNo"].Header.Caption = "Finanskonto";
            _ugb.Columns["FixedDiscountProcent"].Header.Caption = "Fastrabat";
            _ugb.Columns["Gruppe"].Header.Caption = "DebitorGr.";
            _ugb.Columns["Homepage"].Header.Caption = "www";
            _ugb.Columns["IndBetalingsId"].Header.Caption = "Indbetalingmåde";
            _ugb.Columns["is_Active"].Header.Caption = "Aktiv";
            _ugb.Columns["KundeReference"].Header.Caption = "Kundereference";
            _ugb.Columns["Land"].Header.Caption = "DebitorLand";
            _ugb.Columns["Mobil"].Header.Caption = "DebitorMobil";
            _ugb.Columns["Momskode"].Header.Caption = "Momskode";
            _ugb.Columns["OIO_invoice"].Header.Caption = "E-faktura";
            _ugb.Columns["PDF"].Header.Caption = "PDF faktura";
            _ugb.Columns["print_invoice"].Header.Caption = "Print faktura";
            _ugb.Columns["SalgPrisKode"].Header.Caption = "Priskode";
            _ugb.Columns["SECVR"].Header.Caption = "CVR-Nr";
            _ugb.Columns["Telefon"].Header.Caption = "DebitorTelefon";
            _ugb.Columns["Valuta"].Header.Caption = "Valuta";
            _ugb.Columns["SidsteBevaegelse"].Header.Caption = "S.Bevægelse";
            _ugb.Columns["budget"].Header.Caption = "Budget";
            _ugb.Columns["sales_person_str"].Header.Caption = "Sælger";
            _ugb.Columns["PDFMail"].Header.Caption = "Email standard";
            _ugb.Columns["email_s_offer"].Header.Caption = "Email tilbud";
            _ugb.Columns["email_s_order"].Header.Caption = "Email ordre";
            _ugb.Columns["email_s_delivery_note"].Header.Caption = "Email følgeseddel";
            _ugb.Columns["email_s_book"].Header.Caption = "Email bogfør";
            // The shared grid override settings are applied before the layout is read back. That
            // way df_grid_display_deb includes them.
            ultragrid.set_grid_override_settings(gridDebitor);
            // This snapshot is taken after all of this method's settings and before
            // sel_displaylayout runs. It therefore holds the layout built here and not whatever
            // sel_displaylayout applies.
            df_grid_display_deb = ultragrid.get_displaylayout(gridDebitor);
            ultragrid.sel_displaylayout(gridDebitor, Name);
        }
        /// <summary>
        /// Layout initialization delegates to the reset routine, so the grid gets the same column
        /// setup each time the grid raises this event.
        /// </summary>
        private void gridDebitor_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            gridDebitor_reset_displaylayout();
        }
        private void gridDebitor_DoubleClick(object sender, EventArgs e)
        {
            // Switches to the second tab, index 1, and then calls fnDisplayPosition. The
            // whole-grid double-click does not select a row itself.
            mcTab.SelectedTab = mcTab.Tabs[1];
            fnDisplayPosition();
        }
        private void gridDebitor_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            // The clicked row is activated and selected before the tab switch. The double-clicked
            // row is then the grid's active and selected row when fnDisplayPosition runs.
            e.Cell.Row.Activate();
            e.Cell.Row.Selected = true;
            mcTab.SelectedTab = mcTab.Tabs[1];
            fnDisplayPosition();
        }
        /// <summary>
        /// A single click calls fnDisplayPosition without changing tabs.
        /// </summary>
        private void gridDebitor_Click(object sender, EventArgs e)
        {
            fnDisplayPosition();
        }
        /// <summary>
        /// Runs in two parts. The salesperson name is refreshed on every initialization and sits
        /// inside a try/catch that logs and continues. The balance formatting runs only on a row's
        /// first initialization and lies outside that try.
        /// </summary>
        private void gridDebitor_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                // Stays 0 when the sales_person cell is missing or its value does not parse as an
                // int, because TryParse also writes 0 on failure. A 0 skips the lookup.
                int sales_person_id = 0;
                if (e.Row.Cells.Exists("sales_person"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);
                }
                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    // The name is cleared first, so a row whose id is 0 or has no match in
                    // _dt_SalesPersons shows an empty name rather than a stale one.
                    e.Row.Cells["sales_person_str"].Value = "";
                    if (sales_person_id != 0)
                    {
                        // First row of _dt_SalesPersons whose int id equals the row's salesperson
                        // id. With duplicate ids, only the first match's name is used.
                        var _qy = (from data_row in _dt_SalesPersons.AsEnumerable()
                                   where data_row.Field<int>("id") == sales_person_id
                                   select data_row).FirstOrDefault();
                        if (_qy != null)
                        {
                            e.Row.Cells["sales_person_str"].Value = _qy["name"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the name lookup is logged and then swallowed, so the row still
                // reaches the balance formatting below. The log call receives the current time as
                // text with slashes and spaces turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs gridDebitor_InitializeRow (#sales_person)", ex);
            }

            // Skipped when the row is initialized again. Appearance and values set later, for
            // example by upd_grid_row, are then not overwritten here.
            if (!e.ReInitialize)
            {
                decimal Debsaldo = 0.00M;
                // The cell text is parsed back into a decimal and written back, so the column
                // holds a real decimal for the numeric format. Text that does not parse becomes 0.
                decimal.TryParse(e.Row.Cells["DebSaldo"].Value.ToString(), out Debsaldo);
                e.Row.Cells["DebSaldo"].Value = Debsaldo;
                decimal frdebsaldo = 0.00M;
                decimal.TryParse(e.Row.Cells["ForfaldenDebSaldo"].Value.ToString(), out frdebsaldo);
                // Sign-based styling of the overdue balance. An amount above 0 gets dark red text
                // and the GridStatus 2 Light style, below 0 gets dark green and GridStatus 3
                // Light, and exactly 0 only has its value set.
                if (frdebsaldo > 0)
                {
                    e.Row.Cells["ForfaldenDebSaldo"].Value = frdebsaldo;
                    e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.DarkRed;
                    e.Row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "GridStatus 2 Light";
                }
                else if (frdebsaldo < 0)
                {
                    e.Row.Cells["ForfaldenDebSaldo"].Value = frdebsaldo;
                    e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.DarkGreen;
                    e.Row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "GridStatus 3 Light";
                }
                else
                {
                    e.Row.Cells["ForfaldenDebSaldo"].Value = 0.00M;
                }
            }
        }
        /// <summary>
        /// Recomputes one grid row's DebSaldo and ForfaldenDebSaldo from arrRows, whose entries
        /// need BelobRV, Dato, Forfaldsdato, Closed and UdlignetBelobRV. Both balances are summed
        /// from 0, so earlier values in the row are discarded. An empty array sets both to 0 in
        /// black on white.
        /// </summary>
        private void upd_grid_row(DataRow[] arrRows, UltraGridRow _row)
        {
            // Adds the two balance columns as unbound columns when the bound data does not supply
            // them. This ensures the cell lookups below find them.
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("ForfaldenDebSaldo"))
            {
                gridDebitor.DisplayLayout.Bands[0].Columns.Add("ForfaldenDebSaldo");
            }
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("DebSaldo"))
            {
                gridDebitor.DisplayLayout.Bands[0].Columns.Add("DebSaldo");
            }
            if (arrRows.Length != 0)
            {
                if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("DebSaldo") || !gridDebitor.DisplayLayout.Bands[0].Columns.Exists("ForfaldenDebSaldo"))
                {
                    gridDebitor.DisplayLayout.Bands[0].Columns.Add("DebSaldo");
                    gridDebitor.DisplayLayout.Bands[0].Columns.Add("ForfaldenDebSaldo");
                    ultragrid.del_displaylayout(gridDebitor.Name, Name);
                    gridDebitor_reset_displaylayout();
                    ultragrid.force_upd_displaylayout(gridDebitor, Name);
                    ultragrid.sel_displaylayout(gridDebitor, System.Convert.ToString(Name));
                }

                // Both sums start from zero, so calling this again for the same row does not add
                // onto the previous result.
                _row.Cells["DebSaldo"].Value = 0.00M;
                _row.Cells["ForfaldenDebSaldo"].Value = 0.00M;

                foreach (DataRow _data_row in arrRows)
                {
                    // DebSaldo is the plain sum of BelobRV over every entry, whatever its due date
                    // or closed state.
                    _row.Cells["DebSaldo"].Value = Convert.ToDecimal(_row.Cells["DebSaldo"].Value.ToString()) + Convert.ToDecimal(_data_row["BelobRV"].ToString());

                    DateTime dt_dato;
                    DateTime.TryParse(_data_row["Dato"].ToString(), out dt_dato);

                    DateTime forfaldsdato;
                    DateTime.TryParse(_data_row["Forfaldsdato"].ToString(), out forfaldsdato);
                    // TryParse leaves DateTime.MinValue (year 1, January 1) when Forfaldsdato is
                    // empty or unparsable. The entry date Dato is then used as the due date and is
                    // also written back into the source DataRow.
                    if (forfaldsdato == new DateTime(1, 1, 1))
                    {
                        _data_row["Forfaldsdato"] = dt_dato;
                        forfaldsdato = dt_dato;
                    }

                    bool closed = false;
                    // bool.TryParse accepts only "True" or "False" text, ignoring case. Any other
                    // value, such as "1" or an empty string, leaves closed as false.
                    bool.TryParse(_data_row["Closed"].ToString(), out closed);
                    // Only entries due today or earlier count toward the overdue balance. An entry
                    // due tomorrow adds to DebSaldo but not to ForfaldenDebSaldo.
                    if (forfaldsdato <= DateTime.Today)
                    {
                        decimal frdebsaldo = 0.00M;
                        decimal.TryParse(_row.Cells["ForfaldenDebSaldo"].Value.ToString(), out frdebsaldo);
                        decimal BelobRV = 0.00M;
                        decimal.TryParse(_data_row["BelobRV"].ToString(), out BelobRV);
                        decimal UdlignetBelobRV = 0.00M;
                        decimal.TryParse(_data_row["UdlignetBelobRV"].ToString(), out UdlignetBelobRV);
                        // An open entry that is partly settled adds only its remaining amount. For
                        // example, BelobRV 1000 with UdlignetBelobRV 400 adds 600 to the overdue
                        // balance.
                        if ((UdlignetBelobRV != BelobRV) && (!closed))
                        {
                            _row.Cells["ForfaldenDebSaldo"].Value = frdebsaldo + BelobRV - UdlignetBelobRV;
                        }
                        else
                        {
                            _row.Cells["ForfaldenDebSaldo"].Value = frdebsaldo + BelobRV;
                        }
                    }
                }
                // The summed values are parsed back and written as decimals, then the overdue cell
                // is styled by sign. This uses Color.Red and Color.Green rather than the darker
                // tones used in InitializeRow.
                decimal Debsaldo = 0.00M;
                decimal.TryParse(_row.Cells["DebSaldo"].Value.ToString(), out Debsaldo);
                _row.Cells["DebSaldo"].Value = Debsaldo;
                decimal frdebsaldo2 = 0.00M;
                decimal.TryParse(_row.Cells["ForfaldenDebSaldo"].Value.ToString(), out frdebsaldo2);
                if (frdebsaldo2 > 0)
                {
                    _row.Cells["ForfaldenDebSaldo"].Value = frdebsaldo2;
                    _row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Red;
                    _row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "GridStatus 2 Light";
                }
                else if (frdebsaldo2 < 0)
                {
                    _row.Cells["ForfaldenDebSaldo"].Value = frdebsaldo2;
                    _row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Green;
                    _row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "GridStatus 3 Light";
                }
                else
                {
                    // A zero overdue balance is reset to black on white, clearing any colour left
                    // from an earlier non-zero result for this row.
                    _row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Black;
                    _row.Cells["ForfaldenDebSaldo"].Appearance.BackColor = Color.White;
                    _row.Cells["ForfaldenDebSaldo"].Value = 0.00M;
                }
            }
            else
            {
                // No entries means no balance. Both cells are set to 0 and reset to black on white
                // so that earlier colouring does not remain.
                _row.Cells["DebSaldo"].Appearance.ForeColor = Color.Black;
                _row.Cells["DebSaldo"].Appearance.BackColor = Color.White;
                _row.Cells["DebSaldo"].Value = 0.00M;

                _row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Black;
                _row.Cells["ForfaldenDebSaldo"].Appearance.BackColor = Color.White;
                _row.Cells["ForfaldenDebSaldo"].Value = 0.00M;
            }
        }
    }
}
