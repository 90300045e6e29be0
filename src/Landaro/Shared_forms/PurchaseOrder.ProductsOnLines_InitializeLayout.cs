/*
 * Sets up two picker grids (products and financial accounts), copies payment-term and VAT-code
 * choices into the current header item, and attaches files or Outlook items dropped on the form as
 * documents of the active order row. It also fills in partly typed dates, builds the binding list
 * and binding source for the order list, and refreshes that list on a timer. The timer path
 * reloads the list, copies fresh values onto the bound items by id, and restores the grid's saved
 * layout, scroll position and selected row. Both grid setup methods hide every column first and
 * then show selected ones in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.PurchaseOrderEnities;
using Infragistics.Win;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : System.Windows.Forms.Form
    {
        #region Læg i BLOK / Fjern fra BLOK
        /// <summary>
        /// Hides every column, then shows and positions the product columns one by one. With all
        /// three price settings on, the positions are VareNr 1, Navn 2, name_02 3, VareMrk 4,
        /// Gruppe 5, VareType 6, LagerKode 7, Inventory 8, StdKost 9, StdKostDiscount 10 and
        /// StdSalg 11. VareNr and Navn are shown but are not in wVisible, so the user cannot remove
        /// them through the column chooser.
        /// </summary>
        private void ProductsOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            //Set columns present
            UltraGridBand band = e.Layout.Bands[0];
            int VisiblePosition = 0;

            // Only these keys stay in the column chooser after the loop. Hidden ones such as
            // name_02 or Gruppe can still be turned on by the user, and the price columns are
            // taken out again below when their setting is off.
            string[] wVisible = new string[] {"Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };

            //First hide all columns
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.FilterValue = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                // The method group Key.Equals does an exact, case-sensitive ordinal match, so a
                // key that differs only in case stays excluded from the chooser.
                if (wVisible.Any(band.Columns[i].Key.Equals))
                    band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }

            // The counter is raised before each column, so the first shown column gets position 1.
            VisiblePosition += 1;
            band.Columns["VareNr"].Header.Caption = "Vare Nr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["name_02"].Width = 200;
            band.Columns["name_02"].Header.VisiblePosition = VisiblePosition;
            // A hidden column still gets its own position, so if the user shows it from the
            // chooser it appears in this slot and not at the end.
            band.Columns["name_02"].Hidden = true;
            band.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["name_02"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["VareMrk"].Width = 100;
            band.Columns["VareMrk"].Header.VisiblePosition = VisiblePosition;
            band.Columns["VareMrk"].Hidden = true;
            band.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareMrk"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Gruppe"].Hidden = true;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["VareType"].Header.Caption = "Produkttype";
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].Header.VisiblePosition = VisiblePosition;
            band.Columns["VareType"].Hidden = true;
            band.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareType"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band.Columns["LagerKode"].Width = 100;
            band.Columns["LagerKode"].Header.VisiblePosition = VisiblePosition;
            band.Columns["LagerKode"].Hidden = true;
            band.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["LagerKode"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["Inventory"].Header.Caption = "Beholdning";
            band.Columns["Inventory"].Width = 100;
            band.Columns["Inventory"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Inventory"].Hidden = false;
            band.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            // FormattedText is needed for the Format string to apply to what the cell displays.
            // Inventory is left-aligned, while the price columns below are right-aligned.
            band.Columns["Inventory"].Format = GlobalVar.use_decimals_format_purch;
            band.Columns["Inventory"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Inventory"].CellAppearance.TextHAlign = HAlign.Left;

            // The position is only raised when the price column is shown, so visible columns stay
            // packed. For example, with cost off and list price on, StdKostDiscount takes position
            // 9.
            if (inventory_settings.show_product_cost_price_on_F5)
            {
                VisiblePosition += 1;
                band.Columns["StdKost"].Header.Caption = "Kostpris";
                band.Columns["StdKost"].Width = 100;
                band.Columns["StdKost"].Header.VisiblePosition = VisiblePosition;
                band.Columns["StdKost"].Hidden = false;
                band.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdKost"].Format = GlobalVar.use_decimals_format_purch;
                band.Columns["StdKost"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["StdKost"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                // The else branch undoes the chooser inclusion from the loop, because StdKost is
                // listed in wVisible.
                band.Columns["StdKost"].Hidden = true;
                band.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (inventory_settings.show_product_list_price_on_F5)
            {
                VisiblePosition += 1;
                band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                band.Columns["StdKostDiscount"].Width = 100;
                band.Columns["StdKostDiscount"].Header.VisiblePosition = VisiblePosition;
                band.Columns["StdKostDiscount"].Hidden = false;
                band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format_purch;
                band.Columns["StdKostDiscount"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdKostDiscount"].Hidden = true;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (inventory_settings.show_product_sales_price_on_F5)
            {
                VisiblePosition += 1;
                band.Columns["StdSalg"].Header.Caption = "Salgspris";
                band.Columns["StdSalg"].Width = 100;
                band.Columns["StdSalg"].Header.VisiblePosition = VisiblePosition;
                band.Columns["StdSalg"].Hidden = false;
                band.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format_purch;
                band.Columns["StdSalg"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["StdSalg"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdSalg"].Hidden = true;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            // Row selectors are turned on and their header is drawn transparent over the theme.
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // Only one row can be selected, and clicking any cell selects the whole row instead of
            // entering the cell for editing.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;

            //Display layout (position of columns)
            ultragrid.sel_displaylayout(this.CbProductsOnLines, "gridValgFrom", "search_form_products");

            // With row filtering turned off, the grid shows no filter row, so the Contains
            // operators set on each column have no visible effect unless filtering is turned on
            // again.
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }

        /// <summary>
        /// Uses the same hide-then-show pattern for the account picker, but every column is kept
        /// out of the column chooser. The result is exactly three visible columns: account_no at 1,
        /// Beskrivelse at 2 and KontoType at 3. Unlike the product grid, it does not apply a saved
        /// display layout.
        /// </summary>
        private void FinancialOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            //Set columns present
            UltraGridBand band = e.Layout.Bands[0];
            int VisiblePosition = 0;

            //Restore grid row selectors
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            //First hide all columns
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.FilterValue = band.Columns[i];
                // No column is put back in the chooser here, so the user cannot add any hidden
                // account column.
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            VisiblePosition += 1;
            band.Columns["account_no"].Header.Caption = "Konto";
            band.Columns["account_no"].Width = 80;
            band.Columns["account_no"].Header.VisiblePosition = VisiblePosition;
            band.Columns["account_no"].Hidden = false;
            band.Columns["account_no"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition += 1;
            band.Columns["KontoType"].Header.Caption = "Konto type";
            band.Columns["KontoType"].Width = 100;
            band.Columns["KontoType"].Header.VisiblePosition = VisiblePosition;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }
        #endregion

        #region bt_vat_code/cb_vat_code (Moms-kode)
        /// <summary>
        /// Copies the combo's display text, not its value, into the header item. The null check
        /// skips the change events that fire before a header item is bound.
        /// </summary>
        private void cbBetaling_ValueChanged(object sender, System.EventArgs e)
        {
            if(bsHeaderItem != null)
            {
                bsHeaderItem.BetalBetTxt = cbBetaling.Text;
            }
        }

        private void cb_vat_code_ValueChanged(object sender, System.EventArgs e)
        {
            if (bsHeaderItem != null)
            {
                // When Value is null or not a whole number, TryParse fails, wsalesType is 0 and
                // tax_code becomes 0. A value of 25 gives "25" and tax_code 25.
                int.TryParse(System.Convert.ToString(cb_vat_code.Value), out int wsalesType);
                bsHeaderItem.tax_code = wsalesType;
            }
        }
        #endregion

        #region  Drag n drop af dokumenter

        /// <summary>
        /// Sets the effect that decides whether the drop is allowed. Any other data format gets
        /// None, so the cursor shows that dropping is refused.
        /// </summary>
        private void DragNDropField_DragEnter(object sender, DragEventArgs e)
        {
            //FileDrop used when adding a file from desktop
            //FileGroupDescriptor used when adding an email from Outlook
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else if (e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Picks the archive or ordinary sub-module from IsArchive, asks for one optional
        /// description, and then uploads each dropped item under the active order row's BilagsNr
        /// and FakKundeNr. A database record is created only when add_files reports success. Both
        /// branches read GridOrders.ActiveRow, so they need an active row.
        /// </summary>
        private void DragNDropField_DragDrop(object sender, DragEventArgs e)
        {
            DocumentFromSubModule wDocumentFromSubModule;
            if (IsArchive)
            {
                wDocumentFromSubModule = DocumentFromSubModule.FinanceDocArchive;
            }
            else
            {
                wDocumentFromSubModule = DocumentFromSubModule.FinanceDocOrdinary;
            }

            string wDescription = "";
            // The description is asked once, before any file is handled, and the same text is used
            // for every file in this drop. Cancelling the prompt leaves the description empty.
            if (generally_settings.description_after_upload)
            {
                DocPrompt tempForm = new DocPrompt();
                tempForm.tb_description.Value = "";
                tempForm.Text = "Dokument informationer";
                tempForm.ActiveControl = tempForm.tb_description;
                if (tempForm.ShowDialog() == DialogResult.OK)
                    wDescription = tempForm.tb_description.Text;
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                tempForm.Dispose();
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // FileDrop gives full paths, which are passed to add_files unchanged.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                for (int i = 0; i < files.Length; i++)
                {
                    // A new entity is made for each file, because add_files fills it through ref
                    // and OpretDocuments saves what it holds.
                    DocumentsEntities wDocumentsEntities = new DocumentsEntities();
                    // Upload Document to Folder (Server)
                    if(DocumentsClass.add_files(files[i], GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), DocumentFromModule.FinancialUser, wDocumentFromSubModule, GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), wDescription, ref wDocumentsEntities))
                    {
                        // Save Details to Database
                        DBDocuments wDBT = new DBDocuments();
                        wDBT.OpretDocuments(wDocumentsEntities);
                    }
                }
            }
            else if (e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                try
                {
                    // The path is relative, so it is resolved against the process's current
                    // directory. Each ActiveId gets its own DragDrop folder.
                    string wDragDropPath = "Doc\\" + GlobalVar.ActiveId.ToString() + "\\DragDrop\\";
                    if (!Directory.Exists(wDragDropPath))
                    {
                        Directory.CreateDirectory(wDragDropPath);
                    }

                    //Delete old files over 2 minutes gamle for at frigøre diskplads
                    foreach (string n in Directory.GetFiles(wDragDropPath))
                    {
                        FileInfo wFileInfo = new FileInfo(n);
                        // Files not accessed in the last two minutes are deleted before the new
                        // ones are written, so the folder keeps only recent drops.
                        if (wFileInfo.LastAccessTime < DateTime.Now.AddMinutes(-2)) { wFileInfo.Delete(); }
                    }

                    // The names from FileGroupDescriptor and the streams from FileContents are
                    // matched by index, so entry fileIndex in both arrays is the same item.
                    var lOutlookData = new OutlookDataObject(e.Data);
                    var fileContents = (string[])lOutlookData.GetData("FileGroupDescriptor");
                    var fileStreams = (MemoryStream[])lOutlookData.GetData("FileContents");
                    for (var fileIndex = 0; fileIndex < fileContents.Length; fileIndex++)
                    {
                        // GetFileName removes any directory part of the descriptor name. Entries
                        // with no usable name are skipped, and their stream is not written or
                        // disposed.
                        var wFileName = Path.GetFileName(fileContents[fileIndex]);
                        if (string.IsNullOrEmpty(wFileName))
                        {
                            continue;
                        }
                        var fullFileName = wDragDropPath + wFileName;
                        // File.Create overwrites an existing file with the same name in the
                        // DragDrop folder. Each memory stream is disposed once its contents are
                        // written out.
                        using (var fileStream = fileStreams[fileIndex])
                        {
                            using (var outputStream = File.Create(fullFileName))
                            {
                                fileStream.WriteTo(outputStream);
                            }
                        }

                        // Upload Document to Folder (Server)

                        DocumentsEntities wDocumentsEntities = new DocumentsEntities();
                        // The temporary copy is uploaded under the same order keys as a desktop
                        // file.
                        if (DocumentsClass.add_files(fullFileName, GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), DocumentFromModule.FinancialUser, wDocumentFromSubModule, GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), wDescription, ref wDocumentsEntities))
                        {
                            // Save Details to Database
                            DBDocuments wDBT = new DBDocuments();
                            wDBT.OpretDocuments(wDocumentsEntities);
                        }
                    }

                    //Refresh attachments to ensure we get the new one
                    BindingDocuments();
                }
                catch (Exception)
                {
                    // Any failure ends the whole drop without a message. Items already saved stay
                    // saved, and BindingDocuments is not reached.
                    return;
                }
            }
            else
            {
                // Neither supported format is present, so nothing is attached.
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #region Fill_rest_date
        /// <summary>
        /// Replaces the date mask's underscore placeholders with parts of today's date. For
        /// example, "15-__-____" becomes "15-&lt;month&gt;-&lt;current year&gt;": the year is
        /// replaced first, then "-__-" becomes the month and a leading "__-" becomes the day. Month
        /// and day are inserted without leading zeros, and parsing uses the current culture.
        /// </summary>
        private void Fill_rest_date(object sender, System.EventArgs e)
        {
            UltraDateTimeEditor wSender = (UltraDateTimeEditor)sender;
            string wDate_s = wSender.Text;
            //Hvis gyldig dato ignorer resten
            if (!DateTime.TryParse(wDate_s, out DateTime wDate))
            {
                //Udfyld dato
                wDate_s = wDate_s.Replace("-____", "-" + System.DateTime.Now.Year);
                wDate_s = wDate_s.Replace("-__-", "-" + System.DateTime.Now.Month.ToString() + "-");
                wDate_s = wDate_s.Replace("__-", System.DateTime.Now.Day.ToString() + "-");
                // An all-zero entry becomes today's date at midnight, written in the current
                // culture's format, which TryParse then reads back.
                wDate_s = wDate_s.Replace("00-00-0000", DateTime.Now.Date.ToString());
                DateTime.TryParse(wDate_s, out wDate);
            }
            // The value is assigned in every case. If both parses fail, wDate holds
            // DateTime.MinValue, and that is the value set.
            wSender.Value = wDate;
        }

        #endregion

        #region use Global Entities
        /// <summary>
        /// Definere DataSet / datatabel
        /// </summary>
        private void InitializeListOfOrder()
        {
            #region Liste

            //Definere List<>, BindList og BindSource
            this.PurchaseOrderBindingList = new BindingList<PurchaseOrder_HeaderList>();   //Ser ud til at virke
            this.PurchaseOrderBindingList.AllowNew = true;                                  //Ser ud til at virke
            this.PurchaseOrderBindingList.AllowRemove = false;                              //Ser ud til at virke / Luk for Slet række
            this.PurchaseOrderBindingList.RaiseListChangedEvents = true;                    //Den skal opdatere listen
            this.PurchaseOrderBindingList.AllowEdit = false;                                //Ser ud til at virke / Luk for Redigerer række

            //Find antallen af ordre
            MainListData(false, -1, SelectRowOn.rowid);

            // BindingList wraps PurchaseOrderList instead of copying it, so the grid shows the
            // same item objects. That is why ListValues_2_BindingListValue can update rows in
            // place.
            this.PurchaseOrderBindingList = new BindingList<PurchaseOrder_HeaderList>(this.PurchaseOrderList);
            // A null data member binds the source to the list itself.
            this.PurchaseOrderBindingSource = new BindingSource(this.PurchaseOrderBindingList, null);
            #endregion
        }
        #endregion 

        #region ListValues_2_BindingListValue
        /// <summary>
        /// For each bound item, finds the DbList item with the same id and copies every public
        /// property value onto it through reflection. Items with no match keep their values.
        /// LockedBy is then rewritten through GetLockedBy for every item where it is set. An empty
        /// DbList skips all work, including the LockedBy step.
        /// </summary>
        private void ListValues_2_BindingListValue(IList<PurchaseOrder_HeaderList> EntityList, List<PurchaseOrder_HeaderList> DbList)
        {
            // ErrorSteps records the last step reached, so the error log shows where a failure
            // happened.
            string ErrorSteps = "0";
            string LogContext = "";
            
            try
            {
                ErrorSteps = "1";
                if (DbList.Count != 0)
                {
                    ErrorSteps = "2";
                    for (var i = 0; i < EntityList.Count; i++)
                    {
                        ErrorSteps = "3";
                        PurchaseOrder_HeaderList Entity_item = EntityList[i];
                        // Holds the current item's keys for the error log.
                        LogContext = Entity_item.BilagsNr + " " + Entity_item.FakKundeNr;

                        // Get record 
                        PurchaseOrder_HeaderList wDbItem = DbList.Where(w => w.id == Entity_item.id).FirstOrDefault();
                        // NOT NULL
                        if (wDbItem != null)
                        {
                            ErrorSteps = "4";
                            System.Type type = typeof(PurchaseOrder_HeaderList);
                            ErrorSteps = "5";
                            // For each property, the inner loop finds the property with the same
                            // name and copies the value from wDbItem to Entity_item, then breaks.
                            // A read-only property would throw at SetValue, which ends the loop at
                            // step 8.1 and goes to the catch.
                            foreach (PropertyInfo wEntity_item_PropertyInfo in type.GetProperties())
                            {
                                ErrorSteps = "6";
                                // Set value on column that must be updated
                                foreach (PropertyInfo NewProperty in type.GetProperties())
                                {
                                    ErrorSteps = "7";
                                    if (NewProperty.Name == wEntity_item_PropertyInfo.Name)
                                    {
                                        ErrorSteps = "8";
                                        // Get value from DB record
                                        object value = NewProperty.GetValue(wDbItem);
                                        ErrorSteps = "8.1";
                                        // Set value from DB record to entity record updated
                                        NewProperty.SetValue(Entity_item, value, null);
                                        ErrorSteps = "8.2";
                                        break;
                                    }
                                }
                                ErrorSteps = "10";
                            }
                        }
                        ErrorSteps = "11";

                        #region Locked by
                        ErrorSteps = "12";
                        // This runs for every item, matched or not, and only when LockedBy is
                        // non-empty.
                        if(!String.IsNullOrEmpty(Entity_item.LockedBy))
                        {
                            Entity_item.LockedBy = GetLockedBy(Entity_item.LockedBy, Entity_item.m_by);
                        }
                        #endregion

                    }

                    ErrorSteps = "13";
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. Items processed before the failure keep
                // their new values, and the rest are left as they were. The slashes, spaces and
                // colons are removed from the timestamp text passed to the log.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs ListValues_2_BindingListValue (#FULL)", ex, "ErrorSteps: " + ErrorSteps + Environment.NewLine + "ItemData: " + LogContext);
            }
        }
        #endregion

        #region Timer refresh first 30sec - Kun øverste tjekker registreringer
        /// <summary>
        /// Stops the timer while it works so ticks cannot overlap, and acts only when the first tab
        /// is selected and ListNeedsUpdate reports a change since LastCheck. It then saves the grid
        /// layout, reloads the list, updates bound items, restores the layout, and restores the
        /// selection and scroll position.
        /// </summary>
        private void TimerGridRefresh_Tick(object sender, EventArgs e)
        {
            UltraGrid GridTree = GridOrders;
            TimerGridRefresh.Stop();
            try
            {
                if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
                {
                    UpdInMemoryLists.FillTblToList();
                    if (UpdInMemoryLists.ListNeedsUpdate("PurchTable_TMP", LastCheck))
                    {
                        //Gemmer nuværende layout
                        byte[] tempByte = new byte[0];
                        using (var inputStream = new MemoryStream())
                        {
                            // The full layout is saved before the reload so column order, widths
                            // and sorting set by the user can be loaded back afterwards.
                            GridTree.DisplayLayout.SaveAsXml(inputStream, PropertyCategories.All);
                            tempByte = inputStream.ToArray();
                        }
                        string tmpTitle = this.Text;
                        // The title shows a loading text during the reload and is set back at the
                        // end.
                        this.Text = "Henter liste";

                        // LastCheck takes the time recorded for PurchTable_TMP in TblToList when
                        // there is one, and otherwise the local current time.
                        Tuple<string, DateTime> r = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "PurchTable_TMP").FirstOrDefault();
                        if (r != null)
                        {
                            LastCheck = r.Item2;
                        }
                        else
                        {
                            LastCheck = DateTime.Now;
                        }

                        //Behold nuværende rulle og selecterede række
                        int tmpScrollpos = GridTree.ActiveRowScrollRegion.ScrollPosition;
                        int tmpScrollposcol = GridTree.ActiveColScrollRegion.Position;
                        // The value -1 means no row was active, and it is raised to 0 below.
                        int cRowIndex = -1;
                        if (GridTree.ActiveRow != null)
                        {
                            cRowIndex = GridTree.ActiveRow.Index;
                        }

                        MainListData(false, -1, SelectRowOn.rowid);
                        ListValues_2_BindingListValue(this.PurchaseOrderBindingList, this.PurchaseOrderList);

                        GridTree.BeginUpdate();
                        // BeginUpdate stops repainting during the reload. The true argument fires
                        // InitializeRow for each reloaded row.
                        GridTree.Rows.Refresh(RefreshRow.ReloadData, true);

                        //Indlæser layout
                        if (tempByte != null && tempByte.Length > 0)
                        {
                            using (var inputStream = new MemoryStream(tempByte))
                            {
                                GridTree.DisplayLayout.LoadFromXml(inputStream, PropertyCategories.All);
                            }
                        }

                        if (GridTree.Rows.Count > 0)
                        {
                            // Om nødvendigt så vælg top.
                            if (cRowIndex < 0) { cRowIndex = 0; }
                            // The old index is clamped to the new row count. For example, if row
                            // 12 was active and the list now has 10 rows, row 9 is activated.
                            if (cRowIndex >= GridTree.Rows.Count) { cRowIndex = GridTree.Rows.Count - 1; }
                            GridTree.Rows[cRowIndex].Activate();
                            GridTree.Rows[cRowIndex].Selected = true;
                            // The scroll positions are restored after activation, because
                            // activating a row can scroll it into view.
                            GridTree.ActiveRowScrollRegion.ScrollPosition = tmpScrollpos;
                            GridTree.ActiveColScrollRegion.Position = tmpScrollposcol;
                        }
                        GridTree.EndUpdate();
                        // A second reload runs after painting resumes, this time without firing
                        // InitializeRow.
                        GridTree.Rows.Refresh(RefreshRow.ReloadData);
                        this.Text = tmpTitle;
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs TimerGridRefresh_Tick (#FULL)", ex, "");
            }
            // Restarting outside the try keeps the refresh running after a logged exception.
            TimerGridRefresh.Start();
        }
        #endregion

        #region Timer Refresh first 2 seconds
        /// <summary>
        /// Uses the same change check as the regular tick, but then sets LastCheck to the current
        /// time and calls ToolClick_refresh instead of reloading in place. SelectedTab is not
        /// checked for null, so a null tab throws and the error is only logged.
        /// </summary>
        private void TimerGridRefresh_Tick_First(object sender, EventArgs e)
        {
            TimerGridRefresh.Stop();

            try
            {
                if (mcTab.SelectedTab.Index == 0)
                {
                    UpdInMemoryLists.FillTblToList();
                    if (UpdInMemoryLists.ListNeedsUpdate("PurchTable_TMP", LastCheck))
                    {
                        LastCheck = DateTime.Now;
                        ToolClick_refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs TimerGridRefresh_Tick_First (#FULL)", ex, "");
            }
            TimerGridRefresh.Start();
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container when called from Dispose(), then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
