/*
 * Handles the add, edit, save and cancel toolbar actions of the service record form, switching it
 * between browse mode and edit mode. Adding first settles on a service template: it is chosen
 * automatically when exactly one exists and through a dialog when there are several. It then asks
 * for a debitor and builds a new ServiceKartotek row, copied from the template or filled with
 * defaults. It resolves a delivery address, adds the row to _dsService and puts the form into edit
 * mode. Edit only switches mode, while save (after checks) and cancel hand the pending change to
 * DoInsertUpdateCancel and restore browse mode. Every add or edit must end in save or cancel,
 * because only those two enable gridService and tab 0 again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.Misc;
using Landaro.Utilities.EF;
namespace Landaro.Shared_forms
{
    /// <summary>
    /// Summary description for LandaroServiceKartotek
    /// </summary>
    public partial class LandaroServiceKartotek : System.Windows.Forms.Form
    {
        #region Private Functions

        #region private void ToolClick_add()
        /// <summary>
        /// Builds and shows one new service row. conn.da is the data adapter for every lookup here.
        /// Nothing is added unless the debitor search returns OK with a non-empty number. The
        /// template choice only decides which of the two row-building paths runs.
        /// </summary>
        private void ToolClick_add(db_conn conn)
        {
            /// Først laves standig sag
            string lst_product_template = ""; 
            // Loads the template list, passing the form's active-status filter and "Text". The row
            // count decides whether a template is picked automatically, picked by the user, or
            // skipped.
            DataTable dt_pt_template = db_service_func.get_all_service_templates(active_status.IsActiveChecked, "Text", conn.da);
            
            // With zero rows lst_product_template stays empty, so the default-row path below runs.
            if (dt_pt_template.Rows.Count == 1)
            {
                // A single template is used without asking, by its ServiceNo.
                lst_product_template = dt_pt_template.Rows[0]["ServiceNo"].ToString(); 
            }
            else if (dt_pt_template.Rows.Count > 1) 
            {
                // Several templates: the dialog gets the whole table to choose from.
                select_service_template frm_select = new select_service_template();
                frm_select.dt_product_templates = dt_pt_template; 
                DialogResult de_select = frm_select.ShowDialog();
                if (de_select == DialogResult.OK)
                {
                    // The value of the dialog's combo is taken as the template number.
                    lst_product_template = frm_select.cb_service_templates.Value.ToString(); 
                }
                else if (de_select == DialogResult.Cancel)
                {
                    // Any result other than OK leaves the number empty, since it starts as "". The
                    // add then goes on without a template rather than stopping.
                    lst_product_template = ""; 
                }
            }

            ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");

            DialogResult de = DialogResult.None;
            // The search returns the chosen debitor number and reports how the dialog closed
            // through de. Both are tested before any row is built.
            string lst_debitor_no = F5_search.search_of_debitor("", ref de, "LandaroServiceKartotek.cs", false);
           
            // The combo's source depends on the form field _debitor_no, not on the number just
            // searched. When that field is empty, every active customer is listed; otherwise only
            // that debitor's record is. The rebinding happens even if the search was cancelled.
            if(_debitor_no == "")
            {
                _dtDebitor = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");
                CbCustomerNo.DataSource = _dtDebitor;
                CbCustomerNo.DisplayMember = "DebitorNr";
                CbCustomerNo.ValueMember = "DebitorNr";
            }
            else if(_debitor_no != "")
            {
                _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, conn.da); ;
                CbCustomerNo.DataSource = _dtDebitor;
                CbCustomerNo.DisplayMember = "DebitorNr";
                CbCustomerNo.ValueMember = "DebitorNr";
            }

            // Cancelling the search or getting back an empty number ends the method here, and no
            // row is created.
            if (de == DialogResult.OK && !String.IsNullOrEmpty(lst_debitor_no))
            {
                if (!String.IsNullOrEmpty(lst_product_template))
                {
                    try
                    {
                        // The template is read again by its number to get all its columns. If no
                        // row comes back, the method ends without a message and the form stays in
                        // browse mode.
                        DataTable dt = db_service_func.get_service_by_service_no(lst_product_template, conn.da);
                        if (dt.Rows.Count > 0)
                        {
                            // NewRow gives a detached row with the table's columns. Nothing
                            // appears in the grid until Rows.Add below.
                            DataRow dr = _dsService.Tables["ServiceKartotek"].NewRow();
                            dr["LeveringOplysninger"] = "";
                            dr["NyPris"] = 0.00m;
                            dr["Company"] = GlobalVar.ActiveId;
                            // The service number is drawn from the number series at add time,
                            // before anything is saved.
                            dr["ServiceNo"] = BookingFuncs.NummerSerie_Next_No("Service", "Arbejdsordre");
                            dr["Text"] = dt.Rows[0]["Text"];
                            // Each template value goes through Convert.ToString and TryParse. A
                            // DBNull or text that does not parse becomes the type's default. For
                            // example, Interval "12" gives 12, while DBNull gives "" and therefore
                            // 0.
                            int Interval = 0; int.TryParse(Convert.ToString(dt.Rows[0]["Interval"]), out Interval);
                            dr["Interval"] = Interval;
                            decimal fastpris = 0.00m; decimal.TryParse(Convert.ToString(dt.Rows[0]["FastPris"]), out fastpris);
                            dr["FastPris"] = fastpris;
                            // bool.TryParse accepts only "True" or "False" in any letter case. A
                            // stored bit value gives "True" through Convert.ToString, but the text
                            // "1" would parse as false.
                            bool fastprisyesno = false; bool.TryParse(Convert.ToString(dt.Rows[0]["FastPrisYesNo"]), out fastprisyesno);
                            dr["FastPrisYesNo"] = fastprisyesno;
                            dr["VareNr"] = dt.Rows[0]["VareNr"];
                            // The start date is today with the time part cut off. The other date
                            // columns start as DBNull.
                            dr["StartDate"] = DateTime.Now.Date;
                            dr["SlutDate"] = DBNull.Value;
                            dr["SidsteDoneDato"] = DBNull.Value;
                            dr["NextDate"] = DBNull.Value;
                            dr["DebitorNo"] = lst_debitor_no;
                            /// kundedata
                            dr["DeliveryCountry"] = "DK";
                            // DeliveryCountry, DeliveryMobile, DeliveryCustomerNo and
                            // DeliveryVatNo set here are overwritten by whichever branch of the
                            // address step runs. Only DeliveryMethod and CustomerRef keep these
                            // values.
                            dr["DeliveryMobile"] = "";
                            dr["DeliveryMethod"] = "0";
                            dr["DeliveryCustomerNo"] = "";
                            dr["DeliveryVatNo"] = "";
                            dr["CustomerRef"] = "";

                            // On this path an empty OurResponsible becomes 0, whereas the default
                            // path stores DBNull.
                            int OurResponsible = 0; int.TryParse(Convert.ToString(dt.Rows[0]["OurResponsible"]), out OurResponsible);
                            dr["OurResponsible"] = OurResponsible;

                            int tmp_int = 0;
                            int.TryParse(Convert.ToString(dt.Rows[0]["ServiceType"]), out tmp_int);
                            dr["ServiceType"] = tmp_int;

                            int Dept = 0; int.TryParse(Convert.ToString(dt.Rows[0]["Department"]), out Dept);
                            dr["Department"] = Dept;
                            // Dimension is copied as the raw object, so a DBNull in the template
                            // stays DBNull.
                            dr["Dimension"] = dt.Rows[0]["Dimension"];
                            int SalesPerson = 0; int.TryParse(Convert.ToString(dt.Rows[0]["SalesPerson"]), out SalesPerson);
                            dr["SalesPerson"] = SalesPerson;
                            bool SyncToMobile = false; bool.TryParse(Convert.ToString(dt.Rows[0]["SyncToMobile"]), out SyncToMobile);
                            dr["SyncToMobile"] = SyncToMobile;

                            // These three text columns are copied unchanged from the template row.
                            dr["WoDescriptionTags"] = dt.Rows[0]["WoDescriptionTags"];
                            dr["BeskrivelseOpgave"] = dt.Rows[0]["BeskrivelseOpgave"];
                            dr["Beskrivelse"] = dt.Rows[0]["Beskrivelse"]; ;

                            int is_active = 0; int.TryParse(Convert.ToString(dt.Rows[0]["is_active"]), out is_active);
                            dr["is_active"] = is_active;
                            // ZeroServiceLinesToSO uses the same parse-or-zero rule as the other
                            // integer columns.
                            int zeorline = 0; int.TryParse(Convert.ToString(dt.Rows[0]["ZeroServiceLinesToSO"]), out zeorline);
                            dr["ZeroServiceLinesToSO"] = zeorline;

                            // The new row always gets use_for_template "0", whatever the template
                            // row holds.
                            dr["use_for_template"] = "0";

                            // Guarantee dates and product fields are not taken from the template.
                            // They start blank.
                            dr["GarantiStart"] = DBNull.Value;
                            dr["GarantiSlut"] = DBNull.Value;
                            dr["Modelnavn"] = "";
                            dr["ProduktNavn"] = "";
                            dr["ProduktSerieNo"] = "";

                            // found_address stays false when the debitor has no address of this
                            // type, when the picker is not closed with OK, or when no grid row is
                            // active. It also stays false if the lookup throws before it is set.
                            // Each of these cases leads to the blank-address branch.
                            DataTable dt_address = new DataTable();
                            bool found_address = false;
                            try
                            {
                                // Only addresses of type Forsendelses belonging to this debitor
                                // are considered.
                                DataTable dt_addresses = db_addresses_func.get_address_by_type(lst_debitor_no, "debitor", AddresseTypes.Forsendelses, conn.da);
                                dt_address = dt_addresses.Copy();
                                if (dt_addresses.Rows.Count >= 1)
                                {
                                    // With more than one address the user picks one. dt_address is
                                    // cleared first, so only a confirmed choice fills it.
                                    if (dt_addresses.Rows.Count > 1)
                                    {
                                        AddressesForm frm_Addresses = new AddressesForm(lst_debitor_no, "debitor", 4);
                                        DialogResult dr_addresses = frm_Addresses.ShowDialog();
                                        found_address = false;
                                        dt_address.Clear();
                                        if (dr_addresses == DialogResult.OK)
                                        {
                                            if (frm_Addresses.GridAddresses.ActiveRow != null)
                                            {
                                                // The chosen address is fetched again by the
                                                // addresse_id of the active grid row in the picker.
                                                dt_address = db_addresses_func.get_addresse_by_id(frm_Addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                found_address = true;
                                            }
                                            else
                                            {
                                                found_address = false;
                                            }
                                        }
                                        // A form shown with ShowDialog is not disposed when it
                                        // closes, so it is disposed here.
                                        frm_Addresses.Dispose();
                                    }
                                    else
                                    {
                                        // With exactly one address it is taken without asking.
                                        found_address = true;
                                        dt_address = dt_addresses.Copy();
                                    }
                                }
                            }
                            catch
                            {
                            }

                            // Only the first row of dt_address is read.
                            if (found_address)
                            {
                                dr["LevKundeNavn"] = dt_address.Rows[0]["name"];
                                dr["LevKundeAtt"] = dt_address.Rows[0]["att"];
                                dr["LevKundeAdr1"] = dt_address.Rows[0]["addr_1"];
                                dr["LevKundeAdr2"] = dt_address.Rows[0]["addr_2"];
                                dr["LevKundePostNr"] = dt_address.Rows[0]["zipcode"];
                                dr["LevKundeBy"] = dt_address.Rows[0]["city"];
                                dr["DeliveryCountry"] = dt_address.Rows[0]["country"];
                                dr["LevKundeTelefon"] = dt_address.Rows[0]["phone"];
                                dr["DeliveryMobile"] = dt_address.Rows[0]["mobil"];
                                dr["LevKundeEmail"] = dt_address.Rows[0]["email"];
                                // The delivery customer number is taken from the chosen debitor,
                                // not from the address row.
                                dr["DeliveryCustomerNo"] = lst_debitor_no;
                                // ToString turns a DBNull VAT value into "" instead of storing
                                // DBNull.
                                dr["DeliveryVatNo"] = dt_address.Rows[0]["SECVR"].ToString();
                            }
                            else if (!found_address)
                            {
                                // Without an address every delivery field is set to "", including
                                // DeliveryCountry, which replaces the "DK" set earlier.
                                dr["LevKundeNavn"] = "";
                                dr["LevKundeAtt"] = "";
                                dr["LevKundeAdr1"] = "";
                                dr["LevKundeAdr2"] = "";
                                dr["LevKundePostNr"] = "";
                                dr["LevKundeBy"] = "";
                                dr["DeliveryCountry"] = "";
                                dr["LevKundeTelefon"] = "";
                                dr["DeliveryMobile"] = "";
                                dr["LevKundeEmail"] = "";
                                dr["DeliveryCustomerNo"] = "";
                                dr["DeliveryVatNo"] = "";
                            }

                            // Adding the row to the table makes it appear in the bound grid, so it
                            // can be looked up there next.
                            _dsService.Tables["ServiceKartotek"].Rows.Add(dr);

                            // The grid row is looked up by its list object, so sorting or
                            // filtering in the grid does not activate a different row.
                            UltraGridRow row = FindGridRow(dr);
                            // When the row cannot be found in the grid, activation and selection
                            // are skipped and the add still goes on.
                            if (row != null)
                            {
                                row.Activate();
                                row.Selected = true;
                            }

                            // Tab 1 is brought forward so the new row's details are shown for
                            // editing.
                            if (mcTab.SelectedTab.Index != 1)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[1];
                                mcTab.ActiveTab = mcTab.Tabs[1];
                            }

                            // The first pipe-separated list of tool keys and the second are
                            // handled as opposite groups. Save and cancel call this with the two
                            // lists swapped back.
                            MenuClass.ToolbarManagerEnableDisable("save|cancel|localmenu", "add|edit|refresh|search|exitform", ultraToolbarsManager1);
                            // The grid and tab 0 are disabled so another row cannot be chosen
                            // while this one is pending.
                            gridService.Enabled = false;
                            mcTab.Tabs[0].Enabled = false;
                            // Master, address, description, work order and settings groups get
                            // "enable". The product groups get "", and product lines stay disabled
                            // while adding, unlike in edit.
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbMasterData, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbInvoiceAdr, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDeleveryAdr, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDescription, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWorkOrder, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSettings, "enable");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "");
                            // This call comes after the group calls, so its settings are applied
                            // last.
                            SetDetailControlsToReadOnly();
                            gbProduktLinjer.Enabled = false;
                            // The service number comes from the number series, so its box is
                            // read-only.
                            tbServiceNr.ReadOnly = true;
                            // Focus goes to tbServiceText with the caret at the start and no text
                            // selected.
                            tbServiceText.Focus();
                            tbServiceText.Select(0, 0);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while building or adding the row is shown in a message box.
                        // The form may already be partly switched into edit mode.
                        LandaroMessageBox.Show(ex.Message, "Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Without a template, tab 2 is disabled until save or cancel enables it again; the
                    // template path leaves it as it is.
                    mcTab.Tabs[2].Enabled = false;
                    try
                    {
                        // Default row: fields are set to literal defaults instead of template
                        // values.
                        DataRow dr = _dsService.Tables["ServiceKartotek"].NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["ServiceNo"] = BookingFuncs.NummerSerie_Next_No("Service", "Arbejdsordre");
                        dr["DebitorNo"] = lst_debitor_no;
                        dr["LeveringOplysninger"] = "";
                        dr["Text"] = "";
                        dr["Interval"] = 0;
                        dr["StartDate"] = DateTime.Now.Date;
                        dr["SlutDate"] = DBNull.Value;
                        dr["SidsteDoneDato"] = DBNull.Value;
                        dr["NextDate"] = DBNull.Value;
                        dr["Beskrivelse"] = "";
                        // OurResponsible is left DBNull here, whereas the template path stores a
                        // number.
                        dr["OurResponsible"] = DBNull.Value;
                        int tmp_int = 0;
                        // The first row of _dtServiceTypes supplies the default type. For example,
                        // an id of "3" gives 3, while an empty table, an id of 0 or text that does
                        // not parse gives DBNull.
                        if (_dtServiceTypes.Rows.Count > 0)
                        {
                            int.TryParse(_dtServiceTypes.Rows[0]["id"].ToString(), out tmp_int);
                        }
                        if (tmp_int > 0)
                        {
                            dr["ServiceType"] = tmp_int;
                        }
                        else
                        {
                            dr["ServiceType"] = DBNull.Value;
                        }
                        dr["GarantiStart"] = DBNull.Value;
                        dr["GarantiSlut"] = DBNull.Value;
                        dr["Modelnavn"] = "";
                        dr["NyPris"] = 0.00m;
                        dr["ProduktNavn"] = "";
                        dr["ProduktSerieNo"] = "";
                        dr["FastPrisYesNo"] = false;
                        dr["FastPris"] = 0.00m;
                        dr["VareNr"] = "";
                        dr["BeskrivelseOpgave"] = "";
                        // Default work order text: four lines, each ending in Environment.NewLine,
                        // holding the bracketed markers [ServiceNr], [Periode] and [Beskrivelse].
                        dr["WoDescriptionTags"] =  "Service nr. [ServiceNr]" + Environment.NewLine +
                                                  "Periode: [Periode]" + Environment.NewLine +
                                                  "OpgaveBeskrivelse: " + Environment.NewLine + 
                                                  "[Beskrivelse]" + Environment.NewLine;
                        // is_active, Department and SalesPerson are assigned as strings on this
                        // path, where the template path assigns parsed integers.
                        dr["is_active"] = "1";

                        /// kundedata
                        dr["DeliveryCountry"] = "DK";
                        dr["DeliveryMobile"] = "";
                        dr["DeliveryMethod"] = "0";
                        dr["DeliveryCustomerNo"] = "";
                        dr["DeliveryVatNo"] = "";
                        dr["CustomerRef"] = "";

                        dr["Department"] = "0";
                        dr["Dimension"] = "";
                        dr["SalesPerson"] = "0";
                        dr["SyncToMobile"] = false;

                        // Same address resolution as on the template path, with the same cases
                        // that leave found_address false.
                        DataTable dt_address = new DataTable();
                        bool found_address = false;
                        try
                        {

                                // Forsendelses addresses of the chosen debitor.
                                DataTable dt_addresses = db_addresses_func.get_address_by_type(lst_debitor_no, "debitor", AddresseTypes.Forsendelses, conn.da);
                                dt_address = dt_addresses.Copy();
                                if (dt_addresses.Rows.Count >= 1)
                                {
                                    if (dt_addresses.Rows.Count > 1)
                                    {
                                        // Several addresses: the picker is shown and dt_address is
                                        // emptied until a row is confirmed.
                                        AddressesForm frm_Addresses = new AddressesForm(lst_debitor_no, "debitor", 4);
                                        DialogResult dr_addresses = frm_Addresses.ShowDialog();
                                        found_address = false;
                                        dt_address.Clear();
                                        if (dr_addresses == DialogResult.OK)
                                        {
                                            if (frm_Addresses.GridAddresses.ActiveRow != null)
                                            {
                                                // The confirmed address is fetched again by its
                                                // addresse_id.
                                                dt_address = db_addresses_func.get_addresse_by_id(frm_Addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                found_address = true;
                                            }
                                            else
                                            {
                                                found_address = false;
                                            }
                                        }
                                        // Disposed by hand because it was shown modally.
                                        frm_Addresses.Dispose();
                                    }
                                    else
                                    {
                                        // A single address is used without asking.
                                        found_address = true;
                                        dt_address = dt_addresses.Copy();
                                    }
                                }
                        }
                        catch
                        {
                        }

                        // Copies the first address row into the delivery fields.
                        // DeliveryCustomerNo takes the debitor number, as on the template path.
                        if (found_address)
                        {
                            dr["LevKundeNavn"] = dt_address.Rows[0]["name"];
                            dr["LevKundeAtt"] = dt_address.Rows[0]["att"];
                            dr["LevKundeAdr1"] = dt_address.Rows[0]["addr_1"];
                            dr["LevKundeAdr2"] = dt_address.Rows[0]["addr_2"];
                            dr["LevKundePostNr"] = dt_address.Rows[0]["zipcode"];
                            dr["LevKundeBy"] = dt_address.Rows[0]["city"];
                            dr["DeliveryCountry"] = dt_address.Rows[0]["country"];
                            dr["LevKundeTelefon"] = dt_address.Rows[0]["phone"];
                            dr["DeliveryMobile"] = dt_address.Rows[0]["mobil"];
                            dr["LevKundeEmail"] = dt_address.Rows[0]["email"];
                            dr["DeliveryCustomerNo"] = lst_debitor_no;
                            dr["DeliveryVatNo"] = dt_address.Rows[0]["SECVR"].ToString();
                        }
                        else if (!found_address)
                        {
                            // Without an address all delivery fields become "".
                            dr["LevKundeNavn"] = "";
                            dr["LevKundeAtt"] = "";
                            dr["LevKundeAdr1"] = "";
                            dr["LevKundeAdr2"] = "";
                            dr["LevKundePostNr"] = "";
                            dr["LevKundeBy"] = "";
                            dr["DeliveryCountry"] = "";
                            dr["LevKundeTelefon"] = "";
                            dr["DeliveryMobile"] = "";
                            dr["LevKundeEmail"] = "";
                            dr["DeliveryCustomerNo"] = "";
                            dr["DeliveryVatNo"] = "";
                        }

                        // From here on, adding the row, selecting it and switching to edit mode
                        // match the template path step for step.
                        _dsService.Tables["ServiceKartotek"].Rows.Add(dr);

                        // The row is found through its list object, as on the template path.
                        UltraGridRow row = FindGridRow(dr);
                        if (row != null)
                        {
                            row.Activate();
                            row.Selected = true;
                        }

                        // Tab 1 is shown if some other tab is selected.
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];
                        }

                        // Toolbar is switched to edit mode, with save, cancel and localmenu on one
                        // side and the browse tools on the other.
                        MenuClass.ToolbarManagerEnableDisable("save|cancel|localmenu", "add|edit|refresh|search|exitform", ultraToolbarsManager1);
                        // The grid and tab 0 stay locked until save or cancel.
                        gridService.Enabled = false;
                        mcTab.Tabs[0].Enabled = false;
                        // Same group settings as the template path. The product groups and product
                        // lines stay disabled while adding.
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(GbMasterData, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(GbInvoiceAdr, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDeleveryAdr, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDescription, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWorkOrder, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSettings, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "");
                        // Applied after the group calls so its settings come last.
                        SetDetailControlsToReadOnly();
                        gbProduktLinjer.Enabled = false;
                        // The number from the series cannot be typed over.
                        tbServiceNr.ReadOnly = true;
                        // Focus and caret are put at the start of tbServiceText.
                        tbServiceText.Focus();
                        tbServiceText.Select(0, 0);
                    }
                    catch (Exception ex)
                    {
                        // Tab 2 was disabled at the start of this path, so it is enabled again
                        // when building the row fails.
                        mcTab.Tabs[2].Enabled = true;
                        LandaroMessageBox.Show(ex.Message, "Service", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
            }
        }
        #endregion
        #region private void ToolClick_edit()
        /// <summary>
        /// Switches the current row into edit mode without touching data. It moves to tab 1 only
        /// from tab 0. Unlike add, it enables gbProdukt and the product lines, and it leaves tab 2
        /// as it is.
        /// </summary>
        private void ToolClick_edit()
        {
            // Tab 2 or any other non-zero tab stays selected.
            if (mcTab.SelectedTab.Index == 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }

            // Same toolbar and grid locking as add, undone by save or cancel.
            MenuClass.ToolbarManagerEnableDisable("save|cancel|localmenu", "add|edit|refresh|search|exitform", ultraToolbarsManager1);
            gridService.Enabled = false;
            mcTab.Tabs[0].Enabled = false;
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbMasterData, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbInvoiceAdr, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDeleveryAdr, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDescription, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWorkOrder, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSettings, "enable");
            // The product groups are enabled here, where add leaves them off.
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "enable");
            // Called after the group calls, so its settings come last.
            SetDetailControlsToReadOnly();
            // The product lines can be edited only in edit mode.
            gbProduktLinjer.Enabled = true;
            tbServiceNr.ReadOnly = true;
            tbServiceText.Focus();
            tbServiceText.Select(0, 0);
        }

        #endregion
        #region private void ToolClick_save()
        /// <summary>
        /// Checks the item number and fixed price, then saves through DoInsertUpdateCancel and
        /// returns to browse mode. If a check fails, the form stays in edit mode with the data
        /// untouched.
        /// </summary>
        private void ToolClick_save(db_conn conn)
        {
            bool save = true;
            bool fastpriceyesno = cbFastPris.Checked;
            decimal fastpris = 0.00m;
            // A value that does not parse counts as 0, which leaves the price check below unused.
            decimal.TryParse(tbFastPris.Value.ToString(), out fastpris);
            // A filled-in tbVareNummer must match a product, or saving is refused and focus goes
            // back to that box.
            if (tbVareNummer.Text != "")
            {
                // The product lookup uses both the adapter and the connection of conn.
                if (db_products_func.get_product_by_no(tbVareNummer.Text, false, conn.da, conn.cn).Rows.Count > 0)
                {
                    save = true;
                }
                else
                {
                    save = false;
                    LandaroMessageBox.Show("Det udfylde varenummer findes ikke!", "Varenummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tbVareNummer.Focus();
                }
            }
            // A price needs an item number. For example, a price of 250 with tbVareNummer blank is
            // refused, while a price of 0 with it blank is allowed.
            if (fastpris > 0 && tbVareNummer.Text == "")
            {
                save = false;
                LandaroMessageBox.Show("Når der angives pris, skal varenummer udfyldes!", "Varenummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Both checks run first, so both messages can appear before saving is refused.
            if (save)
            {
                // The wait cursor is shown during the save and reset to the default at the end.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The pending row is the current item of _bsService.
                DataRow dr = ((DataRowView)_bsService.Current).Row;
                int index = _dsService.Tables["ServiceKartotek"].Rows.IndexOf(dr);
                int pos = _bsService.Position;

                // The "Save" action of the shared helper stores the pending change for the
                // ServiceKartotek table with key column "Id". Cancel calls the same helper.
                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsService, _dsService, "ServiceKartotek", 1, true, "Id");

                // The two tool lists are swapped back, so browse tools are on and save and cancel
                // are off.
                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|search|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                // Unlocks the grid and tab 0 that add and edit disabled.
                gridService.Enabled = true;
                mcTab.Tabs[0].Enabled = true;
                // Every group is set back with "", including those add and edit enabled.
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbMasterData, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbInvoiceAdr, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDeleveryAdr, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDescription, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWorkOrder, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSettings, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "");
                // Tab 2 is enabled again, undoing the no-template add path.
                mcTab.Tabs[2].Enabled = true;

                // Product lines are disabled again after editing.
                gbProduktLinjer.Enabled = false;

                // The form returns to the list on tab 0.
                if (mcTab.SelectedTab.Index != 0)
                {
                    mcTab.SelectedTab = mcTab.Tabs[0];
                    mcTab.ActiveTab = mcTab.Tabs[0];
                }
                // The grid is redrawn to show the saved data.
                gridService.Refresh();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        #region private void ToolClick_cancel()
        /// <summary>
        /// Discards the pending changes through the same helper as save and restores browse mode.
        /// It runs no checks and enables tab 2 again, as save does.
        /// </summary>
        private void ToolClick_cancel()
        {

            // The "Cancel" action of the shared helper handles the pending change, with the same
            // table and key arguments as save.
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsService, _dsService, "ServiceKartotek", 1, true, "Id");

            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|search|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
            gridService.Enabled = true;
            mcTab.Tabs[0].Enabled = true;
            // Tab 2 is enabled here as well, since the no-template add disables it.
            mcTab.Tabs[2].Enabled = true;
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbMasterData, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbInvoiceAdr, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDeleveryAdr, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDescription, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbWorkOrder, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSettings, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "");

            // Product lines go back to disabled, as after save.
            gbProduktLinjer.Enabled = false;

            // As in save, the form returns to tab 0.
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            }
            // The grid is redrawn after the change is discarded.
            gridService.Refresh();
        }
        #endregion

        /// <summary>
        /// Scans gridService.Rows in order and returns the first row whose underlying DataRowView
        /// wraps exactly this DataRow, compared by reference. It returns null when no row matches,
        /// for example when the row is filtered out. The cost grows with the number of rows.
        /// </summary>
        private UltraGridRow FindGridRow(DataRow dr)
        {
            foreach (UltraGridRow gridRow in gridService.Rows)
            {
                // Rows whose list object is not a DataRowView are skipped.
                DataRowView drv = gridRow.ListObject as DataRowView;
                if (drv != null && drv.Row == dr)
                {
                    return gridRow;
                }
            }
            return null;
        }

        #region private void ToolClick_delete()
        private void ToolClick_delete()
        {
        }
        #endregion
        #endregion
    }
}
