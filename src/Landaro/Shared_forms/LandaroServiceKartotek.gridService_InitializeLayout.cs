/*
 * Handles the toolbar actions, local menu and main grid events of the service register form.
 * Refresh saves the active row index and any sort columns, reloads through GetData, then puts the
 * sort back and reactivates the row. Search opens a dialog, moves the binding source and activates
 * the grid row whose id matches. InitializeLayout adds unbound display columns (customer name,
 * postal code, city, interval text, type text) and sets their order and captions. It then hands
 * hidden and ordered column lists to shared grid helpers, keeps the default layout in
 * df_grid_display and restores the saved layout. InitializeRow fills those unbound cells for each
 * row. Activating a row loads its details, and double-click or Return switch to the second tab.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Utilities.LandaroMessageBox;
using static Landaro.Utilities.GlobalVar;
using static Landaro.Functions.ultragrid;

namespace Landaro.Shared_forms
{
    public partial class LandaroServiceKartotek : Form
    {
        /// <summary>
        /// Reloads the grid's data and keeps the user's context. The active row index and the sort
        /// columns are read before GetData runs and applied again after it.
        /// </summary>
        private void ToolClick_Refresh()
        {
            try
            {
                
                // -1 means no row was active. The reactivation step below skips that value.
                int posContent = -1;

                bool isSortedApply = false;
                // A detached layout object that holds a copy of the sort columns, so they can be
                // added back to the band after the data is refilled.
                UltraGridLayout gridlayoutSorted = new UltraGridLayout();

                // The copy is made only when the first band has sort columns. That case also
                // decides whether the row is reactivated later.
                if (gridService.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                {
                    isSortedApply = true;
                    gridlayoutSorted.CopyFrom(gridService.DisplayLayout);
                }

                try
                {
                    if (gridService.ActiveRow != null)
                    {
                        posContent = gridService.ActiveRow.Index;
                    }
                    else
                    {
                        posContent = -1;
                    }


                    // The previous row index is passed on, so GetData can use it when it refills.
                    GetData(posContent);//refill table
                }
                catch (Exception ex)
                {
                    // A failed reload is logged instead of shown. The second argument is the
                    // current time with slashes and spaces turned into underscores and colons
                    // removed. Sort restore and RefreshSort still run afterwards.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "LandaroServiceKartotek.cs ultraToolbarsManager1_ToolClick (#_posBefore)",
                        ex, "");
                }

                if (isSortedApply)
                {
                    // Each saved column is added back by key. The second argument is true when it
                    // sorted descending, and the third keeps its group-by state.
                    foreach (UltraGridColumn _col in gridlayoutSorted.Bands[0].SortedColumns)
                    {
                        gridService.DisplayLayout.Bands[0].SortedColumns.Add(_col.Key, _col.SortIndicator == SortIndicator.Descending, _col.IsGroupByColumn);
                    }

                    // The bounds check is needed because the reload may return fewer rows than
                    // before. An index of 5 with only 3 rows skips activation and avoids an
                    // out-of-range access. Activation only happens when a sort was restored.
                    if (posContent > -1 && posContent < gridService.Rows.Count)
                    {
                        gridService.Rows[posContent].Activate();
                        gridService.Rows[posContent].Selected = true;
                    }
                }
                
                // Runs after every reload, with or without restored sort columns, so the band
                // re-sorts its current rows.
                gridService.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
            }
            catch (Exception ex)
            {
                // Any other failure during refresh is shown to the user with the exception
                // message.
                LandaroMessageBox.Show("Fejl i load: " + ex.Message);
            }
        }

        /// <summary>
        /// Toggles the side menu. Focus follows it: the menu gets focus when it opens, and the grid
        /// gets focus when it closes.
        /// </summary>
        private void ToolClick_localmenu()
        {
            if (local_menu_splitter.Collapsed == true)
            {
                local_menu_splitter.Collapsed = false;
                local_menu.Focus();
            }
            else
            {
                local_menu_splitter.Collapsed = true;
                gridService.Focus();
            }
        }

        /// <summary>
        /// Search works only while the first (list) tab is selected. On any other tab the call does
        /// nothing.
        /// </summary>
        private void ToolClick_search()
        {
            if (mcTab.SelectedTab.Index == 0)
            {
                gridService.Focus();

                DialogResult d = DialogResult.None;
                // The search dialog gets the service table and reports the dialog result through
                // the ref argument. It returns the chosen row's id as a string.
                var search_select = F5_search.search_of_service(_dtService, "", ref d, "id");
                gridService.Focus();
                // Nothing changes when the dialog is cancelled or returns an empty id.
                if (d == DialogResult.OK && search_select != "")
                {
                    // Stays 0 when the lookup finds nothing or throws, so the binding source then
                    // moves to the first row.
                    int newpos = 0;

                    try
                    {
                        // The id is matched as a quoted string in a DataTable filter expression. A
                        // value that breaks the expression throws and is ignored by the empty
                        // catch.
                        DataRow[] s = _dsService.Tables["ServiceKartotek"].Select("id = '" + search_select + "'");
                        if (s.Length > 0)//Hvis vi har fundet noget :-)
                        {
                            // Converts the matched DataRow into its index in the table's Rows
                            // collection.
                            newpos = _dsService.Tables["ServiceKartotek"].Rows.IndexOf(s[0]);
                        }
                    }
                    catch
                    {

                    }

                    // Moves the binding source to the found table index before the grid row is
                    // looked up.
                    _bsService.Position = newpos;
                    // Looks through the data rows of every band for one that has an id cell whose
                    // text equals the chosen id. If none is found, the message below is shown
                    // instead.
                    if (gridService.DisplayLayout.Bands.OfType<UltraGridBand>()
                        .SelectMany<UltraGridBand, UltraGridRow>(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                        .Where(_row => _row.Cells.Exists("id"))
                        .Where(_row => _row.Cells["id"].Value.ToString() == search_select).FirstOrDefault() != null)
                    {
                        // Activates the first matching row. The same query is run a second time to
                        // get the row object.
                        gridService.DisplayLayout.Bands.OfType<UltraGridBand>()
                        .SelectMany<UltraGridBand, UltraGridRow>(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                        .Where(_row => _row.Cells.Exists("id"))
                        .Where(_row => _row.Cells["id"].Value.ToString() == search_select).FirstOrDefault().Activate();
                        // Marks the activated row as selected as well, so it is highlighted and
                        // not only active.
                        gridService.ActiveRow.Selected = true;
                        //We need to ensure that we scroll the row into the middle of the grid,
                        //otherwwise the row can appear hidden behind the filter row.
                        ScrollRowToMiddle(gridService.ActiveRow);
                    }
                    else
                    {
                        // Tells the user that the chosen service is not in the list, for example
                        // because it is not active.
                        LandaroMessageBox.Show("Den valgte service er ikke på listen. Det kan skyldes at varen ikke er aktiv.",
                                            "Vare søgning", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
            }
        }
        //Local Menu
        private void local_menu_ItemClick(object sender, ItemEventArgs e)
        {
            // The side menu collapses before any item is handled, whichever item was clicked.
            local_menu_splitter.Collapsed = true;

            switch (e.Item.Key)
            {
                
                case "to_excel":
                    {
                        // A new wait form is created for each export. The finally block always
                        // closes and disposes it, even if the export throws.
                        _runWaitForm = new Utilities.Loader.WaitFormSmall();
                        try
                        {
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

                        string full_path = "";
                        // Returns true when the export finished, and sets full_path to the written
                        // file through the ref argument.
                        if (Grid_export.excel(gridService, ref full_path) == true)
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                            if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            {
                                // Opens the exported file with the program the system associates
                                // with it. This only happens after the user answers Yes.
                                System.Diagnostics.Process.Start(full_path);
                            }
                        }
                        else
                        {
                            // A false result is treated as a cancelled export. The loader shows a
                            // cancelled message before it closes.
                            _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", setDelayBeforeClose: 1000);
                        }
                        }
                        finally
                        {
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();
                        }
                        break;
                    }

                // Switches the list to show both active and inactive services.
                case "show_full":
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        show_on_list = active_status.Begge;

                        // Refresh runs only when the chosen filter differs from
                        // show_on_service_list_static. Picking the filter already in use does not
                        // reload.
                        if (show_on_service_list_static != show_on_list)
                        {
                            ToolClick_Refresh();
                        }
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        break;
                    }

                // Switches the list to active services only. The same compare-then-refresh rule
                // applies.
                case "show_active":
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        show_on_list = active_status.Kun_aktive;

                        if (show_on_service_list_static != show_on_list)
                        {
                            ToolClick_Refresh();
                        }
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        break;
                    }
            }

        }

        #region Grid_Main
        /// <summary>
        /// Opens the detail tab on double-click. This happens only from the list tab and only for a
        /// real row, not the -1 index.
        /// </summary>
        private void gridService_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if ((gridService.ActiveRow != null) &&
                (gridService.ActiveRow.Index != -1) &&
                (mcTab.SelectedTab.Index == 0))
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
        }

        /// <summary>
        /// Sets up the first band. Visible positions start at 1 and are counted with i, in the same
        /// order as columnIdOrder further down.
        /// </summary>
        private void gridService_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            UltraGridBand band = (gridService.DisplayLayout.Bands[0]);

            i++;
            band.Columns["NextDate"].Width = 70;
            band.Columns["NextDate"].Header.VisiblePosition = i;
            band.Columns["NextDate"].Hidden = false;
            band.Columns["NextDate"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            band.Columns["ServiceNo"].Width = 80;
            band.Columns["ServiceNo"].Header.VisiblePosition = i;
            band.Columns["ServiceNo"].Hidden = false;
            band.Columns["ServiceNo"].CellAppearance.TextHAlign = HAlign.Right;

            i++;
            band.Columns["DebitorNo"].Width = 100;
            band.Columns["DebitorNo"].Header.VisiblePosition = i;
            band.Columns["DebitorNo"].Hidden = false;
            band.Columns["DebitorNo"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            // Unbound display columns are added only when they are missing. This keeps a repeated
            // layout initialization from adding them twice. InitializeRow fills their values.
            if(! band.Columns.Exists("DebitorNavn"))
                band.Columns.Add("DebitorNavn");
            // Each unbound column is set up as an editable string text box, so the values from
            // InitializeRow can be shown and typed into.
            band.Columns["DebitorNavn"].Style = ColumnStyle.Edit;
            band.Columns["DebitorNavn"].Header.VisiblePosition = i;
            band.Columns["DebitorNavn"].CellDisplayStyle = CellDisplayStyle.TextBox;
            band.Columns["DebitorNavn"].DataType = typeof(string);
            band.Columns["DebitorNavn"].Hidden = false;
            band.Columns["DebitorNavn"].Width = 150;
            band.Columns["DebitorNavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DebitorNavn"].CellActivation = Activation.AllowEdit;

            i++;
            if (!band.Columns.Exists("DebitorPostNr"))
                band.Columns.Add("DebitorPostNr");
            band.Columns["DebitorPostNr"].Style = ColumnStyle.Edit;
            band.Columns["DebitorPostNr"].Header.VisiblePosition = i;
            band.Columns["DebitorPostNr"].CellDisplayStyle = CellDisplayStyle.TextBox;
            band.Columns["DebitorPostNr"].DataType = typeof(string);
            band.Columns["DebitorPostNr"].Hidden = false;
            band.Columns["DebitorPostNr"].Width = 60;
            band.Columns["DebitorPostNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DebitorPostNr"].CellActivation = Activation.AllowEdit;

            i++;
            if (!band.Columns.Exists("DebitorPostBy"))
                band.Columns.Add("DebitorPostBy");
            band.Columns["DebitorPostBy"].Style = ColumnStyle.Edit;
            band.Columns["DebitorPostBy"].Header.VisiblePosition = i;
            band.Columns["DebitorPostBy"].CellDisplayStyle = CellDisplayStyle.TextBox;
            band.Columns["DebitorPostBy"].DataType = typeof(string);
            band.Columns["DebitorPostBy"].Hidden = false;
            band.Columns["DebitorPostBy"].Width = 100;
            band.Columns["DebitorPostBy"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DebitorPostBy"].CellActivation = Activation.AllowEdit;

            i++;
            if (!band.Columns.Exists("ServiceIntervalgStr"))
                band.Columns.Add("ServiceIntervalgStr");
            band.Columns["ServiceIntervalgStr"].Style = ColumnStyle.Edit;
            band.Columns["ServiceIntervalgStr"].Header.VisiblePosition = i;
            band.Columns["ServiceIntervalgStr"].CellDisplayStyle = CellDisplayStyle.TextBox;
            band.Columns["ServiceIntervalgStr"].DataType = typeof(string);
            band.Columns["ServiceIntervalgStr"].Hidden = false;
            band.Columns["ServiceIntervalgStr"].Width = 150;
            band.Columns["ServiceIntervalgStr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ServiceIntervalgStr"].CellActivation = Activation.AllowEdit;

            i++;
            band.Columns["Text"].Width = 270;
            band.Columns["Text"].Header.VisiblePosition = i;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            band.Columns["SidsteDoneDato"].Width = 70;
            band.Columns["SidsteDoneDato"].Header.VisiblePosition = i;
            band.Columns["SidsteDoneDato"].Hidden = false;
            band.Columns["SidsteDoneDato"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            // The type text column is set up like the others but starts hidden.
            if (!band.Columns.Exists("ServiceTypeStr"))
                band.Columns.Add("ServiceTypeStr");
            band.Columns["ServiceTypeStr"].Style = ColumnStyle.Edit;
            band.Columns["ServiceTypeStr"].Header.VisiblePosition = i;
            band.Columns["ServiceTypeStr"].CellDisplayStyle = CellDisplayStyle.TextBox;
            band.Columns["ServiceTypeStr"].DataType = typeof(string);
            band.Columns["ServiceTypeStr"].Hidden = true;
            band.Columns["ServiceTypeStr"].Width = 150;
            band.Columns["ServiceTypeStr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ServiceTypeStr"].CellActivation = Activation.AllowEdit;

            i++;
            // The active flag appears as a centered check box and starts hidden.
            band.Columns["is_active"].Width = 80;
            band.Columns["is_active"].Header.VisiblePosition = i;
            band.Columns["is_active"].Hidden = true;
            band.Columns["is_active"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["is_active"].CellActivation = Activation.AllowEdit;
            band.Columns["is_active"].Style = ColumnStyle.CheckBox;

            // Danish captions for bound and unbound columns. Every key named here must exist in
            // the band, or the indexer lookup fails.
            band.Columns["ServiceNo"].Header.Caption = "Service nr.";
            band.Columns["DebitorNo"].Header.Caption = "Debitor nr.";
            band.Columns["Text"].Header.Caption = "Tekst";
            band.Columns["StartDate"].Header.Caption = "Start";
            band.Columns["SlutDate"].Header.Caption = "Slut";
            band.Columns["SidsteDoneDato"].Header.Caption = "Sidste";
            band.Columns["NextDate"].Header.Caption = "Næste";
            band.Columns["Beskrivelse"].Header.Caption = "Intern beskrivelse";
            band.Columns["OurResponsible"].Header.Caption = "Ansvarlig";
            band.Columns["ServiceType"].Header.Caption = "Type";
            band.Columns["GarantiStart"].Header.Caption = "Garanti start";
            band.Columns["GarantiSlut"].Header.Caption = "Garanti slut";
            band.Columns["Modelnavn"].Header.Caption = "Produktmodel";
            band.Columns["ProduktNavn"].Header.Caption = "Produktnavn";
            band.Columns["ProduktSerieNo"].Header.Caption = "Serienummer";
            band.Columns["FastPrisYesNo"].Header.Caption = "Fastpris";
            band.Columns["FastPris"].Header.Caption = "Priser";
            band.Columns["LevKundeNavn"].Header.Caption = "Lev. navn";
            band.Columns["LevKundeAtt"].Header.Caption = "Lev. kontakt";
            band.Columns["LevKundeAdr1"].Header.Caption = "Lev. adresse 1";
            band.Columns["LevKundeAdr2"].Header.Caption = "Lev. adresse 2";
            band.Columns["LevKundePostNr"].Header.Caption = "Lev. post nr.";
            band.Columns["LevKundeBy"].Header.Caption = "Lev. by";
            band.Columns["LevKundeTelefon"].Header.Caption = "Lev. telefon";
            band.Columns["LevKundeEmail"].Header.Caption = "Lev. email";
            band.Columns["BeskrivelseOpgave"].Header.Caption = "Beskrivelse";
            band.Columns["VareNr"].Header.Caption = "Varenr.";
            band.Columns["is_active"].Header.Caption = "Aktiv";

            band.Columns["DebitorNavn"].Header.Caption = "Kunde";
            band.Columns["DebitorPostNr"].Header.Caption = "Postnr";
            band.Columns["DebitorPostBy"].Header.Caption = "By";

            band.Columns["ServiceIntervalgStr"].Header.Caption = "Interval";
            band.Columns["ServiceTypeStr"].Header.Caption = "Type";

            // Column keys handed to the shared default-settings helper together with the order
            // list. What the helper does with each key is decided there.
            string[] columsToBeHidden = new string[] {
                "ServiceNo",
                "DebitorNo",
                "Text",
                "StartDate",
                "SlutDate",
                "SidsteDoneDato",
                "NextDate",
                "Beskrivelse",
                "OurResponsible",
                "GarantiStart",
                "GarantiSlut",
                "Modelnavn",
                "ProduktNavn",
                "ProduktSerieNo",
                "FastPrisYesNo",
                "FastPris",
                "VareNr",
                "LevKundeNavn",
                "LevKundeAtt",
                "LevKundeAdr1",
                "LevKundeAdr2",
                "LevKundePostNr",
                "LevKundeBy",
                "LevKundeTelefon",
                "LevKundeEmail",
                "BeskrivelseOpgave",
                "is_active",
                "ServiceTypeStr"
            };

            // The display order. It matches the VisiblePosition values given above, from NextDate
            // at 1 to SidsteDoneDato at 9.
            string[] columnIdOrder = new string[] {
                "NextDate",
                "ServiceNo",
                "DebitorNo",
                "DebitorNavn",
                "DebitorPostNr",
                "DebitorPostBy",
                "ServiceIntervalgStr",
                "Text",
                "SidsteDoneDato"
            };

            Functions.ultragrid.set_grid_column_default_settings(band, columsToBeHidden, columnIdOrder);

            Functions.ultragrid.set_grid_override_settings(gridService);

            // Keeps the layout as it stands after the default settings and before the saved layout
            // is restored. The column chooser handler below uses it as the default.
            df_grid_display = Functions.ultragrid.get_displaylayout(gridService);

            // The active-only check box mirrors the current list filter. It is checked only for
            // Kun_aktive.
            if (show_on_list == active_status.Kun_aktive)
                is_active_CheckBox.Value = true;
            else
                is_active_CheckBox.Value = false;

            // Restores the layout saved for this grid, looked up by the form's Name. This runs
            // last, so it can override the defaults set above.
            Functions.ultragrid.sel_displaylayout(gridService, Name);
        }

        /// <summary>
        /// Fills the unbound display cells of each row. Each of the three blocks has its own catch,
        /// so a failure in one blanks only its own cells.
        /// </summary>
        private void gridService_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                Interval intrvl = Interval.Aldrig;
                // The Interval cell's text is parsed as an int and cast to the enum. A cell
                // holding "3" becomes (Interval)3, and that member's description is written to the
                // interval column. A null or non-numeric value throws, and the catch leaves the
                // column empty.
                intrvl = (Interval)int.Parse(e.Row.Cells["Interval"].Value.ToString());
                e.Row.Cells["ServiceIntervalgStr"].Value = SystemEnums.GetDescription(intrvl).ToString();
            }
            catch (Exception)
            {
                e.Row.Cells["ServiceIntervalgStr"].Value = "";
            }

            try
            {
                // Finds the first customer whose DebitorNr equals the row's DebitorNo as text.
                // Convert.ToString turns a DBNull value into an empty string instead of throwing.
                CustomerSimple customerSimpleCustomer = this.CustomerSimpleList.Where(w => w.DebitorNr == Convert.ToString(e.Row.Cells["DebitorNo"].Value)).FirstOrDefault();
                if (customerSimpleCustomer != null)
                {
                    e.Row.Cells["DebitorNavn"].Value = customerSimpleCustomer.Navn;
                    e.Row.Cells["DebitorPostNr"].Value = customerSimpleCustomer.PostNr;
                    e.Row.Cells["DebitorPostBy"].Value = customerSimpleCustomer.Bynavn;
                }
                else
                {
                    // When no customer matches, all three customer columns are cleared. Text from
                    // a previous initialization of the row is not kept.
                    e.Row.Cells["DebitorNavn"].Value = "";
                    e.Row.Cells["DebitorPostNr"].Value = "";
                    e.Row.Cells["DebitorPostBy"].Value = "";
                }
               
            }
            catch (Exception)
            {
                e.Row.Cells["DebitorNavn"].Value = "";
                e.Row.Cells["DebitorPostNr"].Value = "";
                e.Row.Cells["DebitorPostBy"].Value = "";
            }



            try
            {
                // The type description is looked up from the ServiceType cell's text. A null value
                // throws and leaves the type text empty.
                e.Row.Cells["ServiceTypeStr"].Value = GetTypeBeskrivelse(e.Row.Cells["ServiceType"].Value.ToString());
            }
            catch (Exception)
            {
                e.Row.Cells["ServiceTypeStr"].Value = "";
            }

        }

        /// <summary>
        /// Loads the detail view for the newly active row by its index. The filter row is skipped
        /// because it holds no data.
        /// </summary>
        private void gridService_AfterRowActivate(object sender, EventArgs e)
        {
            if (!gridService.ActiveRow.IsFilterRow)
            {
                GetDetail(gridService.ActiveRow.Index);
            }
        }

        private void gridService_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is handled only when an actual row is active.
            if (e.KeyCode == Keys.Delete && gridService.ActiveRow != null && gridService.ActiveRow.Index != -1)
            {
                // While a cell is being edited, Delete is left to the editor so it removes text
                // instead of acting on the row.
                if (gridService.ActiveCell != null && gridService.ActiveCell.IsInEditMode == true)
                {
                    e.Handled = false;
                    return;
                }

                // With exactly one selected row the key is marked handled. Otherwise the user is
                // told the row must be fully selected first.
                if (gridService.ActiveRow != null && gridService.Selected.Rows.Count == 1)
                {
                    e.Handled = true;
                }
                else
                {
                    LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.servicesystem.example",
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (e.KeyCode == Keys.Return || (e.KeyCode == Keys.Return && this.gridService.Focused))
            {

                // Return opens the detail tab from the grid.
                mcTab.SelectedTab = mcTab.Tabs[1];
            }

        }

        private void gridService_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // The column chooser gets both the current display settings and the default layout
            // kept during InitializeLayout, keyed by the form's Name.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridService, Name, e, df_grid_display);
        }


        #endregion
    }
}
