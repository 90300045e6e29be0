/*
 * Binds one service record's fields to the form's controls through _bsService, loads that
 * service's product lines into gridProduktLinjer, and handles saving, cancelling and deleting
 * those lines. gridService is bound to the same binding source as the detail controls, so the
 * service row that is current there is the row the controls show. GetDetail takes the service
 * number from gridService's active row and rebuilds the product-line DataSet and BindingSource.
 * The save, cancel and delete handlers then work on that rebuilt set through DbFunctionsAll,
 * always naming the table "ServiceProduktLine" and the key column "Id". The remaining handlers
 * fill the customer fields from the customer combo, lay out the dropdown combos and open search
 * dialogs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using ToolLib;
using Landaro.DAL;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Landaro.Utilities.Enities;

namespace Landaro.Shared_forms
{
    public partial class LandaroServiceKartotek : Form
    {
        private void BindingForm()
        {
            // Bindings are cleared before any are added. Windows Forms raises an ArgumentException
            // when a second Binding targets a control property that is already bound, so calling
            // BindingForm again without this step would fail.
            DbFunctionsAll.ClearBindingInControl(this.GbMasterData);
            DbFunctionsAll.ClearBindingInControl(this.GbInvoiceAdr);
            DbFunctionsAll.ClearBindingInControl(this.GbDeleveryAdr);
            DbFunctionsAll.ClearBindingInControl(this.GbDescription);
            DbFunctionsAll.ClearBindingInControl(this.GbWorkOrder);
            DbFunctionsAll.ClearBindingInControl(this.GbSettings);
            DbFunctionsAll.ClearBindingInControl(this.gbProdukt);
            // The grid is detached here and bound again to _bsService as the last step, once all
            // the control bindings exist.
            gridService.DataSource = null;

            // ReadValue pushes the current source value into the control at once, so the control
            // shows the row without waiting for the binding manager's next refresh.
            this.tbServiceNr.DataBindings.Add("Text", _bsService, "ServiceNo").ReadValue();
            this.CbCustomerNo.DataBindings.Add("Value", _bsService, "DebitorNo").ReadValue();
            this.tbServiceText.DataBindings.Add("Text", _bsService, "Text").ReadValue();
            this.cbInterval.DataBindings.Add("Value", _bsService, "Interval").ReadValue();
            this.tbStartDate.DataBindings.Add("Value", _bsService, "StartDate").ReadValue();
            this.tbSlutDate.DataBindings.Add("Value", _bsService, "SlutDate").ReadValue();
            this.tbLastDate.DataBindings.Add("Value", _bsService, "SidsteDoneDato").ReadValue();
            this.tbNextDate.DataBindings.Add("Value", _bsService, "NextDate").ReadValue();
            this.tbCrmNotat.DataBindings.Add("Text", _bsService, "Beskrivelse");

            // Work order tab
            this.TbxWoDescription.DataBindings.Add("Text", _bsService, "BeskrivelseOpgave");
            this.TbxWoDescriptionTags.DataBindings.Add("Text", _bsService, "WoDescriptionTags");
            this.TbxWoCustomerRef.DataBindings.Add("Text", _bsService, "CustomerRef");
            this.CbWoResponsible.DataBindings.Add("Value", _bsService, "OurResponsible");
            this.CbWoType.DataBindings.Add("Value", _bsService, "ServiceType").ReadValue();
            this.CbWoDepartment.DataBindings.Add("Value", _bsService, "Department");
            this.CbWoDimension.DataBindings.Add("Value", _bsService, "Dimension");
            this.CbWoSalesPerson.DataBindings.Add("Value", _bsService, "SalesPerson");
            // The binding is created with formatting enabled and the OnPropertyChanged update
            // mode, so ticking the box writes to the row immediately instead of waiting for
            // validation. A DBNull in SyncToMobile is shown using 0 as the null value.
            this.CbWoSyncToMobile.DataBindings.Add("Checked", _bsService, "SyncToMobile", true
                       , DataSourceUpdateMode.OnPropertyChanged, 0).ReadValue();

            // produkt tab
            this.tbGarantiStartDate.DataBindings.Add("Value", _bsService, "GarantiStart").ReadValue();
            this.tbGarantiSlutDate.DataBindings.Add("Value", _bsService, "GarantiSlut").ReadValue();
            this.tbProduktNavn.DataBindings.Add("Text", _bsService, "ProduktNavn").ReadValue();
            this.tbProduktModel.DataBindings.Add("Text", _bsService, "Modelnavn").ReadValue();
            this.tbProduktSerieNummer.DataBindings.Add("Text", _bsService, "ProduktSerieNo").ReadValue();
            this.tbFastPris.DataBindings.Add("Text", _bsService, "FastPris");
            this.tbVareNummer.DataBindings.Add("Text", _bsService, "VareNr");
            // Unlike the checkboxes bound with OnPropertyChanged, this one uses OnValidation, so
            // FastPrisYesNo changes only when the control validates, for example when it loses
            // focus.
            this.cbFastPris.DataBindings.Add("Checked", _bsService, "FastPrisYesNo", true , DataSourceUpdateMode.OnValidation);

            // delevery
            this.TbxDeleveryName.DataBindings.Add("Text", _bsService, "LevKundeNavn");
            this.TbxDeleveryAtt.DataBindings.Add("Text", _bsService, "LevKundeAtt");
            this.TbxDeleveryAdr1.DataBindings.Add("Text", _bsService, "LevKundeAdr1");
            this.TbxDeleveryAdr2.DataBindings.Add("Text", _bsService, "LevKundeAdr2");
            this.TbxDeleveryZipCode.DataBindings.Add("Text", _bsService, "LevKundePostNr");
            this.TbxDeleveryTown.DataBindings.Add("Text", _bsService, "LevKundeBy");
            this.CbDeleveryCountry.DataBindings.Add("Text", _bsService, "DeliveryCountry");
            this.TbxDeleveryPhone.DataBindings.Add("Text", _bsService, "LevKundeTelefon");
            this.TbxDeleveryMobile.DataBindings.Add("Text", _bsService, "DeliveryMobile");
            this.TbxDeleveryEmail.DataBindings.Add("Text", _bsService, "LevKundeEmail");
            this.TbxDeleveryDebitorNr.DataBindings.Add("Value", _bsService, "DeliveryCustomerNo");
            this.TbxDeleveryVatNo.DataBindings.Add("Value", _bsService, "DeliveryVatNo");
            // OnPropertyChanged writes the chosen delivery method to the row as soon as the combo
            // value changes.
            this.CbDeleveryMethod.DataBindings.Add("Value", _bsService, "DeliveryMethod", true
                        , System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, 0);

            this.RdoIsActive.DataBindings.Add("Value", _bsService, "is_active", true
                        , System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, 0).ReadValue();

            this.RdoZeroServiceLinesToSO.DataBindings.Add("Value", _bsService, "ZeroServiceLinesToSO", true
                       , System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, 0).ReadValue();

            this.RdoUseForTemplate.DataBindings.Add("Value", _bsService, "use_for_template", true
                       , System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, 0).ReadValue();

            // The empty data member binds the grid to the list behind _bsService. Grid and
            // controls therefore share one currency: activating a grid row moves
            // _bsService.Position, and the bound controls follow it.
            gridService.SetDataBinding(_bsService, "");
        }
        private void BindUltraVareView()
        {
            // The handlers are attached before SetDataBinding, so ultraVare_InitializeLayout is
            // already wired when the binding raises InitializeLayout.
            ultraVare.AfterCloseUp += new DropDownEventHandler(ultraVare_AfterCloseUp);
            ultraVare.InitializeLayout += new InitializeLayoutEventHandler(ultraVare_InitializeLayout);
            //Vare indeks
            ultraVare.SetDataBinding(GlobalVar.ProductList, null);
            // The value and the display member are both VareNr, so the stored value and the text
            // shown in the dropdown are the same product number.
            ultraVare.ValueMember = "VareNr";
            ultraVare.DisplayMember = "VareNr";
        }
        private void GetDetail(int _rowNo)
        {
            // Every failure is shown to the user and not rethrown, including a null
            // gridService.ActiveRow or a failed query. In that case gridProduktLinjer stays
            // detached with an empty DataSet behind the fields.
            try
            {
                using (DAL.db_conn _dbConn1 = new DAL.db_conn())
                {
                    // A fresh DataSet and BindingSource are built on every call, so the handlers
                    // below always work on the lines of the service loaded last.
                    _dsServiceProduktLines = new DataSet();
                    _bsServiceProduktLines = new BindingSource();

                    gridProduktLinjer.DataSource = null;

                    // The service number comes from the active row of gridService, not from the
                    // _rowNo argument.
                    string _servicNo = gridService.ActiveRow.Cells["ServiceNo"].Value.ToString();
                    _dtServiceProduktLines = DAL.db_service_func.get_service_product_lines(_servicNo, _dbConn1.da);

                    _dsServiceProduktLines.Tables.Add(_dtServiceProduktLines);
                    // AcceptChanges marks the freshly loaded rows as Unchanged, so DbFunctionsAll
                    // sees only rows edited afterwards as modified or added.
                    _dsServiceProduktLines.AcceptChanges();
                    _bsServiceProduktLines.DataSource = _dsServiceProduktLines;
                    // The DataMember must equal the TableName of the table that
                    // get_service_product_lines returns. BindingSource throws an ArgumentException
                    // when it names no table in the DataSet.
                    _bsServiceProduktLines.DataMember = "ServiceProduktLine";
                    gridProduktLinjer.SetDataBinding(_bsServiceProduktLines, "");
                }
            }
            catch (Exception e)
            {
                LandaroMessageBox.Show("Fejl i load: " + e.Message);
            }

        }
        private string GetTypeBeskrivelse(string _id)
        {
            string _result = "";

            // An empty id returns "" without querying. Otherwise the filter is built by
            // concatenation, e.g. _id "7" gives "id=7" and returns the TypeBeskrivelse of the
            // first matching row in _dtServiceTypes, or "" when no row matches.
            if (_id != "")
            {
                DataRow[] _rows = _dtServiceTypes.Select("id=" + _id);
                if (_rows.Length > 0)
                {
                    _result = _rows[0]["TypeBeskrivelse"].ToString();
                }

            }

            return _result;
        }
        private string Ctrl_F()
        {
            string _res = "";
            using (db_conn _db_conn = new db_conn())
            {

                // The wait form is kept in the _runWaitForm field and replaced on each call. The
                // finally block closes and disposes it even when the load throws. Any such
                // exception then leaves Ctrl_F, and the using block disposes the connection.
                _runWaitForm = new WaitFormSmall();
                DataTable _dtFixedTexts;
                try
                {
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);
                    // The fixed texts are requested with the key 6 through the open connection's
                    // data adapter.
                    _dtFixedTexts = DAL.db_text_archiv_func.Get_form_fixed_texts(6, _db_conn.da);
                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                }
                finally
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }


                // search_of_fixed_text reports how its dialog closed through the ref argument.
                // Only OK returns the chosen text; any other result leaves the method returning
                // "".
                DialogResult _res2 = DialogResult.None;
                string _activeEmneText = F5_search.search_of_fixed_text(_dtFixedTexts
                                                                            , "", ref _res2
                                                                            , "Text");
                if (_res2 == DialogResult.OK)
                {
                    _res = _activeEmneText;
                }
            }

            return _res;
        }
        /// <summary>
        /// The customer fields are filled in code by cbDebitor_ValueChanged and are not bound, so
        /// they are read-only. TbxDeleveryDebitorNr is bound to DeliveryCustomerNo, but the user
        /// cannot type into it.
        /// </summary>
        private void SetDetailControlsToReadOnly()
        {
            TbxCustomerName.ReadOnly = true;
            TbxCustomerAtt.ReadOnly = true;
            TbxCustomerAdr1.ReadOnly = true;
            TbxCustomerAdr2.ReadOnly = true;
            TbxCustomerZipcode.ReadOnly = true;
            TbxCustomerTown.ReadOnly = true;
            CbCustomerCountry.ReadOnly = true;
            TbxCustomerPhone.ReadOnly = true;
            TbxCustomerMobile.ReadOnly = true;
            TbxCustomerEmail.ReadOnly = true;

            TbxTagServiceNr.ReadOnly = true;
            TbxTagPeriode.ReadOnly = true;
            TbxTagProduktModel.ReadOnly = true;
            TbxTagProduktNavn.ReadOnly = true;
            TbxTagProduktSerieNo.ReadOnly = true;
            TbxTagBeskrivelse.ReadOnly = true;

            TbxDeleveryDebitorNr.ReadOnly = true;
        }
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            // The grid is reached through the row's band layout, so the method works for any
            // UltraGrid row passed in.
            UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;
            var uiElement = grid.DisplayLayout.UIElement;
            // Before the grid has been drawn it has no UI element or scroll region, and the method
            // returns without scrolling.
            if (uiElement == null)
            {
                return;
            }

            var rowsScrollRegion = uiElement.GetDescendant(typeof(RowColRegionIntersectionUIElement)) as RowColRegionIntersectionUIElement;
            if (rowsScrollRegion == null)
            {
                return;
            }
            // Integer division gives the whole number of rows that fit. A region 400 pixels high
            // with 20-pixel rows gives 20, so the loop below steps back 10 rows.
            int visibleRows = rowsScrollRegion.Rect.Height / row.Height;

            UltraGridRow tempRow = row;
            for (int i = 0, n = visibleRows / 2; i < n; i++)
            {
                // The loop runs visibleRows / 2 times. Once no earlier sibling exists, tempRow
                // stops moving, so a row near the top of the list ends up above the middle instead
                // of centred.
                if (tempRow.HasPrevSibling(false, true))
                {
                    tempRow = tempRow.GetSibling(SiblingRow.Previous, false, true);
                }
            }
            // Making the row found half a screen earlier the first visible row leaves the target
            // row about halfway down the scroll region.
            grid.ActiveRowScrollRegion.FirstRow = tempRow;
        }
        /// <summary>
        /// So that when you write TextChanged you can get list from _dtDebitor instead of doing an extra call to database
        /// </summary>
        private void Fill_CustomerSimple()
        {
            // The rows of _dtDebitor are copied into a new list, so later changes to the table
            // show only after this method runs again. Field<int> throws on a DBNull id or Company,
            // while Field<string> returns null for empty text columns.
            CustomerSimpleList = (from p in _dtDebitor.AsEnumerable()
                                  select new SalesOrderEnities.CustomerSimple
                                  {
                                      id = p.Field<int>("id"),
                                      Company = p.Field<int>("Company"),
                                      DebitorNr = p.Field<string>("DebitorNr"),
                                      Navn = p.Field<string>("Navn"),
                                      Adresse1 = p.Field<string>("Adresse1"),
                                      Adresse2 = p.Field<string>("Adresse2"),
                                      PostNr = p.Field<string>("PostNr"),
                                      Bynavn = p.Field<string>("Bynavn"),
                                      Telefon = p.Field<string>("Telefon"),
                                      SECVR = p.Field<string>("SECVR"),
                                      Email = p.Field<string>("Email"),
                                      Homepage = p.Field<string>("Homepage"),
                                  }).ToList();
        }

        private void buPrisCancel_Click(object sender, EventArgs e)
        {
            // Close(false) closes the row edit template without taking its values.
            // DoInsertUpdateCancel is then asked to cancel the current row of the product-line
            // binding.
            rowEditProduktLinjer.Close(false);
            //row in edit mode
            DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsServiceProduktLines, _dsServiceProduktLines, "ServiceProduktLine", 1, true, "Id");
        }

        private void buPrisSave_Click(object sender, EventArgs e)
        {
            // A line without a product number is refused with an error box and nothing is saved.
            // This check assumes gridProduktLinjer has an active row.
            if (gridProduktLinjer.ActiveRow.Cells["VareNr"].Value.ToString() != "")
            {
                // Close(true) applies the template's values to the row first, so the Antal read
                // below is the value just entered.
                rowEditProduktLinjer.Close(true);
                DataRow _LookerUpRow = ((DataRowView)_bsServiceProduktLines.Current).Row;
                // The current BindingSource row is mapped back to its index in the table, so Antal
                // can be read and written through the table rows.
                int _SelRecno = _dsServiceProduktLines.Tables["ServiceProduktLine"].Rows.IndexOf(_LookerUpRow);
                int _bindingRow = _bsServiceProduktLines.Position;
                decimal _decQty = 1.00m;
                // TryParse sets _decQty to 0 when parsing fails, so an empty or unreadable Antal
                // ends as 0 just like a real zero. The next step turns all three cases into 1. For
                // example, "" fails to parse, gives 0, and 1 is written back before saving.
                decimal.TryParse(_dsServiceProduktLines.Tables["ServiceProduktLine"].Rows[_SelRecno]["Antal"].ToString(), out _decQty);
                if (_decQty == 0)
                {
                    _decQty = 1.00m;
                    _dsServiceProduktLines.Tables["ServiceProduktLine"].Rows[_SelRecno]["Antal"] = _decQty;
                }

                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsServiceProduktLines, _dsServiceProduktLines, "ServiceProduktLine", 1, true, "Id");
            }
            else
            {
                LandaroMessageBox.Show("Varenummer skal udfyldes!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tbPriceGroupAntal_Leave(object sender, EventArgs e)
        {
            try
            {
                // Reformats the entry with two decimals and group separators for the current
                // culture. For example, "1234.5" becomes "1,234.50" under en-US. Text that
                // double.Parse rejects stays as typed, and the exception is logged.
                tbPriceGroupAntal.Text = string.Format("{0:#,##0.00}", double.Parse(tbPriceGroupAntal.Text));
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch"
                                            , DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                                            , "LandaroServiceKartotek.cs tbPriceGroupAntal_Leave (#tbPriceGroupAntal)"
                                            , ex, "");
            }
        }

        private void buPrisDelete_Click(object sender, EventArgs e)
        {
            // The grid's empty add row is skipped, since it has no stored line to delete.
            if (gridProduktLinjer.ActiveRow != null && gridProduktLinjer.ActiveRow.IsAddRow == false)
            {
                if (LandaroMessageBox.Show(
                                    "Vil du slette Vare Nr. ( " +
                                    gridProduktLinjer.ActiveRow.Cells["VareNr"].Value.ToString() +
                                    " ) fra service " +
                                    gridProduktLinjer.ActiveRow.Cells["ServiceNo"].Value.ToString()
                                     + "?",
                                    " www.landaro.example",
                                        MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button1
                                                ) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    DataRow _LookerUpRow = ((DataRowView)_bsServiceProduktLines.Current).Row;
                    int _SelRecno = _dsServiceProduktLines.Tables["ServiceProduktLine"].Rows.IndexOf(_LookerUpRow);

                    // DoDelete is passed the table, the row index and the key column. Only a
                    // return of 1 is treated as success; any other value leaves the local row in
                    // place.
                    int _slet_OK = DbFunctionsAll.DoDelete(_dsServiceProduktLines.Tables["ServiceProduktLine"], _SelRecno, "Id");
                    if (_slet_OK == 1)
                    {
                        // The previous position is taken before the row is deleted. Deleting the
                        // third line (ListIndex 2) activates index 1. Deleting the first gives -1,
                        // and no row is activated.
                        int _gotoPos = gridProduktLinjer.ActiveRow.ListIndex - 1;

                        _dsServiceProduktLines.Tables["ServiceProduktLine"].Rows[_SelRecno].Delete();

                        if (_gotoPos >= 0)
                        {
                            gridProduktLinjer.Rows[_gotoPos].Activate();
                            gridProduktLinjer.Rows[_gotoPos].Selected = true;
                        }

                        // AcceptChanges removes the deleted row from the table for good, so it is
                        // not sent to the database again as a pending delete.
                        _dsServiceProduktLines.AcceptChanges();
                    }

                    gridProduktLinjer.Refresh();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void cbDebitor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Customer details are copied from the combo's active row, and nothing happens
                // when there is none. Any exception, such as a missing column, is swallowed, and
                // fields set before the failure keep their new values.
                if (CbCustomerNo.ActiveRow != null)
                {
                    TbxCustomerName.Text = CbCustomerNo.ActiveRow.Cells["Navn"].Value.ToString();
                    TbxCustomerAtt.Text = CbCustomerNo.ActiveRow.Cells["Kontakt"].Value.ToString();
                    TbxCustomerAdr1.Text = CbCustomerNo.ActiveRow.Cells["Adresse1"].Value.ToString();
                    TbxCustomerAdr2.Text = CbCustomerNo.ActiveRow.Cells["Adresse2"].Value.ToString();
                    TbxCustomerZipcode.Text = CbCustomerNo.ActiveRow.Cells["PostNr"].Value.ToString();
                    TbxCustomerTown.Text = CbCustomerNo.ActiveRow.Cells["Bynavn"].Value.ToString();
                    CbCustomerCountry.Value = CbCustomerNo.ActiveRow.Cells["Land"].Value.ToString();
                    TbxCustomerPhone.Text = CbCustomerNo.ActiveRow.Cells["Telefon"].Value.ToString();
                    TbxCustomerMobile.Text = CbCustomerNo.ActiveRow.Cells["Mobil"].Value.ToString();
                    TbxCustomerEmail.Text = CbCustomerNo.ActiveRow.Cells["Email"].Value.ToString();

                    // TbxWoCustomerRef is bound to CustomerRef, so choosing a customer also
                    // overwrites the work order's customer reference with the customer's
                    // KundeReference.
                    TbxWoCustomerRef.Text = CbCustomerNo.ActiveRow.Cells["KundeReference"].Value.ToString();
                }
            }
            catch
            {
            }
        }

        private void cbResponsible_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            CbWoResponsible.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbWoResponsible.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            var band0 = e.Layout.Bands[0];

            // Every column is hidden first. Only the columns set up below become visible, in the
            // order given by the running counter i, which starts at 1.
            for (int j = 0; j <= band0.Columns.Count - 1; j++)
            {
                band0.Columns[j].Hidden = true;
                GridFilter.@default = band0.Columns[j];
            }

            i++;
            band0.Columns["Username"].Header.Caption = "Bruger";
            band0.Columns["Username"].Width = 100;
            band0.Columns["Username"].Header.VisiblePosition = i;
            band0.Columns["Username"].Hidden = false;
            band0.Columns["Username"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            band0.Columns["Name"].Header.Caption = "Navn";
            band0.Columns["Name"].Width = 150;
            band0.Columns["Name"].Header.VisiblePosition = i;
            band0.Columns["Name"].Hidden = false;
            band0.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            // Single row selection with click-to-select-row makes a click anywhere in the dropdown
            // pick the whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void cbDebitor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            CbCustomerNo.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbCustomerNo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            // FormattedText lets cell values in the customer dropdown be shown as formatted text
            // instead of plain strings.
            CbCustomerNo.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = SelectType.Single;  // Row just gird over.. 
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            var band0 = e.Layout.Bands[0];

            for (int j = 0; j <= band0.Columns.Count - 1; j++)
            {
                band0.Columns[j].Hidden = true;
                GridFilter.@default = band0.Columns[j];
            }

            // DebitorNr, Navn, PostNr and Bynavn are revealed with visible positions 1 to 4, so
            // the dropdown shows just these four columns in that order.
            i++;
            band0.Columns["DebitorNr"].Header.Caption = "DebitorNr";
            band0.Columns["DebitorNr"].Width = 80;
            band0.Columns["DebitorNr"].Header.VisiblePosition = i;
            band0.Columns["DebitorNr"].Hidden = false;
            band0.Columns["DebitorNr"].CellAppearance.TextHAlign = HAlign.Center;

            i++;
            band0.Columns["Navn"].Header.Caption = "Navn";
            band0.Columns["Navn"].Width = 150;
            band0.Columns["Navn"].Header.VisiblePosition = i;
            band0.Columns["Navn"].Hidden = false;
            band0.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            band0.Columns["PostNr"].Header.Caption = "PostNr";
            band0.Columns["PostNr"].Width = 80;
            band0.Columns["PostNr"].Header.VisiblePosition = i;
            band0.Columns["PostNr"].Hidden = false;
            band0.Columns["PostNr"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            band0.Columns["Bynavn"].Header.Caption = "By";
            band0.Columns["Bynavn"].Width = 80;
            band0.Columns["Bynavn"].Header.VisiblePosition = i;
            band0.Columns["Bynavn"].Hidden = false;
            band0.Columns["Bynavn"].CellAppearance.TextHAlign = HAlign.Center;

        }

        private void CbDeleveryMethod_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            CbDeleveryMethod.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbDeleveryMethod.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            var band0 = e.Layout.Bands[0];

            // As in the other dropdowns, all columns are hidden. Only delevery_name is shown, with
            // the caption "Leveringmåde".
            for (int j = 0; j <= band0.Columns.Count - 1; j++)
            {
                band0.Columns[j].Hidden = true;
                GridFilter.@default = band0.Columns[j];
            }

            i++;
            band0.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            band0.Columns["delevery_name"].Width = 150;
            band0.Columns["delevery_name"].Header.VisiblePosition = i;
            band0.Columns["delevery_name"].Hidden = false;
            band0.Columns["delevery_name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void cbDebitor_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 opens the customer search only when the combo has focus and is editable, so a
            // read-only record cannot be given a new customer this way.
            if (CbCustomerNo.Focused == true &&
                CbCustomerNo.ReadOnly == false)
            {
                if (e.KeyCode == Keys.F5)
                {
                    DialogResult _res = DialogResult.None;
                    string _searchText = F5_search.search_of_debitor("", ref _res, "LandaroServiceKartotek cbDebitor_KeyDown", false);
                    // The combo value changes only when the dialog returns OK with a non-empty
                    // customer number. A cancelled search leaves the current customer untouched.
                    if (_res == DialogResult.OK && !string.IsNullOrEmpty(_searchText))
                    {
                        CbCustomerNo.Value = _searchText;
                    }

                }
            }
        }
    }
}
