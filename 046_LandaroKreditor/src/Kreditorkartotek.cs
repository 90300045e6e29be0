using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SplashScreen;
using Infragistics.Win.UltraWinGrid;
using PrototypeReport;
using Landaro.Reports;
using GlobalCacheAll;
using ApplicationGlobalVariables;

using Landaro.BusinessLogic;

namespace Landaro.Kreditor
{
    public partial class Kreditorkartotek : Form
    {


        private void load_form()
        {
            dt_kreditor = new DataTable();
            dt_kreditorposter = new DataTable();
            dt_search = new DataTable();
            _dtCreditorBetalingsForslag = new DataTable();
            _dtnotes = new DataTable();

            ds_kreditor = new DataSet();
            _dsnotes = new DataSet();

            bs_kreditor = new BindingSource();
            bs_kreditorposter = new BindingSource();
            _bsnotes = new BindingSource();


            // All lookups and data loads share this connection's adapter. The connection is
            // disposed when load_form returns, so nothing bound here may need it later.
            using (Landaro.DAL.db_conn cls_conn = new Landaro.DAL.db_conn(this.Name))
            {

                this.KeyPreview = true;
                Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;
                ultraSplitter1.Collapsed = true;

                _dtCreditorBetalingsForslag = Landaro.Utilities.SystemEnums.EnumToDataTable(_BetalingsForslagKreditor.GetType());
                cbBankThisCreditor.DataSource = _dtCreditorBetalingsForslag;
                cbBankThisCreditor.DisplayMember = "Description";
                cbBankThisCreditor.ValueMember = "ID";

                _dtCreditorBetalingsForm = Landaro.Utilities.SystemEnums.EnumToDataTable(_BetalingsForm.GetType());

                // Iterate over a copy so rows can be deleted from _dtCreditorBetalingsForm without
                // changing the collection being enumerated. Only the payment forms with ID 1, 2 or
                // 3 stay in the list. An ID that does not parse stays -1 and is removed as well.
                DataTable dt_test = _dtCreditorBetalingsForm.Copy();
                foreach (DataRow row in dt_test.Rows)
                {
                    Int32 inum = -1;
                    Int32.TryParse(row["ID"].ToString(), out inum);
                    if (inum != 1 && inum != 2 && inum != 3)
                    {
                        foreach (DataRow row2 in _dtCreditorBetalingsForm.Rows)
                        {
                            Int32 inum2 = -1;
                            Int32.TryParse(row2["ID"].ToString(), out inum2);
                            if (inum2 == inum)
                            {
                                row2.Delete();
                                _dtCreditorBetalingsForm.EndInit();
                                // AcceptChanges right after Delete removes the row from Rows at
                                // once. The inner loop then breaks before it steps past the
                                // removed row.
                                _dtCreditorBetalingsForm.AcceptChanges();
                                break;
                            }
                        }
                    }
                }

                cbBankPaymentProposals.DataSource = _dtCreditorBetalingsForm;
                cbBankPaymentProposals.DisplayMember = "Description";
                cbBankPaymentProposals.ValueMember = "ID";


                _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + @"\MenuImages");
                _image_documents = ToolLib.ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + @"\MenuImages");


                DataTable dt_valuta = new DataTable();
                dt_valuta = Landaro.DAL.db_currency_func.get_all_currency(cls_conn.da);
                _dt_tax_code = Landaro.DAL.db_tax_code_func.get_all_tax_code(cls_conn.da);

                DataTable dt_indbetalart = new DataTable();
                dt_indbetalart = Landaro.Functions.GlobalFunctionsFunc.get_all_indbetal_art(cls_conn.da);
                this.cbIndbetalArt.DataSource = dt_indbetalart;
                this.cbIndbetalArt.DisplayMember = "ArtEnumDesc";
                this.cbIndbetalArt.ValueMember = "ArtEnumId";


                DataTable dt_land = new DataTable();
                dt_land = Landaro.DAL.db_addresses_func.get_all_countries(cls_conn.da);
                eLand.DataSource = dt_land;
                eLand.DisplayMember = "Name";
                eLand.ValueMember = "Country_ShortName";

                DataTable dt_betalingskode = new DataTable();
                dt_betalingskode = Landaro.DAL.db_payment_func.get_all_payment_terms(cls_conn.da);
                eBetalingskode.DataSource = dt_betalingskode;
                eBetalingskode.DisplayMember = "Tekst";
                eBetalingskode.ValueMember = "Nr";

                DataTable dt_kreditorgruppe = new DataTable();
                dt_kreditorgruppe = Landaro.DAL.db_creditor_func.get_all_creditor_groups(cls_conn.da);
                eGruppe.DataSource = dt_kreditorgruppe;
                eGruppe.DisplayMember = "Navn";
                eGruppe.ValueMember = "GruppeNr";



                eValuta.DataSource = dt_valuta;
                eValuta.DisplayMember = "Valuta";
                eValuta.ValueMember = "Valuta";



                // The variable is only there to get the enum Type for EnumToDataTable; its value
                // is never used.
                Landaro.Utilities.order_processing help = 0;
                DataTable dt_order_processing = new DataTable();
                dt_order_processing = Landaro.Utilities.SystemEnums.EnumToDataTable(help.GetType());
                cb_order_processing.DataSource = dt_order_processing;
                cb_order_processing.DisplayMember = "Description";
                cb_order_processing.ValueMember = "ID";
              

                DataTable dt_vat_code = new DataTable();
                dt_vat_code = Landaro.DAL.db_tax_code_func.get_all_tax_code_by_vat_type(Landaro.Utilities.vat_types.Goods, cls_conn.da);
                this.cb_vat_code.DataSource = dt_vat_code;
                this.cb_vat_code.DisplayMember = "vat_short_code";
                this.cb_vat_code.ValueMember = "id";

                Landaro.Utilities.Momskoder MomsEnum = 0;
                eMomskode.DataSource = Landaro.Utilities.SystemEnums.EnumToStringArray(MomsEnum.GetType());


                // Same pattern: the field is set only so that GetType yields the invoice line type
                // enum.
                enum_invoice_line_types = 0;
                dt_invoice_line_types = Landaro.Utilities.SystemEnums.EnumToDataTable(enum_invoice_line_types.GetType());
                // Loop backwards so a deleted row cannot shift the index of rows still to be
                // visited. The enum member with ID "0" is left out of the invoice line type
                // choices.
                for (int id_delete = dt_invoice_line_types.Rows.Count - 1; id_delete >= 0; id_delete--)
                {
                    DataRow row = dt_invoice_line_types.Rows[id_delete];
                    if (Convert.ToString(row["ID"]) == "0") row.Delete();
                }
                // AcceptChanges drops the rows marked deleted, so the combo never lists the ID 0
                // entry.
                dt_invoice_line_types.AcceptChanges();

                this.cb_invoice_line_types.DataSource = dt_invoice_line_types;
                this.cb_invoice_line_types.DisplayMember = "Description";
                this.cb_invoice_line_types.ValueMember = "ID";



                // Dimensions are loaded in both cases so that a stored Dim value still shows its
                // text. The license flag ModDim only decides whether the user can change it.
                if (Landaro.Utilities.LicenseUtils.ModDim)
                {
                    DataTable dt_dim = new DataTable();
                    dt_dim = Landaro.Functions.GlobalFunctionsFunc.get_dimensioner(cls_conn.da);
                    eDim.DataSource = dt_dim;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = true;
                }
                else
                {
                    DataTable dt_dim = new DataTable();
                    dt_dim = Landaro.Functions.GlobalFunctionsFunc.get_dimensioner(cls_conn.da);
                    eDim.DataSource = dt_dim;
                    eDim.DisplayMember = "Value";
                    eDim.ValueMember = "Id";
                    eDim.Enabled = false;
                }

                // hente data
                Landaro.Utilities.GlobalVar.show_on_kre_list_static = show_on_list;
                dt_kreditor = Landaro.DAL.db_creditor_func.get_all_creditor_with_balance(show_on_list, null, cls_conn.da);
                dt_kreditorposter = Landaro.DAL.db_creditorpost_func.get_all_creditor_poster(cls_conn.da);
                // The tables are later looked up as "Kreditor" and "Krepost", so the DAL must
                // return tables with exactly those names. Otherwise the lookups return null and
                // the relation setup fails.
                ds_kreditor.Tables.Add(dt_kreditor); ds_kreditor.Tables.Add(dt_kreditorposter);
                // AcceptChanges marks the freshly loaded rows as unchanged, so only later user
                // edits count as changes.
                ds_kreditor.AcceptChanges();

                // dt_search is a snapshot taken at load time. Edits made through the bindings are
                // not reflected in it until the next load_form.
                dt_search = ds_kreditor.Tables["Kreditor"].Copy();

                //Binding Sources
                bs_kreditor.DataSource = ds_kreditor;
                bs_kreditor.DataMember = "Kreditor";

                // Supplier rows join ledger rows on KreditorNr = KontoNr. createConstraints is
                // false, so a ledger entry whose KontoNr has no supplier row does not make
                // Relations.Add throw.
                rel_kreditorposter = new DataRelation("Rel_Kreditor_Poster", ds_kreditor.Tables["Kreditor"].Columns["KreditorNr"],
                                                 ds_kreditor.Tables["Krepost"].Columns["KontoNr"], false);

                rel_kreditorposter.Nested = true;

                ds_kreditor.Relations.Add(rel_kreditorposter);

                bs_kreditorposter.DataSource = bs_kreditor;
                // Binding through the relation name makes gridPoster show only the entries of the
                // supplier current in bs_kreditor. It follows each change of position.
                bs_kreditorposter.DataMember = "Rel_Kreditor_Poster";

                // databind
                this.gridKreditor.SetDataBinding(bs_kreditor, "");
                this.gridPoster.SetDataBinding(bs_kreditorposter, "");

                // clear then databind
                ToolLib.DbFunctionsAll.ClearBindingInControl(this.gb_creditor);
                ToolLib.DbFunctionsAll.ClearBindingInControl(this.gb_creditor_info);
                ToolLib.DbFunctionsAll.ClearBindingInControl(this.gbMoreSettings);
                ToolLib.DbFunctionsAll.ClearBindingInControl(this.gb_vat_code);
                ToolLib.DbFunctionsAll.ClearBindingInControl(this.Gb_doc_import);
                ToolLib.DbFunctionsAll.ClearBindingInControl(this.gb_emailadr);


                this.eId.DataBindings.Add("Text", bs_kreditor, "Id");
                this.eKreditorNr.DataBindings.Add("Text", bs_kreditor, "KreditorNr");
                this.eNavn.DataBindings.Add("Text", bs_kreditor, "Navn");
                this.eAdresse1.DataBindings.Add("Text", bs_kreditor, "Adresse1").ReadValue();
                this.eAdresse2.DataBindings.Add("Text", bs_kreditor, "Adresse2");
                this.ePostNr.DataBindings.Add("Text", bs_kreditor, "PostNr");
                this.eBynavn.DataBindings.Add("Text", bs_kreditor, "Bynavn");
                this.eLand.DataBindings.Add("Value", bs_kreditor, "Land");
                this.eTelefon.DataBindings.Add("Text", bs_kreditor, "Telefon");
                this.eCVRNr.DataBindings.Add("Text", bs_kreditor, "SECVR");
                this.eEmail.DataBindings.Add("Text", bs_kreditor, "Email");
                this.eHjemmeside.DataBindings.Add("Text", bs_kreditor, "Homepage");
                this.ePopupNotat.DataBindings.Add("Text", bs_kreditor, "PopupNotat");
                this.eValuta.DataBindings.Add("Value", bs_kreditor, "Valuta");
                this.eKontakt.DataBindings.Add("Text", bs_kreditor, "Kontakt");
                this.eGruppe.DataBindings.Add("Value", bs_kreditor, "Gruppe");
                // Momskode is bound to SelectedIndex, so the stored value is the position in the
                // enum's string array. Reordering or inserting Momskoder members changes which VAT
                // code existing rows show.
                this.eMomskode.DataBindings.Add("SelectedIndex", bs_kreditor, "Momskode");
                this.eEANNr.DataBindings.Add("Text", bs_kreditor, "EANNr");
                this.eEANKontakt.DataBindings.Add("Text", bs_kreditor, "EANKontakt");

                this.eBetalingskode.DataBindings.Add("Value", bs_kreditor, "Betalingskode");
                this.eRentesats.DataBindings.Add("Text", bs_kreditor, "Rentesats");

                this.eDim.DataBindings.Add("Value", bs_kreditor, "Dim");
                this.eVortNr.DataBindings.Add("Text", bs_kreditor, "VortNr");
                // Formatting is enabled so a DBNull column can still be shown in a check box. With
                // OnValidation the value is written back only when the control validates.
                this.eInclMoms.DataBindings.Add("Checked", bs_kreditor, "InclMoms", true, DataSourceUpdateMode.OnValidation);
                this.eUdskrivKontoUdtog.DataBindings.Add("Checked", bs_kreditor, "UdskrivKontoudtog", true, DataSourceUpdateMode.OnValidation);
                this.eLineText.DataBindings.Add("Text", bs_kreditor, "LineText");

                this.cb_vat_code.DataBindings.Add("Value", bs_kreditor, "vat_code").ReadValue();
                this.cb_invoice_line_types.DataBindings.Add("Value", bs_kreditor, "invoice_line_type").ReadValue();
                this.tbx_invoice_line_number.DataBindings.Add("Text", bs_kreditor, "invoice_line_number").ReadValue();


                // email_p_default is bound to both ePDFMail and tbx_email_p_default. An edit in
                // either one writes to the same column.
                this.ePDFMail.DataBindings.Add("Text", bs_kreditor, "email_p_default").ReadValue();
                this.tbx_email_p_default.DataBindings.Add("Text", bs_kreditor, "email_p_default").ReadValue();                
                this.tbx_email_p_request.DataBindings.Add("Text", bs_kreditor, "email_p_request").ReadValue();
                this.tbx_email_p_requisition.DataBindings.Add("Text", bs_kreditor, "email_p_requisition").ReadValue();
                this.tbx_email_p_delivery_note.DataBindings.Add("Text", bs_kreditor, "email_p_delivery_note").ReadValue();
                
                this.tbVortNr.DataBindings.Add("Text", bs_kreditor, "VortNr").ReadValue();
                this.tbBankNavn.DataBindings.Add("Text", bs_kreditor, "BankNavn").ReadValue();
                this.tbBankAdr1.DataBindings.Add("Text", bs_kreditor, "BankAdr1").ReadValue();
                this.tbBankAdr2.DataBindings.Add("Text", bs_kreditor, "BankAdr2").ReadValue();
                this.tbBankRegNr.DataBindings.Add("Text", bs_kreditor, "BankRegNr").ReadValue();
                this.tbBankkonto.DataBindings.Add("Text", bs_kreditor, "BankKontoNr").ReadValue();
                this.tbBankIBAN.DataBindings.Add("Text", bs_kreditor, "BankIBAN").ReadValue();
                this.tbBankSWITFT.DataBindings.Add("Text", bs_kreditor, "BankSWITFT").ReadValue();
                this.cbBankThisCreditor.DataBindings.Add("Value", bs_kreditor, "BankForslag").ReadValue();
                this.cbBankPaymentProposals.DataBindings.Add("Value", bs_kreditor, "BankPaymentProposals").ReadValue();
                // Both check boxes are reset before they are rebound, so nothing carries over from
                // the previous load until the bound value is read.
                this.cbDanOCRLinje.Checked = false;
                this.cbPopupOCRKassekladde.Checked = false;
                this.cbIndbetalArt.DataBindings.Add("Value", bs_kreditor, "BankOcrArtId").ReadValue();
                this.cbPopupOCRKassekladde.DataBindings.Add("Checked", bs_kreditor, "BankPopupFinKladde", true, DataSourceUpdateMode.OnValidation).ReadValue();
                this.cbDanOCRLinje.DataBindings.Add("Checked", bs_kreditor, "BankOcrLinje", true, DataSourceUpdateMode.OnValidation).ReadValue();
                this.tbCreditorNoOCR.DataBindings.Add("Text", bs_kreditor, "BankCreditorNoOCR").ReadValue();
                this.cb_order_processing.DataBindings.Add("Value", bs_kreditor, "order_processing").ReadValue();
                this.rbIs_active.DataBindings.Add("Value", bs_kreditor, "is_active").ReadValue();
                this.rbIs_invoice_line_action.DataBindings.Add("Value", bs_kreditor, "invoice_line_action").ReadValue();


                // aktiver / deaktiver diverse controller
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;

                // indlæs noter
                load_notes();

                // lås nr 
                if (eKreditorNr.Text != string.Empty) eKreditorNr.ReadOnly = true;
                    

                // load grid layout
                Landaro.Functions.ultragrid.sel_displaylayout(this.gridKreditor, this.Name);
            }
        }

        /// <summary>
        /// Reloads all data through load_form and then tries to reactivate the supplier that was
        /// active before. If that supplier is filtered out or gone, it falls back to the same
        /// visible position, then the last visible row, then the first row.
        /// </summary>
        private void refresh_grid(bool reselect_row, bool reload_layout)
        {

            bool refresh_only = false;
            Int32 tabindex = mcTab.SelectedTab.Index;

            Int32 activerowindex = 0;
            // The value -1 means no row was active. GetRowAtVisibleIndex then returns null and the
            // code falls back to the last visible row.
            Int32 activerowvisibleindex = -1;
            if (gridKreditor.ActiveRow != null)
            {
                activerowindex = gridKreditor.ActiveRow.Index;
                activerowvisibleindex = gridKreditor.ActiveRow.VisibleIndex;
            }

                


            // The layout is copied before load_form, because load_form loads the saved layout
            // again. That would discard column and filter changes made in this session.
            Infragistics.Win.UltraWinGrid.UltraGridLayout grd_layout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();

            if (reload_layout)
            {

                grd_layout.CopyFrom(gridKreditor.DisplayLayout);
                
            }
           

            // The catch covers the case with no active row, when ActiveRow is null. The number
            // then stays empty and the search falls back to positional selection.
            string _debitor_no = "";
            try
            {
                _debitor_no = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString();
            }
            catch
            {
                _debitor_no = "";
            }


            // load form
            load_form();

            // Restoring the copied layout after the reload puts back the grid's sorting and
            // filters from before the refresh.
            if (reload_layout) gridKreditor.DisplayLayout.Load(grd_layout, Infragistics.Win.UltraWinGrid.PropertyCategories.All);

            // A match is searched among all rows, including filtered-out ones, so the filtered-out
            // case can be told apart from a row that no longer exists.
            UltraGridRow _rowfind = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);
            if (_rowfind != null)
            {
                if (!_rowfind.IsFilteredOut)
                {
                    _rowfind.Activate();
                    gridKreditor.ActiveRow.Selected = true;
                }
                else if (_rowfind.IsFilteredOut)
                {
                    // No is the default, so without a dialog the code goes to the positional
                    // fallback below.
                    DialogResult result = DialogResult.No;
                   
                    if (refresh_only)
                    {

                        if (gridKreditor.Rows.VisibleRowCount > 0)
                        {
                            result = Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Kreditor [" + _debitor_no + "] er oprettet, men vises ikke i liste" + "\n" + "Vil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (result == DialogResult.Yes)
                            {


                                // Clearing and resetting the data source rebuilds the grid rows
                                // before the supplier is searched for again.
                                gridKreditor.DataSource = null;
                                gridKreditor.SetDataBinding(bs_kreditor, "");
                                _rowfind = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);

                                if (_rowfind != null)
                                {
                                    _rowfind.Activate();
                                    gridKreditor.ActiveRow.Selected = true;
                                }
                                else
                                {

                                    if (gridKreditor.Rows.Count > 0)
                                    {
                                        gridKreditor.Rows[0].Activate();
                                        gridKreditor.Rows[0].Selected = true;
                                    }

                                }
                            }
                        }
                        refresh_only = false;
                    }

                    if (result == DialogResult.No)
                    {

                        // Keep the user at the same visible position. If the list got shorter and
                        // that index no longer exists, take the last visible row instead.
                        if (gridKreditor.Rows.VisibleRowCount > 0)
                        {
                            UltraGridRow _rowindex = gridKreditor.Rows.GetRowAtVisibleIndex(activerowvisibleindex);
                            if (_rowindex != null)
                            {
                                _rowindex.Activate();
                                gridKreditor.ActiveRow.Selected = true;
                            }
                            else
                            {
                                // VisibleRowCount - 1 is the last visible row, for example index 4
                                // when 5 rows are visible.
                                _rowindex = gridKreditor.Rows.GetRowAtVisibleIndex(gridKreditor.Rows.VisibleRowCount - 1);
                                if (_rowindex != null)
                                {
                                    _rowindex.Activate();
                                    gridKreditor.ActiveRow.Selected = true;
                                }

                            }
                        }
                        else
                        {


                            // No visible rows at all: rebind and try the supplier again, else the
                            // first row.
                            gridKreditor.DataSource = null;
                            gridKreditor.SetDataBinding(bs_kreditor, "");
                            _rowfind = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);

                            if (_rowfind != null)
                            {
                                _rowfind.Activate();
                                gridKreditor.ActiveRow.Selected = true;
                            }
                            else
                            {

                                if (gridKreditor.Rows.Count > 0)
                                {
                                    gridKreditor.Rows[0].Activate();
                                    gridKreditor.Rows[0].Selected = true;
                                }

                            }





                        }
                    }

                }

            }
            else
            {
                // Supplier not found after reload, for example because it was deleted. With column
                // filters active, keep the same visible position rather than jumping to the top.
                if (gridKreditor.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                {
                    if (gridKreditor.Rows.VisibleRowCount > 0)
                    {
                        UltraGridRow _rowindex = gridKreditor.Rows.GetRowAtVisibleIndex(activerowvisibleindex);
                        if (_rowindex != null)
                        {
                            _rowindex.Activate();
                            gridKreditor.ActiveRow.Selected = true;
                        }
                        else
                        {
                            _rowindex = gridKreditor.Rows.GetRowAtVisibleIndex(gridKreditor.Rows.VisibleRowCount - 1);
                            if (_rowindex != null)
                            {
                                _rowindex.Activate();
                                gridKreditor.ActiveRow.Selected = true;
                            }

                        }
                    }
                    else
                    {


                        gridKreditor.DataSource = null;
                        gridKreditor.SetDataBinding(bs_kreditor, "");
                        _rowfind = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);

                        if (_rowfind != null)
                        {
                            _rowfind.Activate();
                            gridKreditor.ActiveRow.Selected = true;
                        }
                        else
                        {

                            if (gridKreditor.Rows.Count > 0)
                            {
                                gridKreditor.Rows[0].Activate();
                                gridKreditor.Rows[0].Selected = true;
                            }

                        }





                    }
                }
                else
                {

                    // No filters: rebind and select the supplier again. If it is gone, select the
                    // first row, if any.
                    gridKreditor.DataSource = null;
                    gridKreditor.SetDataBinding(bs_kreditor, "");
                    _rowfind = gridKreditor.Rows.FirstOrDefault(r => r.Cells["KreditorNr"].Value.ToString() == _debitor_no);
                    if (_rowfind != null)
                    {
                        _rowfind.Activate();
                        gridKreditor.ActiveRow.Selected = true;
                    }
                    else
                    {

                        if (gridKreditor.Rows.Count > 0)
                        {
                            gridKreditor.Rows[0].Activate();
                            gridKreditor.Rows[0].Selected = true;
                        }

                    }
                }

            
            }


        }

        /// <summary>
        /// The default display layouts are captured only after the form is shown, so they reflect
        /// the layout loaded in load_form. The filter row is focused on the "Navn" column.
        /// </summary>
        private void Kreditorkartotek_Shown(object sender, EventArgs e)
        {

            grid_display_kre = Landaro.Functions.ultragrid.get_displaylayout(gridKreditor);
            Landaro.Functions.ultragrid.set_filter_focus(gridKreditor, "Navn");
            grid_display_poster = Landaro.Functions.ultragrid.get_displaylayout(gridPoster);
            Landaro.Functions.ultragrid.set_filter_focus(gridPoster, "Navn");

            // ds_kreditor and bs_kreditor must already exist here. bs_kreditor is passed by ref,
            // so the called code may replace the binding source.
            if (_user_Info_this_form != null) Landaro.Utilities.user_info_func.show_form_user_info (Landaro.Utilities.GlobalVar.kreditor_kartotek_user_info_name, _user_Info_this_form, gridKreditor, ds_kreditor.Tables["Kreditor"], ref bs_kreditor);
        }

        /// <summary>
        /// Called on position changes. It locks the number of an existing supplier and updates
        /// whether Delete is enabled. An empty number, such as for a new row, leaves both
        /// unchanged.
        /// </summary>
        private void fnDisplayPosition()
        {
            if (eKreditorNr.Text != string.Empty)
            {
                eKreditorNr.ReadOnly = true;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = ds_kreditor.Tables["Kreditor"].Rows.Count > 0;

            }
        }



    }
}
