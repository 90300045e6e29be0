/*
 * Fills the customer (debitor) form's lookup lists and its customer list, and binds the edit
 * controls to the current customer record. LoadFormData first loads settings, then creates new
 * list containers. When asked, it loads every lookup combo's data source (number series, report
 * files, sales people, currencies, countries, payment terms, groups, VAT codes, delivery and
 * payment methods, price, discount and markup groups, time-entry types, dimensions), passing the
 * given SqlDataAdapter to each DAL call. It then reloads the customer list with balances into
 * _ds_debitor_list, binds it to gridDebitor through _bs_debitor_list, loads notes and applies the
 * saved grid layout. bindingdata rebinds each detail control to a column of _bsdebitor, so combos
 * bound by Value only show text once LoadFormData has given them their lists.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using Landaro.DAL;
using ToolLib;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using GemBox.Spreadsheet;

using Infragistics.Documents.Excel;
using Landaro.Shared_Forms.Helpers;
using System.Diagnostics.Contracts;
using GlobalCacheAll;
using System.IO;
using System.Runtime;
using Landaro.Functions.Helpers;
using GlobalFormLib;
using Infragistics.Win.UltraWinTree;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        /// <summary>
        /// With _with_help_data false the whole lookup block is skipped and the combos keep
        /// whatever data sources they already had; only the settings, the customer list, the grid
        /// and the notes are reloaded. The adapter da is handed unchanged to each DAL helper.
        /// </summary>
        private void LoadFormData(System.Data.SqlClient.SqlDataAdapter da, Boolean _with_help_data = true)
        {
            #region Var Settings
            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            #endregion Var Settings

            #region var table
            // New containers are made on every call, so the grid and notes are rebound to fresh
            // objects below. _dtNummerSerie is replaced by an empty table even when the lookup
            // block is skipped.
            _ds_debitor_list = new System.Data.DataSet();
            _bs_debitor_list = new BindingSource();
            _dtNummerSerie = new DataTable();
            _dtnotes = new DataTable();
            _dsnotes = new System.Data.DataSet();
            _bsnotes = new BindingSource();
            #endregion var table


            if (_with_help_data == true)
            {
                _runWaitForm.SetLoaderText("Indlæser.. [ Nummerserie ]..", 100);
                #region NR Serie Table
                _dtNummerSerie = Landaro.DAL.db_no_serie_func.get_nummer_serie_by_modul("Salg", da);
                ClearNummerSerieTable();
                #endregion NR Serie Table

                //Fakture allowed
                cb_invoice_serie_no.DataSource = _dtNummerSerie;
                cb_invoice_serie_no.DisplayMember = "SerieNavn";
                cb_invoice_serie_no.ValueMember = "SerieNavn";
                // ValueMember is SerieNavn, so this preselects the row whose series name is
                // "Faktura"; if no such row exists, nothing is selected.
                cb_invoice_serie_no.Value = "Faktura";


                _runWaitForm.SetLoaderText("Indlæser.. [ Rapporter ]..", 100);
                #region all Faktura
                string folder = AppDomain.CurrentDomain.BaseDirectory + @"\Reports\frx\_Org\System\";

                // Matches every file whose name starts with DebitorFakKre, with any extension, in
                // the System report folder; each one becomes a choice in cb_invoice_report.
                string lookfor = "DebitorFakKre*.*";
                DirectoryInfo _source_folder = new DirectoryInfo(folder);
                FileInfo[] allFiles = _source_folder.GetFiles(lookfor);

                DataTable dtFileName = new DataTable();
                dtFileName.Columns.Add("filename", typeof(System.String));
                dtFileName.Columns.Add("display", typeof(System.String));
                dtFileName.Columns.Add("suffix", typeof(System.String));

                foreach (FileInfo file in allFiles)
                {

                    string sfile1 = file.Name;
                    string startTag = "_";
                    string endTag = ".";

                    // The suffix runs from just after the first underscore up to the last dot. For
                    // "DebitorFakKre_DK.frx" the underscore is at index 13, so startindex is 14
                    // and endindex is 16, giving Substring(14, 2) = "DK". With several
                    // underscores, "DebitorFakKre_A_B.frx" gives "A_B".
                    int startindex = sfile1.IndexOf(startTag) + startTag.Length;
                    // If the name has no underscore, IndexOf returns -1 and startindex becomes 0,
                    // so the suffix is the whole name up to the last dot. If the underscore comes
                    // after the last dot, the length is negative and Substring throws
                    // ArgumentOutOfRangeException.
                    int endindex = sfile1.LastIndexOf(endTag);

                    string suff = sfile1.Substring(startindex, endindex - startindex);

                    // The row holds the full file name, a display text such as "Rapportnavn_(DK)"
                    // and the bare suffix.
                    dtFileName.Rows.Add(new object[] { sfile1, "Rapportnavn" + "_" + "(" + suff + ")", suff });

                }
                cb_invoice_report.DataSource = dtFileName;
                cb_invoice_report.DisplayMember = "display";
                // The combo's value is the full file name, while the user sees only the generated
                // display text.
                cb_invoice_report.ValueMember = "filename";

                #endregion all Faktura
                #region Sales Person

                _dt_SalesPersons = db_employees_func.get_sales_persons("Name", da);
                cb_SalesPerson.DataSource = _dt_SalesPersons;
                cb_SalesPerson.DisplayMember = "Name";
                cb_SalesPerson.ValueMember = "Id";
                #endregion Sales Person

                _runWaitForm.SetLoaderText("Indlæser.. [ Valuta ]..", 100);
                _dt_valuta = new System.Data.DataTable();
                // The currency list comes from the in-memory cache, not from da. The same table
                // feeds eValuta further down.
                _dt_valuta = ListConverter.ListConverter_ToDataTable(InMemoryLists.Currencies(), "VALUTA");

                // Both document icons are loaded from the MenuImages folder under the application
                // path and kept in fields for later use.
                _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
                _image_documents = ToolLib.ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");

                // KeyPreview makes the form receive key events before the focused control does.
                KeyPreview = true;
                //Appearance
                Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;

                Local_menu_splitter.Collapsed = true;





                #region Lande

                _runWaitForm.SetLoaderText("Indlæser.. [ Lande ]..", 100);
                System.Data.DataTable Dttemp = new System.Data.DataTable();
                Dttemp = Landaro.DAL.db_addresses_func.get_active_countries(da);
                eLand.DataSource = Dttemp;
                eLand.DisplayMember = "Name";
                eLand.ValueMember = "Country_ShortName";
                #endregion Lande
                #region Betalingskode

                _runWaitForm.SetLoaderText("Indlæser.. [ Betalingsbetingelser ]..", 100);
                System.Data.DataTable DtBetalingskode = new System.Data.DataTable();
                DtBetalingskode = db_payment_func.get_all_payment_terms(da);
                eBetalingskode.DataSource = DtBetalingskode;
                eBetalingskode.DisplayMember = "Tekst";
                eBetalingskode.ValueMember = "Nr";
                #endregion Betalingskode
                #region Debitorgruppe

                _dt_deb_gruppe = new System.Data.DataTable();
                _runWaitForm.SetLoaderText("Indlæser.. [ Grupper ]..", 100);
                _dt_deb_gruppe = Landaro.DAL.db_debitor_func.get_all_debitor_groups(da);
                eGruppe.DataSource = _dt_deb_gruppe;
                eGruppe.DisplayMember = "Navn";
                eGruppe.ValueMember = "GruppeNr";
                #endregion Debitorgruppe


                eValuta.DataSource = _dt_valuta;
                eValuta.DisplayMember = "Valuta";
                eValuta.ValueMember = "Valuta";

                _dt_vat_code = new System.Data.DataTable();
                _runWaitForm.SetLoaderText("Indlæser.. [ Momskoder ]..", 100);
                // Only VAT codes of the active company with vat_type 0 or 1 are kept, sorted by
                // short code. The combo shows the short code and stores the id in vat_code.
                _dt_vat_code = ListConverter.ListConverter_ToDataTable(InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId &&
                                                                                              (w.vat_type == 0 || w.vat_type == 1)) //Moms or MomsKAS
                                                                                             .OrderBy(ob => ob.vat_short_code).ToList(), "tax_code");


                cb_vat_code.DataSource = _dt_vat_code;
                cb_vat_code.DisplayMember = "vat_short_code";
                cb_vat_code.ValueMember = "id";


                Landaro.Utilities.Momskoder _enummomskoder = new Landaro.Utilities.Momskoder();
                // eMomskode is bound by SelectedIndex in bindingdata, so the Momskode column holds
                // a position in this enum's string array. Reordering or inserting enum members
                // would change what stored values mean.
                eMomskode.DataSource = SystemEnums.EnumToStringArray(_enummomskoder.GetType());

                DataTable DtLevering = new System.Data.DataTable();
                _runWaitForm.SetLoaderText("Indlæser.. [ Leveringmåder ]..", 50);
                DtLevering = db_debitor_func.get_debitor_delivery_all(da);
                // A blank row with id 0 is added at the end of the delivery methods. A customer
                // whose delivery_id is 0 then shows an empty entry instead of no selection.
                DataRow dr = DtLevering.NewRow();
                dr["id"] = 0;
                dr["delevery_name"] = string.Empty;
                DtLevering.Rows.Add(dr);
                cb_delivery.DataSource = DtLevering;
                cb_delivery.DisplayMember = "delevery_name";
                cb_delivery.ValueMember = "id";




                #region Rykke
                Landaro.Utilities.Rykkerkoder _rykkerkoder = new Landaro.Utilities.Rykkerkoder();
                // Like eMomskode, eRykkerkode is bound by SelectedIndex, so stored Rykkerkode
                // values are positions in the Rykkerkoder enum's string array.
                eRykkerkode.DataSource = SystemEnums.EnumToStringArray(_rykkerkoder.GetType());

                #endregion Rykke

                #region Order Processing

                Landaro.Utilities.order_processing _order_processing_enum = new Landaro.Utilities.order_processing();
                System.Data.DataTable _dt_order_processing = new System.Data.DataTable();
                // The enum becomes a table whose ID column is the stored value and whose
                // Description column is shown.
                _dt_order_processing = SystemEnums.EnumToDataTable(_order_processing_enum.GetType());
                cb_order_processing.DataSource = _dt_order_processing;
                cb_order_processing.DisplayMember = "Description";
                cb_order_processing.ValueMember = "ID";
                #endregion Order Processing

                #region Price Code

                _runWaitForm.SetLoaderText("Indlæser.. [ Prisgrupper ]..", 100);
                System.Data.DataTable _dt_price_groups = new System.Data.DataTable();
                _dt_price_groups = db_price_code_func.get_product_sales_price_groups(da);
                // tbSalgPrisKode is bound by Text rather than Value in bindingdata. That works
                // because PrisKode is both the display and the value member.
                tbSalgPrisKode.DataSource = _dt_price_groups;
                tbSalgPrisKode.DisplayMember = "PrisKode";
                tbSalgPrisKode.ValueMember = "PrisKode";

                #endregion Price Code

                #region TimeEntryTypes

                // The context is disposed when the block ends. ToList materialises the time-entry
                // types first, so the combo keeps a complete list after disposal.
                using (LandaroStdDirectoriesEntities cn = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Only time-entry types of the active company are listed, sorted by name.
                    // Their id is stored in time_entry_types_id.
                    List<TimeEntryTypes> _TimeEntryTypesList = cn.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId)
                                                                      .OrderBy(ob => ob.name)
                                                                      .ToList();
                    CbTimeEntry.DataSource = _TimeEntryTypesList;
                    CbTimeEntry.DisplayMember = "name";
                    CbTimeEntry.ValueMember = "id";
                }
                #endregion TimeEntryTypes

                #region Payment
                _runWaitForm.SetLoaderText("Indlæser.. [ Indbetalingsmåder ]..", 100);
                System.Data.DataTable Dt_debitor_deposit = new System.Data.DataTable();
                Dt_debitor_deposit = db_debitor_func.get_debitor_indbetal_all(da, GlobalVar.ActiveId);
                cbIndbetaling.DataSource = Dt_debitor_deposit;
                cbIndbetaling.DisplayMember = "Navn";
                cbIndbetaling.ValueMember = "Id";
                #endregion Payment

                #region Rabat Group

                _runWaitForm.SetLoaderText("Indlæser.. [ Rabatgrupper ]..", 100);
                System.Data.DataTable _debitor_discount_dt = new System.Data.DataTable();
                _debitor_discount_dt = db_price_discount_func.get_debtor_discount_groups(da, GlobalVar.ActiveId);
                cbRabatGruppe.DataSource = _debitor_discount_dt;
                cbRabatGruppe.DisplayMember = "DebitorDiscountGroup";
                cbRabatGruppe.ValueMember = "Id";
                #endregion Rabat Group

                #region Avance Grupper
                _runWaitForm.SetLoaderText("Indlæser.. [ Avancegrupper ]..", 100);
                System.Data.DataTable Dt_Avance_grp = new System.Data.DataTable();
                Dt_Avance_grp = db_avance_func.GetDebitorAvanceGroup(da);
                cbAvanceGruppe.DataSource = Dt_Avance_grp;
                cbAvanceGruppe.DisplayMember = "DebitorAvanceGroup";
                cbAvanceGruppe.ValueMember = "Id";
                #endregion Avance gruppe

                #region Dimension
                _runWaitForm.SetLoaderText("Indlæser.. [ Dimensioner ]..", 100);
                // Both branches load and bind the same dimension list, so a customer's stored Dim
                // still displays. The license flag only decides whether the user can change it.
                if (LicenseUtils.Dimensions == true)
                {
                    System.Data.DataTable Dt_dim = new System.Data.DataTable();
                    Dt_dim = GlobalFunctionsFunc.get_dimensioner(da);
                    eDim.DataSource = Dt_dim;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = true;
                }
                else
                {
                    System.Data.DataTable Dt_dim = new System.Data.DataTable();
                    Dt_dim = GlobalFunctionsFunc.get_dimensioner(da);
                    eDim.DataSource = Dt_dim;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = false;
                }
                #endregion Dimension
            } //_with_help_data == true


            // Copies the current show_on_list filter into a static global, so code outside this
            // form can read which filter the list was loaded with.
            GlobalVar.show_on_deb_list_static = show_on_list;

            #region Data

            _runWaitForm.SetLoaderText("Indlæser.. [ Stamdata ]..", 100);
            // The previous list is dropped before the new table is loaded, so two large copies are
            // not referenced at once.
            _debitor_with_balance = null; //unsure memory usage
            // The customer list with balances is filtered by show_on_list.
            _dt_debitor_list = Landaro.DAL.db_debitor_func.get_all_debitor_with_balance(show_on_list, null, da);
            // _bs_debitor_list uses DataMember "Debitor" below, so the table returned here must be
            // named "Debitor" or the binding source cannot resolve it.
            _ds_debitor_list.Tables.Add(_dt_debitor_list);
            // Marking every loaded row unchanged means later change tracking on this dataset sees
            // only edits made after loading.
            _ds_debitor_list.AcceptChanges();

            _bs_debitor_list.DataSource = _ds_debitor_list;
            _bs_debitor_list.DataMember = "Debitor";

            // Builds the typed list from the same table just loaded, so the list and the grid
            // reflect the same snapshot.
            _debitor_with_balance = list_converter.make_debitor_with_balance_list_from_table(_dt_debitor_list);//view in other forms the list has changed

            // Clearing the data source first drops the old binding before the grid is bound to the
            // new binding source.
            gridDebitor.DataSource = null;
            gridDebitor.SetDataBinding(_bs_debitor_list, "");
            // Delete is enabled only when the freshly bound grid has at least one row, so an empty
            // list cannot offer deletion.
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = (gridDebitor.Rows.Count > 0);

            load_notes(da);

            // Once a customer number is shown, the number field is locked, so only a new, empty
            // record can get a number typed in.
            if (eDebitorNr.Text != string.Empty)
            {
                eDebitorNr.ReadOnly = true;
            }

            #endregion  Data

            #region layout
            //Debitor List grid
            ultragrid.sel_displaylayout(gridDebitor, Name);
            #endregion layout
        }

        /// <summary>
        /// Must run after _bsdebitor points at the customer data, because each binding resolves a
        /// column name against it. Every binding calls ReadValue at once, so the controls show the
        /// current record's values as soon as they are bound.
        /// </summary>
        private void bindingdata()
        {

            #region clear binding in controls
            // WinForms throws when a second binding is added to a property that is already bound.
            // Clearing the bindings in each group box first lets this method be called again for a
            // new record.
            ToolLib.DbFunctionsAll.ClearBindingInControl(Gb_DebitorStamdata);
            ToolLib.DbFunctionsAll.ClearBindingInControl(Gb_DebitorSettings);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_invoice_settings);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbMoreSettings);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_line_typing);
            ToolLib.DbFunctionsAll.ClearBindingInControl(GbPayment);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_emailadr);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gb_deleviry);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbEksterneSys);
            ToolLib.DbFunctionsAll.ClearBindingInControl(GbTexts);
            ToolLib.DbFunctionsAll.ClearBindingInControl(GbEInvoice);
            ToolLib.DbFunctionsAll.ClearBindingInControl(GbBin);
            ToolLib.DbFunctionsAll.ClearBindingInControl(Gb_Documents);
            ToolLib.DbFunctionsAll.ClearBindingInControl(GbTags);
            #endregion clear binding in controls


            eId.DataBindings.Add("Text", _bsdebitor, "id").ReadValue();
            eDebitorNr.DataBindings.Add("Text", _bsdebitor, "DebitorNr").ReadValue();
            eDebitorNr02.DataBindings.Add("Text", _bsdebitor, "DebitorNr_02").ReadValue();
            eCVRNr.DataBindings.Add("Text", _bsdebitor, "SECVR").ReadValue();
            eNavn.DataBindings.Add("Text", _bsdebitor, "Navn").ReadValue();
            eKontakt.DataBindings.Add("Text", _bsdebitor, "Kontakt").ReadValue();
            eAdresse1.DataBindings.Add("Text", _bsdebitor, "Adresse1").ReadValue();
            eAdresse2.DataBindings.Add("Text", _bsdebitor, "Adresse2").ReadValue();
            ePostNr.DataBindings.Add("Text", _bsdebitor, "PostNr").ReadValue();
            eBynavn.DataBindings.Add("Text", _bsdebitor, "Bynavn").ReadValue();
            // eLand is bound by Value, which matches against Country_ShortName set in
            // LoadFormData, so Land must hold the short country code.
            eLand.DataBindings.Add("Value", _bsdebitor, "Land").ReadValue();

            eTelefon.DataBindings.Add("Text", _bsdebitor, "Telefon").ReadValue();
            eMobil.DataBindings.Add("Text", _bsdebitor, "Mobil").ReadValue();
            eEmail.DataBindings.Add("Text", _bsdebitor, "EMail").ReadValue();
            eHjemmeside.DataBindings.Add("Text", _bsdebitor, "Homepage").ReadValue();
            tbx_email_s_default.DataBindings.Add("Text", _bsdebitor, "PDFMail").ReadValue();
            tbx_email_s_offer.DataBindings.Add("Text", _bsdebitor, "email_s_offer").ReadValue();
            tbx_email_s_order.DataBindings.Add("Text", _bsdebitor, "email_s_order").ReadValue();
            tbx_email_s_delivery_note.DataBindings.Add("Text", _bsdebitor, "email_s_delivery_note").ReadValue();
            tbx_email_s_book.DataBindings.Add("Text", _bsdebitor, "email_s_book").ReadValue();

            ePopupNotat.DataBindings.Add("Text", _bsdebitor, "PopupNotat").ReadValue();
            eLineText.DataBindings.Add("Text", _bsdebitor, "LineText").ReadValue();
            eEANNr.DataBindings.Add("Text", _bsdebitor, "EANNr").ReadValue();
            eEANKontakt.DataBindings.Add("Text", _bsdebitor, "EANKontakt").ReadValue();

            tbEanFinKonto.DataBindings.Add("Text", _bsdebitor, "FinansKontoNo").ReadValue();

            tbKundeRef.DataBindings.Add("Text", _bsdebitor, "KundeReference").ReadValue();
            eValuta.DataBindings.Add("Value", _bsdebitor, "Valuta").ReadValue();
            eGruppe.DataBindings.Add("Value", _bsdebitor, "Gruppe").ReadValue();
            // Binding to SelectedIndex means the stored Momskode is an integer position in the
            // enum string list, not the code's text.
            eMomskode.DataBindings.Add("SelectedIndex", _bsdebitor, "Momskode").ReadValue();

            cb_vat_code.DataBindings.Add("Value", _bsdebitor, "vat_code").ReadValue();
            cb_delivery.DataBindings.Add("Value", _bsdebitor, "delivery_id").ReadValue();
            // With formatting enabled and OnValidation, the checkbox writes back to InclMoms only
            // when the control is validated, for example when focus leaves it. The same pattern is
            // used for the other checkboxes.
            eInclMoms.DataBindings.Add("Checked", _bsdebitor, "InclMoms", true, DataSourceUpdateMode.OnValidation).ReadValue();

            eFakturereTil.DataBindings.Add("Text", _bsdebitor, "FakturerTil").ReadValue();
            eBetalingskode.DataBindings.Add("Value", _bsdebitor, "Betalingskode").ReadValue();
            // Rykkerkode is also stored as a SelectedIndex position, matching the enum array
            // assigned in LoadFormData.
            eRykkerkode.DataBindings.Add("SelectedIndex", _bsdebitor, "Rykkerkode").ReadValue();
            eRentesats.DataBindings.Add("Text", _bsdebitor, "Rentesats").ReadValue();
            eUdskrivKontoUdtog.DataBindings.Add("Checked", _bsdebitor, "UdskrivKontoudtog", true, DataSourceUpdateMode.OnValidation).ReadValue();

            eKreditMax.DataBindings.Add("Text", _bsdebitor, "KreditMax").ReadValue();
            // eDim is bound even when it is disabled by the license check, so the value displays
            // but cannot be edited there.
            eDim.DataBindings.Add("Value", _bsdebitor, "Dim").ReadValue();

            eSpærret.DataBindings.Add("Checked", _bsdebitor, "Blocked", true, DataSourceUpdateMode.OnValidation).ReadValue();

            ePDFFak.DataBindings.Add("Checked", _bsdebitor, "PDF", true, DataSourceUpdateMode.OnValidation).ReadValue();
            eEFak.DataBindings.Add("Checked", _bsdebitor, "OIO_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
            ePrintFak.DataBindings.Add("Checked", _bsdebitor, "print_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();

            eBSNr.DataBindings.Add("Text", _bsdebitor, "BSNr").ReadValue();
            // Bound by Text rather than Value, so the stored SalgPrisKode is whatever text the
            // combo shows. With PrisKode as both display and value member, that is the price code
            // itself.
            tbSalgPrisKode.DataBindings.Add("Text", _bsdebitor, "SalgPrisKode").ReadValue();

            CbTimeEntry.DataBindings.Add("Value", _bsdebitor, "time_entry_types_id").ReadValue();
            cbIndbetaling.DataBindings.Add("Value", _bsdebitor, "IndBetalingsId").ReadValue();
            tbFastRabatProcent.DataBindings.Add("Value", _bsdebitor, "FixedDiscountProcent").ReadValue();
            cbRabatGruppe.DataBindings.Add("Value", _bsdebitor, "DiscountGroupId").ReadValue();
            cbAvanceGruppe.DataBindings.Add("Value", _bsdebitor, "AvanceGroupId").ReadValue();
            TbxBudget.DataBindings.Add("Value", _bsdebitor, "Budget").ReadValue();

            // The sales_person column must hold an employee Id, since cb_SalesPerson uses Id as
            // its value member.
            cb_SalesPerson.DataBindings.Add("Value", _bsdebitor, "sales_person").ReadValue();

            cb_order_processing.DataBindings.Add("Value", _bsdebitor, "order_processing").ReadValue();

            CbxSupplierPaymentService.DataBindings.Add("Checked", _bsdebitor, "supplier_payment_service", true, DataSourceUpdateMode.OnValidation).ReadValue();

            rbIs_active.DataBindings.Add("Value", _bsdebitor, "is_active").ReadValue();
            rbIs_use_for_template.DataBindings.Add("Value", _bsdebitor, "use_for_template").ReadValue();

            rbShow_in_webshop.DataBindings.Add("Value", _bsdebitor, "show_in_webshop").ReadValue();
            // OnPropertyChanged pushes each change to doc_folder_name immediately, unlike the
            // checkboxes that wait for validation.
            Tbx_DocFolderName.DataBindings.Add("Value", _bsdebitor, "doc_folder_name", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

            // Tags are written back on every change for the same reason, so the record holds them
            // without waiting for focus to leave.
            TbxTags.DataBindings.Add("Value", _bsdebitor, "tags", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();


            // The ten text boxes are cleared one by one before rebinding, so a repeated call
            // cannot add a second Text binding whichever container holds them.
            TbxText00.DataBindings.Clear();
            TbxText01.DataBindings.Clear();
            TbxText02.DataBindings.Clear();
            TbxText03.DataBindings.Clear();
            TbxText04.DataBindings.Clear();
            TbxText05.DataBindings.Clear();
            TbxText06.DataBindings.Clear();
            TbxText07.DataBindings.Clear();
            TbxText08.DataBindings.Clear();
            TbxText09.DataBindings.Clear();
            // Each TbxTextNN maps in order to column TekstN, from Tekst0 to Tekst9.
            TbxText00.DataBindings.Add("Text", _bsdebitor, "Tekst0").ReadValue();
            TbxText01.DataBindings.Add("Text", _bsdebitor, "Tekst1").ReadValue();
            TbxText02.DataBindings.Add("Text", _bsdebitor, "Tekst2").ReadValue();
            TbxText03.DataBindings.Add("Text", _bsdebitor, "Tekst3").ReadValue();
            TbxText04.DataBindings.Add("Text", _bsdebitor, "Tekst4").ReadValue();
            TbxText05.DataBindings.Add("Text", _bsdebitor, "Tekst5").ReadValue();
            TbxText06.DataBindings.Add("Text", _bsdebitor, "Tekst6").ReadValue();
            TbxText07.DataBindings.Add("Text", _bsdebitor, "Tekst7").ReadValue();
            TbxText08.DataBindings.Add("Text", _bsdebitor, "Tekst8").ReadValue();
            TbxText09.DataBindings.Add("Text", _bsdebitor, "Tekst9").ReadValue();

        }
    }
}
