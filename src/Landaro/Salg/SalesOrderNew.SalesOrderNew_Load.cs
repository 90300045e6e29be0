/*
 * Prepares a sales order form, then handles its keyboard shortcuts. The Load handler hides
 * controls for modules the licence lacks and shows a small wait form whose status text it updates
 * at each step. It then fills lookup tables for debitors, groups, payment terms, accounts,
 * locations, dimensions, departments, price codes, VAT codes, currency and enums, binds them to
 * combo boxes, reads the settings and lays out the line edit template before calling GetData(-1).
 * The Shown handler runs after Load, closes the wait form that Load created, and closes the form
 * again if no error account was found. KeyDown receives keys first because Load sets KeyPreview;
 * on the third tab it fills the delivery address from a picker or a debitor search, saves the head
 * row, and passes every key on to the general shortcut handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabNavigator;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Parameters;


namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs once before the form is first shown; the fields set here (_runWaitForm, fejlkonto,
        /// the lookup tables, Pris_location, Ialt_location) are read later by SalesOrderNew_Shown
        /// and other handlers.
        /// </summary>
        private void SalesOrderNew_Load(object sender, System.EventArgs e)
        {
            // Without the departments module the label and combo are hidden, and the load further
            // down is skipped as well, so cbDepartments then has no data source.
            if (!LicenseUtils.ModDepartments)
            {
                lblDepartments.Visible = false;
                cbDepartments.Visible = false;
            }

            // The da member of this connection is passed to most loads below so they share one
            // connection; it is disposed when the block ends, which covers everything up to
            // GetData.
            using (Landaro.DAL.db_conn da = new Landaro.DAL.db_conn())
            {
                // KeyPreview lets SalesOrderNew_KeyDown see Ctrl+A and Ctrl+D before the focused
                // text box or grid consumes them.
                this.KeyPreview = true;
                // Kept in a field because SalesOrderNew_Shown shows the last status text on it,
                // closes it and disposes it.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, ("Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright), 50);

                _runWaitForm.settext1("Indlæser.. [ Salgsmodul ]..", 50);

                Z.BulkOperations.LicenseManager.AddLicense("LICENSE_NAME_PLACEHOLDER", "LICENSE_KEY_PLACEHOLDER");

                if (!LicenseUtils.ModArbejdsordre) ultraToolbarsManager1.Tools["add_to_workorder"].SharedProps.Visible = false;

                _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 100);
                Landaro.DAL.DBFaste faste = new Landaro.DAL.DBFaste();
                // SalesOrderNew_Shown checks this value and closes the form when it is empty.
                fejlkonto = faste.GetfejlkontoKonto();

                bilagstype = 4;
                // The same number is stored in bilagstype and used as the combo's index, so
                // cbBilagsType must hold at least five items.
                cbBilagsType.SelectedIndex = bilagstype;

                // Debitor
                _runWaitForm.settext1("Indlæser.. [ Debitorer ]..", 50);
                // With no preset debitor number every active debitor is loaded; otherwise only the
                // one matching _debitor_no.
                if (_debitor_no == string.Empty)
                    _dtDebitor = Landaro.DAL.db_debitor_func.get_all_debitor(active_status.Aktiv, null, da.da);
                else
                    _dtDebitor = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(_debitor_no, da.da);
                _bsDebitor.DataMember = "Debitor";

                _dtDebGruppe = Landaro.DAL.db_debitor_func.get_all_debitor_groups(da.da);
                cbGruppe.DataSource = _dtDebGruppe;
                cbGruppe.DisplayMember = "Navn";
                cbGruppe.ValueMember = "GruppeNr";

                //Hentebetalingsterm
                _runWaitForm.settext1("Indlæser.. [ Betalingsterm ]..", 50);
                _dtBetaling = Landaro.DAL.db_payment_func.get_all_payment_terms(da.da);
                _bsBetaling.DataMember = "BETALBET";
                cbBetaling.DataSource = _dtBetaling;
                cbBetaling.DisplayMember = "Tekst";
                cbBetaling.ValueMember = "Nr";

                //Hent finanskonti
                _runWaitForm.settext1("Indlæser.. [ Finanskonti, Lok ]..", 50);
                _dtFinans = Landaro.DAL.db_finance_accounts_func.get_all_finance_accounts(false, false, false, da.da);

                _dt_inven_locations = Landaro.DAL.db_inven_locations_func.get_all_inven_locations(da.da);
                _dt_dimesions = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
                cbLokation.DataSource = _dt_inven_locations;
                cbLokation.DisplayMember = "LocationName";
                cbLokation.ValueMember = "id";

                // The dimension combos are bound only with the dimensions module; the layout
                // section further down always hides cbDim without it.
                if (LicenseUtils.ModDim)
                {
                    cbDim.DataSource = _dt_dimesions;
                    cbDim.DisplayMember = "Value";
                    cbDim.ValueMember = "id";

                    cbDimension.DataSource = _dt_dimesions;
                    cbDimension.DisplayMember = "Value";
                    cbDimension.ValueMember = "id";
                }

                if (LicenseUtils.ModDepartments)
                {
                    _dtDepartments = Landaro.DAL.db_departments_func.get_all_departments(da.da);
                    cbDepartments.DataSource = _dtDepartments;
                    cbDepartments.DisplayMember = "name";
                    cbDepartments.ValueMember = "id";
                }


                //hent priskoder
                _runWaitForm.settext1("Indlæser.. [ Priskoder ]..", 50);
                // PrisKode is both display and value member, so the selected value is the code
                // text itself.
                _dtSalgPrisKode = Landaro.DAL.DBPrisKodeFunc.GetAllVareSalgPrisKode();
                cbPrisKode.DataSource = _dtSalgPrisKode;
                cbPrisKode.DisplayMember = "PrisKode";
                cbPrisKode.ValueMember = "PrisKode";
             
                // get tax code
                _dt_tax_code = new DataTable();
                _dt_tax_code = Landaro.DAL.db_tax_code_func.get_all_tax_code(da.da);
                cb_vat_code.DataSource = _dt_tax_code;
                cb_vat_code.DisplayMember = "vat_code_txt";
                cb_vat_code.ValueMember = "id";

            // Defaults pair a rate of 100 with a decimal factor of 1.00 in the active standard
            // currency; ExistValutaGetKurs then returns the currency table and both rates through
            // its out parameters.
            _valuta_Kurs = 100m;
            _valuta_KursDecimal = 1.00m; 
            _valuta_label = Landaro.Utilities.GlobalVar.ActiveStdValuta;
            _runWaitForm.settext1("Indlæser.. [ Valuta ]..", 50);
            //hent valutaer
            Landaro.Functions.GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);
             



            _runWaitForm.settext1("Indlæser.. [ Ordrestatus ]..", 50);
                //Ordrestatus
            OrdreStatus Status = OrdreStatus._0_Kvote;
                DataTable dt1 = new DataTable();
                dt1 = SystemEnums.EnumToDataTable(Status.GetType());
                // Walks backwards so that deleting a row does not shift the rows still to be
                // visited; every row whose id is 5 is removed, so that status cannot be picked.
                for (int i = dt1.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = dt1.Rows[i];
                    if ((int)row["id"] == 5) row.Delete();
                }
                cbOrdreStatus.DataSource = dt1;
                cbOrdreStatus.DisplayMember = "Description";
                // "ID" finds the same column as "id" above, because DataTable column lookup
                // ignores case when no other column differs only by case.
                cbOrdreStatus.ValueMember = "ID";

                order_processing ordre_processing = order_processing._0_keep_in_mind;
                DataTable dt2 = new DataTable();
                dt2 = SystemEnums.EnumToDataTable(ordre_processing.GetType());
                cb_order_processing.DataSource = dt2;
                cb_order_processing.DisplayMember = "Description";
                cb_order_processing.ValueMember = "ID";


                ProjectInvoiceType _projectType = ProjectInvoiceType._0_std_invoice;
                DataTable dt3 = new DataTable();
                dt3 = SystemEnums.EnumToDataTable(_projectType.GetType());
                cb_invoice_type.DataSource = dt3;
                cb_invoice_type.DisplayMember = "Description";
                cb_invoice_type.ValueMember = "ID";

            //hentfakturatyper
            _runWaitForm.settext1("Indlæser.. [ Fakturatyper ]..", 50);
            // The enum value is only used for its type; EnumToDataTable turns that type into the
            // ID/Description rows bound to cbLinjeType.
            _FakturaLineTypes = FakturaLineTypes._01_Vare;
                _dtFakturaLineTypes = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());
                cbLinjeType.DataSource = _dtFakturaLineTypes;
                cbLinjeType.DisplayMember = "Description";
                cbLinjeType.ValueMember = "ID";


                // Any handletype other than these two leaves formType at whatever value it already
                // had.
                switch (handletype)
                {
                    case "Faktura":
                        formType = 0;
                        break;
                    case "Orders":
                        formType = 1;
                        break;
                }

                // 1295 is the template width with every line field shown; each hidden field's
                // width is subtracted from it further down.
                int width = 1295;
                int height = 23;

                // The settings must be loaded before the layout section, because that section
                // reads the sales_settings flags to decide which line fields to hide.
                sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                inventory_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                workorder_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                generally_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);

                _product_active_if_not_active = false;
                // If the setting's text does not parse as a boolean, the flag stays false.
                Boolean.TryParse(inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);


                #region hide stuf
                Size s = new Size(width, height);
                // Each field is first moved left by the total width hidden so far, then adds its
                // own width if it is hidden. Example: with tbLeverNu_line 80 wide on an invoice
                // and the location field off with cbLokation 100 wide, cbLokation moves left 80,
                // hidden becomes 180, and cbDim and every later field move left 180.
                int hidden = 0;

                // Only invoices hide the deliver-now field; orders keep it and start with nothing
                // hidden.
                if (formType == 0) // Faktura
                {
                    // Hvis Faktura - skal dette felt ikke vises
                    hidden += tbLeverNu_line.Size.Width;
                    tbLeverNu_line.Enabled = false;
                    tbLeverNu_line.Visible = false;
                }

                // Y is set to 0, so every line field sits on the template's top edge.
                cbLokation.Location = new Point(cbLokation.Location.X - hidden, 0);
                if (!sales_settings.location_field)
                {
                    hidden += cbLokation.Size.Width;
                    cbLokation.Enabled = false;
                    cbLokation.Visible = false;
                }


                if (LicenseUtils.ModDim)
                {
                    cbDim.Location = new Point(cbDim.Location.X - hidden, 0);
                    if (!sales_settings.dimensions_field)
                    {
                        hidden += cbDim.Size.Width;
                        cbDim.Enabled = false;
                        cbDim.Visible = false;
                    }
                }
                else
                {
                    // Without the dimensions module cbDim is always hidden, and its width is
                    // always added to the shift.
                    cbDim.Location = new Point(cbDim.Location.X - hidden, 0);
                    hidden += cbDim.Size.Width;
                    cbDim.Enabled = false;
                    cbDim.Visible = false;
                }

                tbCostprice_line.Location = new Point(tbCostprice_line.Location.X - hidden, 0);
                if (!sales_settings.cost_price)
                {
                    hidden += tbCostprice_line.Size.Width;
                    tbCostprice_line.Enabled = false;
                    tbCostprice_line.Visible = false;
                }

                tblistprice_line.Location = new Point(tblistprice_line.Location.X - hidden, 0);
                if (!sales_settings.list_price)
                {
                    hidden += tblistprice_line.Size.Width;
                    tblistprice_line.Enabled = false;
                    tblistprice_line.Visible = false;
                }

                tbAvance_line.Location = new Point(tbAvance_line.Location.X - hidden, 0);
                if (!sales_settings.avance)
                {
                    hidden += tbAvance_line.Size.Width;
                    tbAvance_line.Enabled = false;
                    tbAvance_line.Visible = false;
                }

                tbPris_line.Location = new Point(tbPris_line.Location.X - hidden, 0);
                // The with-VAT price box is placed on the same spot, so either box can be shown in
                // the same column.
                if (line_price_with_VAT)
                    tbPris_line_VAT.Location = tbPris_line.Location;
                Pris_location = tbPris_line.Location;

                // The discount field is never hidden here; it is only moved left.
                tbRabatPct_line.Location = new Point(tbRabatPct_line.Location.X - hidden, 0);
                
                tbIalt_line.Location = new Point(tbIalt_line.Location.X - hidden, 0);
                if (line_price_with_VAT)
                    tbIalt_line_VAT.Location = tbIalt_line.Location;
                Ialt_location = tbIalt_line.Location;


                // Setting MinimumSize as well as Size keeps the template from being shrunk below
                // the width left after the hidden fields. Example: 1295 − 180 = 1115.
                s = new Size(width - hidden, height);
                rowEditTemplateLine.Size = s;
                rowEditTemplateLine.MinimumSize = s;

                #endregion

                // Both document icons are read from the MenuImages folder under the application
                // path.
                _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
                _image_documents = ToolLib.ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");

                _runWaitForm.settext1("Indlæser.. [ Data ]..", 50);

                GetData(-1);
                Landaro.Functions._temp_code.Set_RV_amount_on_FAK_TMP();
            }

        }

        private void SalesOrderNew_KeyDown(object sender, KeyEventArgs e)
        {

            // The delivery address shortcuts act only while the third tab (index 2) is selected.
            if (mcTab.SelectedTab.Index == 2)
            {
                if (e.Control && e.KeyCode == Keys.A)
                {
                    using (Landaro.DAL.db_conn da = new Landaro.DAL.db_conn())
                    {
                        // A read-only delivery name box and a missing active grid row both lead to
                        // the message below; the active row supplies the FakKundeNr used to list
                        // that customer's addresses.
                        if (!tbLevNavn.ReadOnly && gridBilag.ActiveRow != null) 
                        {
                            Landaro.Functions.AddressesForm frm = new Landaro.Functions.AddressesForm(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                            System.Windows.Forms.DialogResult result = frm.ShowDialog(); 
                            
                            if (result == DialogResult.OK)
                            {
                                if (frm.gridDebitor.ActiveRow != null)
                                {
                                    // The address chosen in the dialog is read back by its
                                    // addresse_id as a debitor address.
                                    DataTable _dt = Landaro.DAL.db_addresses_func.get_addresse_by_id(frm.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", da.da);
                                    try
                                    {
                                        // The fields are filled only when exactly one address row
                                        // comes back; any other count changes nothing and shows no
                                        // message.
                                        if (_dt.Rows.Count == 1)
                                        {
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            tbLevNavn.Text = _dt.Rows[0]["name"].ToString();
                                            tbLevAdr1.Text = _dt.Rows[0]["addr_1"].ToString();
                                            tbLevAdr2.Text = _dt.Rows[0]["addr_2"].ToString();
                                            tbLevPostNr.Text = _dt.Rows[0]["zipcode"].ToString();
                                            tbLevBy.Text = _dt.Rows[0]["city"].ToString();
                                            tbLevAtt.Text = _dt.Rows[0]["att"].ToString();
                                            // Writes the new delivery address at once through
                                            // _bs_heads into the FAKHVD_TMP head table, keyed on
                                            // Id.
                                            int result1 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", 1, true, "Id");
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }

                                    }
                                    catch { }
                                }
                                else
                                {
                                    // Reached when the dialog returns OK but no address row is
                                    // active.
                                    MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.sales-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            frm.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.sales-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                       
                    }
                }

                // Unlike Ctrl+A, this branch needs no active grid row; the debitor comes from a
                // search over all active debitors.
                if (e.Control && e.KeyCode == Keys.D)
                {
                    using (Landaro.DAL.db_conn da = new Landaro.DAL.db_conn())
                    {
                        if (!tbLevNavn.ReadOnly)
                        {
                            DataTable _dt = new DataTable();
                            _dt = Landaro.DAL.db_debitor_func.get_all_debitor(active_status.Aktiv, null, da.da);
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                            // The search reports the dialog outcome through result, and returns
                            // the chosen DebitorNr as text.
                            string search_result = Landaro.Functions.F5_search.search_of_debitors(_dt, "", ref result, "DebitorNr");
                            if (result == DialogResult.OK)
                            {
                                if (!string.IsNullOrEmpty(search_result))
                                {
                                    DataView dataview = _dt.DefaultView;
                                    // Single quotes are doubled so that a number containing a
                                    // quote still forms a valid RowFilter literal.
                                    dataview.RowFilter = "DebitorNr = '" + search_result.Replace("'", "''") + "'";
                                    DataTable _dtSpecific = dataview.ToTable();

                                    try
                                    {
                                        tbLevNavn.Focus();
                                        tbLevNavn.SelectAll();
                                        // If no row matches the filter, Rows[0] throws and the
                                        // empty catch leaves the fields as they were.
                                        tbLevNavn.Text = _dtSpecific.Rows[0]["Navn"].ToString();
                                        tbLevAdr1.Text = _dtSpecific.Rows[0]["Adresse1"].ToString();
                                        tbLevAdr2.Text = _dtSpecific.Rows[0]["Adresse2"].ToString();
                                        tbLevPostNr.Text = _dtSpecific.Rows[0]["PostNr"].ToString();
                                        tbLevBy.Text = _dtSpecific.Rows[0]["Bynavn"].ToString();
                                        tbLevAtt.Text = _dtSpecific.Rows[0]["Kontakt"].ToString();
                                        int result1 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", 1, true, "Id");
                                        tbLevNavn.Focus();
                                        tbLevNavn.SelectAll();
                                    }
                                    catch { }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.sales-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                       
                    }
                }
            }

            // Runs for every key on every tab, including after the Ctrl+A and Ctrl+D handling
            // above.
            var _shortcut = new Landaro.Utilities.shortcuts();
            _shortcut.name = "SalgsOrderNew";
            _shortcut.keys_pressed = e;
            _shortcut.control_in_focus = shortcuts.FindFocusedControl(this);
            Landaro.Utilities.shortcuts.run_general_shortcuts(_shortcut);
            
        }

        /// <summary>
        /// Runs after SalesOrderNew_Load, so the wait form it disposes already exists and the data
        /// is already loaded.
        /// </summary>
        private void SalesOrderNew_Shown(object sender, System.EventArgs e)
        {
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
            // The wait form is closed with a delay and then disposed.
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            // The grid layout is captured once the grid has been filled, and the filter row is
            // focused on the customer name column.
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridBilag);
            Landaro.Functions.ultragrid.set_filter_focus(gridBilag, "FakKundeNavn");
            _thisFormText = this.Text;
            // Load has already run in full even when the error account is missing; the user sees
            // the message and the form then closes.
            if (fejlkonto == String.Empty)
            {
                MessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                this.Close();
            }
        }


    }
}
