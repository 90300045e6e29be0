/*
 * When the third tab of tcCrmContacts is selected, this handler empties four related grids and
 * refills them for the active row of gridCrm: work orders, invoices, service agreements and
 * subscription lines. Each query is keyed by DebtorNo for CRM type "D" or by MemberNo for type
 * "E". Each section except invoices checks a LicenseUtils module flag; without the license, the
 * grid gets a row-less table and its group box is disabled with a changed caption. The
 * grid_*_InitializeLayout methods hide every column and then reveal a fixed, ordered set. The
 * InitializeRow methods for the abb and service grids fill the added MaanedStr column and colour
 * each row by how near its next date is. Any exception in the tab handler is caught and sent to
 * Log_files.Error_log_email.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;

namespace Landaro.CRM
{
    public partial class CRMContacts : Form
    {
        #region === New table
        /// <summary>
        /// Runs on every tab change but only does work when the tab at index 2 is selected;
        /// changing to any other tab leaves the four grids as they were.
        /// </summary>
        private void tcCrmContacts_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // SelectedTab can be null, and reading Index on it would throw, so the whole
                // handler does nothing in that case.
                if (tcCrmContacts.SelectedTab != null)
                {
                    if (tcCrmContacts.SelectedTab.Index == 2)
                    {
                        // Only contact types "D" and "E" load anything. For any other type the
                        // grids are left empty.
                        if (grid_workorders.DataSource is DataTable) ((DataTable)grid_workorders.DataSource).Rows.Clear();
                        // These clears empty each grid's current table in place before any reload,
                        // so a contact whose type loads nothing never shows the previous contact's
                        // rows; the is test skips a grid whose DataSource is null or not a
                        // DataTable.
                        if (grid_invoice.DataSource is DataTable) ((DataTable)grid_invoice.DataSource).Rows.Clear();
                        if (grid_service.DataSource is DataTable) ((DataTable)grid_service.DataSource).Rows.Clear();
                        if (grid_abb.DataSource is DataTable) ((DataTable)grid_abb.DataSource).Rows.Clear();
                        // ActiveRow is dereferenced without a null check; if gridCrm has no active
                        // row, the access throws and the catch at the end logs it instead of
                        // loading anything.
                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                        {
                            // One connection object serves all four loaders through its da member
                            // and is disposed when the using block ends, so every query in this
                            // branch must finish inside it.
                            using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn())
                            {
                                string debtorNo = gridCrm.ActiveRow.Cells["DebtorNo"].Value.ToString();
                                // crmId stays 0 when the id cell is null or not an integer; for
                                // example, "57" parses to 57, while "abc" leaves 0, and 0 later
                                // selects the invoice query without an id.
                                int crmId = 0;
                                if (gridCrm.ActiveRow.Cells["id"].Value != null)
                                    int.TryParse(gridCrm.ActiveRow.Cells["id"].Value.ToString(), out crmId);

                                // With an empty number the grids are not rebound and stay empty.
                                if (debtorNo != "")
                                {
                                    DataTable t_OPGHVD_TMP = new DataTable();

                                    #region === Arbejdsordre ===
                                    // With the work order module licensed, the grid is bound to
                                    // the query result for this debtor number.
                                    if (LicenseUtils.ModArbejdsordre)
                                    {
                                        t_OPGHVD_TMP = db_work_order_func.get_all_opghvd_tmp_by_debitor_no(0, debtorNo, db_conn.da); //type 0 == ikke faktureret
                                        if (debtorNo == "")
                                            t_OPGHVD_TMP.Rows.Clear();
                                        grid_workorders.DataSource = t_OPGHVD_TMP;
                                    }
                                    else
                                    {
                                        // Without the license, the loader still runs with an empty
                                        // number and its rows are cleared, so the grid is bound to
                                        // a table with whatever columns the loader returns but no
                                        // rows.
                                        t_OPGHVD_TMP = db_work_order_func.get_all_opghvd_tmp_by_debitor_no(0, "", db_conn.da); //type 0 == ikke faktureret
                                        t_OPGHVD_TMP.Rows.Clear();
                                        grid_workorders.DataSource = t_OPGHVD_TMP;

                                        // The caption change and disabling are not reversed
                                        // anywhere in this handler, so they remain in place on
                                        // later tab changes.
                                        gb_workorder.Text = "Arbejdsordre ( Igangværende ) (Manglende LICENS!)";
                                        gb_workorder.Enabled = false;
                                    }
                                    #endregion

                                    #region === fakhvd_temp ===

                                    DataTable t_fakhvd_temp = db_get_empty_tables_func.get_empty_table(db_conn.da, "FAKHVD_TMP"); ; //fak
                                    // A positive crmId uses the overload that also receives the
                                    // CRM id; otherwise the overload with only the number and the
                                    // value 1 is used. The invoice section has no license check,
                                    // so it always loads for a non-empty number.
                                    if(crmId > 0)
                                        t_fakhvd_temp = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(debtorNo, 1, crmId, db_conn.da);
                                    else
                                        t_fakhvd_temp = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(debtorNo, 1, db_conn.da);
                                    if (debtorNo == "")
                                        t_fakhvd_temp.Rows.Clear();
                                    // Rebinding the DataSource makes the grid lay out again, which
                                    // goes through grid_invoice_InitializeLayout below.
                                    grid_invoice.DataSource = t_fakhvd_temp;
                                    #endregion


                                    #region === Service ===
                                    DataTable t_service = new DataTable();
                                    // With the service module licensed, service agreements for
                                    // this debtor number are loaded; binding them runs
                                    // grid_service_InitializeLayout and then
                                    // grid_service_InitializeRow for each row.
                                    if (LicenseUtils.ModService)
                                    {
                                        t_service = db_service_func.get_all_service_kart_by_debitor_no(debtorNo, db_conn.da);
                                        if (debtorNo == "")
                                            t_service.Rows.Clear();
                                        grid_service.DataSource = t_service;
                                    }
                                    else
                                    {
                                        // Without the service license, the empty-number result is
                                        // cleared so the service grid shows no rows, and the group
                                        // box below is disabled.
                                        t_service = db_service_func.get_all_service_kart_by_debitor_no("", db_conn.da);
                                        t_service.Rows.Clear();
                                        grid_service.DataSource = t_service;

                                        gb_service.Text = "Service aftaler (Manglende LICENS!)";
                                        gb_service.Enabled = false;
                                    }
                                    #endregion

                                    #region === abb ===

                                    DataTable t_abb = new DataTable();
                                    // With the subscription module licensed, the lines for this
                                    // debtor are bound, and grid_abb_InitializeRow colours each
                                    // one by its NextFaktura date.
                                    if (LicenseUtils.ModAbb)
                                    {
                                        t_abb = db_abb_func.get_abb_lines_by_debitor(debtorNo, db_conn.da);
                                        if (debtorNo == "")
                                            t_abb.Rows.Clear();

                                        grid_abb.DataSource = t_abb;
                                    }
                                    else
                                    {
                                        // Without the subscription license, the grid gets the
                                        // row-less result and gb_subscriptions is disabled with a
                                        // changed caption.
                                        t_abb = db_abb_func.get_abb_lines_by_debitor("", db_conn.da);
                                        t_abb.Rows.Clear();

                                        grid_abb.DataSource = t_abb;

                                        gb_subscriptions.Text = "Abonnement aftaler (Manglende LICENS!)";
                                        gb_subscriptions.Enabled = false;
                                    }
                                    #endregion



                                }



                            }
                        }
                        else if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != "")
                        {
                            // Type "E" runs the same four sections as type "D", but with the
                            // member number passed to the same debitor-number loaders; the
                            // enclosing condition already requires a non-empty MemberNo.
                            using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn())
                            {
                                string memberNo = gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString();
                                int crmId = 0;
                                // As in the "D" branch, crmId stays 0 unless the id cell holds an
                                // integer, and that value decides which invoice overload runs.
                                if (gridCrm.ActiveRow.Cells["id"].Value != null)
                                    int.TryParse(gridCrm.ActiveRow.Cells["id"].Value.ToString(), out crmId);

                                if (memberNo != "")
                                {
                                    DataTable t_OPGHVD_TMP = new DataTable();

                                    #region === Arbejdsordre ===
                                    if (LicenseUtils.ModArbejdsordre)
                                    {
                                        t_OPGHVD_TMP = db_work_order_func.get_all_opghvd_tmp_by_debitor_no(0, memberNo, db_conn.da); //type 0 == ikke faktureret
                                        if (memberNo == "")
                                            t_OPGHVD_TMP.Rows.Clear();
                                        grid_workorders.DataSource = t_OPGHVD_TMP;
                                    }
                                    else
                                    {
                                        t_OPGHVD_TMP = db_work_order_func.get_all_opghvd_tmp_by_debitor_no(0, "", db_conn.da); //type 0 == ikke faktureret
                                        t_OPGHVD_TMP.Rows.Clear();
                                        grid_workorders.DataSource = t_OPGHVD_TMP;

                                        gb_workorder.Text = "Arbejdsordre ( Igangværende ) (Manglende LICENS!)";
                                        gb_workorder.Enabled = false;
                                    }
                                    #endregion

                                    #region === fakhvd_temp ===

                                    DataTable t_fakhvd_temp = db_get_empty_tables_func.get_empty_table(db_conn.da, "FAKHVD_TMP"); ; //fak
                                    // A positive crmId again picks the invoice overload that takes
                                    // the CRM id, now with the member number as the key.
                                    if(crmId > 0)
                                        t_fakhvd_temp = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(memberNo, 1, crmId, db_conn.da);
                                    else
                                        t_fakhvd_temp = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(memberNo, 1, db_conn.da);
                                    if (memberNo == "")
                                        t_fakhvd_temp.Rows.Clear();
                                    grid_invoice.DataSource = t_fakhvd_temp;
                                    #endregion


                                    #region === Service ===
                                    DataTable t_service = new DataTable();
                                    // The service section follows the same licensed and unlicensed
                                    // paths as in the "D" branch, keyed by memberNo.
                                    if (LicenseUtils.ModService)
                                    {
                                        t_service = db_service_func.get_all_service_kart_by_debitor_no(memberNo, db_conn.da);
                                        if (memberNo == "")
                                            t_service.Rows.Clear();
                                        grid_service.DataSource = t_service;
                                    }
                                    else
                                    {
                                        t_service = db_service_func.get_all_service_kart_by_debitor_no("", db_conn.da);
                                        t_service.Rows.Clear();
                                        grid_service.DataSource = t_service;

                                        gb_service.Text = "Service aftaler (Manglende LICENS!)";
                                        gb_service.Enabled = false;
                                    }
                                    #endregion

                                    #region === abb ===

                                    DataTable t_abb = new DataTable();
                                    // The subscription section follows the same licensed and
                                    // unlicensed paths, keyed by memberNo.
                                    if (LicenseUtils.ModAbb)
                                    {
                                        t_abb = db_abb_func.get_abb_lines_by_debitor(memberNo, db_conn.da);
                                        if (memberNo == "")
                                            t_abb.Rows.Clear();

                                        grid_abb.DataSource = t_abb;
                                    }
                                    else
                                    {
                                        t_abb = db_abb_func.get_abb_lines_by_debitor("", db_conn.da);
                                        t_abb.Rows.Clear();

                                        grid_abb.DataSource = t_abb;

                                        gb_subscriptions.Text = "Abonnement aftaler (Manglende LICENS!)";
                                        gb_subscriptions.Enabled = false;
                                    }
                                    #endregion

                                }



                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // The second argument is the current date and time text with slashes and spaces
                // turned into underscores and colons removed. The last argument records the
                // selected tab's Key, or a note that no tab was selected, so the log shows which
                // tab was active when the failure happened.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMContacts.cs mcTab_SelectedTabChanged (#FULL)", ex,
                    tcCrmContacts.SelectedTab == null ? "tcCrmContacts.SelectedTab == null" : "tcCrmContacts.SelectedTab.Key: " + tcCrmContacts.SelectedTab.Key);
            }
        }

        #region === abb ===
        /// <summary>
        /// Configures the subscription grid's only band. It hides every column, then shows six of
        /// them in a fixed order: AbbNr, MaanedStr, Tekst, SidsteFaktura, NextFaktura and Ialt. It
        /// finishes with single-row selection and the shared grid settings.
        /// </summary>
        private void grid_abb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter is increased before each visible column, so positions run 1 to 6; adding
            // a column block in the middle shifts every later column along automatically.
            int uiVisiblePos = 0;
            grid_abb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // Use a theme-based row selector header alpha so the row selector
            // is the same as the data row.
            grid_abb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand bandCR = e.Layout.Bands[0];

            // Every column starts hidden, so a column the loader returns but this method does not
            // name stays out of view. Each column also gets the text filter setup from GridFilter.
            for (int i = 0; i <= bandCR.Columns.Count - 1; i++)
            {
                bandCR.Columns[i].Hidden = true;

                //set filter selectionlist types

                GridFilter.filter_on_columns_with_text(bandCR.Columns[i]);
            }

            #region AbbNr
            ++uiVisiblePos;
            bandCR.Columns["AbbNr"].Header.Caption = "Nummer";
            bandCR.Columns["AbbNr"].Width = 80;
            bandCR.Columns["AbbNr"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["AbbNr"].Hidden = false;
            bandCR.Columns["AbbNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ActivateOnly lets the cell be focused and selected without being edited; the same
            // setting is used on every visible column in these grids.
            bandCR.Columns["AbbNr"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["AbbNr"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region MaanedStr
            ++uiVisiblePos;

            // MaanedStr is not in the loaded data and is added as an unbound column. The Exists
            // check keeps a repeated layout pass from adding it twice, and grid_abb_InitializeRow
            // fills its values.
            if (!bandCR.Columns.Exists("MaanedStr"))
                bandCR.Columns.Add("MaanedStr");
            bandCR.Columns["MaanedStr"].Style = ColumnStyle.Default;
            bandCR.Columns["MaanedStr"].DataType = typeof(System.String);
            bandCR.Columns["MaanedStr"].Hidden = false;
            bandCR.Columns["MaanedStr"].Header.Caption = "Interval";
            bandCR.Columns["MaanedStr"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["MaanedStr"].Width = 50;
            bandCR.Columns["MaanedStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["MaanedStr"].CellActivation = Activation.ActivateOnly;

            #endregion

            #region Opgavetekst
            ++uiVisiblePos;
            bandCR.Columns["Tekst"].Header.Caption = "Tekst";
            bandCR.Columns["Tekst"].Width = 150;
            bandCR.Columns["Tekst"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["Tekst"].Hidden = false;
            bandCR.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["Tekst"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["Tekst"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region SidsteFaktura
            ++uiVisiblePos;
            bandCR.Columns["SidsteFaktura"].Header.Caption = "Sidste d.";
            bandCR.Columns["SidsteFaktura"].Width = 80;
            bandCR.Columns["SidsteFaktura"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["SidsteFaktura"].Hidden = false;
            bandCR.Columns["SidsteFaktura"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["SidsteFaktura"].CellActivation = Activation.ActivateOnly;
            // TabStop false makes keyboard tabbing skip the date columns.
            bandCR.Columns["SidsteFaktura"].TabStop = false;
            bandCR.Columns["SidsteFaktura"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region NextFaktura
            ++uiVisiblePos;
            bandCR.Columns["NextFaktura"].Header.Caption = "Næste d.";
            bandCR.Columns["NextFaktura"].Width = 80;
            bandCR.Columns["NextFaktura"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["NextFaktura"].Hidden = false;
            bandCR.Columns["NextFaktura"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["NextFaktura"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["NextFaktura"].TabStop = false;
            bandCR.Columns["NextFaktura"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region Ialt
            ++uiVisiblePos;
            bandCR.Columns["Ialt"].Header.Caption = "Netto";
            bandCR.Columns["Ialt"].Width = 80;
            bandCR.Columns["Ialt"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["Ialt"].Hidden = false;
            bandCR.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Ialt is right-aligned with two decimals and digit grouping; for example, 1234.5
            // shows as 1,234.50, with separators following the current culture.
            bandCR.Columns["Ialt"].Format = "#,##0.00";
            bandCR.Columns["Ialt"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["Ialt"].SortIndicator = SortIndicator.Descending;
            #endregion

            this.grid_abb.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            // Clicking any cell selects the whole row, and only one row can be selected at a time.
            this.grid_abb.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared ultragrid settings are applied after all the local ones set above.
            ultragrid.set_grid_override_settings(grid_abb);
        }

        /// <summary>
        /// Runs for each subscription row. It turns the numeric Interval cell into its
        /// Interval_simple description for MaanedStr and colours the row by its NextFaktura date.
        /// </summary>
        private void grid_abb_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            Interval_simple interval = Interval_simple.Month;

            // The Interval cell must hold integer text, because int.Parse has no fallback here;
            // the number is cast straight to Interval_simple.
            interval = (Interval_simple)(int.Parse(e.Row.Cells["Interval"].Value.ToString()));

            e.Row.Cells["MaanedStr"].Value = SystemEnums.GetDescription(interval);

            DateTime nextinv = DateTime.Today;
            // If NextFaktura does not parse, TryParse sets nextinv to DateTime.MinValue, which is
            // before any threshold, so that row is coloured red.
            DateTime.TryParse(e.Row.Cells["NextFaktura"].Value.ToString(), out nextinv);

            // Red is tested first. For example, with abbDaysBeforeRed 7 and abbDaysBeforeGreen 30,
            // a date 5 days ahead (or already past) is red, 20 days ahead is green, and 40 days
            // ahead keeps the default look.
            if (nextinv <= DateTime.Today.AddDays(sales_settings.abbDaysBeforeRed))
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                e.Row.Cells["NextFaktura"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
            }
            else if (nextinv <= DateTime.Today.AddDays(sales_settings.abbDaysBeforeGreen))
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["NextFaktura"].Appearance.StyleResourceName = "Rainbow 12 Green";
            }
        }
        #endregion

        #region === service ===
        /// <summary>
        /// Configures the service grid the same way as grid_abb. Its six visible columns are
        /// ServiceNo, MaanedStr, StartDate, BeskrivelseOpgave, SidsteDoneDato and NextDate, in that
        /// order.
        /// </summary>
        private void grid_service_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int uiVisiblePos = 0;
            grid_service.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // Use a theme-based row selector header alpha so the row selector
            // is the same as the data row.
            grid_service.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand bandCR = e.Layout.Bands[0];

            for (int i = 0; i <= bandCR.Columns.Count - 1; i++)
            {
                bandCR.Columns[i].Hidden = true;

                //set filter selectionlist types

                GridFilter.filter_on_columns_with_text(bandCR.Columns[i]);
            }

            #region ServiceNo
            ++uiVisiblePos;
            bandCR.Columns["ServiceNo"].Header.Caption = "Nummer";
            bandCR.Columns["ServiceNo"].Width = 80;
            bandCR.Columns["ServiceNo"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["ServiceNo"].Hidden = false;
            bandCR.Columns["ServiceNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["ServiceNo"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["ServiceNo"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region MaanedStr
            ++uiVisiblePos;

            // MaanedStr is again an unbound text column added only once;
            // grid_service_InitializeRow fills it for each row.
            if (!bandCR.Columns.Exists("MaanedStr"))
                bandCR.Columns.Add("MaanedStr");
            bandCR.Columns["MaanedStr"].Style = ColumnStyle.Default;
            bandCR.Columns["MaanedStr"].DataType = typeof(System.String);
            bandCR.Columns["MaanedStr"].Hidden = false;
            bandCR.Columns["MaanedStr"].Header.Caption = "Interval";
            bandCR.Columns["MaanedStr"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["MaanedStr"].Width = 50;
            bandCR.Columns["MaanedStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["MaanedStr"].CellActivation = Activation.ActivateOnly;

            #endregion

            #region * StartDate
            ++uiVisiblePos;
            bandCR.Columns["StartDate"].Header.Caption = "Start d.";
            bandCR.Columns["StartDate"].Width = 80;
            bandCR.Columns["StartDate"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["StartDate"].Hidden = false;
            bandCR.Columns["StartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["StartDate"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["StartDate"].TabStop = false;
            bandCR.Columns["StartDate"].SortIndicator = SortIndicator.Descending;
            #endregion


            #region Beskrivelse
            ++uiVisiblePos;
            // The data column BeskrivelseOpgave is shown under the caption "Beskrivelse".
            bandCR.Columns["BeskrivelseOpgave"].Header.Caption = "Beskrivelse";
            bandCR.Columns["BeskrivelseOpgave"].Width = 150;
            bandCR.Columns["BeskrivelseOpgave"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["BeskrivelseOpgave"].Hidden = false;
            bandCR.Columns["BeskrivelseOpgave"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["BeskrivelseOpgave"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["BeskrivelseOpgave"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region SidsteDoneDato
            ++uiVisiblePos;
            bandCR.Columns["SidsteDoneDato"].Header.Caption = "Sidste d.";
            bandCR.Columns["SidsteDoneDato"].Width = 80;
            bandCR.Columns["SidsteDoneDato"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["SidsteDoneDato"].Hidden = false;
            bandCR.Columns["SidsteDoneDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["SidsteDoneDato"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["SidsteDoneDato"].TabStop = false;
            bandCR.Columns["SidsteDoneDato"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region NextDate
            ++uiVisiblePos;
            bandCR.Columns["NextDate"].Header.Caption = "Næste d.";
            bandCR.Columns["NextDate"].Width = 80;
            bandCR.Columns["NextDate"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["NextDate"].Hidden = false;
            bandCR.Columns["NextDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["NextDate"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["NextDate"].TabStop = false;
            bandCR.Columns["NextDate"].SortIndicator = SortIndicator.Descending;
            #endregion

            this.grid_service.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.grid_service.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(grid_service);
        }
        /// <summary>
        /// Runs for each service row. It fills MaanedStr from the Interval cell and colours the row
        /// by NextDate using the service day settings, not the subscription ones.
        /// </summary>
        private void grid_service_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            Interval_simple interval = Interval_simple.Month;

            // As in the subscription grid, Interval must be integer text, or int.Parse throws.
            interval = (Interval_simple)(int.Parse(e.Row.Cells["Interval"].Value.ToString()));

            e.Row.Cells["MaanedStr"].Value = SystemEnums.GetDescription(interval);

            DateTime nextinv = DateTime.Today;
            // A NextDate that cannot be parsed becomes DateTime.MinValue and therefore falls into
            // the red case.
            DateTime.TryParse(e.Row.Cells["NextDate"].Value.ToString(), out nextinv);

            // Red is tested before green, so a date within serviceDaysBeforeRed days is red even
            // if it is also within the green range.
            if (nextinv <= DateTime.Today.AddDays(sales_settings.serviceDaysBeforeRed))
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                e.Row.Cells["NextDate"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
            }
            else if (nextinv <= DateTime.Today.AddDays(sales_settings.serviceDaysBeforeGreen))
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["NextDate"].Appearance.StyleResourceName = "Rainbow 12 Green";
            }
        }
        #endregion

        #region === Ikke fakturerede fakturaer ===
        /// <summary>
        /// Configures the invoice grid with five visible columns: BilagsNr, BilagsDato,
        /// FakKundeNavn, FakKundeAtt and Subtotal. Unlike the other two grids, it adds no MaanedStr
        /// column, and no row handler for this grid appears in this file.
        /// </summary>
        private void grid_invoice_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int uiVisiblePos = 0;
            grid_invoice.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // Use a theme-based row selector header alpha so the row selector
            // is the same as the data row.
            grid_invoice.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand bandCR = e.Layout.Bands[0];

            // All invoice columns are hidden first and get the text filter setup, so only the five
            // named below appear.
            for (int i = 0; i <= bandCR.Columns.Count - 1; i++)
            {
                bandCR.Columns[i].Hidden = true;

                //set filter selectionlist types

                GridFilter.filter_on_columns_with_text(bandCR.Columns[i]);
            }

            #region Bilag nr
            ++uiVisiblePos;
            bandCR.Columns["BilagsNr"].Header.Caption = "Dokument";
            bandCR.Columns["BilagsNr"].Width = 80;
            bandCR.Columns["BilagsNr"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["BilagsNr"].Hidden = false;
            bandCR.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["BilagsNr"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["BilagsNr"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region Bilag dato
            ++uiVisiblePos;
            bandCR.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            bandCR.Columns["BilagsDato"].Width = 80;
            bandCR.Columns["BilagsDato"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["BilagsDato"].Hidden = false;
            bandCR.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["BilagsDato"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["BilagsDato"].TabStop = false;
            bandCR.Columns["BilagsDato"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region Navn
            ++uiVisiblePos;
            bandCR.Columns["FakKundeNavn"].Header.Caption = "Navn";
            bandCR.Columns["FakKundeNavn"].Width = 150;
            bandCR.Columns["FakKundeNavn"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["FakKundeNavn"].Hidden = false;
            bandCR.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["FakKundeNavn"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["FakKundeNavn"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region Att
            ++uiVisiblePos;
            bandCR.Columns["FakKundeAtt"].Header.Caption = "Att:";
            bandCR.Columns["FakKundeAtt"].Width = 150;
            bandCR.Columns["FakKundeAtt"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["FakKundeAtt"].Hidden = false;
            bandCR.Columns["FakKundeAtt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandCR.Columns["FakKundeAtt"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["FakKundeAtt"].SortIndicator = SortIndicator.Descending;
            #endregion

            #region Subtotal
            ++uiVisiblePos;
            bandCR.Columns["Subtotal"].Header.Caption = "Netto";
            bandCR.Columns["Subtotal"].Width = 80;
            bandCR.Columns["Subtotal"].Header.VisiblePosition = uiVisiblePos;
            bandCR.Columns["Subtotal"].Hidden = false;
            bandCR.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Subtotal uses the same right-aligned two-decimal format as Ialt in the subscription
            // grid.
            bandCR.Columns["Subtotal"].Format = "#,##0.00";
            bandCR.Columns["Subtotal"].CellActivation = Activation.ActivateOnly;
            bandCR.Columns["Subtotal"].SortIndicator = SortIndicator.Descending;
            #endregion


            this.grid_invoice.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.grid_invoice.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared ultragrid settings are applied last here too, after the selection
            // settings above.
            ultragrid.set_grid_override_settings(grid_invoice);
        }
        #endregion

 
    #endregion


}
}
