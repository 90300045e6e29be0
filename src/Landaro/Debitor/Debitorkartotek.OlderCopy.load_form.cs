/*
 * Loads the debtor card form's data and wires it to its controls. Each overload first loads sales
 * settings for the active id and current user, then fills the lookup combos from database tables,
 * enum lists and report files on disk. It then loads the debtor rows into a DataSet and shows them
 * in gridDebitor through a BindingSource. The parameterless overload opens its own db_conn, always
 * reloads every lookup, adds the postings table and binds every detail field to the same
 * BindingSource. The adapter overload uses the caller's SqlDataAdapter, reloads lookups only on
 * request, and loads a balance table whose rows also become a typed list.
 */
namespace Landaro.Debitor
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using Landaro.BusinessLogic;
    using Landaro.DAL;
    using Landaro.EDI;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Reports;
    using Landaro.Shared_forms;
    using Landaro.Utilities;
    using GlobalCacheAll;
    using GlobalFormLib;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using MenuToolLib;
    using SplashScreen;
    using ToolLib;

    public partial class Debitorkartotek : Form
    {
        /// <summary>
        /// Full load that opens its own connection. It sets the combo data sources before the
        /// DataBindings.Add block, so each bound value is matched against a list that already holds
        /// its items.
        /// </summary>
        private void load_form()
        {
        // Settings are read before anything else, so every later step runs with the active id's
        // and current user's sales settings in place.
        sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
	   
         // All tables, sets and binding sources are replaced with new, empty instances, so a
         // repeated call starts from fresh objects rather than adding tables to a DataSet that
         // already holds them.
         _dtdebitor = new DataTable();
            _dtDebitorPoster = new DataTable();
            dt_search = new DataTable();
            _dtNummerSerie = new DataTable();

            _dsdebitor  = new DataSet();
            _bsdebitor  = new BindingSource();
            _bsDebitorPoster = new BindingSource();
			
            _dtnotes = new DataTable();
            _dsnotes = new DataSet();
            _bsnotes = new BindingSource();

            // The db_conn is disposed when the using block ends. Every call that takes db.da
            // shares its adapter, while the number series and country calls take no adapter
            // argument.
            using (db_conn db = new db_conn(this.Name))
            {
                _dtNummerSerie = DBNummerSerieFunc.GetNummerSerieByModul("Salg");

                ClearNummerSerieTable();


                cb_invoice_serie_no.DataSource = _dtNummerSerie;
                cb_invoice_serie_no.DisplayMember = "SerieNavn";
                cb_invoice_serie_no.ValueMember = "SerieNavn";
                // Preselects the series whose SerieNavn is "Faktura", because SerieNavn serves as
                // both the display and the value member.
                cb_invoice_serie_no.Value = "Faktura";




                string _path = AppDomain.CurrentDomain.BaseDirectory;

                // The report list comes from the files in this folder, not from the database.
                // GetFiles throws DirectoryNotFoundException if the folder does not exist.
                string _app_src_path = string.Concat(_path, @"\Reports\frx\_Org\System\");
                string pattern = "DebitorFakKre*.*";
                DirectoryInfo dinfo = new DirectoryInfo(_app_src_path);
                FileInfo[] Files = dinfo.GetFiles(pattern);

                DataTable _report_frx = new DataTable();
                _report_frx.Columns.Add("filename", typeof(string));
                _report_frx.Columns.Add("display", typeof(string));
                _report_frx.Columns.Add("suffix", typeof(string));

                foreach (FileInfo file in Files)
                {

                    string _file_name = file.Name;


                    string firstDelim = "_";
                    string lastDelim = @".";

                    // The suffix runs from just after the first underscore to the last dot. For
                    // "DebitorFakKre_Standard.frx", firstIndex is 13 + 1 = 14, lastIndex is 22 and
                    // the suffix is "Standard". With "DebitorFakKre_A_B.frx" the suffix is "A_B".
                    // A name with no underscore gives IndexOf -1, so firstIndex is 0 and the
                    // suffix is the whole name before the last dot.
                    int firstIndex = _file_name.IndexOf(firstDelim) + firstDelim.Length;
                    int lastIndex = _file_name.LastIndexOf(lastDelim);
                    string _xx = _file_name.Substring(firstIndex, lastIndex - firstIndex);

                    // The full file name is the combo's value, "Rapportnavn_(suffix)" is its
                    // visible text, and the suffix column is stored but not bound to anything
                    // here.
                    _report_frx.Rows.Add(_file_name, "Rapportnavn_(" + _xx + ")", _xx);
                }
                cb_invoice_report.DataSource = _report_frx;
                cb_invoice_report.DisplayMember = "display";
                cb_invoice_report.ValueMember = "filename";
                cb_invoice_report.SelectedIndex = 0;



                // Fill currency
                DataTable _valuta_list = new DataTable();
                _valuta_list = db_currency_func.get_all_currency(db.da);

                // The full tax code list is kept in a field and is not bound to any control in
                // this method. The combo further down uses only the sales debtor VAT codes.
                _dt_tax_code = db_tax_code_func.get_all_tax_code(db.da);

                // Two images are loaded into fields: one for the state where documents exist and
                // one for the state where they do not. Both are read by name from the MenuImages
                // folder under the application path.
                _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig(@"documents_has.png", GlobalCache.Instance._appPath + @"\MenuImages");
                _image_documents = ToolLib.ToolCase.GetImagesFromFileBig(@"documents.png", GlobalCache.Instance._appPath + @"\MenuImages");

                // With KeyPreview the form receives key events before the focused control does, so
                // form-level shortcuts work from any field.
                this.KeyPreview = true;


                Office2007ColorTable.ColorScheme = Office2007ColorScheme.Blue;
                ultraSplitter1.Collapsed = true;


                DataTable _lande = new DataTable();
                _lande = DBLandFunc.GetAllCountries();

                eLand.DataSource = _lande;
                eLand.DisplayMember = "Name";
                eLand.ValueMember = "Country_ShortName";

                DataTable _betalingsbetingelser = new DataTable();
                _betalingsbetingelser = db_payment_func.get_all_payment_terms(db.da);

                eBetalingskode.DataSource = _betalingsbetingelser;
                eBetalingskode.DisplayMember = "Tekst";
                eBetalingskode.ValueMember = "Nr";

                DataTable _grupper = new DataTable();
                _grupper = db_debitor_func.get_all_debitor_groups(db.da);

                eGruppe.DataSource = _grupper;
                eGruppe.DisplayMember = "Navn";
                eGruppe.ValueMember = "GruppeNr";

                eValuta.DataSource = _valuta_list;
                eValuta.DisplayMember = "Valuta";
                eValuta.ValueMember = "Valuta";
                //--------------------------------------------

                _dt_vat_code = new DataTable();

                 // Updates the text of the wait form shown during loading.
                 _runWaitForm.settext1("Indlæser.. [ Momskoder ]..", 100);
                _dt_vat_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Salg_Debitor, db.da);

                cb_vat_code.DataSource = _dt_vat_code;
                cb_vat_code.DisplayMember = "vat_short_code";
                cb_vat_code.ValueMember = "id";


                // The enum value itself is never used; it only supplies the enum's type so its
                // names can become the combo's item list.
                Momskoder _momskoder = Momskoder.Ingen;
                eMomskode.DataSource = SystemEnums.EnumToStringArray(_momskoder.GetType());
                //---------------

                DataTable _deliveries = new DataTable();
                _runWaitForm.settext1("Indlæser.. [ Leveringmåder ]..", 50);
                _deliveries = db_debitor_func.get_debitor_delivery_all(db.da);

                cb_delivery.DataSource = _deliveries;
                cb_delivery.DisplayMember = "delevery_name";
                cb_delivery.ValueMember = "id";
                //---------------

                Rykkerkoder _rykkerkode = Rykkerkoder.Probability;
                eRykkerkode.DataSource = SystemEnums.EnumToStringArray(_rykkerkode.GetType());

                order_processing _order_processing = order_processing.Line_What_to_do;
                DataTable _dtOrderProcessing = new DataTable();
                // EnumToDataTable is expected to return a table with ID and Description columns,
                // because the bindings just below refer to those names.
                _dtOrderProcessing = SystemEnums.EnumToDataTable(_order_processing.GetType());

                cb_order_processing.DataSource = _dtOrderProcessing;
                cb_order_processing.DisplayMember = "Description";
                cb_order_processing.ValueMember = "ID";

                //----------Debitor Prisgrupper -----------------------------

                DataTable _dtPrisKode = new DataTable();
                
                _dtPrisKode = db_price_code_func.get_product_sales_price_groups(db.da);
               
                tbSalgPrisKode.DataSource = _dtPrisKode;
                tbSalgPrisKode.DisplayMember = "PrisKode";
                tbSalgPrisKode.ValueMember = "PrisKode";

                //----------Debitor Indbetalingsgrupper -----------------------------

                DataTable _dtIndbetaling = new DataTable();
                _dtIndbetaling = db_debitor_func.get_debitor_indbetal_all(db.da);

                cbIndbetaling.DataSource = _dtIndbetaling;
                cbIndbetaling.DisplayMember = "Navn";
                cbIndbetaling.ValueMember = "Id";

                //-----------Debitor Rabatgrupper ------------------------------

                DataTable _dtRabatGruppe = new DataTable();
                _dtRabatGruppe = db_price_discount_func.get_debtor_discount_groups(db.da);

                cbRabatGruppe.DataSource = _dtRabatGruppe;
                cbRabatGruppe.DisplayMember = "DebitorDiscountGroup";
                cbRabatGruppe.ValueMember = "Id";

                // -------Debitor avancegruppe---------

                DataTable _dtAvanceGruppe = new DataTable();
                _dtAvanceGruppe = db_avance_func.GetDebitorAvanceGroup(db.da);

                cbAvanceGruppe.DataSource = _dtAvanceGruppe;
                cbAvanceGruppe.DisplayMember = "DebitorAvanceGroup";
                cbAvanceGruppe.ValueMember = "Id";

                // -----------Dimensioner-------------
                if (LicenseUtils.ModDim)
                {
                    // Both branches load and bind the same dimension list. The module license only
                    // decides whether the user may change the dimension, so an unlicensed user
                    // still sees the stored value.
                    DataTable _dimver = new DataTable();
                    _dimver = GlobalFunctionsFunc.get_dimensioner(db.da);

                    eDim.DataSource = _dimver;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = true;
                }
                else
                {
                    DataTable _dimver = new DataTable();
                    _dimver = GlobalFunctionsFunc.get_dimensioner(db.da);
                    eDim.DataSource = _dimver;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = false;
                }
                //-------------------------------------
                
                GlobalVar.show_on_deb_list_static = show_on_list;
                // The same show_on_list filter that was just published to the static global
                // decides which debtors are fetched.
                _dtdebitor       = db_debitor_func.get_all_debitor(show_on_list, null, db.da);
                _dtDebitorPoster = db_debitorpost_func.get_all_debitor_posts(db.da);
                // The DataSet takes ownership of both tables. A table already held by another
                // DataSet would make Tables.Add throw, which is why fresh tables are loaded just
                // above.
                _dsdebitor.Tables.Add(_dtdebitor);
                _dsdebitor.Tables.Add(_dtDebitorPoster);
                // AcceptChanges marks every loaded row as unchanged, so later change tracking sees
                // only the user's own edits.
                _dsdebitor.AcceptChanges();
                // Tables["Debitor"] requires the DAL to name its table "Debitor". The Copy holds
                // both structure and data, so the two balance columns added to dt_search do not
                // touch the bound table.
                dt_search  = _dsdebitor.Tables["Debitor"].Copy();
                dt_search.Columns.Add("DebSaldo", typeof(decimal));
                dt_search.Columns.Add("ForfaldenDebSaldo", typeof(decimal));

                // The grid and every detail control share this one BindingSource, so moving the
                // grid's current row changes what all the fields show.
                _bsdebitor.DataSource = _dsdebitor;
                _bsdebitor.DataMember = "Debitor";

                gridDebitor.SetDataBinding(_bsdebitor, "");
                // The postings grid is bound to a binding source that this method does not give a
                // data source.
                gridPoster.SetDataBinding(_bsDebitorPoster, "");

                // These calls come before the DataBindings.Add block. WinForms throws
                // ArgumentException when a second binding is added for a property that is already
                // bound.
                DbFunctionsAll.ClearBindingInControl(Gb_DebitorStamdata);
                DbFunctionsAll.ClearBindingInControl(Gb_DebitorSettings);
                DbFunctionsAll.ClearBindingInControl(gb_invoice_settings);
                DbFunctionsAll.ClearBindingInControl(gbMoreSettings);
                DbFunctionsAll.ClearBindingInControl(gb_line_typing);
                DbFunctionsAll.ClearBindingInControl(gb_vat_code);
                DbFunctionsAll.ClearBindingInControl(gb_emailadr);
                DbFunctionsAll.ClearBindingInControl(gb_deleviry);

                eId.DataBindings.Add("Text", _bsdebitor, "id");

                eDebitorNr.DataBindings.Add("Text", _bsdebitor, "DebitorNr");
                eDebitorNr02.DataBindings.Add("Text", _bsdebitor, "DebitorNr_02");
                eCVRNr.DataBindings.Add("Text", _bsdebitor, "SECVR");
                eNavn.DataBindings.Add("Text", _bsdebitor, "Navn");
                eKontakt.DataBindings.Add("Text", _bsdebitor, "Kontakt");
                eAdresse1.DataBindings.Add("Text", _bsdebitor, "Adresse1");
                eAdresse2.DataBindings.Add("Text", _bsdebitor, "Adresse2");
                ePostNr.DataBindings.Add("Text", _bsdebitor, "PostNr");
                eBynavn.DataBindings.Add("Text", _bsdebitor, "Bynavn");
                eLand.DataBindings.Add("Value", _bsdebitor, "Land");
                eTelefon.DataBindings.Add("Text", _bsdebitor, "Telefon");
                eMobil.DataBindings.Add("Text", _bsdebitor, "Mobil");
                eEmail.DataBindings.Add("Text", _bsdebitor, "EMail");
                eHjemmeside.DataBindings.Add("Text", _bsdebitor, "Homepage");
                ePDFMail.DataBindings.Add("Text", _bsdebitor, "PDFMail");

                // PDFMail is bound here and also to ePDFMail above, so both boxes show the same
                // column and an edit in either one writes to that same field.
                tbx_email_s_default.DataBindings.Add("Text", _bsdebitor, "PDFMail");
                tbx_email_s_offer.DataBindings.Add("Text", _bsdebitor, "email_s_offer");
                tbx_email_s_order.DataBindings.Add("Text", _bsdebitor, "email_s_order");
                tbx_email_s_delivery_note.DataBindings.Add("Text", _bsdebitor, "email_s_delivery_note");
                tbx_email_s_book.DataBindings.Add("Text", _bsdebitor, "email_s_book");

                ePopupNotat.DataBindings.Add("Text", _bsdebitor, "PopupNotat");
                eLineText.DataBindings.Add("Text", _bsdebitor, "LineText");
                eEANNr.DataBindings.Add("Text", _bsdebitor, "EANNr");
                eEANKontakt.DataBindings.Add("Text", _bsdebitor, "EANKontakt");
                tbEanFinKonto.DataBindings.Add("Text", _bsdebitor, "FinansKontoNo");
                tbKundeRef.DataBindings.Add("Text", _bsdebitor, "KundeReference");

                eValuta.DataBindings.Add("Value", _bsdebitor, "Valuta");
                eGruppe.DataBindings.Add("Value", _bsdebitor, "Gruppe");
                // Binding SelectedIndex stores the item's position in the enum name array, not its
                // text. The Momskode column therefore depends on the order of that array.
                eMomskode.DataBindings.Add("SelectedIndex", _bsdebitor, "Momskode");
                cb_vat_code.DataBindings.Add("Value", _bsdebitor, "vat_code");

                cb_delivery.DataBindings.Add("Value", _bsdebitor, "delivery_id");

                // With formatting enabled and OnValidation, the checkbox writes back to the row
                // only when the control validates, not on every click.
                eInclMoms.DataBindings.Add("Checked", _bsdebitor, "InclMoms",true,DataSourceUpdateMode.OnValidation);
                eFakturereTil.DataBindings.Add("Text", _bsdebitor, "FakturerTil");
                eBetalingskode.DataBindings.Add("Value", _bsdebitor, "Betalingskode");
                // Like Momskode, Rykkerkode is stored as the position of the item in its enum name
                // array.
                eRykkerkode.DataBindings.Add("SelectedIndex", _bsdebitor, "Rykkerkode");
                eRentesats.DataBindings.Add("Text", _bsdebitor, "Rentesats");
                eUdskrivKontoUdtog.DataBindings.Add("Checked", _bsdebitor, "UdskrivKontoudtog", true, DataSourceUpdateMode.OnValidation);
                eKreditMax.DataBindings.Add("Text", _bsdebitor, "KreditMax");
                eDim.DataBindings.Add("Value", _bsdebitor, "Dim");
                eSpærret.DataBindings.Add("Checked", _bsdebitor, "Blocked", true, DataSourceUpdateMode.OnValidation);
                ePDFFak.DataBindings.Add("Checked", _bsdebitor, "PDF", true, DataSourceUpdateMode.OnValidation);
                eEFak.DataBindings.Add("Checked", _bsdebitor, "OIO_invoice", true, DataSourceUpdateMode.OnValidation);
                ePrintFak.DataBindings.Add("Checked", _bsdebitor, "print_invoice", true, DataSourceUpdateMode.OnValidation);

                eBSNr.DataBindings.Add("Text", _bsdebitor, "BSNr");     

                tbSalgPrisKode.DataBindings.Add("Text", _bsdebitor, "SalgPrisKode");
                cbIndbetaling.DataBindings.Add("Value", _bsdebitor, "IndBetalingsId");
                tbFastRabatProcent.DataBindings.Add("Value", _bsdebitor, "FixedDiscountProcent");
                cbRabatGruppe.DataBindings.Add("Value", _bsdebitor, "DiscountGroupId");
                cbAvanceGruppe.DataBindings.Add("Value", _bsdebitor, "AvanceGroupId");

                cb_order_processing.DataBindings.Add("Value", _bsdebitor, "order_processing");
                rbIs_active.DataBindings.Add("Value", _bsdebitor, "is_active");
                rbIs_use_for_template.DataBindings.Add("Value", _bsdebitor, "use_for_template");

                // Delete is enabled only when at least one debtor row was loaded. An empty table
                // leaves it disabled.
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = _dsdebitor.Tables["Debitor"].Rows.Count > 0;
                // Notes are loaded after the debtor binding is in place.
                load_notes();

                // This check runs once, after binding, against the number shown for the current
                // row. A number that is already present is locked against editing, while an empty
                // one stays editable.
                if (eDebitorNr.Text != string.Empty) eDebitorNr.ReadOnly = true;

                ultragrid.sel_displaylayout(gridDebitor, this.Name);

            }
        }
        
        /// <summary>
        /// Load that uses the caller's adapter. When _with_help_data is false, only the debtor list
        /// and notes are reloaded, and the lookup combos keep whatever data sources they had
        /// before. This overload adds no detail-field bindings.
        /// </summary>
        private void load_form(System.Data.SqlClient.SqlDataAdapter da, bool _with_help_data)
        {

            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            _ds_debitor_list = new DataSet();
            _bs_debitor_list = new BindingSource();

            // The number series field is replaced even when help data is skipped. In that case it
            // stays an empty table, while cb_invoice_serie_no keeps its earlier data source.
            _dtNummerSerie = new DataTable();

            _dtnotes = new DataTable();
            _dsnotes = new DataSet();
            _bsnotes = new BindingSource();

            if (_with_help_data)
            {
                /// ------- Nummer serie 
                _runWaitForm.settext1("Indlæser.. [ Nummerserie ]..", 100);
                // Unlike the parameterless overload, which fetches the number series without an
                // adapter, this call reads them through the caller's adapter.
                _dtNummerSerie = db_no_serie_func.get_nummer_serie_by_modul("Salg", da);
                ClearNummerSerieTable();


                cb_invoice_serie_no.DataSource = _dtNummerSerie;
                cb_invoice_serie_no.DisplayMember = "SerieNavn";
                cb_invoice_serie_no.ValueMember = "SerieNavn";
                cb_invoice_serie_no.Value = "Faktura";

                /// ------- Rapport
                _runWaitForm.settext1("Indlæser.. [ Rapporter ]..", 100);

                string _path = AppDomain.CurrentDomain.BaseDirectory;

                string _app_src_path = string.Concat(_path, @"\Reports\frx\_Org\System\");
                string pattern = "DebitorFakKre*.*";
                DirectoryInfo dinfo = new DirectoryInfo(_app_src_path);
                FileInfo[] Files = dinfo.GetFiles(pattern);

                DataTable _report_frx = new DataTable();
                _report_frx.Columns.Add("filename", typeof(string));
                _report_frx.Columns.Add("display", typeof(string));
                _report_frx.Columns.Add("suffix", typeof(string));

                foreach (FileInfo file in Files)
                {

                    string _file_name = file.Name;


                    string firstDelim = "_";
                    string lastDelim = @".";

                    // Same suffix extraction as in the other overload.
                    // "DebitorFakKre_Standard.frx" gives "Standard", and a name with no underscore
                    // gives everything before its last dot.
                    int firstIndex = _file_name.IndexOf(firstDelim) + firstDelim.Length;
                    int lastIndex = _file_name.LastIndexOf(lastDelim);
                    string _xx = _file_name.Substring(firstIndex, lastIndex - firstIndex);

                    _report_frx.Rows.Add(_file_name, "Rapportnavn_(" + _xx + ")", _xx);
                }

                cb_invoice_report.DataSource = _report_frx;
                cb_invoice_report.DisplayMember = "display";
                cb_invoice_report.ValueMember = "filename";
                // Selects the first report file found in the folder.
                cb_invoice_report.SelectedIndex = 0;

                _runWaitForm.settext1("Indlæser.. [ Valuta ]..", 100);

                // Fill currency
                _dt_valuta = new DataTable();
                // Currencies are kept in a field here, unlike the local list in the other
                // overload, and are bound to eValuta further down.
                _dt_valuta = db_currency_func.get_all_currency(da);

                _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig(@"documents_has.png", GlobalCache.Instance._appPath + @"\MenuImages");
                _image_documents = ToolLib.ToolCase.GetImagesFromFileBig(@"documents.png", GlobalCache.Instance._appPath + @"\MenuImages");

                this.KeyPreview = true;

                Office2007ColorTable.ColorScheme = Office2007ColorScheme.Blue;
                ultraSplitter1.Collapsed = true;


                _runWaitForm.settext1("Indlæser.. [ Lande ]..", 100);
                DataTable _lande = new DataTable();

                // Countries are read through the caller's adapter, whereas the other overload uses
                // DBLandFunc with no adapter.
                _lande = db_addresses_func.get_all_countries(da);
                eLand.DataSource = _lande;
                eLand.DisplayMember = "Name";
                eLand.ValueMember = "Country_ShortName";

                _runWaitForm.settext1("Indlæser.. [ Betalingsbetingelser ]..", 100);

                DataTable _betalingsbetingelser = new DataTable();
                _betalingsbetingelser = db_payment_func.get_all_payment_terms(da);

                eBetalingskode.DataSource = _betalingsbetingelser;
                eBetalingskode.DisplayMember = "Tekst";
                eBetalingskode.ValueMember = "Nr";

                _dt_deb_gruppe = new DataTable();
                _runWaitForm.settext1("Indlæser.. [ Grupper ]..", 100);
                // The debtor groups are kept in the _dt_deb_gruppe field instead of a local
                // variable.
                _dt_deb_gruppe = db_debitor_func.get_all_debitor_groups(da);

                eGruppe.DataSource = _dt_deb_gruppe;
                eGruppe.DisplayMember = "Navn";
                eGruppe.ValueMember = "GruppeNr";

                eValuta.DataSource = _dt_valuta;
                eValuta.DisplayMember = "Valuta";
                eValuta.ValueMember = "Valuta";
                //--------------------------------------------

                _dt_vat_code = new DataTable();

                _runWaitForm.settext1("Indlæser.. [ Momskoder ]..", 100);
                _dt_vat_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Salg_Debitor, da);

                cb_vat_code.DataSource = _dt_vat_code;
                cb_vat_code.DisplayMember = "vat_short_code";
                cb_vat_code.ValueMember = "id";


                Momskoder _momskoder = Momskoder.Ingen;
                eMomskode.DataSource = SystemEnums.EnumToStringArray(_momskoder.GetType());
                //---------------

                DataTable _deliveries = new DataTable();
                _runWaitForm.settext1("Indlæser.. [ Leveringmåder ]..", 50);
                _deliveries = db_debitor_func.get_debitor_delivery_all(da);

                cb_delivery.DataSource = _deliveries;
                cb_delivery.DisplayMember = "delevery_name";
                cb_delivery.ValueMember = "id";
                //---------------

                Rykkerkoder _rykkerkode = Rykkerkoder.Probability;
                eRykkerkode.DataSource = SystemEnums.EnumToStringArray(_rykkerkode.GetType());

                order_processing _order_processing = order_processing.Line_What_to_do;
                DataTable _dtOrderProcessing = new DataTable();
                _dtOrderProcessing = SystemEnums.EnumToDataTable(_order_processing.GetType());

                cb_order_processing.DataSource = _dtOrderProcessing;
                cb_order_processing.DisplayMember = "Description";
                cb_order_processing.ValueMember = "ID";

                //----------Debitor Prisgrupper -----------------------------

                _runWaitForm.settext1("Indlæser.. [ Prisgrupper ]..", 100);
                DataTable _dtPrisKode = new DataTable();
                _dtPrisKode = db_price_code_func.get_product_sales_price_groups(da);

                tbSalgPrisKode.DataSource = _dtPrisKode;
                tbSalgPrisKode.DisplayMember = "PrisKode";
                tbSalgPrisKode.ValueMember = "PrisKode";

                //----------Debitor Indbetalingsgrupper -----------------------------
                _runWaitForm.settext1("Indlæser.. [ Indbetalingsmåder ]..", 100);
                DataTable _dtIndbetaling = new DataTable();
                _dtIndbetaling = db_debitor_func.get_debitor_indbetal_all(da);

                cbIndbetaling.DataSource = _dtIndbetaling;
                cbIndbetaling.DisplayMember = "Navn";
                cbIndbetaling.ValueMember = "Id";

                //-----------Debitor Rabatgrupper ------------------------------

                _runWaitForm.settext1("Indlæser.. [ Rabatgrupper ]..", 100);
                DataTable _dtRabatGruppe = new DataTable();
                _dtRabatGruppe = db_price_discount_func.get_debtor_discount_groups(da);

                cbRabatGruppe.DataSource = _dtRabatGruppe;
                cbRabatGruppe.DisplayMember = "DebitorDiscountGroup";
                cbRabatGruppe.ValueMember = "Id";

                // -------Debitor avancegruppe---------
                _runWaitForm.settext1("Indlæser.. [ Avancegrupper ]..", 100);
                DataTable _dtAvanceGruppe = new DataTable();
                _dtAvanceGruppe = db_avance_func.GetDebitorAvanceGroup(da);

                cbAvanceGruppe.DataSource = _dtAvanceGruppe;
                cbAvanceGruppe.DisplayMember = "DebitorAvanceGroup";
                cbAvanceGruppe.ValueMember = "Id";

                // -----------Dimensioner-------------
                _runWaitForm.settext1("Indlæser.. [ Dimensioner ]..", 100);
                if (LicenseUtils.ModDim)
                {
                    // As in the other overload, the dimension list is always bound. The license
                    // flag only switches the combo between enabled and read-only.
                    DataTable _dimver = new DataTable();
                    _dimver = GlobalFunctionsFunc.get_dimensioner(da);

                    eDim.DataSource = _dimver;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = true;
                }
                else
                {
                    DataTable _dimver = new DataTable();
                    _dimver = GlobalFunctionsFunc.get_dimensioner(da);
                    eDim.DataSource = _dimver;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = false;
                }
                //-------------------------------------
            }
            //-------------------------------------
            GlobalVar.show_on_deb_list_static = show_on_list;

            _runWaitForm.settext1("Indlæser.. [ Stamdata ]..", 100);

            // Clearing the list before the reload means it is either null or built from the
            // freshly loaded table, never left over from an earlier call.
            _debitor_with_balance = null;
     
                 // The table must be named "Debitor", because the DataMember below selects it by
                 // that name and a missing name makes the BindingSource throw ArgumentException.
                 _dt_debitor_list = Landaro.DAL.db_debitor_func.get_all_debitor_with_balance(show_on_list, null, da);
 
            // The DataSet was created new at the top of this method, so adding the table cannot
            // clash with a table from a previous load.
            _ds_debitor_list.Tables.Add(_dt_debitor_list);
            _ds_debitor_list.AcceptChanges();

            _bs_debitor_list.DataSource = _ds_debitor_list;
            _bs_debitor_list.DataMember = "Debitor";

            // The typed list is built from the same table the grid shows, so both reflect the same
            // set of rows and balances.
            _debitor_with_balance = Landaro.Utilities.list_converter.make_debitor_with_balance_list_from_table(_dt_debitor_list);

            // The old data source is cleared before rebinding, so the grid drops its previous
            // binding and rebuilds its rows from the new source.
            gridDebitor.DataSource = null;
            gridDebitor.SetDataBinding(_bs_debitor_list, "");

            // This counts the rows of the grid after binding, not the rows of the table, and
            // enables Delete only when there is at least one.
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = gridDebitor.Rows.Count > 0;
            // Notes are reloaded through the same adapter the caller supplied.
            load_notes(da);

            // After the reload, eDebitorNr is locked if it shows a number. Its text comes from
            // bindings made elsewhere, because this overload adds none of its own.
            if (eDebitorNr.Text != string.Empty) eDebitorNr.ReadOnly = true;
                
            ultragrid.sel_displaylayout(gridDebitor, this.Name);
        }     
        
        
        
    }
}
