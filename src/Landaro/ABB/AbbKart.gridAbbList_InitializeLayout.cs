/*
 * Event handlers for the AbbKart form's two Infragistics grids: the subscription list gridAbbList
 * and the subscription lines grid gridLinjer. When a grid's layout is built, every bound column is
 * hidden, then a chosen set of bound and newly added unbound columns is shown in a fixed order.
 * The default layout is recorded before the layout stored under the form's Name is applied. As
 * each row is initialized, the unbound display columns are filled from the form's _dtDebitor,
 * _dtAbbTypes and IntervalList data. When a row is activated, the debtor details, prices, notes
 * and type item number are copied into the form's editors.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.Parameters;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Landaro.ABB.Properties;

namespace Landaro.ABB
{
    public partial class AbbKart : Form
    {
        /// <summary>
        /// The order of steps matters here: all bound columns are hidden first and only then
        /// unhidden selectively, and the layout is read into df_grid_display_Abb only after all
        /// columns and captions are set, but before the stored layout is applied.
        /// </summary>
        private void gridAbbList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // vCounter is incremented before each column is placed, so visible positions run 1, 2,
            // 3…: AbbNr gets 1, NavnStr 2 and so on down to PopupNotat at 13.
            int vCounter = 0;
            // Only the top band is configured; the grid is reached through the field gridAbbList
            // rather than e.Layout.
            UltraGridBand ugb = gridAbbList.DisplayLayout.Bands[0];

            //remove all grids and add them afterroads
            string[] filds_to_show = { "AbbNr", "DebitorNr", "Oprettet", "Rettet", "OprettetAf", "RettetAf" };
            // Every bound column is hidden, given the shared filter setup from
            // GridFilter.getColumnFilter, and kept out of the column chooser, except the columns
            // listed in filds_to_show.
            for (int i = 0; i <= ugb.Columns.Count - 1; i = i + 1)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.getColumnFilter(ugb.Columns[i]);
                ugb.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // Key.Equals used as a method group makes this an exact, case-sensitive match of
                // the column key against each entry; the listed columns stay hidden but can be
                // switched on by the user through the column chooser.
                if (filds_to_show.Any(ugb.Columns[i].Key.Equals))
                {
                    ugb.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
            }

            // visible fields muts
            vCounter++;
            // AbbNr is the only bound column made visible by default, right-aligned as a number at
            // position 1.
            ugb.Columns["AbbNr"].Width = 75;
            ugb.Columns["AbbNr"].Hidden = false;
            ugb.Columns["AbbNr"].Header.VisiblePosition = vCounter;
            ugb.Columns["AbbNr"].CellAppearance.TextHAlign = HAlign.Right;

            vCounter++;
            // NavnStr and the columns added after it are unbound; their values are written per row
            // in gridAbbList_InitializeRow from the debtor table.
            ugb.Columns.Add("NavnStr");
            ugb.Columns["NavnStr"].Width = 200;
            ugb.Columns["NavnStr"].Hidden = false;
            ugb.Columns["NavnStr"].Header.VisiblePosition = vCounter;
            ugb.Columns["NavnStr"].CellAppearance.TextHAlign = HAlign.Left;
            // The filter operator is reset and then set to Contains, so text typed in the filter
            // row matches anywhere in the cell, not only at the start.
            ugb.Columns["NavnStr"].ResetFilterOperatorDefaultValue();
            ugb.Columns["NavnStr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("StatusStr");
            ugb.Columns["StatusStr"].Width = 80;
            ugb.Columns["StatusStr"].Hidden = false;
            ugb.Columns["StatusStr"].Header.VisiblePosition = vCounter;
            ugb.Columns["StatusStr"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["StatusStr"].ResetFilterOperatorDefaultValue();
            ugb.Columns["StatusStr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("Adresse1");
            ugb.Columns["Adresse1"].Width = 150;
            ugb.Columns["Adresse1"].Hidden = false;
            ugb.Columns["Adresse1"].Header.VisiblePosition = vCounter;
            ugb.Columns["Adresse1"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["Adresse1"].ResetFilterOperatorDefaultValue();
            ugb.Columns["Adresse1"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("Adresse2");
            ugb.Columns["Adresse2"].Width = 150;
            ugb.Columns["Adresse2"].Hidden = false;
            ugb.Columns["Adresse2"].Header.VisiblePosition = vCounter;
            ugb.Columns["Adresse2"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["Adresse2"].ResetFilterOperatorDefaultValue();
            ugb.Columns["Adresse2"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            // PostNr is shown as left-aligned text with a Contains filter like the other debtor
            // fields, so a partial postal code in the filter row still matches.
            ugb.Columns.Add("PostNr");
            ugb.Columns["PostNr"].Width = 50;
            ugb.Columns["PostNr"].Hidden = false;
            ugb.Columns["PostNr"].Header.VisiblePosition = vCounter;
            ugb.Columns["PostNr"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["PostNr"].ResetFilterOperatorDefaultValue();
            ugb.Columns["PostNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("Bynavn");
            ugb.Columns["Bynavn"].Width = 100;
            ugb.Columns["Bynavn"].Hidden = false;
            ugb.Columns["Bynavn"].Header.VisiblePosition = vCounter;
            ugb.Columns["Bynavn"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["Bynavn"].ResetFilterOperatorDefaultValue();
            ugb.Columns["Bynavn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("Telefon");
            ugb.Columns["Telefon"].Width = 80;
            ugb.Columns["Telefon"].Hidden = false;
            ugb.Columns["Telefon"].Header.VisiblePosition = vCounter;
            ugb.Columns["Telefon"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["Telefon"].ResetFilterOperatorDefaultValue();
            ugb.Columns["Telefon"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("SECVR");
            ugb.Columns["SECVR"].Width = 80;
            ugb.Columns["SECVR"].Hidden = false;
            ugb.Columns["SECVR"].Header.VisiblePosition = vCounter;
            ugb.Columns["SECVR"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["SECVR"].ResetFilterOperatorDefaultValue();
            ugb.Columns["SECVR"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("EMail");
            ugb.Columns["EMail"].Width = 150;
            ugb.Columns["EMail"].Hidden = false;
            ugb.Columns["EMail"].Header.VisiblePosition = vCounter;
            ugb.Columns["EMail"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["EMail"].ResetFilterOperatorDefaultValue();
            ugb.Columns["EMail"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("Homepage");
            ugb.Columns["Homepage"].Width = 150;
            ugb.Columns["Homepage"].Hidden = false;
            ugb.Columns["Homepage"].Header.VisiblePosition = vCounter;
            ugb.Columns["Homepage"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["Homepage"].ResetFilterOperatorDefaultValue();
            ugb.Columns["Homepage"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("Kontakt");
            ugb.Columns["Kontakt"].Width = 150;
            ugb.Columns["Kontakt"].Hidden = false;
            ugb.Columns["Kontakt"].Header.VisiblePosition = vCounter;
            ugb.Columns["Kontakt"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["Kontakt"].ResetFilterOperatorDefaultValue();
            ugb.Columns["Kontakt"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            vCounter++;
            ugb.Columns.Add("PopupNotat");
            ugb.Columns["PopupNotat"].Width = 150;
            ugb.Columns["PopupNotat"].Hidden = false;
            ugb.Columns["PopupNotat"].Header.VisiblePosition = vCounter;
            ugb.Columns["PopupNotat"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["PopupNotat"].ResetFilterOperatorDefaultValue();
            ugb.Columns["PopupNotat"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            //own carption
            ugb.Columns["AbbNr"].Header.Caption = "Nr";
            // Captions are set after positioning. DebitorNr gets one although it stays hidden, so
            // it has a readable header if the user shows it from the column chooser.
            ugb.Columns["NavnStr"].Header.Caption = "DebitorNavn";
            ugb.Columns["StatusStr"].Header.Caption = "Status";
            ugb.Columns["Adresse1"].Header.Caption = "DebitorAdr1";
            ugb.Columns["Adresse2"].Header.Caption = "DebitorAdr2";
            ugb.Columns["PostNr"].Header.Caption = "DebitorPostNr";
            ugb.Columns["Bynavn"].Header.Caption = "DebitorBy";
            ugb.Columns["Telefon"].Header.Caption = "DebitorTelefon";
            ugb.Columns["SECVR"].Header.Caption = "CVR-Nr";
            ugb.Columns["EMail"].Header.Caption = "Afsender Email";
            ugb.Columns["Homepage"].Header.Caption = "www";
            ugb.Columns["Kontakt"].Header.Caption = "DebitorAtt.";
            ugb.Columns["PopupNotat"].Header.Caption = "Bemærkning";
            ugb.Columns["DebitorNr"].Header.Caption = "DebitorNr.";


            // Single row selection, with a click on any cell selecting the whole row instead of
            // entering edit mode.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // The shared grid settings from ultragrid.set_grid_override_settings are applied after
            // the selection overrides above.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridAbbList, true, true, true, true);

            // The value from get_displaylayout is taken before sel_displaylayout applies the
            // layout saved under this.Name, so it holds the layout built in this method;
            // gridAbbList_BeforeColumnChooserDisplayed passes it on as the default.
            df_grid_display_Abb = ultragrid.get_displaylayout(gridAbbList);
            ultragrid.sel_displaylayout(gridAbbList, this.Name);
        }

        /// <summary>
        /// A double-click on a subscription opens the second tab of mcTab, but only when the first
        /// tab is showing; on any other tab nothing changes.
        /// </summary>
        private void gridAbbList_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // An Index of -1 is rejected so that a double-click on a row that is not a data row
            // does not switch tabs.
            if (gridAbbList.ActiveRow != null && gridAbbList.ActiveRow.Index != -1)
            {
                if (mcTab.SelectedTab.Index == 0)
                {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }
            }
        }


        /// <summary>
        /// Fills the unbound display cells of one subscription row: the debtor name through
        /// get_debitor_row_from_datatable, the debtor contact fields through a direct search of
        /// _dtDebitor, and the status text from the numeric Status cell.
        /// </summary>
        private void gridAbbList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The name lookup uses the DebitorNr cell's text; when no debtor matches, NavnStr is
            // set to an empty string instead of being left unchanged.
            DataRow dttemp1 = get_debitor_row_from_datatable(_dtDebitor, e.Row.Cells["DebitorNr"].Value.ToString());
            if (dttemp1 != null)
            {
                e.Row.Cells["NavnStr"].Value = dttemp1["Navn"].ToString();
            }
            else
            {
                e.Row.Cells["NavnStr"].Value = "";
            }


            string DebitorNr = "";
            try
            {
                // All debtor cells are blanked first, so a row whose debtor number is empty or not
                // found shows empty fields rather than values left over from an earlier
                // initialization of the same row.
                e.Row.Cells["Adresse1"].Value = "";
                e.Row.Cells["Adresse2"].Value = "";
                e.Row.Cells["PostNr"].Value = "";
                e.Row.Cells["Bynavn"].Value = "";
                e.Row.Cells["Telefon"].Value = "";
                e.Row.Cells["SECVR"].Value = "";
                e.Row.Cells["EMail"].Value = "";
                e.Row.Cells["Homepage"].Value = "";
                e.Row.Cells["Kontakt"].Value = "";
                e.Row.Cells["PopupNotat"].Value = "";

                if (e.Row.Cells.Exists("DebitorNr"))
                {
                    // DebitorNr is captured in the outer variable so that the catch block can
                    // include it in the log entry.
                    if (e.Row.Cells.Exists("DebitorNr")) DebitorNr = Convert.ToString(e.Row.Cells["DebitorNr"].Value);
                    if (!string.IsNullOrEmpty(DebitorNr))
                    {
                        // The first debtor row in table order whose string DebitorNr equals the
                        // cell text is used; with no match the cells stay blank.
                        DataRow dttemp = _dtDebitor.AsEnumerable().Where(data_row => data_row.Field<string>("DebitorNr") == DebitorNr).FirstOrDefault();
                        if (dttemp != null)
                        {
                            e.Row.Cells["Adresse1"].Value = dttemp["Adresse1"].ToString();
                            e.Row.Cells["Adresse2"].Value = dttemp["Adresse2"].ToString();
                            e.Row.Cells["PostNr"].Value = dttemp["PostNr"].ToString();
                            e.Row.Cells["Bynavn"].Value = dttemp["Bynavn"].ToString();
                            e.Row.Cells["Telefon"].Value = dttemp["Telefon"].ToString();
                            e.Row.Cells["SECVR"].Value = dttemp["SECVR"].ToString();
                            e.Row.Cells["EMail"].Value = dttemp["EMail"].ToString();
                            e.Row.Cells["Homepage"].Value = dttemp["Homepage"].ToString();
                            e.Row.Cells["Kontakt"].Value = dttemp["Kontakt"].ToString();
                            e.Row.Cells["PopupNotat"].Value = dttemp["PopupNotat"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error while filling the debtor cells is logged through
                // Log_files.Error_log_email. The current time is turned into a name-like string
                // with slashes and spaces replaced by underscores and colons removed. The row then
                // still goes on to its status text.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs gridAbbList_InitializeRow (#DebitorNr)", ex, "DebitorNr: " + DebitorNr);
            }



            AbbStatus thisStatus = new AbbStatus();
            // The status defaults to Active and is kept when the Status cell is empty or not an
            // integer.
            thisStatus = AbbStatus.Active;

            int status_value;
            // A parsed integer is cast straight to AbbStatus, so for example a cell holding "2"
            // becomes (AbbStatus)2, whose text SystemEnums.GetDescription then supplies for
            // StatusStr.
            if (int.TryParse(Convert.ToString(e.Row.Cells["Status"].Value), out status_value)) thisStatus = (AbbStatus)status_value;
            e.Row.Cells["StatusStr"].Value = SystemEnums.GetDescription(thisStatus);
        }


        /// <summary>
        /// Loads the debtor into _dtDebitorOne using tbDebitorNr.Text rather than a grid cell, so
        /// the box must already hold the number of the activated subscription. The editors are
        /// filled only on exactly one match with an active row; with zero or several matches they
        /// keep their previous contents.
        /// </summary>
        private void gridAbbList_AfterRowActivate(object sender, EventArgs e)
        {
            _dtDebitorOne = GetDebitorOne(_dtDebitor, tbDebitorNr.Text);

            if ((_dtDebitorOne.Rows.Count == 1) && ((gridAbbList.ActiveRow) != null))
            {
                // The form title combines the subscription number, debtor number and debtor name;
                // for example, subscription 12 for debtor 100 reads "Abonnement: 12 [100 (name)]".
                this.Text = "Abonnement: " + tbAbbNr.Text + " [" + tbDebitorNr.Text + " (" + _dtDebitorOne.Rows[0]["Navn"].ToString() + ")]";

                eAdresse1.Text = _dtDebitorOne.Rows[0]["Adresse1"].ToString();
                eAdresse2.Text = _dtDebitorOne.Rows[0]["Adresse2"].ToString();
                ePostNr.Text = _dtDebitorOne.Rows[0]["PostNr"].ToString();
                eBynavn.Text = _dtDebitorOne.Rows[0]["Bynavn"].ToString();
                eTelefon.Text = _dtDebitorOne.Rows[0]["Telefon"].ToString();
                eCVRNr.Text = _dtDebitorOne.Rows[0]["SECVR"].ToString();
                eEmail.Text = _dtDebitorOne.Rows[0]["EMail"].ToString();
                eHjemmeside.Text = _dtDebitorOne.Rows[0]["Homepage"].ToString();
                eKontakt.Text = _dtDebitorOne.Rows[0]["Kontakt"].ToString();
                ePopupNotat.Text = _dtDebitorOne.Rows[0]["PopupNotat"].ToString();


                // Prices and notes are refreshed only after the debtor editors are filled, and
                // only in the single-match case.
                cbPriceFromVare_set_Visible_prices();
                load_notes();
            }
        }

        private void gridAbbList_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // The shared chooser receives the default layout recorded in
            // gridAbbList_InitializeLayout together with the form name under which layouts are
            // stored.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_Abb, gridAbbList, this.Name, e, df_grid_display_Abb);
        }


        /// <summary>
        /// Builds the lines grid from e.Layout. Every bound column is hidden, filtered and
        /// unsortable. Then line_no and seven display columns are placed at positions 1 to 8, and a
        /// narrow drag column is set last. Finally the default layout is recorded before the saved
        /// one is applied.
        /// </summary>
        private void gridLinjer_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int vCounter = 0;
            UltraGridBand ugb = e.Layout.Bands[0];

            for (int i = 0; i <= ugb.Columns.Count - 1; i = i + 1)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.getColumnFilter(ugb.Columns[i]);
                // Sorting is disabled on every bound column.
                ugb.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            vCounter++;
            ugb.Columns["line_no"].Header.Caption = "line_no";
            ugb.Columns["line_no"].Width = 250;
            ugb.Columns["line_no"].Header.VisiblePosition = vCounter;
            // line_no takes position 1 but stays hidden, so the first visible column, Type, is at
            // position 2.
            ugb.Columns["line_no"].Hidden = true;
            ugb.Columns["line_no"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["line_no"].CellActivation = Activation.Disabled;


            vCounter++;
            // AbbTypeStr is unbound and string-typed; gridLinjer_InitializeRow fills it with the
            // type description looked up by the row's AbbType id.
            ugb.Columns.Add("AbbTypeStr");
            ugb.Columns["AbbTypeStr"].Style = ColumnStyle.Default;
            ugb.Columns["AbbTypeStr"].DataType = typeof(String);
            ugb.Columns["AbbTypeStr"].Hidden = false;
            ugb.Columns["AbbTypeStr"].Header.Caption = "Type";
            ugb.Columns["AbbTypeStr"].Header.VisiblePosition = vCounter;
            ugb.Columns["AbbTypeStr"].Width = 100;
            ugb.Columns["AbbTypeStr"].CellAppearance.TextHAlign = HAlign.Left;
            // Disabled activation makes the cells read-only and unfocusable, since the text is
            // derived per row.
            ugb.Columns["AbbTypeStr"].CellActivation = Activation.Disabled;


            vCounter++;
            ugb.Columns["Tekst"].Header.Caption = "Tekst";
            ugb.Columns["Tekst"].Width = 250;
            ugb.Columns["Tekst"].Header.VisiblePosition = vCounter;
            ugb.Columns["Tekst"].Hidden = false;
            ugb.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["Tekst"].CellActivation = Activation.Disabled;
            

            vCounter++;
            // MaanedStr shows the interval description that gridLinjer_InitializeRow looks up by
            // the row's Interval id.
            ugb.Columns.Add("MaanedStr");
            ugb.Columns["MaanedStr"].Style = ColumnStyle.Default;
            ugb.Columns["MaanedStr"].DataType = typeof(String);
            ugb.Columns["MaanedStr"].Hidden = false;
            ugb.Columns["MaanedStr"].Header.Caption = "Interval";
            ugb.Columns["MaanedStr"].Header.VisiblePosition = vCounter;
            // The interval and the four date columns are held between 75 and 125 pixels, which
            // bounds the automatic resizing set below.
            ugb.Columns["MaanedStr"].MinWidth = 75;
            ugb.Columns["MaanedStr"].Width = 100;
            ugb.Columns["MaanedStr"].MaxWidth = 125;
            ugb.Columns["MaanedStr"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["MaanedStr"].CellActivation = Activation.Disabled;

            vCounter++;
            // The date columns are centred and are not given a Disabled activation, unlike the
            // text columns above.
            ugb.Columns["StartDato"].Header.Caption = "Start dato";
            ugb.Columns["StartDato"].MinWidth = 75;
            ugb.Columns["StartDato"].Width = 100;
            ugb.Columns["StartDato"].MaxWidth = 125;
            ugb.Columns["StartDato"].Header.VisiblePosition = vCounter;
            ugb.Columns["StartDato"].Hidden = false;
            ugb.Columns["StartDato"].CellAppearance.TextHAlign = HAlign.Center;


            vCounter++;
            ugb.Columns["SidsteFaktura"].Header.Caption = "Sidste faktura";
            ugb.Columns["SidsteFaktura"].MinWidth = 75;
            ugb.Columns["SidsteFaktura"].Width = 100;
            ugb.Columns["SidsteFaktura"].MaxWidth = 125;
            ugb.Columns["SidsteFaktura"].Header.VisiblePosition = vCounter;
            ugb.Columns["SidsteFaktura"].Hidden = false;
            ugb.Columns["SidsteFaktura"].CellAppearance.TextHAlign = HAlign.Center;

            vCounter++;
            ugb.Columns["NextFaktura"].Header.Caption = "Næste faktura";
            ugb.Columns["NextFaktura"].MinWidth = 75;
            ugb.Columns["NextFaktura"].Width = 100;
            ugb.Columns["NextFaktura"].MaxWidth = 125;
            ugb.Columns["NextFaktura"].Header.VisiblePosition = vCounter;
            ugb.Columns["NextFaktura"].Hidden = false;
            ugb.Columns["NextFaktura"].CellAppearance.TextHAlign = HAlign.Center;

            vCounter++;
            ugb.Columns["SlutDato"].Header.Caption = "Slut dato";
            ugb.Columns["SlutDato"].MinWidth = 75;
            ugb.Columns["SlutDato"].Width = 100;
            ugb.Columns["SlutDato"].MaxWidth = 125;
            ugb.Columns["SlutDato"].Header.VisiblePosition = vCounter;
            ugb.Columns["SlutDato"].Hidden = false;
            ugb.Columns["SlutDato"].CellAppearance.TextHAlign = HAlign.Center;


            // The counter reaches 9 here, but the drag column ignores it and uses position 999 so
            // that it always sorts after every other column.
            vCounter++;

            // The Exists check stops a second DragButton column from being added when the layout
            // is initialized again.
            if (!ugb.Columns.Exists("DragButton")) ugb.Columns.Add("DragButton");
            ugb.Columns["DragButton"].MaxWidth = 20;
            ugb.Columns["DragButton"].Width = 20;
            ugb.Columns["DragButton"].MinWidth = 20;
            ugb.Columns["DragButton"].Header.VisiblePosition = 999;
            ugb.Columns["DragButton"].Header.Caption = "";
            // The move image is used both as the cell image and as the cell button background, at
            // a fixed width of 20 pixels.
            ugb.Columns["DragButton"].CellAppearance.Image = Landaro.ABB.Properties.Resources.Move_16bit;
            ugb.Columns["DragButton"].CellButtonAppearance.ImageBackground = Landaro.ABB.Properties.Resources.Move_16bit;
            ugb.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            ugb.Columns["DragButton"].Hidden = false;
            ugb.Columns["DragButton"].CellClickAction = CellClickAction.RowSelect;

            // ResizeAllColumns stretches or shrinks columns to fill the grid width, within each
            // column's MinWidth and MaxWidth.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridLinjer, true, true, true, true, AutoFitStyle.ResizeAllColumns);


            // As in the list grid, this is read before the stored layout for this.Name is applied.
            df_grid_display_lines = ultragrid.get_displaylayout(gridLinjer);
            ultragrid.sel_displaylayout(gridLinjer, this.Name);
        }


        private void gridLinjer_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            object Desc = e.Row.Cells["Tekst"].Value;

            // All type rows are scanned with no early exit, comparing text forms of AbbType and
            // Id; the last match wins, and with no match AbbTypeStr is left unchanged.
            foreach (DataRow row in _dtAbbTypes.Rows)
            {
                if (e.Row.Cells["AbbType"].Value.ToString() == row["Id"].ToString())
                {
                    e.Row.Cells["AbbTypeStr"].Value = row["TypeBeskrivelse"].ToString();
                }
            }

            int Interval_id = 0;
            object ObjInter = e.Row.Cells["Interval"].Value;
            // A missing or non-numeric Interval leaves Interval_id at 0.
            int.TryParse(Convert.ToString(ObjInter), out Interval_id);

            // When no IntervalList entry has the id, the null-conditional makes MaanedStr null
            // instead of throwing.
            e.Row.Cells["MaanedStr"].Value = IntervalList.Where(w => w.Id == Interval_id).FirstOrDefault()?.Description;


            DateTime NextDate = DateTime.Today;
            // When parsing fails, DateTime.TryParse sets NextDate to DateTime.MinValue, replacing
            // the Today default, so an empty or unreadable NextFaktura falls into the red branch.
            DateTime.TryParse(e.Row.Cells["NextFaktura"].Value.ToString(), out NextDate);
            // Red is tested first, so the red setting wins where both ranges apply. For example,
            // with abbDaysBeforeRed 7 and abbDaysBeforeGreen 30, a next invoice 5 days away is
            // red, 10 days away is green, and 40 days away gets no style.
            if (NextDate <= DateTime.Today.AddDays(sales_settings.abbDaysBeforeRed))
            {
                e.Row.Cells["NextFaktura"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
            }
            else if (NextDate <= DateTime.Today.AddDays(sales_settings.abbDaysBeforeGreen))
            {
                e.Row.Cells["NextFaktura"].Appearance.StyleResourceName = "Rainbow 12 Green";
            }

        }


        private void gridLinjer_AfterRowActivate(object sender, EventArgs e)
        {
            // Prices are refreshed first, then the type's item number is copied into tbTypeVareNr
            // from the row in _dtAbbTypes whose Id equals cbType's value.
            upd_prices();

            int AbbType_ID = 0;
            int.TryParse(Convert.ToString(cbType.Value), out AbbType_ID);
            // A zero or non-numeric type value skips the lookup and leaves tbTypeVareNr as it was;
            // with several matching type rows the last one wins.
            if (AbbType_ID > 0)
            {
                foreach (DataRow row in _dtAbbTypes.Rows)
                {
                    int type_id = 0;
                    int.TryParse(row["Id"].ToString(), out type_id);
                    if (AbbType_ID == type_id)
                    {
                        tbTypeVareNr.Text = row["VareNr"].ToString();
                    }
                }
            }
        }

        private void gridLinjer_KeyDown(object sender, KeyEventArgs e)
        {
            string functionDescription = "";

            // Only the Delete key is handled, and only when a data row is active.
            if (e.KeyCode == Keys.Delete)
            {
                if (gridLinjer.ActiveRow != null && gridLinjer.ActiveRow.Index != -1)
                {
                    // In edit mode the key is passed on, so Delete acts on the cell text rather
                    // than on the line.
                    if (gridLinjer.ActiveCell != null && gridLinjer.ActiveCell.IsInEditMode)
                    {
                        //adding new row OR editing cell
                        e.Handled = false;
                    }
                    else
                    {
                        // With exactly one row selected, the key is marked handled, which stops
                        // the grid's own processing of Delete.
                        if (gridLinjer.ActiveRow != null && gridLinjer.Selected.Rows.Count == 1)
                        {
                            //make row sef.
                            e.Handled = true;
                        }
                        else
                        {
                            // Otherwise the user is told that the line to delete must be fully
                            // selected.
                            MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }


        }

        private void tbDesc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void tbDesc_ValueChanged(object sender, EventArgs e)
        {
            // The line description is repainted on every change of tbDesc, so it updates while the
            // user types.
            paint_line_description();
        }



    }
}
