/*
 * Shows an account balance and a table of shipments in a Danish-formatted window. The constructor
 * lays out the controls and sets shared cache values, then the Load handler switches the thread
 * culture to Danish and calls LoadData. LoadData fetches the balance for the label and the
 * shipment list, flattens each shipment into a row and binds the rows to the grid. That binding
 * raises GridParcel_InitializeLayout, which hides every column and then reveals and orders the
 * chosen ones. Any error while loading is shown through the shared error dialog instead of being
 * thrown.
 */
using Landaro.Functions;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ThirdParty.Shipmondo {
    public class ListOfShipments : System.Windows.Forms.Form {
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;
        private UltraPanel PnlMain;

        #region Fields
        private UltraGrid GridParcel;

        private System.Windows.Forms.TableLayoutPanel TableShipment;
        private UltraToolTipManager ToolTipManager;
        private UltraPanel BackPanel1;
        private UltraPanel BackPanel4;
        private UltraLabel LblBalance;
        /// <summary>
        /// Starts empty so the field is never null before LoadData replaces it with the fetched
        /// list.
        /// </summary>
        private List<ShipmentCreated> ShipmentList = new List<ShipmentCreated>();
        /// <summary>
        /// Starts as an empty instance and is replaced by the fetched balance in LoadData.
        /// </summary>
        private Balance Balance = new Balance();
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        public ListOfShipments() {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            // Copies the application path into the menu cache and fixes the language prefix before
            // the form loads, so code that reads these cache values while loading sees them
            // already set.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void ListOfShipments_Load(object sender, System.EventArgs e) {
            // The culture must be set before LoadData runs, because the balance text is formatted
            // with the thread's current culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("da");
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("da");
            KeyPreview = true;


            LoadData();
        }

        /// <summary>
        /// Fetches the balance first and the shipment list second, so if the list call fails the
        /// balance label has already been updated.
        /// </summary>
        private void LoadData() {
            try {
                Balance = Landaro.ThirdParty.Shipmondo.Account.Balance();
                // Under the Danish culture, "." groups thousands and "," marks decimals, so an
                // amount of 1234.5 shows as "1.234,50". The leading space in the format adds to
                // the literal's space, giving two spaces after the currency code.
                LblBalance.Text = "Balance: " + Balance.currency_code + " " + string.Format("{0: #,##0.00;}", Balance.amount);

                ShipmentList = ThirdParty.Shipmondo.Shipment.ShipmentList();

                // Flattens each shipment and its receiver into one anonymous row. A shipment whose
                // receiver is null throws here and ends in the catch below.
                var Lista = ShipmentList.Select(Shipments => new
                {
                    Id = Shipments.id,
                    ReceiverName = Shipments.receiver.name,
                    ReceiverAttention = Shipments.receiver.attention,
                    ReceiverAddress1 = Shipments.receiver.address1,
                    ReceiverAddress2 = Shipments.receiver.address2,
                    ReceiverZipcode = Shipments.receiver.zipcode,
                    ReceiverCity = Shipments.receiver.city,
                    ReceiverCountryCode = Shipments.receiver.country_code,
                    SourceType = Shipments.source_type,
                    Price = Shipments.price,
                    CreatedAt = Shipments.created_at
                }).ToList();


                // Clears any earlier binding so the grid is laid out again for the new list.
                GridParcel.DataSource = null;
                // Grid column keys are the anonymous property names above, and InitializeLayout
                // looks them up by string, so renaming a property means renaming it there as well.
                GridParcel.SetDataBinding(Lista, string.Empty);
            } catch (System.Exception ex) {
                // Catches failures from either fetch, the projection or the binding, so the form
                // stays open with whatever the grid and label already showed.
                Landaro.Utilities.Log_files.DebugErrorDialoge("", ex);
            }
        }

        private void GridParcel_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            // Visible position counter: each revealed column takes the next value, from 1 for Id
            // to 9 for CreatedAt.
            int j = 0;

            #region Columns

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Hides every column and applies shared defaults. Columns not revealed below, such as
            // ReceiverAddress2 and ReceiverZipcode, stay hidden.
            for (int i = 0; i <= band.Columns.Count - 1; i++) {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.rel_filter_default_columns(band.Columns[i]);
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                band.Columns[i].MinWidth = 20; //Altid mindst 20 pixel bred.
                Utilities.GridValues.amount_decimal_column(band.Columns[i], false);
            }
            #region "Id"
            j += 1;
            // Each block below sets caption, width and position, then un-hides the column. A
            // missing key would make the indexer throw.
            band.Columns["Id"].Header.Caption = "ID";
            band.Columns["Id"].Width = 50;
            // Repeats the minimum width already set for every column in the loop above.
            band.Columns["Id"].MinWidth = 20;
            band.Columns["Id"].Header.VisiblePosition = j;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Center;


            #endregion "ID"
            #region "ReceiverName"
            j += 1;
            band.Columns["ReceiverName"].Header.Caption = "Navn";
            band.Columns["ReceiverName"].Width = 150;
            band.Columns["ReceiverName"].Header.VisiblePosition = j;
            band.Columns["ReceiverName"].Hidden = false;
            band.Columns["ReceiverName"].CellAppearance.TextHAlign = HAlign.Center;


            #endregion "ReceiverName"
            #region "ReceiverAttention"
            j += 1;
            band.Columns["ReceiverAttention"].Header.Caption = "Att.";
            band.Columns["ReceiverAttention"].Width = 150;
            band.Columns["ReceiverAttention"].Header.VisiblePosition = j;
            band.Columns["ReceiverAttention"].Hidden = false;
            band.Columns["ReceiverAttention"].CellAppearance.TextHAlign = HAlign.Center;


            #endregion "ReceiverAttention"
            #region "ReceiverAddress1"
            j += 1;
            band.Columns["ReceiverAddress1"].Header.Caption = "Adresse";
            band.Columns["ReceiverAddress1"].Width = 150;
            band.Columns["ReceiverAddress1"].Header.VisiblePosition = j;
            band.Columns["ReceiverAddress1"].Hidden = false;
            band.Columns["ReceiverAddress1"].CellAppearance.TextHAlign = HAlign.Center;


            #endregion "ReceiverAddress1"
            #region "ReceiverCity"
            j += 1;
            band.Columns["ReceiverCity"].Header.Caption = "By";
            band.Columns["ReceiverCity"].Width = 100;
            band.Columns["ReceiverCity"].Header.VisiblePosition = j;
            band.Columns["ReceiverCity"].Hidden = false;
            band.Columns["ReceiverCity"].CellAppearance.TextHAlign = HAlign.Center;


            #endregion "ReceiverCity"
            #region "ReceiverCountryCode"

            j += 1;
            band.Columns["ReceiverCountryCode"].Header.Caption = "Land";
            band.Columns["ReceiverCountryCode"].Width = 50;
            band.Columns["ReceiverCountryCode"].Header.VisiblePosition = j;
            band.Columns["ReceiverCountryCode"].Hidden = false;
            band.Columns["ReceiverCountryCode"].CellAppearance.TextHAlign = HAlign.Center;

            #endregion "ReceiverCountryCode"
            #region "SourceType"

            j += 1;
            band.Columns["SourceType"].Header.Caption = "Type";
            band.Columns["SourceType"].Width = 80;
            band.Columns["SourceType"].Header.VisiblePosition = j;
            band.Columns["SourceType"].Hidden = false;
            band.Columns["SourceType"].CellAppearance.TextHAlign = HAlign.Center;


            #endregion "SourceType"
            #region "Price"

            j += 1;
            band.Columns["Price"].Header.Caption = "Pris";
            band.Columns["Price"].Width = 50;
            band.Columns["Price"].Header.VisiblePosition = j;
            band.Columns["Price"].Hidden = false;
            // Price is right-aligned while every other revealed column is centred.
            band.Columns["Price"].CellAppearance.TextHAlign = HAlign.Right;


            #endregion "Price"
            #region "CreatedAt"
            j += 1;
            band.Columns["CreatedAt"].Header.Caption = "Oprettet";
            band.Columns["CreatedAt"].Width = 105;
            band.Columns["CreatedAt"].Header.VisiblePosition = j;
            band.Columns["CreatedAt"].Hidden = false;
            band.Columns["CreatedAt"].CellAppearance.TextHAlign = HAlign.Center;


            #endregion "CreatedAt"
            #endregion Columns

            // Shared grid settings are applied first, so the two lines after it take precedence
            // over anything it sets for row selectors or filtering.
            ultragrid.set_grid_override_settings(GridParcel, true, true, true, false, AutoFitStyle.ResizeAllColumns);
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            // Overrides the designer's setting that turned row filtering on, so the filter row is
            // not offered for this grid.
            e.Layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

        }

        /// <summary>
        /// Disposes the designer's component container, which owns the tooltip manager, before the
        /// base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOfShipments));
            PnlMain = new UltraPanel();
            TableShipment = new System.Windows.Forms.TableLayoutPanel();
            BackPanel4 = new UltraPanel();
            GridParcel = new UltraGrid();
            BackPanel1 = new UltraPanel();
            LblBalance = new UltraLabel();
            ToolTipManager = new UltraToolTipManager(components);
            PnlMain.ClientArea.SuspendLayout();
            PnlMain.SuspendLayout();
            TableShipment.SuspendLayout();
            BackPanel4.ClientArea.SuspendLayout();
            BackPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GridParcel).BeginInit();
            BackPanel1.ClientArea.SuspendLayout();
            BackPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            PnlMain.ClientArea.Controls.Add(TableShipment);
            PnlMain.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(PnlMain, "PnlMain");
            PnlMain.Name = "PnlMain";
            // 
            // TableShipment
            // 
            TableShipment.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TableShipment, "TableShipment");
            TableShipment.Controls.Add(BackPanel4, 0, 1);
            TableShipment.Controls.Add(BackPanel1, 0, 0);
            TableShipment.Name = "TableShipment";
            // 
            // BackPanel4
            // 
            BackPanel4.ClientArea.Controls.Add(GridParcel);
            resources.ApplyResources(BackPanel4, "BackPanel4");
            BackPanel4.Name = "BackPanel4";
            // 
            // GridParcel
            // 
            GridParcel.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            GridParcel.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            GridParcel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridParcel.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            GridParcel.DisplayLayout.GroupByBox.Hidden = true;
            GridParcel.DisplayLayout.MaxColScrollRegions = 1;
            GridParcel.DisplayLayout.MaxRowScrollRegions = 1;
            GridParcel.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            GridParcel.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
            GridParcel.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            GridParcel.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            GridParcel.DisplayLayout.Override.CellPadding = 0;
            GridParcel.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            GridParcel.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            GridParcel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            GridParcel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            GridParcel.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            GridParcel.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(GridParcel, "GridParcel");
            GridParcel.Name = "GridParcel";
            GridParcel.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GridParcel_InitializeLayout);
            // 
            // BackPanel1
            // 
            BackPanel1.ClientArea.Controls.Add(LblBalance);
            resources.ApplyResources(BackPanel1, "BackPanel1");
            BackPanel1.Name = "BackPanel1";
            // 
            // LblBalance
            // 
            resources.ApplyResources(LblBalance, "LblBalance");
            LblBalance.Name = "LblBalance";
            // 
            // ToolTipManager
            // 
            ToolTipManager.ContainingControl = this;
            // 
            // ListOfShipments
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(PnlMain);
            Name = "ListOfShipments";
            Load += new System.EventHandler(ListOfShipments_Load);
            PnlMain.ClientArea.ResumeLayout(false);
            PnlMain.ResumeLayout(false);
            TableShipment.ResumeLayout(false);
            BackPanel4.ClientArea.ResumeLayout(false);
            BackPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)GridParcel).EndInit();
            BackPanel1.ClientArea.ResumeLayout(false);
            BackPanel1.ClientArea.PerformLayout();
            BackPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
