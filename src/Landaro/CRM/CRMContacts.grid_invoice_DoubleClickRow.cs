/*
 * Part of the CRMContacts form. It configures the layouts of the work-order grid and of three
 * account lookup combos, and it handles double-clicks on the invoice, work-order, subscription and
 * service grids. Each layout handler hides every column, then shows a fixed few with a caption, a
 * width and a rising visible position. Each double-click handler ignores the clicked row, except
 * the invoice handler, which reads one field of grid_invoice's active row. Instead it takes the
 * single selected customer row of gridCrm, picks a contact number from DebtorNo for type "D" or
 * MemberNo for type "E", and opens a form for that contact.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using GlobalFormLib;


namespace Landaro.CRM
{
    public partial class CRMContacts : Form
    {
        /// <summary>
        /// Design Workorders Grid
        /// </summary>
        private void grid_workorders_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // Running column order. It is incremented before each shown column, so the first shown
            // column gets visible position 1, the second 2, and so on.
            int vpos = 0;

            // Turns on the row selector column and draws its header opaque, matching the combo
            // layouts further down.
            grid_workorders.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_workorders.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            // Only the root band is configured, so any child bands keep their default layout.
            UltraGridBand band = e.Layout.Bands[0];

            // Hides every column first, so only the columns set up explicitly below are visible.
            // Any column later added to the data source stays hidden until it gets its own block
            // here.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // Every column, hidden or not, is handed to GridFilter.@default in turn, so after
                // the loop it holds the band's last column.
                GridFilter.@default = band.Columns[i];
            }

            // Each block below looks its column up by key, so these keys must exist in the grid's
            // bound data.
            vpos++;
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = vpos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["BilagsNr"].CellActivation = Activation.NoEdit;
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Disabled;

            vpos++;
            band.Columns["OpgPlanStartDate"].Header.Caption = "Planlagt";
            band.Columns["OpgPlanStartDate"].Width = 80;
            band.Columns["OpgPlanStartDate"].Header.VisiblePosition = vpos;
            band.Columns["OpgPlanStartDate"].Hidden = false;
            band.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;
            // Tab navigation skips the planned-date column. The other columns keep their default
            // tab stop.
            band.Columns["OpgPlanStartDate"].TabStop = false;
            band.Columns["OpgPlanStartDate"].SortIndicator = SortIndicator.Disabled;


            vpos++;
            band.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["OpgBeskrivelse"].Width = 150;
            band.Columns["OpgBeskrivelse"].Header.VisiblePosition = vpos;
            band.Columns["OpgBeskrivelse"].Hidden = false;
            band.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["OpgBeskrivelse"].CellActivation = Activation.NoEdit;
            band.Columns["OpgBeskrivelse"].SortIndicator = SortIndicator.Disabled;

            vpos++;
            band.Columns["Subtotal"].Header.Caption = "Netto";
            band.Columns["Subtotal"].Width = 80;
            band.Columns["Subtotal"].Header.VisiblePosition = vpos;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Numeric format with group separators and two decimals. For example, 12345.5 shows as
            // 12,345.50, using the current culture's separators.
            band.Columns["Subtotal"].Format = "#,##0.00";
            band.Columns["Subtotal"].CellActivation = Activation.NoEdit;
            band.Columns["Subtotal"].SortIndicator = SortIndicator.Disabled;

            // Allows one selected row at a time, and a click on any cell selects the whole row
            // rather than entering the cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Shared grid settings are applied after the band layout, so they act on the columns
            // as configured above.
            ultragrid.set_grid_override_settings(grid_workorders, true, true, true, false);

        }

        /// <summary>
        /// DoubleClickRow
        /// </summary>
        private void grid_invoice_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Both branches open the same sales-order form for the selected customer. The only
            // difference is that the else branch also marks the prefill item with crm_type "E".
            if (LicenseUtils.ModDebOrder)
            {

                string _contact = "";
                string _name = "";

                // Runs only when gridCrm has an active row and exactly one selected row. That row
                // must be a "D" row, or an "E" row with a non-empty MemberNo. Any other row, such
                // as an "E" row with no member number, does nothing.
                if (gridCrm.ActiveRow != null)
                    if (gridCrm.Selected.Rows.Count == 1)
                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" || (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != ""))
                        {
                            Landaro.Utilities.Enities.crm_class.crm_to_sales_order _item = new Utilities.Enities.crm_class.crm_to_sales_order();
                            // _item ends up non-null only for "E" rows. Its null state later
                            // decides which SalesOrder constructor is used.
                            _item = null;

                            // For a debtor row the contact is its DebtorNo, and no prefill item is
                            // built.
                            if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                                _contact = gridCrm.ActiveRow.Cells["DebtorNo"].Value.ToString();
                            else if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E")
                            {
                                _item = new Utilities.Enities.crm_class.crm_to_sales_order();
                                // The contact id is unboxed from the cell, and a null cell gives
                                // 0. The activity id is always 0 here, because the order starts
                                // from the contact rather than from an activity.
                                _item.crm_contacts_id = (gridCrm.ActiveRow.Cells["id"].Value != null ? (int)gridCrm.ActiveRow.Cells["id"].Value : 0);
                                _item.crm_activitys_id = 0;
                                _item.Name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();
                                _item.Address1 = gridCrm.ActiveRow.Cells["Address1"].Value.ToString();
                                _item.Address2 = gridCrm.ActiveRow.Cells["Address2"].Value.ToString();
                                _item.City = gridCrm.ActiveRow.Cells["City"].Value.ToString();
                                _item.Contact = gridCrm.ActiveRow.Cells["Contact"].Value.ToString();
                                _item.Email = gridCrm.ActiveRow.Cells["Email"].Value.ToString();
                                _item.Homepage = gridCrm.ActiveRow.Cells["Homepage"].Value.ToString();
                                _item.Phone = gridCrm.ActiveRow.Cells["Phone"].Value.ToString();
                                _item.ZipCode = gridCrm.ActiveRow.Cells["ZipCode"].Value.ToString();
                                // Defaults the voucher number to 0. It is replaced below only by a
                                // positive BilagsNr taken from the invoice grid's active row.
                                _item.sales_tmp_bilagsnr = 0;

                                int _buttNumber = 0;
                                // TryParse leaves 0 when the text is not a whole number. "1042"
                                // gives 1042, while "" or "abc" gives 0. "-5" parses, but the
                                // check on the next line keeps the item's value at 0.
                                if (grid_invoice.ActiveRow != null) int.TryParse(grid_invoice.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _buttNumber);
                                if (_buttNumber > 0) _item.sales_tmp_bilagsnr = _buttNumber;


                                // For an "E" row the contact is the MemberNo, which the outer
                                // condition already guarantees is non-empty.
                                _contact = gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString();
                            }

                            // The name is used only in the title of the window that opens.
                            _name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();

                            // A debtor row with an empty DebtorNo ends here without opening a
                            // form. "E" rows always pass this check.
                            if (_contact != "")
                            {
                                // "E" rows use the four-argument constructor, which carries the
                                // prefilled contact details and voucher number. "D" rows use the
                                // three-argument constructor with just the contact number.
                                if (_item != null)
                                {
                                    Shared_forms.SalesOrder _order_form = new Landaro.Shared_forms.SalesOrder("Faktura", _contact, 1, _item);
                                    _order_form.Text = "Ordre (Salg) [" + _contact + "] " + _name;
                                    // The order form is attached to the same MDI parent as this
                                    // form. Top and Left are then set to 0 explicitly after the
                                    // start position.
                                    _order_form.MdiParent = this.MdiParent;
                                    _order_form.StartPosition = FormStartPosition.CenterScreen;
                                    _order_form.Top = 0;
                                    _order_form.Left = 0;
                                    _order_form.Show();

                                }
                                else
                                {
                                    Shared_forms.SalesOrder _order_form = new Landaro.Shared_forms.SalesOrder("Faktura", _contact, 1);
                                    _order_form.Text = "Ordre (Salg) [" + _contact + "] " + _name;
                                    _order_form.MdiParent = this.MdiParent;
                                    _order_form.StartPosition = FormStartPosition.CenterScreen;
                                    _order_form.Top = 0;
                                    _order_form.Left = 0;
                                    _order_form.Show();
                                }
                            }

                        }
            }
            else
            {
                // Same flow as the licensed branch above: the same row checks, the same choice of
                // contact number and the same form.
                string _contact = "";
                string _name = "";

                if (gridCrm.ActiveRow != null)
                    if (gridCrm.Selected.Rows.Count == 1)
                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" || (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != ""))
                        {
                            // As above, _item ends up non-null only for "E" rows, and that picks
                            // the constructor below.
                            Landaro.Utilities.Enities.crm_class.crm_to_sales_order _item = new Utilities.Enities.crm_class.crm_to_sales_order();
                            _item = null;

                            if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                                _contact = gridCrm.ActiveRow.Cells["DebtorNo"].Value.ToString();
                            else if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E")
                            {
                                _item = new Utilities.Enities.crm_class.crm_to_sales_order();
                                // A null id cell gives 0. The activity id is fixed at 0.
                                _item.crm_contacts_id = (gridCrm.ActiveRow.Cells["id"].Value != null ? (int)gridCrm.ActiveRow.Cells["id"].Value : 0);
                                _item.crm_activitys_id = 0;
                                _item.Name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();
                                _item.Address1 = gridCrm.ActiveRow.Cells["Address1"].Value.ToString();
                                _item.Address2 = gridCrm.ActiveRow.Cells["Address2"].Value.ToString();
                                _item.City = gridCrm.ActiveRow.Cells["City"].Value.ToString();
                                _item.Contact = gridCrm.ActiveRow.Cells["Contact"].Value.ToString();
                                _item.Email = gridCrm.ActiveRow.Cells["Email"].Value.ToString();
                                _item.Homepage = gridCrm.ActiveRow.Cells["Homepage"].Value.ToString();
                                _item.Phone = gridCrm.ActiveRow.Cells["Phone"].Value.ToString();
                                _item.ZipCode = gridCrm.ActiveRow.Cells["ZipCode"].Value.ToString();
                                _item.sales_tmp_bilagsnr = 0;
                                // Only this branch sets crm_type. The licensed branch leaves it at
                                // whatever the item type defaults to.
                                _item.crm_type = "E";

                                int _buttNumber = 0;
                                // Same parsing as above. A missing, non-numeric or non-positive
                                // BilagsNr leaves the voucher number at 0.
                                if (grid_invoice.ActiveRow != null) int.TryParse(grid_invoice.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _buttNumber);
                                if (_buttNumber > 0) _item.sales_tmp_bilagsnr = _buttNumber;


                                _contact = gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString();
                            }

                            _name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();

                            // Debtor rows with an empty DebtorNo open nothing.
                            if (_contact != "")
                            {
                                // The prefill item exists only for "E" rows, so debtor rows get
                                // the shorter constructor.
                                if (_item != null)
                                {
                                    Shared_forms.SalesOrder _order_form = new Landaro.Shared_forms.SalesOrder("Faktura", _contact, 1, _item);
                                    _order_form.Text = "Ordre (Salg) [" + _contact + "] " + _name;
                                    // Attached to this form's MDI parent, with an explicit
                                    // top-left position of 0,0.
                                    _order_form.MdiParent = this.MdiParent;
                                    _order_form.StartPosition = FormStartPosition.CenterScreen;
                                    _order_form.Top = 0;
                                    _order_form.Left = 0;
                                    _order_form.Show();

                                }
                                else
                                {
                                    Shared_forms.SalesOrder _order_form = new Landaro.Shared_forms.SalesOrder("Faktura", _contact, 1);
                                    _order_form.Text = "Ordre (Salg) [" + _contact + "] " + _name;
                                    _order_form.MdiParent = this.MdiParent;
                                    _order_form.StartPosition = FormStartPosition.CenterScreen;
                                    _order_form.Top = 0;
                                    _order_form.Left = 0;
                                    _order_form.Show();
                                }
                            }

                        }

            }
        }

        /// <summary>
        /// DoubleClickRow
        /// </summary>
        private void grid_workorders_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Does nothing unless the work-order module flag is set. The clicked work-order row is
            // not read: the form opens for the customer selected in gridCrm.
            if (LicenseUtils.ModArbejdsordre)
            {

                string _contact = "";
                string _name = "";

                // Same selection rule as the invoice handler: exactly one selected row, of type
                // "D", or of type "E" with a member number.
                if (gridCrm.ActiveRow != null)
                    if (gridCrm.Selected.Rows.Count == 1)
                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" || (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != ""))
                        {
                            // The contact number comes from DebtorNo for debtor rows and from
                            // MemberNo for "E" rows. No prefill item is built here.
                            if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                                _contact = gridCrm.ActiveRow.Cells["DebtorNo"].Value.ToString();
                            else if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E")
                                _contact = gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString();

                            _name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();

                            // An empty DebtorNo on a debtor row opens nothing.
                            if (_contact != "")
                            {
                                // The contact number is passed as the fourth constructor argument.
                                // The form is shown non-modal and is not attached to an MDI
                                // parent, unlike the sales-order form.
                                Shared_forms.work_order _work_order = new Shared_forms.work_order("", "", false, _contact);
                                _work_order.Text = "Arbejdsordre (" + _contact + ") " + _name;
                                _work_order.StartPosition = FormStartPosition.CenterScreen;
                                _work_order.Show();

                            }

                        }

            }
        }

        /// <summary>
        /// DoubleClickRow
        /// </summary>
        private void grid_abb_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Runs only when the subscription module flag is set. Like the other handlers, it
            // works from gridCrm's selected row, not from the clicked subscription row.
            if (LicenseUtils.ModAbb)
            {
                string _contact = "";
                string _name = "";

                // Same row rule as the other double-click handlers.
                if (gridCrm.ActiveRow != null)
                    if (gridCrm.Selected.Rows.Count == 1)
                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" || (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != ""))
                        {
                            // Debtor rows use DebtorNo and "E" rows use MemberNo.
                            if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                                _contact = gridCrm.ActiveRow.Cells["DebtorNo"].Value.ToString();
                            else if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E")
                                _contact = gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString();

                            _name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();

                            // Unlike the other handlers, there is no empty-contact check here. A
                            // debtor row with an empty DebtorNo still opens the subscription form
                            // with an empty contact number.
                            ABB.AbbKart _katotek = new ABB.AbbKart(_contact);
                            _katotek.Text = "Abonnement [" + _contact + "] " + _name;
                            _katotek.StartPosition = FormStartPosition.CenterScreen;
                            // Shown modal, so this handler and the CRM form wait until the
                            // subscription form is closed.
                            _katotek.ShowDialog();

                        }
            }

        }

        /// <summary>
        /// DoubleClickRow
        /// </summary>
        private void grid_service_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Runs only when the service module flag is set. The clicked service row is not read.
            if (LicenseUtils.ModService)
            {
                string _contact = "";
                string _name = "";

                // Same selection rule: one selected row, of type "D", or of type "E" with a
                // non-empty member number.
                if (gridCrm.ActiveRow != null)
                    if (gridCrm.Selected.Rows.Count == 1)
                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" || (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != ""))
                        {
                            if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                                _contact = gridCrm.ActiveRow.Cells["DebtorNo"].Value.ToString();
                            else if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E")
                                _contact = gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString();

                            _name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();

                            // No form opens when the chosen contact number is empty.
                            if (_contact != "")
                            {
                                Shared_forms.LandaroServiceKartotek _service_form = new Shared_forms.LandaroServiceKartotek(_contact);
                                _service_form.Text = "Service kartotek [" + _contact + "] " + _name;
                                _service_form.StartPosition = FormStartPosition.CenterScreen;
                                // Shown modal. Control returns here only after the service window
                                // closes.
                                _service_form.ShowDialog();

                            }

                        }
            }
        }

        /// <summary>
        /// Design Combobox: Debtor
        /// </summary>
        private void cbDebitor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Same layout pattern as the work-order grid: hide every column, then show two with
            // increasing visible positions.
            int vpos = 0;
            cbDebitor.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDebitor.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];

            // Hiding every column first leaves only the account and name columns visible in the
            // drop-down.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            vpos++;

            // DebitorNr and Navn must exist in the combo's bound data for these key lookups.
            band.Columns["DebitorNr"].Header.Caption = "Konto";
            band.Columns["DebitorNr"].Width = 150;
            band.Columns["DebitorNr"].Header.VisiblePosition = vpos;
            band.Columns["DebitorNr"].Hidden = false;
            band.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["DebitorNr"].CellActivation = Activation.NoEdit;
            band.Columns["DebitorNr"].SortIndicator = SortIndicator.Disabled;

            vpos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = vpos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;
            band.Columns["Navn"].SortIndicator = SortIndicator.Disabled;

            // One row can be selected at a time, and a click anywhere selects the whole row. No
            // extra override helper is called for the combos.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


        }

        /// <summary>
        /// Design Combobox: Kreditor
        /// </summary>
        private void cbKreditor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Same pattern as the debtor combo. Here the account column key is KreditorNr instead
            // of DebitorNr.
            int vpos = 0;
            cbKreditor.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbKreditor.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];

            // All columns start hidden, so only the two configured below appear.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            vpos++;

            // Account column 150 wide at position 1, then the name column 200 wide at position 2.
            band.Columns["KreditorNr"].Header.Caption = "Konto";
            band.Columns["KreditorNr"].Width = 150;
            band.Columns["KreditorNr"].Header.VisiblePosition = vpos;
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["KreditorNr"].CellActivation = Activation.NoEdit;
            band.Columns["KreditorNr"].SortIndicator = SortIndicator.Disabled;

            vpos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = vpos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;
            band.Columns["Navn"].SortIndicator = SortIndicator.Disabled;

            // Single whole-row selection, the same as the other combos.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }


        /// <summary>
        /// Design Combobox: Medlem
        /// </summary>
        private void cbMedlem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Uses the same column keys as the debtor combo, DebitorNr and Navn, so its data
            // source must expose those two columns.
            int vpos = 0;
            cbMedlem.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbMedlem.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden and passed to GridFilter.@default before the two visible
            // columns are set up.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            vpos++;

            // The account column is shown first at 150 wide, and the name column follows at
            // position 2, 200 wide.
            band.Columns["DebitorNr"].Header.Caption = "Konto";
            band.Columns["DebitorNr"].Width = 150;
            band.Columns["DebitorNr"].Header.VisiblePosition = vpos;
            band.Columns["DebitorNr"].Hidden = false;
            band.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["DebitorNr"].CellActivation = Activation.NoEdit;
            band.Columns["DebitorNr"].SortIndicator = SortIndicator.Disabled;

            vpos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = vpos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;
            band.Columns["Navn"].SortIndicator = SortIndicator.Disabled;

            // Single whole-row selection for the member combo as well.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

    }

}
