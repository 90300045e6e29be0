using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder
    {
        private void BindingDetailHeader()
        {
            try
            {
                BsDetailHeader = new BindingSource();

                if (IsArchive)
                {
                    BsDetailHeader.DataSource = OrderDetailArchive;
                }
                else
                {

                    BsDetailHeader.DataSource = OrderDetail;

                }

                // Clear out Winform databinding
                ToolLib.DbFunctionsAll.ClearBindingInControl(PnlTopBarScroll.ClientArea);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbTotaler);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbPage2);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gb_emailadr);

                eCompany.DataBindings.Add("Text", BsDetailHeader, "Company").ReadValue();
                cbFakKundeNr.DataBindings.Add("Text", BsDetailHeader, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", BsDetailHeader, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", BsDetailHeader, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", BsDetailHeader, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", BsDetailHeader, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", BsDetailHeader, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", BsDetailHeader, "FakKundeBy").ReadValue();
                tbFakLand.DataBindings.Add("Text", BsDetailHeader, "FakKundeLand").ReadValue();
                tbBilagsnr.DataBindings.Add("Text", BsDetailHeader, "BilagsNr").ReadValue();
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add(new Binding("Value", BsDetailHeader, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged));
                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add(new Binding("Value", BsDetailHeader, "ForfaldsDato", true, DataSourceUpdateMode.OnPropertyChanged));
                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add(new Binding("Value", BsDetailHeader, "LeveringsDato", true, DataSourceUpdateMode.OnPropertyChanged));
                cbBilagsType.DataBindings.Add("SelectedIndex", BsDetailHeader, "BilagsType").ReadValue();

                cbBetaling.DataBindings.Add(new Binding("Value", BsDetailHeader, "BetalBetNr", true, DataSourceUpdateMode.OnPropertyChanged));
                cbPrisKode.DataBindings.Add("Text", BsDetailHeader, "KrePrisKode").ReadValue();
                CbDimension.DataBindings.Add("Value", BsDetailHeader, "Dim").ReadValue();

                tbx_scan_id.DataBindings.Add("Text", BsDetailHeader, "scan_id").ReadValue();

                tbEAN.DataBindings.Add("Text", BsDetailHeader, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", BsDetailHeader, "EANKontakt").ReadValue();
                cb_PDFFak.DataBindings.Add("Checked", BsDetailHeader, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
                tbx_email_p_default.DataBindings.Add("Text", BsDetailHeader, "PDFEmail").ReadValue();
                tbx_email_p_request.DataBindings.Add("Text", BsDetailHeader, "email_p_request").ReadValue();
                tbx_email_p_requisition.DataBindings.Add("Text", BsDetailHeader, "email_p_requisition").ReadValue();
                tbx_email_p_delivery_note.DataBindings.Add("Text", BsDetailHeader, "email_p_delivery_note").ReadValue();
                tbOrdreReference.DataBindings.Add("Text", BsDetailHeader, "OrdreReference").ReadValue();
                tbKundeRef.DataBindings.Add("Text", BsDetailHeader, "KundeReference").ReadValue();
                tbEanFinKonto.DataBindings.Add("Text", BsDetailHeader, "FinansKontoNo").ReadValue();
                tbEksterntBilagsNr.DataBindings.Add("Text", BsDetailHeader, "KreBilagsNr").ReadValue();
                TbxRequisitionNumber.DataBindings.Add("Text", BsDetailHeader, "requisition_number").ReadValue();

                cbLevNr.DataBindings.Add("Text", BsDetailHeader, "LevKundeNr").ReadValue();
                tbLevNavn.DataBindings.Add("Text", BsDetailHeader, "LevKundeNavn").ReadValue();
                tbLevAtt.DataBindings.Add("Text", BsDetailHeader, "LevKundeAtt").ReadValue();
                tbLevAdr1.DataBindings.Add("Text", BsDetailHeader, "LevKundeAdr1").ReadValue();
                tbLevAdr2.DataBindings.Add("Text", BsDetailHeader, "LevKundeAdr2").ReadValue();
                tbLevPostNr.DataBindings.Add("Text", BsDetailHeader, "LevKundePostNr").ReadValue();
                tbLevBy.DataBindings.Add("Text", BsDetailHeader, "LevKundeBy").ReadValue();

                tbx_ship_to_id.DataBindings.Add("Text", BsDetailHeader, "ship_to_id").ReadValue();

                cbLevering.DataBindings.Add("Text", BsDetailHeader, "Levering").ReadValue();
                tbAlfa1.DataBindings.Add("Text", BsDetailHeader, "Alfa1").ReadValue();
                tbAlfa5.DataBindings.Add("Text", BsDetailHeader, "Alfa5").ReadValue();
                tbBankNavn.DataBindings.Add("Text", BsDetailHeader, "BankNavn").ReadValue();
                tbBankRegNr.DataBindings.Add("Text", BsDetailHeader, "BankRegNr").ReadValue();
                tbBankkonto.DataBindings.Add("Text", BsDetailHeader, "BankKontoNr").ReadValue();
                tbBankIBAN.DataBindings.Add("Text", BsDetailHeader, "BankIBAN").ReadValue();
                tbBankSWITFT.DataBindings.Add("Text", BsDetailHeader, "BankSWITFT").ReadValue();
                cbDanOCRLinje.DataBindings.Add("Checked", BsDetailHeader, "BankOcrLinje", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cbIndbetalArt.DataBindings.Add(new Binding("Value", BsDetailHeader, "BankOcrArtId", true, DataSourceUpdateMode.OnPropertyChanged));
                tbFIK_ID.DataBindings.Add("Text", BsDetailHeader, "FIK_ID").ReadValue();
                tbCreditorNoOCR.DataBindings.Add("Text", BsDetailHeader, "BankCreditorNoOCR").ReadValue();
                tbValutaInvoice.DataBindings.Add("Text", BsDetailHeader, "Valuta").ReadValue();
                tbRound.DataBindings.Add(new Binding("Value", BsDetailHeader, "RoundingAmount", true, DataSourceUpdateMode.OnPropertyChanged));

                cb_order_processing.DataBindings.Add("Value", BsDetailHeader, "order_processing").ReadValue();
                cb_vat_code.DataBindings.Add("Value", BsDetailHeader, "tax_code").ReadValue();

                TbSubtotal.DataBindings.Add("Text", BsDetailHeader, "Subtotal").ReadValue();
                FormatBoundUltraTextEditor(TbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", BsDetailHeader, "BundRabatPct").ReadValue();
                FormatBoundUltraTextEditor(tbBundRabatPct);
                tbFragt.DataBindings.Add("Text", BsDetailHeader, "Fragt").ReadValue();
                FormatBoundUltraTextEditor(tbFragt);
                tbMomspligtigt.DataBindings.Add("Text", BsDetailHeader, "Momspligtigt").ReadValue();
                FormatBoundUltraTextEditor(tbMomspligtigt);
                tbMomsPct.DataBindings.Add("Text", BsDetailHeader, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPct);
                tbMoms.DataBindings.Add("Text", BsDetailHeader, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbMoms);
                tbTotal.DataBindings.Add("Text", BsDetailHeader, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbTotal);
                tbRabatblb.DataBindings.Add("Text", BsDetailHeader, "KontantRabat").ReadValue();

                cb_use_total_check.DataBindings.Add("Checked", BsDetailHeader, "use_total_check",true, DataSourceUpdateMode.OnValidation).ReadValue();
                tbx_total_check_value.DataBindings.Add(new Binding("Text", BsDetailHeader, "total_check_value", true, DataSourceUpdateMode.OnPropertyChanged)); 

                FormatBoundUltraTextEditor(tbRabatblb);


            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show(ex.Message);
            }
        }

        private void BindingDetailLines()
        {
            BsDetailLines = new BindingSource();

            if (IsArchive)
            {
                if (OrderDetailArchive.PurchLine.Count > 0)
                {
                    BsDetailLines.DataSource = OrderDetailArchive.PurchLine.OrderBy(ob => ob.LinieNr).ToList();
                }
                else
                {
                    BsDetailLines.DataSource = new List<Utilities.EF.PurchLine>();
                }
            }
            else
            {
                if (OrderDetail.PurchLine_TMP.Count > 0)
                {
                    BsDetailLines.DataSource = OrderDetail.PurchLine_TMP.OrderBy(ob => ob.LinieNr).ToList();
                }
                else
                {
                    BsDetailLines.DataSource = new List<Utilities.EF.PurchLine_TMP>();


                }
            }


            GridLines.DataSource = null;
            GridLines.SetDataBinding(BsDetailLines, string.Empty);

            ToolLib.DbFunctionsAll.ClearBindingInControl(pLinjer);

            tbLinjeFaktureret.DataBindings.Add("Text", BsDetailLines, "RestAntal").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeFaktureret);
            tbLinjeMomsPligtigBelob.DataBindings.Add("Text", BsDetailLines, "Ialt").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsPligtigBelob);
            tbLinjeMomsProcent.DataBindings.Add("Text", BsDetailLines, "MomsPct").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsProcent);
            tbLinjeMomsBelob.DataBindings.Add("Text", BsDetailLines, "Moms").ReadValue();
            FormatBoundUltraTextEditor(tbLinjeMomsBelob);


            if (IsArchive)
                bsLineItemArchive = (Utilities.EF.PurchLine)BsDetailLines.Current;
            else
                bsLineItem = (Utilities.EF.PurchLine_TMP)BsDetailLines.Current;
        }


        /// <summary>
        /// Binds the documents.
        /// </summary>
        private void BindingDocuments()
        {
            using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(Name))
            {

                bool doc_exists = false;
                int numberOfDocument = 0;

                if (GridOrders.ActiveRow != null)
                {
                    // Get bilagsnr
                    String bilagsNo = "";
                    string orderCustomerNo = "";
                    if (IsArchive)
                    {
                        bilagsNo = Convert.ToString(bsHeaderItemArchive.BilagsNr);
                        orderCustomerNo = bsHeaderItemArchive.FakKundeNr;



                    }
                    else
                    {
                        bilagsNo = Convert.ToString(bsHeaderItem.BilagsNr);
                        orderCustomerNo = bsHeaderItem.FakKundeNr;
                    }



                    // Check if the documents exists

                    if (IsArchive)
                    {
                        doc_exists = Landaro.DAL.db_documents_func.document_exist(orderCustomerNo, 2, 7, bilagsNo, db.da, ref numberOfDocument);
                    }
                    else
                    {
                        doc_exists = Landaro.DAL.db_documents_func.document_exist(orderCustomerNo, 2, 1, bilagsNo, db.da, ref numberOfDocument);


                    }

                    Functions.RibbonMenu.Documents(ultraToolbarsManager1, "documents", doc_exists, numberOfDocument, _image_documents_exits, _image_documents);
                }
            }
        }



        private void line_next_cell(Utilities.move_to_cell_direction move_direction, ref string message)
        {
            if (IsArchive == false)
            {
                try
                {
                    if (GridLines.ActiveCell != null)
                    {
                        if (!ValidateDataCellInGrid(GridLines.ActiveCell, ref message, false))
                        {
                            //allow for up key to work
                            if (move_direction != Utilities.move_to_cell_direction.up_key)
                            {
                                if (!string.IsNullOrEmpty(message))
                                {
                                    LandaroMessageBox.Show(message + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            GridLines.ActiveCell.SelectAll();
                        }
                        else
                        {


                            var act_cell_column = GridLines.ActiveCell.Column.Key.ToLower();
                            bool last_column = false;
                            if (GridLines.ActiveCell.Column.Key == LastLineColumn || (GridLines.ActiveCell.Column.Key == "Betegnelse" && GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst"))
                            {
                                last_column = true;
                            }
                            Decimal.TryParse(GridLines.ActiveCell.Text.Trim().Replace(",", "").Replace(".", ""), out var Activeline_Quantity);
                            if (act_cell_column == "Antal".ToLower() || act_cell_column == "VareKøbsPris".ToLower() 
                                || act_cell_column == "list_price".ToLower() || act_cell_column == "Avance".ToLower() 
                                || act_cell_column == "Pris".ToLower() || act_cell_column == "RabatPct".ToLower())
                            {
                                if ((GridLines.ActiveCell.Value == null) || (Activeline_Quantity == 0.00M))
                                {
                                    if (act_cell_column == "Antal".ToLower())
                                    {
                                        GridLines.ActiveCell.Value = 1;
                                    }
                                    else
                                    {
                                        GridLines.ActiveCell.Value = 0;
                                    }
                                }
                            }
                            switch (act_cell_column)
                            {
                                case "linietype":
                                    var linietype = GridLines.ActiveRow.Cells["linietype"];
                                    if (linietype.Text == Utilities.PurchaseLineTypes.Tekst.ToString())
                                    {
                                        bsLineItem.LinieType = (short)Utilities.PurchaseLineTypes.Tekst;
                                    }
                                    else if (linietype.Text == Utilities.PurchaseLineTypes.Vare.ToString())
                                    {
                                        bsLineItem.LinieType = (short)Utilities.PurchaseLineTypes.Vare;
                                    }

                                    if (linietype.Text == Utilities.PurchaseLineTypes.Konto.ToString())
                                    {
                                        bsLineItem.LinieType = (short)Utilities.PurchaseLineTypes.Konto;
                                    }
                                    SetLineFromLineType();
                                    break;
                                case "varenr":
                                    var linietype_tmp = PurchaseOrderContext.PurchLine_TMP
                                        .AsNoTracking()
                                        .FirstOrDefault(me => me.Id == bsLineItem.Id);
                                    if (bsLineItem.LinieType == (int)Utilities.PurchaseLineTypes.Vare)
                                    {
                                        var itemcell = GridLines.ActiveCell;
                                        bsLineItem.VareNr = GridLines.ActiveRow.Cells["VareNr"].Text;
                                        if (bsLineItem.VareNr != "")
                                        {
                                            if (linietype_tmp == null || bsLineItem.VareNr != linietype_tmp.VareNr)
                                            {
                                                if (!InsertThisItem())
                                                    Utilities.GridFunction.select_cell(GridLines, itemcell, false);
                                            }
                                        }
                                        else if (bsLineItem.VareNr == "")
                                        {
                                            Utilities.GridFunction.select_cell(GridLines, itemcell, false);
                                        }
                                    }
                                    else if (bsLineItem.LinieType == (int)Utilities.PurchaseLineTypes.Konto)
                                    {
                                        var activecell = GridLines.ActiveCell;
                                        if (bsLineItem.VareNr != "")
                                        {
                                            if (linietype_tmp == null || bsLineItem.VareNr != linietype_tmp.VareNr)
                                            {
                                                if (bsLineItem != null && !InsertThisItem())
                                                    Utilities.GridFunction.select_cell(GridLines, activecell, false);

                                            }

                                        }
                                        else if (bsLineItem.VareNr == "")
                                        {
                                            Utilities.GridFunction.select_cell(GridLines, activecell, false);
                                        }
                                    }
                                    break;
                                case "leveringsdato":
                                    break;
                                case "art_id":
                                    break;
                                case "betegnelse":
                                    break;
                                case "list_price":
                                    break;
                                case "antal":
                                    break;
                                case "Enhed":
                                    break;
                                case "lokation":
                                    break;
                                case "rabatpct":
                                    break;
                                case "tax_code":
                                    break;
                                case "dim":
                                    break;
                                case "pris":
                                    break;
                                case "ialt":
                                    break;
                                case "arbj_proj_type":
                                    break;
                                case "Proj_hvd_id":
                                    break;
                                case "sales_price":
                                    break;
                                case "Employee_id":
                                    break;
                            }

                            //jump
                            if ((last_column == true) || (!GridLines.ActiveCell.Column.TabStop))
                            {
                                if (move_direction == Utilities.move_to_cell_direction.down)
                                {
                                    update_line(Keys.Down, ref message, "LeveringsDato", "line_next_cell", true);
                                }
                                else if (move_direction == Utilities.move_to_cell_direction.up)
                                {
                                    Utilities.GridFunction.select_previous_cell(GridLines, null, false);
                                }
                            }
                            else if (act_cell_column == "tax_code")
                            {
                                if (move_direction == Utilities.move_to_cell_direction.down)
                                {
                                    Utilities.GridFunction.select_next_cell(GridLines, null, false);
                                }
                                else if (move_direction == Utilities.move_to_cell_direction.up)
                                {
                                    Utilities.GridFunction.select_previous_cell(GridLines, null, false);
                                }
                            }
                            else
                            {
                                if ((act_cell_column == "linietype") || (act_cell_column == "varenr"))
                                {
                                    if ((move_direction == Utilities.move_to_cell_direction.down)
                                        && ((bsLineItem.LinieType == (int)Utilities.PurchaseLineTypes.Tekst) || ((act_cell_column == "varenr") && (String.IsNullOrEmpty(bsLineItem.VareNr)))))
                                    {
                                        GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                                    }
                                    else
                                    {
                                        if (move_direction == Utilities.move_to_cell_direction.down)
                                        {
                                            Utilities.GridFunction.select_next_cell(GridLines, null, false);
                                        }
                                        else
                                        if (move_direction == Utilities.move_to_cell_direction.up)
                                        {
                                            Utilities.GridFunction.select_previous_cell(GridLines, null, false);
                                        }

                                    }
                                }
                                else
                                {
                                    if (move_direction == Utilities.move_to_cell_direction.down)
                                    {
                                        Utilities.GridFunction.select_next_cell(GridLines, null, false);
                                    }
                                    else if (move_direction == Utilities.move_to_cell_direction.up)
                                    {
                                        Utilities.GridFunction.select_previous_cell(GridLines, null, false);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                    Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs line_next_cell (#FULL)", ex, get_error_detail("move_direction: " + move_direction.ToString() + " message: " + message));
                }

            }
        }

        private string FindLastLineColumn()
        {
            UltraGridBand band = GridLines.DisplayLayout.Bands[0];
            var LastLineColumn = this.LastLineColumn;
            int max = 0;

            foreach (UltraGridColumn item in band.Columns)
            {
                if (!item.Hidden && item.TabStop)
                {
                    if (max < band.Columns[item.Index].Header.VisiblePosition)
                    {
                        LastLineColumn = band.Columns[item.Index].Key.ToString();
                        max = band.Columns[item.Index].Header.VisiblePosition;
                    }
                }
            }


            return LastLineColumn;
        }

        private bool RemoveTmpLine(bool SaveChanges)
        {
            bool return_value = false;
            try
            {
                var added_entries = PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Detached && x.State == System.Data.Entity.EntityState.Added).ToList();
                var modified_entries = PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Detached && x.State == System.Data.Entity.EntityState.Modified).ToList();
                var li_count_org = added_entries.Count();
                foreach (var item in bsHeaderItem.PurchLine_TMP.Where(x =>
                {
                    if (x.Id != 0)
                        return x.LinieType == (int)Utilities.PurchaseLineTypes.Vare && string.IsNullOrEmpty(x.VareNr) && string.IsNullOrEmpty(x.Betegnelse);
                    else
                        return true;
                }
                ).ToList())
                {
                    if (item.Id == 0 || item.Id != bsLineItem.Id)
                    {
                        PurchaseOrderContext.PurchLine_TMP.Remove(item);
                        BsDetailLines.Remove(item);
                        return_value = true;
                    }
                }
                if (SaveChanges == true)
                {
                    SavePurchaseOrderContext(true);
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs Remove_tmp_line (#Remove_tmp_line)", ex, get_error_detail(""));
            }
            return return_value;
        }
    }
}
