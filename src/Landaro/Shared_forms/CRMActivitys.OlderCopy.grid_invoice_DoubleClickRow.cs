/*
 * Handles grid events on the CRM activities form. It sets up the invoice grid's columns, opens a
 * sales order form from the selected sales row when an invoice row is double-clicked, fills the
 * address edit fields when an action row becomes active, and runs modify_action when the edit
 * button is clicked. The double-click and row-activate handlers both read the active gridSales row
 * and call db_CRM_func.get_CRM_kartotek to learn whether the CRM record has a debtor number (and,
 * for address editing, a creditor number). Each database access opens its own db_conn named after
 * the form, which is disposed when its using block ends. Dispose releases the designer components
 * before the base form.
 */
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using System.Data;
using Landaro.Functions;
using static Landaro.Utilities.Enities.crm_class;
using Landaro.Utilities.Enities;

namespace Landaro.Shared_forms
{
    public partial class CRMActivitys : Form
    {
        #region Grid event related methods

        /// <summary>
        /// Runs when the invoice grid lays out its data. It hides every column of the first band
        /// and then shows and formats only BilagsNr, BilagsDato and Subtotal, in that order.
        /// </summary>
        private void grid_invoice_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Incremented before each visible column, so BilagsNr gets visible position 1,
            // BilagsDato 2 and Subtotal 3.
            int sortindex = 0;
            
            // Take over the default row selectors.  
            grid_invoice.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;

            // Take over the appearance for the row selector area of the header.  
            grid_invoice.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // Only band 0 is configured; any child bands keep their default layout.
            UltraGridBand band = e.Layout.Bands[0];
            // Hiding every column first means a column added to the data source stays hidden
            // unless it is configured below. Each column also gets the shared filter setup, hidden
            // or not.
            for (int i = 0; i < band.Columns.Count; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.grid_column_show_all_unique_values(band.Columns[i]);
            }
            sortindex++;
            // Each visible column is set up the same way: caption, width, position, shown,
            // alignment, read-only and a descending sort indicator.
            band.Columns["BilagsNr"].Header.Caption = "Dok.nr";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = sortindex;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsNr"].CellActivation = Activation.NoEdit;
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Descending;

            sortindex++;
            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 80;
            band.Columns["BilagsDato"].Header.VisiblePosition = sortindex;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsDato"].CellActivation = Activation.NoEdit;
            // BilagsDato is also taken out of the tab order.
            band.Columns["BilagsDato"].TabStop = false;
            band.Columns["BilagsDato"].SortIndicator = SortIndicator.Descending;

            sortindex++;
            band.Columns["Subtotal"].Header.Caption = "Netto";
            band.Columns["Subtotal"].Width = 80;
            band.Columns["Subtotal"].Header.VisiblePosition = sortindex;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // Shows the amount with thousands grouping and two decimals: 1234.5 displays as
            // 1,234.50, with separators that follow the current culture.
            band.Columns["Subtotal"].Format = "#,##0.00";
            band.Columns["Subtotal"].CellActivation = Activation.NoEdit;
            band.Columns["Subtotal"].SortIndicator = SortIndicator.Descending;

            // Single row selection plus row-select on cell click means a click on any cell selects
            // that whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


            // Called after the column setup, so any settings it applies to the grid are applied
            // after the ones above.
            ultragrid.set_grid_override_settings(grid_invoice);
        }

        /// <summary>
        /// The order data comes from the active gridSales row. The double-clicked invoice row only
        /// supplies its BilagsNr, read through grid_invoice.ActiveRow.
        /// </summary>
        private void grid_invoice_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The two branches run the same steps. The only difference is the explicit return
            // after Show in this branch.
            if (LicenseUtils.SalesOrderflow == true)
            {
                string debitor_nr = "";
                string DebtorName = "";

                // Goes on only when gridSales has an active row, exactly one row is selected and
                // that row's DebitorNr is not empty. Otherwise the double-click does nothing.
                if (gridSales.ActiveRow != null && gridSales.Selected.Rows.Count == 1 && gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                {
                    int crm_contact_id = 0;

                    if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                    {
                        // TryParse leaves crm_contact_id at 0 when the cell text is not a number,
                        // so the check below skips the order.
                        int.TryParse((gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString()), out crm_contact_id);
                    }
                    // A zero or negative contact id ends the handler without opening a form.
                    if (crm_contact_id > 0)
                    {

                        // The debtor number and the company name are used in the form title and
                        // passed to the sales order form.
                        debitor_nr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        DebtorName = gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                        if (debitor_nr != "")
                        {
                            bool company_existing_as_debitor = false;
                            crm_to_sales_order create_order = new crm_to_sales_order();

                            // This connection serves only the CRM record lookup. It is disposed
                            // before the order form is created.
                            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                            {
                                DataTable dt = new DataTable();

                                dt = db_CRM_func.get_CRM_kartotek(crm_contact_id, conn.da);

                                // The flag becomes true only when the lookup returns exactly one
                                // row with a non-empty DebtorNo. No rows or several rows leave it
                                // false.
                                if (dt.Rows.Count == 1)
                                {
                                    if (dt.Rows[0]["DebtorNo"].ToString() != "")
                                    {
                                        company_existing_as_debitor = true;
                                    }
                                }
                            }


                            // Unlike the TryParse above, this casts the cell value straight to
                            // int. The cell must therefore hold a boxed int; any other type throws
                            // InvalidCastException.
                            create_order.crm_contacts_id = gridSales.ActiveRow.Cells["CrmContactsId"].Value == null ? 0 : (int)gridSales.ActiveRow.Cells["CrmContactsId"].Value;

                            create_order.crm_activitys_id = gridSales.ActiveRow.Cells["id"].Value == null ? 0 : (int)gridSales.ActiveRow.Cells["id"].Value;

                            // Each address field is the cell value's ToString, so the cells must
                            // not be null.
                            create_order.Name = (gridSales.ActiveRow.Cells["Firma"].Value).ToString();
                            create_order.Address1 = (gridSales.ActiveRow.Cells["Adresse1"].Value).ToString();
                            create_order.Address2 = (gridSales.ActiveRow.Cells["Adresse2"].Value).ToString();
                            create_order.City = (gridSales.ActiveRow.Cells["Bynavn"].Value).ToString();
                            create_order.Contact = (gridSales.ActiveRow.Cells["Att"].Value).ToString();
                            create_order.Email = (gridSales.ActiveRow.Cells["Email"].Value).ToString();
                            create_order.Homepage = "";
                            create_order.Phone = (gridSales.ActiveRow.Cells["Telefon"].Value).ToString();
                            create_order.ZipCode = (gridSales.ActiveRow.Cells["PostNr"].Value).ToString();
                            // Defaults to 0. It is replaced below only by a positive BilagsNr.
                            create_order.sales_tmp_bilagsnr = 0;
                            // "D" when the CRM record has a debtor number, otherwise "E".
                            create_order.crm_type = company_existing_as_debitor ? "D" : "E";


                            // iInt stays 0 when no invoice row is active or its BilagsNr is not a
                            // number. For example, "1052" gives 1052, while an empty cell or "abc"
                            // leaves 0.
                            int iInt = 0;
                            if (grid_invoice.ActiveRow != null)
                                int.TryParse((grid_invoice.ActiveRow.Cells["BilagsNr"].Value).ToString(), out iInt);

                            if (iInt > 0)
                            {
                                create_order.sales_tmp_bilagsnr = iInt;
                            }

                            // Passes "Faktura", the debtor number, the value 1 and the filled
                            // create_order to the sales order form.
                            var sales_order = new sales_order_form("Faktura", debitor_nr, 1, create_order);

                            // With debtor number 1001 and company "Example", the title becomes
                            // "Ordre (Salg) [1001] Example".
                            sales_order.Text = "Ordre (Salg) [" + debitor_nr + "] " + DebtorName;
                            // The order form joins the same MDI parent as this form, so it opens
                            // inside the same main window.
                            sales_order.MdiParent = this.MdiParent;
                            sales_order.StartPosition = FormStartPosition.CenterScreen;
                            sales_order.Top = 0;
                            sales_order.Left = 0;
                            sales_order.Show();

                            // Leaves the handler right after the form is shown.
                            return;
                        }
                    }

                }
            }
            else
            {
                // Same checks, lookup and form opening as the branch above, used when
                // LicenseUtils.SalesOrderflow is not true.
                string debitor_nr = "";
                string DebtorName = "";

                if (gridSales.ActiveRow != null && gridSales.Selected.Rows.Count == 1 && gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                {
                    int crm_contact_id = 0;

                    if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                    {
                        int.TryParse((gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString()), out crm_contact_id);
                    }
                    if (crm_contact_id > 0)
                    {

                        debitor_nr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        DebtorName = gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                        if (debitor_nr != "")
                        {
                            // As above, only a single lookup row with a non-empty DebtorNo makes
                            // the type "D".
                            bool company_existing_as_debitor = false;
                            crm_to_sales_order create_order = new crm_to_sales_order();

                            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                            {
                                DataTable dt = new DataTable();

                                dt = db_CRM_func.get_CRM_kartotek(crm_contact_id, conn.da);

                                if (dt.Rows.Count == 1)
                                {
                                    if (dt.Rows[0]["DebtorNo"].ToString() != "")
                                    {
                                        company_existing_as_debitor = true;
                                    }
                                }
                            }


                            // Same direct int casts as the branch above; the cells must hold boxed
                            // ints.
                            create_order.crm_contacts_id = gridSales.ActiveRow.Cells["CrmContactsId"].Value == null ? 0 : (int)gridSales.ActiveRow.Cells["CrmContactsId"].Value;

                            create_order.crm_activitys_id = gridSales.ActiveRow.Cells["id"].Value == null ? 0 : (int)gridSales.ActiveRow.Cells["id"].Value;

                            create_order.Name = (gridSales.ActiveRow.Cells["Firma"].Value).ToString();
                            create_order.Address1 = (gridSales.ActiveRow.Cells["Adresse1"].Value).ToString();
                            create_order.Address2 = (gridSales.ActiveRow.Cells["Adresse2"].Value).ToString();
                            create_order.City = (gridSales.ActiveRow.Cells["Bynavn"].Value).ToString();
                            create_order.Contact = (gridSales.ActiveRow.Cells["Att"].Value).ToString();
                            create_order.Email = (gridSales.ActiveRow.Cells["Email"].Value).ToString();
                            create_order.Homepage = "";
                            create_order.Phone = (gridSales.ActiveRow.Cells["Telefon"].Value).ToString();
                            create_order.ZipCode = (gridSales.ActiveRow.Cells["PostNr"].Value).ToString();
                            create_order.sales_tmp_bilagsnr = 0;
                            create_order.crm_type = company_existing_as_debitor ? "D" : "E";


                            // A non-numeric or missing BilagsNr leaves sales_tmp_bilagsnr at 0.
                            int iInt = 0;
                            if (grid_invoice.ActiveRow != null)
                                int.TryParse((grid_invoice.ActiveRow.Cells["BilagsNr"].Value).ToString(), out iInt);

                            if (iInt > 0)
                            {
                                create_order.sales_tmp_bilagsnr = iInt;
                            }

                            // Opened with the same arguments and window settings as the branch
                            // above.
                            var sales_order = new sales_order_form("Faktura", debitor_nr, 1, create_order);

                            sales_order.Text = "Ordre (Salg) [" + debitor_nr + "] " + DebtorName;
                            sales_order.MdiParent = this.MdiParent;
                            sales_order.StartPosition = FormStartPosition.CenterScreen;
                            sales_order.Top = 0;
                            sales_order.Left = 0;
                            sales_order.Show();
                        }
                    }

                }

            }

        }

        /// <summary>
        /// When an action row becomes active, this loads the address with that row's addresse_id
        /// into the edit fields. The source passed to get_addresse_by_id is "crm", "debitor" or
        /// "kreditor", chosen from the CRM record of the active gridSales row.
        /// </summary>
        private void gridHandlinger_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridHandlinger.ActiveRow != null)
            {
                // A null addresse_id leaves the edit fields unchanged.
                if (gridHandlinger.ActiveRow.Cells["addresse_id"].Value != null)
                {
                    bool company_existing_as_debitor = false;
                    bool company_existing_as_kreditor = false;
                    string address_type_for_edit = "";
                    int crm_contact_id = 0;
                    int addresse_id = 0;
                    // Values that are not numbers parse to 0, and the positive check below then
                    // skips the load.
                    int.TryParse((gridHandlinger.ActiveRow.Cells["addresse_id"].Value.ToString()), out addresse_id);
                    if (addresse_id > 0)
                    {

                        // When the sales row has no DebitorNr, both flags stay false, the type
                        // below becomes "E" and the "crm" source is used.
                        if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                        {
                            crm_contact_id = 0;
                            if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                            {
                                int.TryParse((gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString()), out crm_contact_id);
                            }
                            // The CRM record is read only for a positive contact id.
                            if (crm_contact_id > 0 && gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                            {
                                company_existing_as_debitor = false;

                                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                                {
                                    DataTable dt = new DataTable();

                                    dt = db_CRM_func.get_CRM_kartotek(crm_contact_id, conn.da);

                                    // The flags are changed only when exactly one row comes back;
                                    // otherwise the type falls back to "E".
                                    if (dt.Rows.Count == 1)
                                    {
                                        if (dt.Rows[0]["DebtorNo"].ToString() != "")
                                        {
                                            company_existing_as_debitor = true;
                                        }

                                        // CreditorNo is checked only when there is no debtor
                                        // number, so a record with both counts as debtor.
                                        if (!company_existing_as_debitor && dt.Rows[0]["CreditorNo"].ToString() != "")
                                        {
                                            company_existing_as_kreditor = true;
                                            company_existing_as_debitor = false;
                                        }
                                    }
                                }
                            }
                        }

                        // Debtor wins over creditor, and "E" is the fallback. For example,
                        // DebtorNo "" and CreditorNo "2001" give "K"; both empty, or a lookup that
                        // did not return exactly one row, give "E".
                        address_type_for_edit = company_existing_as_debitor ? "D" : company_existing_as_kreditor ? "K" : "E";
                        // A second connection is opened for the address read, apart from the one
                        // used for the CRM lookup.
                        using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                        {
                            if (address_type_for_edit == "E")
                            {


                                // Reads the address from the "crm" source.
                                DataTable dt = db_addresses_func.get_addresse_by_id(addresse_id.ToString(), "crm", conn.da);
                                // The try covers only copying fields to the controls. An exception
                                // ends the handler, and fields already assigned keep their new
                                // values.
                                try
                                {
                                    // When the read does not return exactly one row, the edit
                                    // fields keep the values of the previous address.
                                    if (dt.Rows.Count == 1)
                                    {
                                        tbTitle.Text = dt.Rows[0]["title"].ToString();
                                        tb_adress_name.Text = dt.Rows[0]["name"].ToString();
                                        tb_adress_att.Text = dt.Rows[0]["att"].ToString();
                                        cbAddresseTypes.Value = dt.Rows[0]["addresseType"].ToString();
                                        cb_job_title_id.Value = dt.Rows[0]["job_title_id"].ToString();
                                        eAdresse1.Text = dt.Rows[0]["addr_1"].ToString();
                                        eAdresse2.Text = dt.Rows[0]["addr_2"].ToString();
                                        ePostNr.Text = dt.Rows[0]["zipcode"].ToString();
                                        eBynavn.Text = dt.Rows[0]["city"].ToString();
                                        eLand.Text = dt.Rows[0]["country"].ToString();
                                        eTelefon.Text = dt.Rows[0]["phone"].ToString();
                                        eMobil.Text = dt.Rows[0]["mobil"].ToString();
                                        eEmail.Text = dt.Rows[0]["email"].ToString();
                                        eHjemmeside.Text = dt.Rows[0]["homepage"].ToString();
                                    }
                                }
                                catch
                                {
                                    return;
                                }
                            }
                            else if (address_type_for_edit == "D")
                            {
                                // Same field mapping as the "crm" case, read from the "debitor"
                                // source.
                                DataTable dt = db_addresses_func.get_addresse_by_id(addresse_id.ToString(), "debitor", conn.da);
                                try
                                {
                                    if (dt.Rows.Count == 1)
                                    {
                                        tbTitle.Text = dt.Rows[0]["title"].ToString();
                                        tb_adress_name.Text = dt.Rows[0]["name"].ToString();
                                        tb_adress_att.Text = dt.Rows[0]["att"].ToString();
                                        cbAddresseTypes.Value = dt.Rows[0]["addresseType"].ToString();
                                        cb_job_title_id.Value = dt.Rows[0]["job_title_id"].ToString();
                                        eAdresse1.Text = dt.Rows[0]["addr_1"].ToString();
                                        eAdresse2.Text = dt.Rows[0]["addr_2"].ToString();
                                        ePostNr.Text = dt.Rows[0]["zipcode"].ToString();
                                        eBynavn.Text = dt.Rows[0]["city"].ToString();
                                        eLand.Text = dt.Rows[0]["country"].ToString();
                                        eTelefon.Text = dt.Rows[0]["phone"].ToString();
                                        eMobil.Text = dt.Rows[0]["mobil"].ToString();
                                        eEmail.Text = dt.Rows[0]["email"].ToString();
                                        eHjemmeside.Text = dt.Rows[0]["homepage"].ToString();
                                    }
                                }
                                catch
                                {
                                    return;
                                }
                            }
                            else if (address_type_for_edit == "K")
                            {
                                // Same field mapping again, read from the "kreditor" source.
                                DataTable dt = db_addresses_func.get_addresse_by_id(addresse_id.ToString(), "kreditor", conn.da);
                                try
                                {
                                    if (dt.Rows.Count == 1)
                                    {
                                        tbTitle.Text = dt.Rows[0]["title"].ToString();
                                        tb_adress_name.Text = dt.Rows[0]["name"].ToString();
                                        tb_adress_att.Text = dt.Rows[0]["att"].ToString();
                                        cbAddresseTypes.Value = dt.Rows[0]["addresseType"].ToString();
                                        cb_job_title_id.Value = dt.Rows[0]["job_title_id"].ToString();
                                        eAdresse1.Text = dt.Rows[0]["addr_1"].ToString();
                                        eAdresse2.Text = dt.Rows[0]["addr_2"].ToString();
                                        ePostNr.Text = dt.Rows[0]["zipcode"].ToString();
                                        eBynavn.Text = dt.Rows[0]["city"].ToString();
                                        eLand.Text = dt.Rows[0]["country"].ToString();
                                        eTelefon.Text = dt.Rows[0]["phone"].ToString();
                                        eMobil.Text = dt.Rows[0]["mobil"].ToString();
                                        eEmail.Text = dt.Rows[0]["email"].ToString();
                                        eHjemmeside.Text = dt.Rows[0]["homepage"].ToString();
                                    }
                                }
                                catch
                                {
                                    return;
                                }
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Opens a connection named after the form, passes its da to modify_action and disposes the
        /// connection when that call returns.
        /// </summary>
        private void buActionEdit_Click(object sender, EventArgs e)
        {
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
            {
                modify_action(conn.da);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it exists;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
