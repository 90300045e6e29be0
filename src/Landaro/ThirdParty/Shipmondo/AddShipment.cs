/*
 * A dialog that collects sender, receiver, carrier, product, services and parcels for one shipment
 * and books it through Shipment.Create. Load fills the country combos and the printer list, then
 * BindingData ties the editors to the ThisShipment model and calls Parcel_Fill, which rebuilds the
 * service list and enables only the parcel editors the chosen product asks for. A receiver country
 * change runs SetCarrier, whose carrier choice drives CbxCarrier_ValueChanged to load products,
 * and each product change runs Parcel_Fill again. Parcels go into ThisShipment.Parcels and
 * GridParcel, and carrier and product are locked while any exist. The send button validates and
 * closes with OK only when the service reports a created shipment.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Landaro.ThirdParty.Properties;
using Landaro.Utilities.Loader;
using Landaro.Utilities;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ThirdParty.Shipmondo
{
    /// <summary>
    /// The form keeps its state in ThisShipment and in the cached product, service and
    /// required-field lists below. The event handlers read those caches by the combo values, so the
    /// lists must be reloaded whenever the carrier or product combo changes.
    /// </summary>
    public class AddShipment : Form
    {
        public WaitFormSmall _runWaitForm;
        private Infragistics.Win.Misc.UltraPanel PnlMain;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridParcel;
        private System.Windows.Forms.TableLayoutPanel TableShipment;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager;
        private Infragistics.Win.Misc.UltraPanel BackPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxOwnAgreement;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbxLabelFormat;
        private System.Windows.Forms.Label label32;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraPanel BackPanel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbxProductCode;
        private Infragistics.Win.UltraWinListView.UltraListView LvServiceCode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbxCarrier;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbxParcelPackageType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxParcelWidth;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxParcelLength;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxParcelWeightInGram;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxParcelQuantity;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor TbxParcelHeight;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbxSenderCountry;
        private System.Windows.Forms.Label label40;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSenderEmail;
        private System.Windows.Forms.Label label103;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSenderCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSenderZipCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSenderAddress2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSenderAddress1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSenderName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.Misc.UltraPanel BackPanel4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxShipmondoPrint;
        private System.Windows.Forms.Label label239;
        private Infragistics.Win.UltraWinListView.UltraListView LvShipmondoPrintAt;
        private Infragistics.Win.Misc.UltraButton BtnSendRequest;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraPanel BackPanel2;
        private System.Windows.Forms.Label label102;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor TbxReceiverAutoServicePoint;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbxReceiverCountry;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverEmail;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverZipCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverAddress2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverAddress1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.Misc.UltraPanel BackPanel3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraButton BtnAddParcel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxParcelName;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverMobil;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxParcelContent;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxReceiverInstruction;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.Label ValParcelContent;
        private System.Windows.Forms.Label ValParcelWeightInGram;
        private System.Windows.Forms.Label ValParcelWidth;
        private System.Windows.Forms.Label ValParcelLength;
        private System.Windows.Forms.Label ValParcelHeight;
        private System.Windows.Forms.Label ValParcelQuantity;
        private System.Windows.Forms.Label ValParcelPackageType;
        private System.Windows.Forms.Label ValReceiverInstruction;
        private System.Windows.Forms.Label ValReceiverCountry;
        private System.Windows.Forms.Label ValReceiverZipCodeCity;
        private System.Windows.Forms.Label ValReceiverAddress1;
        private System.Windows.Forms.Label ValReceiverMobil;
        private System.Windows.Forms.Label ValReceiverEmail;
        private System.Windows.Forms.Label ValReceiverAtt;
        private System.Windows.Forms.Label ValReceiverName;
        private System.Windows.Forms.Label ValSenderCountry;
        private System.Windows.Forms.Label ValSenderZipCodeCity;
        private System.Windows.Forms.Label ValSenderAddress1;
        private System.Windows.Forms.Label ValSenderEmail;
        private System.Windows.Forms.Label ValSenderName;
        private System.Windows.Forms.Label ValParcels;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Set to true only in BtnSendRequest_Click, just before Close, when Shipment.Create
        /// returned at least one created shipment. Closing the form any other way leaves it false.
        /// </summary>
        public bool RequestSendt = false;
        /// <summary>
        /// The model bound to the editors in BindingData. Its Parcels list is the grid's data
        /// source and is changed by BtnAddParcel_Click and DeleteParcelFunc. PrintAt, ServiceCodes
        /// and OwnAgreement are written only at send time.
        /// </summary>
        public ShipmentProperties ThisShipment = new ShipmentProperties();
        /// <summary>
        /// Products of the selected carrier, reloaded in CbxCarrier_ValueChanged. Parcel_Fill and
        /// both validators find the current product in it by the product combo's code, so while it
        /// is empty or stale they find nothing.
        /// </summary>
        List<CarrierProduct> CarrierProductList = new List<CarrierProduct>();
        /// <summary>
        /// Reassigned by each product lookup in Parcel_Fill and the validators.
        /// BtnSendRequest_Click reads own_agreement_available from it only after
        /// ValidateRequiredFields returned true, and that method returns false when no product
        /// matched, so it is never null there.
        /// </summary>
        CarrierProduct CarrierProductItem = new CarrierProduct();
        /// <summary>
        /// Services offered for the current product under the own-agreement rule. It is rebuilt in
        /// Parcel_Fill and again in ValidateRequiredFields, so the required-field lookup sees the
        /// same set that the list view shows.
        /// </summary>
        List<AvailableService> AvailableServices = new List<AvailableService>();
        /// <summary>
        /// Written and read only by ValidateRequiredFields; as a field it keeps the last computed
        /// list between calls.
        /// </summary>
        List<string> RequiredFieldList = new List<string>();

        BindingSource BsShipment = new BindingSource();
        DataSet DsShipment = new DataSet();
        /// <summary>
        /// Holds designer components such as ToolTipManager and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// StyleLayout runs after InitializeComponent, so every designer control exists when the
        /// shared styling is applied.
        /// </summary>
        public AddShipment()
        {
            InitializeComponent();

            StyleLayout.InitializeControlsLayout(Controls);
            // Copies the application path from GlobalCache into the menu cache so both caches use
            // the same path.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // The language prefix is set on the shared GlobalCache instance, not on the form, so
            // it stays in effect after this form closes.
            GlobalCache.Instance.LanguagePriFix = "GB";
        }

        #region --- Private Methods ---

        #region --- Load ---
        /// <summary>
        /// Culture is forced to Danish for this thread so numbers and texts match the Danish
        /// captions. The country table is loaded once and shared by both country combos, so both
        /// use the same Country_ShortName values.
        /// </summary>
        private void AddShipment_Load(object sender, EventArgs e)
        {
            // Only the current thread's format and UI cultures change. Because this runs in Load,
            // on the thread that raises Load, the bindings set up later format with Danish rules.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("da");
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("da");

            // Also set in the designer. With it on, the form receives key events before the
            // focused control does.
            KeyPreview = true;

            // Picks the first label format as the default before binding. BindingData then reads
            // LabelFormat from the model, which can override it.
            CbxLabelFormat.SelectedIndex = 0;

            DataTable Countries;
            // The connection is built with the form's Name and closed at the end of the block. The
            // DataTable it returned is kept as the combos' data source after that.
            using (var d = new db_conn(Name))
            {
                Countries = db_addresses_func.get_active_countries(d.da);

                // ValueMember Country_ShortName is the value the bindings in BindingData store in
                // Sender.country_code and Receiver.country_code, and the code SetCarrier sends to
                // the carrier service. DisplayMember only changes the shown text.
                CbxSenderCountry.DataSource = Countries;
                CbxSenderCountry.DisplayMember = "Name";
                CbxSenderCountry.ValueMember = "Country_ShortName";
                CbxReceiverCountry.DataSource = Countries;
                CbxReceiverCountry.DisplayMember = "Name";
                CbxReceiverCountry.ValueMember = "Country_ShortName";
            }

            // The list view is cleared before it is filled, so it holds only the printers from
            // this call.
            List<Printer> Printers = PrintClient.AllPrinters();
            LvShipmondoPrintAt.Items.Clear();
            // List view without images, set up the same way Parcel_Fill sets up the service list.
            LvShipmondoPrintAt.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            LvShipmondoPrintAt.ViewSettingsList.ImageSize = System.Drawing.Size.Empty;

            foreach (var Item in Printers)
            {
                Infragistics.Win.UltraWinListView.UltraListViewItem LvItem = new Infragistics.Win.UltraWinListView.UltraListViewItem();
                // Example: host h1, printer p1, name n1 and format zpl give "(h1/p1/n1/zpl)". That
                // string goes into Tag and later into ThisShipment.PrintAt, while Value holds only
                // the name the user sees.
                string PrinterDetails = "(" + Item.hostname + "/" + Item.printer + "/" + Item.name + "/" + Item.label_format + ")";
                LvItem.Tag = PrinterDetails;
                LvItem.Value = Item.name;
                LvShipmondoPrintAt.Items.Add(LvItem);

                // Printers already listed in ShipmondoParameters.PrintAt are ticked. The match is
                // a substring test on the full detail string.
                if (!string.IsNullOrEmpty(PrinterDetails) && ShipmondoParameters.PrintAt.Contains(PrinterDetails))
                    LvItem.CheckState = CheckState.Checked;
                else
                    LvItem.CheckState = CheckState.Unchecked;
            }

            // Runs last, after both country combos have their rows, so the country bindings can
            // match their codes to loaded rows.
            BindingData();
        }
        #endregion --- Load ---

        #region --- BindingData ---
        /// <summary>
        /// Binds the controls to ThisShipment through a fresh BindingSource. The ValueChanged and
        /// CheckedChanged handlers are detached while binding, so pushing the model values into the
        /// controls does not rebuild the parcel fields or run validation halfway through.
        /// </summary>
        private void BindingData()
        {
            // CbxCarrier's ValueChanged handler is not detached. Binding CarrierCode below can
            // therefore still reload the product list before ProductCode is bound.
            CbxProductCode.ValueChanged -= CbxProductCode_ValueChanged;
            CbxOwnAgreement.CheckedChanged -= CbxOwnAgreement_CheckedChanged;

            // Sender.* and Receiver.* below are nested property paths read through this source
            // from ThisShipment.Sender and ThisShipment.Receiver.
            BsShipment = new BindingSource();
            BsShipment.DataSource = ThisShipment;

            // ReadValue pulls the current model value into the control right away, instead of
            // waiting for the first binding refresh.
            TbxSenderName.DataBindings.Add("Text", BsShipment, "Sender.name").ReadValue();
            TbxSenderEmail.DataBindings.Add("Text", BsShipment, "Sender.email").ReadValue();
            TbxSenderAddress1.DataBindings.Add("Text", BsShipment, "Sender.address1").ReadValue();
            TbxSenderAddress2.DataBindings.Add("Text", BsShipment, "Sender.address2").ReadValue();
            TbxSenderZipCode.DataBindings.Add("Text", BsShipment, "Sender.zipcode").ReadValue();
            TbxSenderCity.DataBindings.Add("Text", BsShipment, "Sender.city").ReadValue();
            // The combo matches the bound value against Country_ShortName, so the model must hold
            // a short code present in the country table for a country to show.
            CbxSenderCountry.DataBindings.Add("Value", BsShipment, "Sender.country_code").ReadValue();

            TbxReceiverName.DataBindings.Add("Text", BsShipment, "Receiver.name").ReadValue();
            TbxReceiverAtt.DataBindings.Add("Text", BsShipment, "Receiver.attention").ReadValue();
            TbxReceiverEmail.DataBindings.Add("Text", BsShipment, "Receiver.email").ReadValue();
            TbxReceiverAddress1.DataBindings.Add("Text", BsShipment, "Receiver.address1").ReadValue();
            TbxReceiverAddress2.DataBindings.Add("Text", BsShipment, "Receiver.address2").ReadValue();
            TbxReceiverZipCode.DataBindings.Add("Text", BsShipment, "Receiver.zipcode").ReadValue();
            TbxReceiverCity.DataBindings.Add("Text", BsShipment, "Receiver.city").ReadValue();
            // Setting the receiver country here can fire CbxReceiverCountry_ValueChanged, which is
            // still attached. SetCarrier then reloads carriers and writes ThisShipment.CarrierCode
            // before CarrierCode is bound below, so the carrier binding reads that written value.
            CbxReceiverCountry.DataBindings.Add("Value", BsShipment, "Receiver.country_code").ReadValue();
            TbxReceiverMobil.DataBindings.Add("Text", BsShipment, "Receiver.mobile").ReadValue();
            TbxReceiverInstruction.DataBindings.Add("Text", BsShipment, "Receiver.instruction").ReadValue();

            // OnPropertyChanged writes a checkbox change to the model at once, not only when focus
            // leaves the control.
            CbxOwnAgreement.DataBindings.Add("Checked", BsShipment, "OwnAgreement", true, DataSourceUpdateMode.OnPropertyChanged);
            // The list holds the designer items a4_pdf, 10x19_pdf, png and zpl. A value chosen
            // from the list stores one of these DataValues in LabelFormat.
            CbxLabelFormat.DataBindings.Add("Value", BsShipment, "LabelFormat").ReadValue();
            CbxShipmondoPrint.DataBindings.Add("Checked", BsShipment, "Print", true, DataSourceUpdateMode.OnPropertyChanged);

            // When the value changes, this fires CbxCarrier_ValueChanged, which loads
            // CarrierProductList. It must come before the product binding, because the product
            // combo's items come from that list.
            CbxCarrier.DataBindings.Add("Value", BsShipment, "CarrierCode").ReadValue();
            // With ValueChanged detached, this only sets the product combo. Parcel_Fill is called
            // explicitly below with the Validate flag that suits the shipment.
            CbxProductCode.DataBindings.Add("Value", BsShipment, "ProductCode").ReadValue();

            // Warnings are shown at open only when the shipment already carries both a carrier and
            // a product code. A new, empty shipment opens without red labels.
            if (!string.IsNullOrEmpty(ThisShipment.CarrierCode) && !string.IsNullOrEmpty(ThisShipment.ProductCode))
                Parcel_Fill(true);
            else
                Parcel_Fill(false);


            // Reattached only after Parcel_Fill. From here on, every product or own-agreement
            // change rebuilds the services and validates.
            CbxProductCode.ValueChanged += CbxProductCode_ValueChanged;
            CbxOwnAgreement.CheckedChanged += CbxOwnAgreement_CheckedChanged;
        }
        #endregion --- BindingData ---

        #region --- Grid ---
        /// <summary>
        /// All columns are hidden first, then only the delete button and the parcel columns are
        /// shown, in the order set by VisiblePosition. Any column added to ShipmentParcel later
        /// stays hidden unless it is listed here.
        /// </summary>
        private void GridParcel_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Positions count up from 1. DeleteButton gets 1, and Name, Quantity, Length, Height,
            // WeightInGram, Packaging and Content get 2 to 8.
            int VisiblePosition = 0;
            UltraGridBand Band = e.Layout.Bands[0];
            // Id stays hidden with every other bound column, but DeleteParcelFunc still reads it
            // from the hidden cell.
            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
                GridFilter.InitializeColumn(Band.Columns[i]);
                Band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            VisiblePosition = VisiblePosition + 1;
            // The unbound button column is added only once, because InitializeLayout can fire
            // again when the grid is rebound after each added parcel.
            if (!Band.Columns.Exists("DeleteButton"))
                Band.Columns.Add("DeleteButton");
            // A button-style cell that can be activated but not edited, so a click raises
            // ClickCellButton instead of starting an edit.
            Band.Columns["DeleteButton"].Style = ColumnStyle.Button;
            Band.Columns["DeleteButton"].Hidden = false;
            Band.Columns["DeleteButton"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["DeleteButton"].Width = 20;
            Band.Columns["DeleteButton"].CellActivation = Activation.ActivateOnly;
            Band.Columns["DeleteButton"].TabStop = false;
            Band.Columns["DeleteButton"].MinWidth = 20;
            Band.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            Band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            Band.Columns["DeleteButton"].CellAppearance.Image = Properties.Resources.Delete_16bit;
            Band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
            Band.Columns["DeleteButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            if (Band.Columns.Exists("DeleteButton"))
                Band.Columns["DeleteButton"].Header.Caption = "";

            VisiblePosition++;
            // These keys match the ShipmentParcel properties set in BtnAddParcel_Click.
            Band.Columns["Name"].Header.Caption = "Navn";
            // Text columns are 105 wide and numeric ones 52. MinWidth equals Width, so the user
            // cannot make a column narrower than its start width.
            Band.Columns["Name"].Width = (int)105;
            Band.Columns["Name"].MinWidth = (int)105;
            Band.Columns["Name"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["Name"].Hidden = false;
            Band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition++;
            Band.Columns["Quantity"].Header.Caption = "Antal";
            Band.Columns["Quantity"].Width = 52;
            Band.Columns["Quantity"].MinWidth = 52;
            Band.Columns["Quantity"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["Quantity"].Hidden = false;
            Band.Columns["Quantity"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosition++;
            Band.Columns["Length"].Header.Caption = "Længde";
            Band.Columns["Length"].Width = 52;
            Band.Columns["Length"].MinWidth = 52;
            Band.Columns["Length"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["Length"].Hidden = false;
            Band.Columns["Length"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosition++;
            Band.Columns["Height"].Header.Caption = "Højde";
            Band.Columns["Height"].Width = 52;
            Band.Columns["Height"].MinWidth = 52;
            Band.Columns["Height"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["Height"].Hidden = false;
            Band.Columns["Height"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosition++;
            Band.Columns["WeightInGram"].Header.Caption = "Vægt";
            Band.Columns["WeightInGram"].Width = 52;
            Band.Columns["WeightInGram"].MinWidth = 52;
            Band.Columns["WeightInGram"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["WeightInGram"].Hidden = false;
            Band.Columns["WeightInGram"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosition++;
            Band.Columns["Packaging"].Header.Caption = "Emballage";
            Band.Columns["Packaging"].Width = 105;
            Band.Columns["Packaging"].MinWidth = 105;
            Band.Columns["Packaging"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["Packaging"].Hidden = false;
            Band.Columns["Packaging"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition++;
            Band.Columns["Content"].Header.Caption = "Indhold";
            Band.Columns["Content"].Width = 105;
            Band.Columns["Content"].MinWidth = 105;
            Band.Columns["Content"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["Content"].Hidden = false;
            Band.Columns["Content"].CellAppearance.TextHAlign = HAlign.Left;


            // The helper gets ExtendLastColumn, a style in which the last visible column, Content,
            // takes the spare width.
            ultragrid.set_grid_override_settings(GridParcel, true, true, true, false, AutoFitStyle.ExtendLastColumn);
            // Set after the helper call, so row selectors and row filtering end up off whatever
            // the designer or the helper set before.
            e.Layout.Override.RowSelectors = DefaultableBoolean.False;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }

        /// <summary>
        /// The clicked row is activated first, because DeleteParcelFunc works on ActiveRow and not
        /// on the cell that raised the event.
        /// </summary>
        private void GridParcel_ClickCellButton(object sender, CellEventArgs e)
        {
            GridParcel.Rows[e.Cell.Row.Index].Activate();
            GridParcel.ActiveRow.Selected = true;

            // Only the DeleteButton column triggers an action. A click on any other button cell
            // just selects the row.
            if (e.Cell.Column.Key == "DeleteButton")
                DeleteParcelFunc();
        }

        /// <summary>
        /// Removes the active grid row's parcel from ThisShipment.Parcels after the user confirms.
        /// The row is matched by its Id Guid. If the Id does not parse, ParcelGuid is Guid.Empty,
        /// the lookup finds nothing, and removing null leaves the list unchanged.
        /// </summary>
        private void DeleteParcelFunc()
        {
            // Nothing happens without an active row, for example when the grid is empty.
            if (GridParcel.ActiveRow != null)
            {
                // Convert.ToString turns a null Name cell into an empty string, so the prompt
                // still shows.
                DialogResult Drx = LandaroMessageBox.Show("Er du sikker?" + "\n" + "Slet linje : " + Convert.ToString(GridParcel.ActiveRow.Cells["Name"].Value), "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Drx == DialogResult.Yes)
                {
                    string ErrStep = "0";
                    try
                    {
                        Guid ParcelGuid;
                        int PreRowIndex = -1;
                        if (GridParcel.ActiveRow != null)
                            PreRowIndex = GridParcel.ActiveRow.Index;

                        ErrStep = "1";

                        ErrStep = "7";
                        Guid.TryParse(Convert.ToString(GridParcel.ActiveRow.Cells["Id"].Value), out ParcelGuid);
                        var ParcelItem = ThisShipment.Parcels.Where(w => w.Id == ParcelGuid).FirstOrDefault();

                        ThisShipment.Parcels.Remove(ParcelItem);

                        ErrStep = "8";
                        // Mirrors the rule in BtnAddParcel_Click: carrier and product are locked
                        // while any parcel exists.
                        if (ThisShipment.Parcels.Count() > 0)
                        {
                            CbxCarrier.Enabled = false;
                            CbxProductCode.Enabled = false;
                        }
                        else
                        {
                            CbxCarrier.Enabled = true;
                            CbxProductCode.Enabled = true;
                        }

                        GridParcel.Refresh();

                        ErrStep = "9";
                        // Focus goes back to the parcel name editor so the next parcel can be
                        // typed straight away.
                        TbxParcelName.Focus();
                    }
                    catch (Exception ex)
                    {
                        // The timestamp has '/', ' ' and ':' replaced so it can be used as a
                        // file-name part. ErrStep records how far the delete got.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AddShipment.cs DeleteParcelFunc (#Delete)", ex, "ErrorStep: " + ErrStep);
                    }
                }
            }
        }
        #endregion --- Grid ---

        /// <summary>
        /// Reloads the carriers for the sender/receiver country pair. An empty country defaults to
        /// "DK", and that value is written back to the combo. If no carrier exists, a single
        /// placeholder item with an empty value is shown, and the product combo is cleared and
        /// disabled.
        /// </summary>
        private void SetCarrier()
        {
            List<Carrier> CarrierList = new List<Carrier>();

            // Convert.ToString turns a null combo value into an empty string, so a combo with
            // nothing chosen takes the DK default.
            string SenderCountry = Convert.ToString(CbxSenderCountry.Value);
            if (string.IsNullOrEmpty(SenderCountry))
            {
                SenderCountry = "DK";
                // The sender ValueChanged handler is empty, so this write does not run SetCarrier
                // again.
                CbxSenderCountry.Value = SenderCountry;
            }

            string ReceiverCountry = Convert.ToString(CbxReceiverCountry.Value);
            if (string.IsNullOrEmpty(ReceiverCountry))
            {
                ReceiverCountry = "DK";
                // This write can fire CbxReceiverCountry_ValueChanged, which calls SetCarrier
                // again. The nested call finds the country filled, so it does not default it, and
                // then the outer call carries on.
                CbxReceiverCountry.Value = ReceiverCountry;
            }

            CarrierList = CarriersProductService.AvailableCarriers(SenderCountry, ReceiverCountry);

            // DataSource is cleared before Items, because a bound combo takes its items from the
            // data source. Clearing both leaves room for either the new list or the placeholder.
            CbxCarrier.DataSource = null;
            CbxCarrier.Items.Clear();
            if (CarrierList.Count > 0)
            {
                // Re-enables the carrier combo, which BtnAddParcel_Click may have disabled.
                CbxCarrier.Enabled = true;
                CbxCarrier.DataSource = CarrierList;
                CbxCarrier.DisplayMember = "name";
                CbxCarrier.ValueMember = "code";
            }
            else
            {
                CbxProductCode.Items.Clear();
                CbxProductCode.Enabled = false;
                // The placeholder's value is an empty string. CbxCarrier_ValueChanged skips empty
                // codes, so this item loads no products.
                CbxCarrier.Items.Add(string.Empty, "Der findes ingen transportør");
            }

            // A carrier saved in ShipmondoParameters is preselected. Otherwise the first entry is
            // used, which is the placeholder when the list is empty.
            if (string.IsNullOrEmpty(ShipmondoParameters.CarrierCode))
                CbxCarrier.SelectedIndex = 0;
            else
                CbxCarrier.Value = ShipmondoParameters.CarrierCode;

            // Written straight to the model because the binding alone may not push a value that
            // was set in code.
            ThisShipment.CarrierCode = Convert.ToString(CbxCarrier.Value);
        }
        #endregion --- Private Methods ---

        #region --- Controls ---
        #region --- Carrier & Product ---
        /// <summary>
        /// Wired to both ValueChanged and AfterCloseUp, so it can run twice for one choice; it
        /// rebuilds the product list each time. An empty carrier code, such as the "no carrier"
        /// placeholder, leaves the product list untouched.
        /// </summary>
        private void CbxCarrier_ValueChanged(object sender, EventArgs e)
        {
            // Both countries are read from the combos, so the product list matches the countries
            // on screen.
            string SenderCountry = Convert.ToString(CbxSenderCountry.Value);
            string ReceiverCountry = Convert.ToString(CbxReceiverCountry.Value);
            string CarrierCode = Convert.ToString(CbxCarrier.Value);

            if (!string.IsNullOrEmpty(CarrierCode))
            {
                // This replaces the list that Parcel_Fill and the validators search. After a
                // carrier change, an earlier product code matches only if the new carrier offers
                // it too.
                CarrierProductList = CarriersProductService.AllProducts(SenderCountry, ReceiverCountry, CarrierCode);

                List<string> ListToAvoid = new List<string>();
                // Product codes listed here are never offered, whatever the service returns.
                ListToAvoid.Add("GLSDK_PS");

                // Example: a result with codes A, GLSDK_PS and B keeps only A and B.
                CarrierProductList = CarrierProductList.Where(w => !ListToAvoid.Contains(w.code)).ToList();

                // Enabled before the list is known. With no products, the combo stays enabled but
                // shows only the placeholder.
                CbxProductCode.Enabled = true;
                CbxProductCode.DataSource = null;
                CbxProductCode.Items.Clear();
                if (CarrierProductList.Count > 0)
                {
                    // The service list is enabled only when the carrier has products. Parcel_Fill
                    // fills it from the chosen product.
                    LvServiceCode.Enabled = true;
                    CbxProductCode.DataSource = CarrierProductList;
                    CbxProductCode.DisplayMember = "name";
                    CbxProductCode.ValueMember = "code";
                }
                else
                {
                    LvServiceCode.Enabled = false;
                    // Example: carrier text X gives the item "X har ingen produkter", whose value
                    // is empty.
                    CbxProductCode.Items.Add(string.Empty, CbxCarrier.Text + " har ingen produkter");
                }

                // Same preselection rule as the carrier: a stored product code wins, otherwise the
                // first item is used.
                if (string.IsNullOrEmpty(ShipmondoParameters.ProductCode))
                    CbxProductCode.SelectedIndex = 0;
                else
                    CbxProductCode.Value = ShipmondoParameters.ProductCode;

                // Same as in SetCarrier: the model always gets the combo's value, which is empty
                // when only the placeholder exists.
                ThisShipment.ProductCode = Convert.ToString(CbxProductCode.Value);
            }
        }

        /// <summary>
        /// Any product change, by the user or by CbxCarrier_ValueChanged, rebuilds services and
        /// parcel editors and refreshes the warnings.
        /// </summary>
        private void CbxProductCode_ValueChanged(object sender, System.EventArgs e)
        {
            Parcel_Fill(true);
        }

        /// <summary>
        /// Own agreement decides which services are offered, so the service list and the warnings
        /// are rebuilt.
        /// </summary>
        private void CbxOwnAgreement_CheckedChanged(object sender, EventArgs e)
        {
            Parcel_Fill(true);
        }

        /// <summary>
        /// Rebuilds the service list and the parcel input fields for the current carrier product.
        /// Only the fields named in the product's required_parcel_fields are enabled; all others
        /// are disabled and reset. When Validate is true, the shipment-level required fields are
        /// checked afterwards so the warning labels update at once.
        /// </summary>
        private void Parcel_Fill(bool Validate)
        {
            // Remember which services the user had ticked before the list is rebuilt. Disabled
            // items are skipped here because they are required services and get re-ticked from the
            // product below.
            List<string> CurServiceList = new List<string>();
            // Ticks are remembered by Tag, the service code, not by the display text, so they
            // carry over to a new product that offers the same codes.
            foreach (UltraListViewItem Item in LvServiceCode.Items)
            {
                if (Item.CheckState == CheckState.Checked && Item.Enabled)
                    CurServiceList.Add(Convert.ToString(Item.Tag));
            }

            // The product is looked up by the combo's current value in the list loaded for the
            // selected carrier. If no product matches, the result is null and the parcel fields
            // keep their previous state.
            CarrierProductItem = CarrierProductList.Where(w => w.code == Convert.ToString(CbxProductCode.Value)).FirstOrDefault();

            // The list is cleared even when no product matches. An unknown product therefore
            // leaves an empty service list while the parcel editors keep their previous state.
            LvServiceCode.Items.Clear();
            LvServiceCode.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            LvServiceCode.ViewSettingsList.ImageSize = System.Drawing.Size.Empty;

            if (CarrierProductItem != null)
            {
                // Read from the checkbox itself. Its binding writes on property change, so the
                // model holds the same value.
                bool OwnAgreement = CbxOwnAgreement.Checked;
                AvailableServices = new List<AvailableService>();
                // With own agreement ticked, every service is offered. Without it, only services
                // that do not require an own agreement are shown.
                if (OwnAgreement)
                    AvailableServices = CarrierProductItem.available_services.ToList();
                else
                    AvailableServices = CarrierProductItem.available_services.Where(w => w.own_agreement_required == OwnAgreement).ToList();

                foreach (AvailableService Item in AvailableServices)
                {
                    // The code is stored both as Key and as Tag. ValidateRequiredFields reads Key,
                    // while the snapshot above and BtnSendRequest_Click read Tag.
                    Infragistics.Win.UltraWinListView.UltraListViewItem LvItem = LvServiceCode.Items.Add(Item.code, Item.name);
                    LvItem.Tag = Item.code;

                    // Services the product requires are ticked and disabled, so the user cannot
                    // untick them. Because they are disabled, the snapshot above never holds them.
                    if (CarrierProductItem.required_services.Where(w => w.code == Item.code).Count() > 0)
                    {
                        LvItem.CheckState = CheckState.Checked;
                        LvItem.Enabled = false;
                    }
                }

                // Re-apply the user's earlier ticks by code. Codes the new product does not offer
                // are dropped.
                foreach (UltraListViewItem Item in LvServiceCode.Items)
                {
                    // Example: the user had ticked S2 and S3, and the new product offers S2 and
                    // S4, so only S2 is ticked again.
                    if (CurServiceList.Contains(Item.Tag as string))
                        Item.CheckState = CheckState.Checked;
                }

                // Every parcel input is first disabled and reset. The switch below re-enables only
                // the fields the product asks for, so a field left over from the previous product
                // can never stay editable.
                TbxParcelQuantity.Enabled = false;
                // Quantity resets to 1, not 0, because its editor's MinValue is 1.
                TbxParcelQuantity.Value = 1;
                CbxParcelPackageType.Enabled = false;
                // Clear empties the shown value, and the null DataSource drops the previous
                // product's package types.
                CbxParcelPackageType.Clear();
                CbxParcelPackageType.DataSource = null;
                TbxParcelContent.Enabled = false;
                TbxParcelContent.Text = "";
                TbxParcelWeightInGram.Enabled = false;
                // Size and weight editors reset to 0. ValidateParcelRequiredFields treats 0 as
                // missing, so a re-enabled field must be filled in again.
                TbxParcelWeightInGram.Value = 0;
                TbxParcelHeight.Enabled = false;
                TbxParcelHeight.Value = 0;
                TbxParcelLength.Enabled = false;
                TbxParcelLength.Value = 0;
                TbxParcelWidth.Enabled = false;
                TbxParcelWidth.Value = 0;

                // required_parcel_fields is a comma-separated list, compared case-insensitively.
                // Unknown names are ignored. For example, "weight,height" enables only the weight
                // and height editors. "weight" and "weight_kg" both map to the gram editor.
                List<string> RequiredParcelFields = CarrierProductItem.required_parcel_fields.Split(',').ToList();

                foreach (string Item in RequiredParcelFields)
                {
                    switch (Item.ToLower())
                    {
                        case "quantity":
                            TbxParcelQuantity.Value = 1;
                            TbxParcelQuantity.Enabled = true;
                            break;

                        case "package_type":
                            CbxParcelPackageType.Enabled = true;
                            // Package types depend on the product and on both countries. If none
                            // are returned, the combo stays enabled but empty, and
                            // ValidateParcelRequiredFields will then block adding a parcel.
                            var PackageTypeList = CarriersProductService.AvailablePackageTypes(Convert.ToString(CbxProductCode.Value), Convert.ToString(CbxSenderCountry.Value), Convert.ToString(CbxReceiverCountry.Value));
                            if (PackageTypeList.Count > 0)
                            {
                                CbxParcelPackageType.DataSource = PackageTypeList;
                                // The combo shows the description and stores the code, so
                                // Parcel.Packaging receives the code.
                                CbxParcelPackageType.DisplayMember = "description";
                                CbxParcelPackageType.ValueMember = "code";
                            }
                            break;

                        case "content":
                            TbxParcelContent.Enabled = true;
                            break;

                        // BtnAddParcel_Click stores this editor's value in WeightInGram as it
                        // stands, for both field names.
                        case "weight":
                        case "weight_kg":
                            TbxParcelWeightInGram.Enabled = true;
                            break;

                        case "height":
                            TbxParcelHeight.Enabled = true;
                            break;

                        case "length":
                            TbxParcelLength.Enabled = true;
                            break;

                        case "width":
                            TbxParcelWidth.Enabled = true;
                            break;
                    }
                }

                // Runs only when a product was found. With Validate false, the warning labels keep
                // whatever state they had.
                if (Validate)
                    ValidateRequiredFields();
            }
            else
            {
                
            }
        }

        /// <summary>
        /// Builds the required-field list from the product plus every ticked service, then shows a
        /// warning label for each empty field. It returns false if any check fails or no parcel has
        /// been added yet. Sender name, email, address, zip/city and country, and receiver name,
        /// address, zip/city and country, are always required, whatever the product says.
        /// </summary>
        private bool ValidateRequiredFields()
        {
            // Returns false before any label is touched when no product matches, so the warnings
            // keep their earlier state in that case.
            CarrierProductItem = CarrierProductList.Where(w => w.code == Convert.ToString(CbxProductCode.Value)).FirstOrDefault();
            if (CarrierProductItem == null)
                return false;

            bool OwnAgreement = CbxOwnAgreement.Checked;
            AvailableServices = new List<AvailableService>();
            // Same own-agreement filter as Parcel_Fill. The two must stay in step, or a ticked
            // service would not be found here and its fields would not count as required.
            if (OwnAgreement)
                AvailableServices = CarrierProductItem.available_services.ToList();
            else
                AvailableServices = CarrierProductItem.available_services.Where(w => w.own_agreement_required == OwnAgreement).ToList();

            // Rebuilt on every call, so a field that a service has just stopped requiring no
            // longer blocks the booking.
            RequiredFieldList = new List<string>();
            if (CarrierProductItem.required_fields != null)
            {
                // Example: "receiver_email,receiver_mobile" adds both names.
                List<string> RequiredFields = CarrierProductItem.required_fields.Split(',').ToList();
                RequiredFieldList.AddRange(RequiredFields);
            }

            // Ticked disabled items are the product's required services, so their fields count as
            // well.
            foreach (var Item in LvServiceCode.Items)
            {
                if (Item.CheckState == CheckState.Checked)
                {
                    // Items are matched by Key, which is the service code set when the item was
                    // added in Parcel_Fill.
                    AvailableService AvailableService = AvailableServices.Where(w => w.code == Item.Key).FirstOrDefault();
                    // A ticked item with no matching service in the filtered list adds nothing.
                    if (AvailableService != null && AvailableService.required_fields != null)
                    {
                        List<string> RequiredFields = AvailableService.required_fields.Split(',').ToList();
                        RequiredFieldList.AddRange(RequiredFields);
                    }
                }
            }

            // A product and a service can name the same field. Duplicates are removed so each
            // field is checked only once.
            RequiredFieldList = RequiredFieldList.Distinct().ToList();

            //Validate
            bool ParcelValidated = true;
            // With no parcels the result is false, but no label is shown here. ValParcels is shown
            // only by BtnSendRequest_Click.
            if (ThisShipment.Parcels == null || ThisShipment.Parcels.Count() == 0)
            {
                ParcelValidated = false;
            }
            
            // All labels are hidden first and only re-shown for fields that fail now, so warnings
            // from an earlier run disappear once the field is filled in.
            ValSenderName.Visible = false;
            ValSenderEmail.Visible = false;
            ValSenderAddress1.Visible = false;
            ValSenderZipCodeCity.Visible = false;
            ValSenderCountry.Visible = false;
            // No check returns early. Each one sets the flag and its label, so every missing field
            // is marked in a single pass.
            if (string.IsNullOrEmpty(TbxSenderName.Text))
            {
                ParcelValidated = false;
                ValSenderName.Visible = true;
            }
            if (string.IsNullOrEmpty(TbxSenderEmail.Text))
            {
                ParcelValidated = false;
                ValSenderEmail.Visible = true;
            }
            if (string.IsNullOrEmpty(TbxSenderAddress1.Text))
            {
                ParcelValidated = false;
                ValSenderAddress1.Visible = true;
            }
            // Zip code and city share one label, which shows when either is empty.
            if (string.IsNullOrEmpty(TbxSenderZipCode.Text) || string.IsNullOrEmpty(TbxSenderCity.Text))
            {
                ParcelValidated = false;
                ValSenderZipCodeCity.Visible = true;
            }
            string SenderCountry = Convert.ToString(CbxSenderCountry.Value);
            if (string.IsNullOrEmpty(SenderCountry))
            {
                ParcelValidated = false;
                ValSenderCountry.Visible = true;
            }

            // These labels are hidden for every call, but attention, email, mobile and instruction
            // show again only if the required list names them.
            ValReceiverName.Visible = false;
            ValReceiverAtt.Visible = false;
            ValReceiverEmail.Visible = false;
            ValReceiverMobil.Visible = false;
            ValReceiverAddress1.Visible = false;
            ValReceiverZipCodeCity.Visible = false;
            ValReceiverCountry.Visible = false;
            ValReceiverInstruction.Visible = false;
            // Unlike the sender, the receiver email is checked only when the list contains
            // receiver_email.
            if (string.IsNullOrEmpty(TbxReceiverName.Text))
            {
                ParcelValidated = false;
                ValReceiverName.Visible = true;
            }
            if (string.IsNullOrEmpty(TbxReceiverAddress1.Text))
            {
                ParcelValidated = false;
                ValReceiverAddress1.Visible = true;
            }
            if (string.IsNullOrEmpty(TbxReceiverZipCode.Text) || string.IsNullOrEmpty(TbxReceiverCity.Text))
            {
                ParcelValidated = false;
                ValReceiverZipCodeCity.Visible = true;
            }
            string ReceiverCountry = Convert.ToString(CbxReceiverCountry.Value);
            if (string.IsNullOrEmpty(ReceiverCountry))
            {
                ParcelValidated = false;
                ValReceiverCountry.Visible = true;
            }

            foreach (string Item in RequiredFieldList)
            {
                // ToLower makes the match case-insensitive. Names without a case here are ignored.
                switch (Item.ToLower())
                {
                    case "receiver_attention":
                        if (string.IsNullOrEmpty(TbxReceiverAtt.Text))
                        {
                            ParcelValidated = false;
                            ValReceiverAtt.Visible = true;
                        }
                        break;

                    case "receiver_email":
                        if (string.IsNullOrEmpty(TbxReceiverEmail.Text))
                        {
                            ParcelValidated = false;
                            ValReceiverEmail.Visible = true;
                        }
                        break;

                    case "receiver_mobile":
                        if (string.IsNullOrEmpty(TbxReceiverMobil.Text))
                        {
                            ParcelValidated = false;
                            ValReceiverMobil.Visible = true;
                        }
                        break;
                    
                    // Sender email is already checked unconditionally above, so this case adds
                    // nothing.
                    case "sender_email":
                        break;

                    case "delivery_instruction":
                        if (string.IsNullOrEmpty(TbxReceiverInstruction.Text))
                        {
                            ParcelValidated = false;
                            ValReceiverInstruction.Visible = true;
                        }
                        break;
                }
            }
            // True only when every check passed and at least one parcel exists.
            return ParcelValidated;
        }

        /// <summary>
        /// Checks only the parcel fields the current product requires before a parcel is added.
        /// Numeric editors are read through TryParse, so an empty or unparsable value counts as 0
        /// and fails the check that the value must be greater than 0.
        /// </summary>
        private bool ValidateParcelRequiredFields()
        {
            // ValParcels is hidden here too, so adding a parcel clears the no-parcel warning left
            // by an earlier send attempt.
            ValParcels.Visible = false;
            ValParcelPackageType.Visible = false;
            ValParcelQuantity.Visible = false;
            ValParcelHeight.Visible = false;
            ValParcelLength.Visible = false;
            ValParcelWidth.Visible = false;
            ValParcelWeightInGram.Visible = false;
            ValParcelContent.Visible = false;

            //Validate
            bool ParcelValidated = true;

            // Looked up again from the combo value instead of using the cached item, so the check
            // follows the product currently shown.
            CarrierProductItem = CarrierProductList.Where(w => w.code == Convert.ToString(CbxProductCode.Value)).FirstOrDefault();
            // All labels are already hidden here, so with no product the add button does nothing
            // and shows no warning.
            if (CarrierProductItem == null)
                return false;

            // Split the same way as in Parcel_Fill, so the editors checked are the ones enabled
            // there.
            List<string> RequiredParcelFields = CarrierProductItem.required_parcel_fields.Split(',').ToList();
            foreach (string Item in RequiredParcelFields)
            {
                switch (Item.ToLower())
                {
                    case "package_type":
                        // A null value converts to an empty string, which counts as missing.
                        string PackageType = Convert.ToString(CbxParcelPackageType.Value);
                        if (string.IsNullOrEmpty(PackageType))
                        {
                            ParcelValidated = false;
                            ValParcelPackageType.Visible = true;
                        }
                        break;

                    case "quantity":
                        int Quantity = 0;
                        // Example: Value 3 gives "3" and Quantity 3, which passes. An empty Value,
                        // or text with a decimal part that TryParse rejects, gives 0 and fails.
                        Int32.TryParse(Convert.ToString(TbxParcelQuantity.Value), out Quantity);
                        if (!(Quantity > 0))
                        {
                            ParcelValidated = false;
                            ValParcelQuantity.Visible = true;
                        }
                        break;

                    case "height":
                        int Height = 0;
                        Int32.TryParse(Convert.ToString(TbxParcelHeight.Value), out Height);
                        if (!(Height > 0))
                        {
                            ParcelValidated = false;
                            ValParcelHeight.Visible = true;
                        }
                        break;

                    case "length":
                        int Length = 0;
                        Int32.TryParse(Convert.ToString(TbxParcelLength.Value), out Length);
                        if (!(Length > 0))
                        {
                            ParcelValidated = false;
                            ValParcelLength.Visible = true;
                        }
                        break;

                    case "width":
                        int Width = 0;
                        Int32.TryParse(Convert.ToString(TbxParcelWidth.Value), out Width);
                        if (!(Width > 0))
                        {
                            ParcelValidated = false;
                            ValParcelWidth.Visible = true;
                        }
                        break;

                    case "weight_kg":
                    case "weight":
                        int WeightInGram = 0;
                        Int32.TryParse(Convert.ToString(TbxParcelWeightInGram.Value), out WeightInGram);
                        if (!(WeightInGram > 0))
                        {
                            ParcelValidated = false;
                            ValParcelWeightInGram.Visible = true;
                        }
                        break;

                    case "content":
                        // Content only has to be non-empty, so a single space passes.
                        if (string.IsNullOrEmpty(TbxParcelContent.Text))
                        {
                            ParcelValidated = false;
                            ValParcelContent.Visible = true;
                        }
                        break;
                }
            }

            return ParcelValidated;
        }
        #endregion --- Carrier & Product ---

        /// <summary>
        /// Sends the booking only when the shared field checks pass and at least one parcel exists.
        /// A single &amp; is used instead of &amp;&amp; so ValidateRequiredFields always runs and
        /// shows its warning labels even when there are no parcels.
        /// </summary>
        private void BtnSendRequest_Click(object sender, EventArgs e)
        {
            // ValParcels is reset first and shown again only when the parcel list is null or
            // empty.
            bool ParcelValidated = true;
            ValParcels.Visible = false;
            if (ThisShipment.Parcels == null || ThisShipment.Parcels.Count() == 0)
            {
                ParcelValidated = false;
                ValParcels.Visible = true;
            }

            // Both sides are evaluated on purpose; see the method comment.
            if (ValidateRequiredFields() & ParcelValidated)
            {
                // Rebuilt from the list view on every send, so printers unticked since Load are
                // left out.
                List<string> PrintAt = new List<string>();
                // Each printer's Tag holds the "(host/printer/name/format)" string built in Load.
                // The same string is matched against ShipmondoParameters.PrintAt to pre-tick
                // printers, so the two formats must stay identical.
                foreach (var Item in LvShipmondoPrintAt.Items)
                {
                    if (Item.CheckState == CheckState.Checked)
                        PrintAt.Add(Convert.ToString(Item.Tag));
                }
                ThisShipment.PrintAt = PrintAt;

                List<string> ServiceCodes = new List<string>();
                // Ticked services include the disabled required ones, because Parcel_Fill ticks
                // them.
                foreach (var Item in LvServiceCode.Items)
                {
                    if (Item.CheckState == CheckState.Checked)
                        ServiceCodes.Add(Convert.ToString(Item.Tag));
                }
                ThisShipment.ServiceCodes = ServiceCodes;
                // Example: ticked on a product whose own_agreement_available is false sends false.
                // Only ticked plus available sends true.
                ThisShipment.OwnAgreement = CbxOwnAgreement.Checked && CarrierProductItem.own_agreement_available;

                DsShipment.AcceptChanges();

                // The dialog closes with OK only when the service returns at least one created
                // shipment. An empty result leaves the form open, with DialogResult set to Cancel.
                List<ShipmentCreated> ShipmentCreated = Shipment.Create(ThisShipment);
                if (ShipmentCreated.Count() > 0)
                {
                    // DialogResult is set before Close, so the dialog ends with OK.
                    DialogResult = DialogResult.OK;
                    this.RequestSendt = true;
                    this.Close();
                }
                else
                    DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Adds one parcel built from the editors, then resets each editor to its start value
        /// (quantity 1, sizes and weight 0). After the first parcel, carrier and product are locked
        /// so every parcel in the shipment belongs to the same product.
        /// </summary>
        private void BtnAddParcel_Click(object sender, EventArgs e)
        {
            // When validation fails, the editors keep their input so the user can correct it and
            // press again.
            if (ValidateParcelRequiredFields())
            {
                ShipmentParcel Parcel = new ShipmentParcel();

                // The parcel name is not validated, so an empty name is accepted.
                Parcel.Name = TbxParcelName.Text;
                TbxParcelName.Text = "";

                // Disabled editors still hold their reset values. A product that does not ask for
                // these fields therefore gives Quantity 1 and sizes and weight 0.
                int Quantity = 0;
                Int32.TryParse(Convert.ToString(TbxParcelQuantity.Value), out Quantity);
                Parcel.Quantity = Quantity;
                TbxParcelQuantity.Value = 1;

                int Height = 0;
                Int32.TryParse(Convert.ToString(TbxParcelHeight.Value), out Height);
                Parcel.Height = Height;
                TbxParcelHeight.Value = 0;

                int Length = 0;
                Int32.TryParse(Convert.ToString(TbxParcelLength.Value), out Length);
                Parcel.Length = Length;
                TbxParcelLength.Value = 0;

                int Width = 0;
                Int32.TryParse(Convert.ToString(TbxParcelWidth.Value), out Width);
                Parcel.Width = Width;
                TbxParcelWidth.Value = 0;

                //WeightInGram
                int WeightInGram = 0;
                Int32.TryParse(Convert.ToString(TbxParcelWeightInGram.Value), out WeightInGram);
                Parcel.WeightInGram = WeightInGram;
                TbxParcelWeightInGram.Value = 0;

                //Packaging
                Parcel.Packaging = Convert.ToString(CbxParcelPackageType.Value);
                // SelectedIndex 0 is set only when the package type list has items. Parcel_Fill leaves the
                // DataSource null when the product does not use package types.
                if (CbxParcelPackageType.Items.Count > 0)
                    CbxParcelPackageType.SelectedIndex = 0;

                //Content
                Parcel.Content = TbxParcelContent.Text;
                TbxParcelContent.Text = "";

                // Add is called without a null check, so ThisShipment.Parcels must already exist.
                ThisShipment.Parcels.Add(Parcel);

                // The data source is cleared first so the grid rebinds to the list and shows the
                // new row.
                GridParcel.DataSource = null;
                GridParcel.SetDataBinding(ThisShipment.Parcels, "");

                TbxParcelName.Focus();

                // While parcels exist, carrier and product stay locked. They are unlocked again
                // only when the last parcel is removed in DeleteParcelFunc.
                if (ThisShipment.Parcels.Count() > 0)
                {
                    CbxCarrier.Enabled = false;
                    CbxProductCode.Enabled = false;
                }
                else
                {
                    CbxCarrier.Enabled = true;
                    CbxProductCode.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The drop-down shows only the Name column, captioned Land. Country_ShortName stays hidden
        /// but is still the combo's value.
        /// </summary>
        private void CbxSenderCountry_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int VisiblePosition = 0;

            // Runs when the data source is set in Load, after the designer values. It therefore
            // turns row selectors on although the designer turned them off.
            CbxSenderCountry.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbxSenderCountry.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            CbxSenderCountry.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand Band = e.Layout.Bands[0];

            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
            }

            VisiblePosition = VisiblePosition + 1;
            Band.Columns["Name"].Header.Caption = "Land";
            Band.Columns["Name"].Width = 180;
            Band.Columns["Name"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["Name"].Hidden = false;
            Band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
            // Single row selection plus RowSelect clicks make one click pick the whole country
            // row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Identical to the sender handler and also styles CbxSenderCountry's layout. Only the band
        /// passed in e belongs to the receiver combo.
        /// </summary>
        private void CbxReceiverCountry_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int VisiblePosition = 0;

            CbxSenderCountry.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbxSenderCountry.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            CbxSenderCountry.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            // The band comes from e, so the column hiding and the Name styling below apply to the
            // receiver combo's drop-down.
            UltraGridBand Band = e.Layout.Bands[0];

            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
            }

            VisiblePosition = VisiblePosition + 1;
            Band.Columns["Name"].Header.Caption = "Land";
            Band.Columns["Name"].Width = 180;
            Band.Columns["Name"].Header.VisiblePosition = VisiblePosition;
            Band.Columns["Name"].Hidden = false;
            Band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void CbxSenderCountry_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the receiver country reloads the carrier list. The sender handler above does
        /// nothing, so changing the sender country alone keeps the current carriers.
        /// </summary>
        private void CbxReceiverCountry_ValueChanged(object sender, EventArgs e)
        {
            // SetCarrier defaults an empty country to DK, so clearing the receiver country puts DK
            // back and loads the DK carriers.
            SetCarrier();
        }

        #endregion --- Controls ---

        #region --- Designer ---
        /// <summary>
        /// The designer container is disposed only when disposing is true and the container was
        /// created. base.Dispose then releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and takes sizes, positions and texts from the form's resources.
        /// It also wires the handlers used above, including AfterCloseUp and ValueChanged on
        /// CbxCarrier to the same method. The label formats are added with a4_pdf first, so
        /// SelectedIndex 0 in Load picks a4_pdf.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddShipment));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            PnlMain = new Infragistics.Win.Misc.UltraPanel();
            TableShipment = new System.Windows.Forms.TableLayoutPanel();
            BackPanel4 = new Infragistics.Win.Misc.UltraPanel();
            BackPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            pictureBox9 = new System.Windows.Forms.PictureBox();
            ValReceiverInstruction = new System.Windows.Forms.Label();
            ValReceiverCountry = new System.Windows.Forms.Label();
            ValReceiverZipCodeCity = new System.Windows.Forms.Label();
            ValReceiverAddress1 = new System.Windows.Forms.Label();
            ValReceiverMobil = new System.Windows.Forms.Label();
            ValReceiverEmail = new System.Windows.Forms.Label();
            ValReceiverAtt = new System.Windows.Forms.Label();
            ValReceiverName = new System.Windows.Forms.Label();
            TbxReceiverInstruction = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label8 = new System.Windows.Forms.Label();
            TbxReceiverMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label102 = new System.Windows.Forms.Label();
            TbxReceiverAutoServicePoint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbxReceiverCountry = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label17 = new System.Windows.Forms.Label();
            TbxReceiverEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label21 = new System.Windows.Forms.Label();
            TbxReceiverCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxReceiverZipCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxReceiverAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxReceiverAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxReceiverAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxReceiverName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            pictureBox6 = new System.Windows.Forms.PictureBox();
            ValSenderCountry = new System.Windows.Forms.Label();
            ValSenderZipCodeCity = new System.Windows.Forms.Label();
            ValSenderAddress1 = new System.Windows.Forms.Label();
            ValSenderEmail = new System.Windows.Forms.Label();
            ValSenderName = new System.Windows.Forms.Label();
            CbxSenderCountry = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label40 = new System.Windows.Forms.Label();
            TbxSenderEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label103 = new System.Windows.Forms.Label();
            TbxSenderCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxSenderZipCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxSenderAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxSenderAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxSenderName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            BackPanel6 = new Infragistics.Win.Misc.UltraPanel();
            BackPanel2 = new Infragistics.Win.Misc.UltraPanel();
            ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            CbxShipmondoPrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbxCarrier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            label239 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            CbxOwnAgreement = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            LvShipmondoPrintAt = new Infragistics.Win.UltraWinListView.UltraListView();
            CbxProductCode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            CbxLabelFormat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            label1 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            LvServiceCode = new Infragistics.Win.UltraWinListView.UltraListView();
            BackPanel3 = new Infragistics.Win.Misc.UltraPanel();
            ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            ValParcelContent = new System.Windows.Forms.Label();
            ValParcelWeightInGram = new System.Windows.Forms.Label();
            ValParcelWidth = new System.Windows.Forms.Label();
            ValParcelLength = new System.Windows.Forms.Label();
            ValParcelHeight = new System.Windows.Forms.Label();
            ValParcelQuantity = new System.Windows.Forms.Label();
            ValParcelPackageType = new System.Windows.Forms.Label();
            TbxParcelContent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label6 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            BtnAddParcel = new Infragistics.Win.Misc.UltraButton();
            TbxParcelWeightInGram = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label7 = new System.Windows.Forms.Label();
            CbxParcelPackageType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            TbxParcelHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            TbxParcelWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            TbxParcelQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            TbxParcelLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            TbxParcelName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label5 = new System.Windows.Forms.Label();
            ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            BtnSendRequest = new Infragistics.Win.Misc.UltraButton();
            ValParcels = new System.Windows.Forms.Label();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            GridParcel = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            PnlMain.ClientArea.SuspendLayout();
            PnlMain.SuspendLayout();
            TableShipment.SuspendLayout();
            BackPanel4.SuspendLayout();
            BackPanel1.ClientArea.SuspendLayout();
            BackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox3)).BeginInit();
            ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverInstruction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverMobil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverAutoServicePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxReceiverCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).BeginInit();
            ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxSenderCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderName)).BeginInit();
            BackPanel6.SuspendLayout();
            BackPanel2.ClientArea.SuspendLayout();
            BackPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox1)).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxShipmondoPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxOwnAgreement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LvShipmondoPrintAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxProductCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxLabelFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LvServiceCode)).BeginInit();
            BackPanel3.ClientArea.SuspendLayout();
            BackPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox4)).BeginInit();
            ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelWeightInGram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbxParcelPackageType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox5)).BeginInit();
            ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridParcel)).BeginInit();
            ultraPanel2.SuspendLayout();
            SuspendLayout();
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
            TableShipment.Controls.Add(BackPanel6, 2, 1);
            TableShipment.Controls.Add(BackPanel2, 1, 0);
            TableShipment.Controls.Add(BackPanel3, 2, 0);
            TableShipment.Controls.Add(ultraPanel1, 3, 0);
            TableShipment.Controls.Add(ultraPanel2, 3, 1);
            TableShipment.Name = "TableShipment";
            // 
            // BackPanel4
            // 
            TableShipment.SetColumnSpan(BackPanel4, 2);
            resources.ApplyResources(BackPanel4, "BackPanel4");
            BackPanel4.Name = "BackPanel4";
            // 
            // BackPanel1
            // 
            BackPanel1.ClientArea.Controls.Add(ultraGroupBox3);
            BackPanel1.ClientArea.Controls.Add(ultraGroupBox2);
            resources.ApplyResources(BackPanel1, "BackPanel1");
            BackPanel1.Name = "BackPanel1";
            // 
            // ultraGroupBox3
            // 
            ultraGroupBox3.Controls.Add(pictureBox9);
            ultraGroupBox3.Controls.Add(ValReceiverInstruction);
            ultraGroupBox3.Controls.Add(ValReceiverCountry);
            ultraGroupBox3.Controls.Add(ValReceiverZipCodeCity);
            ultraGroupBox3.Controls.Add(ValReceiverAddress1);
            ultraGroupBox3.Controls.Add(ValReceiverMobil);
            ultraGroupBox3.Controls.Add(ValReceiverEmail);
            ultraGroupBox3.Controls.Add(ValReceiverAtt);
            ultraGroupBox3.Controls.Add(ValReceiverName);
            ultraGroupBox3.Controls.Add(TbxReceiverInstruction);
            ultraGroupBox3.Controls.Add(label8);
            ultraGroupBox3.Controls.Add(TbxReceiverMobil);
            ultraGroupBox3.Controls.Add(label102);
            ultraGroupBox3.Controls.Add(TbxReceiverAutoServicePoint);
            ultraGroupBox3.Controls.Add(CbxReceiverCountry);
            ultraGroupBox3.Controls.Add(label17);
            ultraGroupBox3.Controls.Add(TbxReceiverEmail);
            ultraGroupBox3.Controls.Add(label21);
            ultraGroupBox3.Controls.Add(TbxReceiverCity);
            ultraGroupBox3.Controls.Add(TbxReceiverZipCode);
            ultraGroupBox3.Controls.Add(TbxReceiverAddress2);
            ultraGroupBox3.Controls.Add(TbxReceiverAddress1);
            ultraGroupBox3.Controls.Add(TbxReceiverAtt);
            ultraGroupBox3.Controls.Add(TbxReceiverName);
            ultraGroupBox3.Controls.Add(label22);
            ultraGroupBox3.Controls.Add(label23);
            ultraGroupBox3.Controls.Add(label25);
            ultraGroupBox3.Controls.Add(label26);
            ultraGroupBox3.Controls.Add(label27);
            resources.ApplyResources(ultraGroupBox3, "ultraGroupBox3");
            ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // pictureBox9
            // 
            pictureBox9.Image = Properties.Resources.Orange_20x20_2;
            resources.ApplyResources(pictureBox9, "pictureBox9");
            pictureBox9.Name = "pictureBox9";
            pictureBox9.TabStop = false;
            // 
            // ValReceiverInstruction
            // 
            resources.ApplyResources(ValReceiverInstruction, "ValReceiverInstruction");
            ValReceiverInstruction.ForeColor = System.Drawing.Color.Maroon;
            ValReceiverInstruction.Name = "ValReceiverInstruction";
            // 
            // ValReceiverCountry
            // 
            resources.ApplyResources(ValReceiverCountry, "ValReceiverCountry");
            ValReceiverCountry.ForeColor = System.Drawing.Color.Maroon;
            ValReceiverCountry.Name = "ValReceiverCountry";
            // 
            // ValReceiverZipCodeCity
            // 
            resources.ApplyResources(ValReceiverZipCodeCity, "ValReceiverZipCodeCity");
            ValReceiverZipCodeCity.ForeColor = System.Drawing.Color.Maroon;
            ValReceiverZipCodeCity.Name = "ValReceiverZipCodeCity";
            // 
            // ValReceiverAddress1
            // 
            resources.ApplyResources(ValReceiverAddress1, "ValReceiverAddress1");
            ValReceiverAddress1.ForeColor = System.Drawing.Color.Maroon;
            ValReceiverAddress1.Name = "ValReceiverAddress1";
            // 
            // ValReceiverMobil
            // 
            resources.ApplyResources(ValReceiverMobil, "ValReceiverMobil");
            ValReceiverMobil.ForeColor = System.Drawing.Color.Maroon;
            ValReceiverMobil.Name = "ValReceiverMobil";
            // 
            // ValReceiverEmail
            // 
            resources.ApplyResources(ValReceiverEmail, "ValReceiverEmail");
            ValReceiverEmail.ForeColor = System.Drawing.Color.Maroon;
            ValReceiverEmail.Name = "ValReceiverEmail";
            // 
            // ValReceiverAtt
            // 
            resources.ApplyResources(ValReceiverAtt, "ValReceiverAtt");
            ValReceiverAtt.ForeColor = System.Drawing.Color.Maroon;
            ValReceiverAtt.Name = "ValReceiverAtt";
            // 
            // ValReceiverName
            // 
            resources.ApplyResources(ValReceiverName, "ValReceiverName");
            ValReceiverName.ForeColor = System.Drawing.Color.Maroon;
            ValReceiverName.Name = "ValReceiverName";
            // 
            // TbxReceiverInstruction
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            TbxReceiverInstruction.Appearance = appearance1;
            TbxReceiverInstruction.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxReceiverInstruction, "TbxReceiverInstruction");
            TbxReceiverInstruction.Name = "TbxReceiverInstruction";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // TbxReceiverMobil
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            TbxReceiverMobil.Appearance = appearance2;
            TbxReceiverMobil.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxReceiverMobil, "TbxReceiverMobil");
            TbxReceiverMobil.Name = "TbxReceiverMobil";
            // 
            // label102
            // 
            resources.ApplyResources(label102, "label102");
            label102.Name = "label102";
            // 
            // TbxReceiverAutoServicePoint
            // 
            TbxReceiverAutoServicePoint.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            resources.ApplyResources(TbxReceiverAutoServicePoint, "TbxReceiverAutoServicePoint");
            TbxReceiverAutoServicePoint.Name = "TbxReceiverAutoServicePoint";
            // 
            // CbxReceiverCountry
            // 
            CbxReceiverCountry.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            CbxReceiverCountry.Appearance = appearance3;
            CbxReceiverCountry.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            CbxReceiverCountry.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            CbxReceiverCountry.DisplayLayout.Appearance = appearance4;
            CbxReceiverCountry.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            CbxReceiverCountry.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            CbxReceiverCountry.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            CbxReceiverCountry.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            CbxReceiverCountry.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            CbxReceiverCountry.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            CbxReceiverCountry.DisplayLayout.MaxColScrollRegions = 1;
            CbxReceiverCountry.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            CbxReceiverCountry.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            CbxReceiverCountry.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            CbxReceiverCountry.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            CbxReceiverCountry.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            CbxReceiverCountry.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            CbxReceiverCountry.DisplayLayout.Override.CellAppearance = appearance11;
            CbxReceiverCountry.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            CbxReceiverCountry.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            CbxReceiverCountry.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            resources.ApplyResources(appearance13, "appearance13");
            CbxReceiverCountry.DisplayLayout.Override.HeaderAppearance = appearance13;
            CbxReceiverCountry.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            CbxReceiverCountry.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            CbxReceiverCountry.DisplayLayout.Override.RowAppearance = appearance14;
            CbxReceiverCountry.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            CbxReceiverCountry.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            CbxReceiverCountry.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            CbxReceiverCountry.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            CbxReceiverCountry.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            CbxReceiverCountry.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            CbxReceiverCountry.LimitToList = true;
            resources.ApplyResources(CbxReceiverCountry, "CbxReceiverCountry");
            CbxReceiverCountry.Name = "CbxReceiverCountry";
            CbxReceiverCountry.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(CbxReceiverCountry_InitializeLayout);
            CbxReceiverCountry.ValueChanged += new System.EventHandler(CbxReceiverCountry_ValueChanged);
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // TbxReceiverEmail
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            TbxReceiverEmail.Appearance = appearance16;
            TbxReceiverEmail.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxReceiverEmail, "TbxReceiverEmail");
            TbxReceiverEmail.Name = "TbxReceiverEmail";
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // TbxReceiverCity
            // 
            resources.ApplyResources(TbxReceiverCity, "TbxReceiverCity");
            appearance17.BackColor = System.Drawing.Color.White;
            TbxReceiverCity.Appearance = appearance17;
            TbxReceiverCity.BackColor = System.Drawing.Color.White;
            TbxReceiverCity.Name = "TbxReceiverCity";
            // 
            // TbxReceiverZipCode
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            TbxReceiverZipCode.Appearance = appearance18;
            TbxReceiverZipCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxReceiverZipCode, "TbxReceiverZipCode");
            TbxReceiverZipCode.Name = "TbxReceiverZipCode";
            // 
            // TbxReceiverAddress2
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            TbxReceiverAddress2.Appearance = appearance19;
            TbxReceiverAddress2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxReceiverAddress2, "TbxReceiverAddress2");
            TbxReceiverAddress2.Name = "TbxReceiverAddress2";
            // 
            // TbxReceiverAddress1
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            TbxReceiverAddress1.Appearance = appearance20;
            TbxReceiverAddress1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxReceiverAddress1, "TbxReceiverAddress1");
            TbxReceiverAddress1.Name = "TbxReceiverAddress1";
            // 
            // TbxReceiverAtt
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            TbxReceiverAtt.Appearance = appearance21;
            TbxReceiverAtt.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxReceiverAtt, "TbxReceiverAtt");
            TbxReceiverAtt.Name = "TbxReceiverAtt";
            // 
            // TbxReceiverName
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            TbxReceiverName.Appearance = appearance22;
            TbxReceiverName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxReceiverName, "TbxReceiverName");
            TbxReceiverName.Name = "TbxReceiverName";
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            // 
            // ultraGroupBox2
            // 
            ultraGroupBox2.Controls.Add(pictureBox6);
            ultraGroupBox2.Controls.Add(ValSenderCountry);
            ultraGroupBox2.Controls.Add(ValSenderZipCodeCity);
            ultraGroupBox2.Controls.Add(ValSenderAddress1);
            ultraGroupBox2.Controls.Add(ValSenderEmail);
            ultraGroupBox2.Controls.Add(ValSenderName);
            ultraGroupBox2.Controls.Add(CbxSenderCountry);
            ultraGroupBox2.Controls.Add(label40);
            ultraGroupBox2.Controls.Add(TbxSenderEmail);
            ultraGroupBox2.Controls.Add(label103);
            ultraGroupBox2.Controls.Add(TbxSenderCity);
            ultraGroupBox2.Controls.Add(TbxSenderZipCode);
            ultraGroupBox2.Controls.Add(TbxSenderAddress2);
            ultraGroupBox2.Controls.Add(TbxSenderAddress1);
            ultraGroupBox2.Controls.Add(TbxSenderName);
            ultraGroupBox2.Controls.Add(label18);
            ultraGroupBox2.Controls.Add(label19);
            ultraGroupBox2.Controls.Add(label20);
            ultraGroupBox2.Controls.Add(label24);
            resources.ApplyResources(ultraGroupBox2, "ultraGroupBox2");
            ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // pictureBox6
            // 
            pictureBox6.Image = Properties.Resources.Orange_20x20_1;
            resources.ApplyResources(pictureBox6, "pictureBox6");
            pictureBox6.Name = "pictureBox6";
            pictureBox6.TabStop = false;
            // 
            // ValSenderCountry
            // 
            resources.ApplyResources(ValSenderCountry, "ValSenderCountry");
            ValSenderCountry.ForeColor = System.Drawing.Color.Maroon;
            ValSenderCountry.Name = "ValSenderCountry";
            // 
            // ValSenderZipCodeCity
            // 
            resources.ApplyResources(ValSenderZipCodeCity, "ValSenderZipCodeCity");
            ValSenderZipCodeCity.ForeColor = System.Drawing.Color.Maroon;
            ValSenderZipCodeCity.Name = "ValSenderZipCodeCity";
            // 
            // ValSenderAddress1
            // 
            resources.ApplyResources(ValSenderAddress1, "ValSenderAddress1");
            ValSenderAddress1.ForeColor = System.Drawing.Color.Maroon;
            ValSenderAddress1.Name = "ValSenderAddress1";
            // 
            // ValSenderEmail
            // 
            resources.ApplyResources(ValSenderEmail, "ValSenderEmail");
            ValSenderEmail.ForeColor = System.Drawing.Color.Maroon;
            ValSenderEmail.Name = "ValSenderEmail";
            // 
            // ValSenderName
            // 
            resources.ApplyResources(ValSenderName, "ValSenderName");
            ValSenderName.ForeColor = System.Drawing.Color.Maroon;
            ValSenderName.Name = "ValSenderName";
            // 
            // CbxSenderCountry
            // 
            CbxSenderCountry.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColorDisabled = System.Drawing.Color.White;
            appearance23.ForeColor = System.Drawing.Color.Black;
            appearance23.ForeColorDisabled = System.Drawing.Color.Black;
            CbxSenderCountry.Appearance = appearance23;
            CbxSenderCountry.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            CbxSenderCountry.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            CbxSenderCountry.DisplayLayout.Appearance = appearance24;
            CbxSenderCountry.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            CbxSenderCountry.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            CbxSenderCountry.DisplayLayout.GroupByBox.Appearance = appearance25;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            CbxSenderCountry.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
            CbxSenderCountry.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            CbxSenderCountry.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            CbxSenderCountry.DisplayLayout.MaxColScrollRegions = 1;
            CbxSenderCountry.DisplayLayout.MaxRowScrollRegions = 1;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            CbxSenderCountry.DisplayLayout.Override.ActiveCellAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Highlight;
            appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
            CbxSenderCountry.DisplayLayout.Override.ActiveRowAppearance = appearance29;
            CbxSenderCountry.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            CbxSenderCountry.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            CbxSenderCountry.DisplayLayout.Override.CardAreaAppearance = appearance30;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            CbxSenderCountry.DisplayLayout.Override.CellAppearance = appearance31;
            CbxSenderCountry.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            CbxSenderCountry.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            CbxSenderCountry.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            resources.ApplyResources(appearance33, "appearance33");
            CbxSenderCountry.DisplayLayout.Override.HeaderAppearance = appearance33;
            CbxSenderCountry.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            CbxSenderCountry.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            CbxSenderCountry.DisplayLayout.Override.RowAppearance = appearance34;
            CbxSenderCountry.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            CbxSenderCountry.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
            CbxSenderCountry.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            CbxSenderCountry.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            CbxSenderCountry.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            CbxSenderCountry.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            CbxSenderCountry.LimitToList = true;
            resources.ApplyResources(CbxSenderCountry, "CbxSenderCountry");
            CbxSenderCountry.Name = "CbxSenderCountry";
            CbxSenderCountry.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(CbxSenderCountry_InitializeLayout);
            CbxSenderCountry.ValueChanged += new System.EventHandler(CbxSenderCountry_ValueChanged);
            // 
            // label40
            // 
            resources.ApplyResources(label40, "label40");
            label40.Name = "label40";
            // 
            // TbxSenderEmail
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            TbxSenderEmail.Appearance = appearance36;
            TbxSenderEmail.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxSenderEmail, "TbxSenderEmail");
            TbxSenderEmail.Name = "TbxSenderEmail";
            // 
            // label103
            // 
            resources.ApplyResources(label103, "label103");
            label103.Name = "label103";
            // 
            // TbxSenderCity
            // 
            resources.ApplyResources(TbxSenderCity, "TbxSenderCity");
            appearance37.BackColor = System.Drawing.Color.White;
            TbxSenderCity.Appearance = appearance37;
            TbxSenderCity.BackColor = System.Drawing.Color.White;
            TbxSenderCity.Name = "TbxSenderCity";
            // 
            // TbxSenderZipCode
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            TbxSenderZipCode.Appearance = appearance38;
            TbxSenderZipCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxSenderZipCode, "TbxSenderZipCode");
            TbxSenderZipCode.Name = "TbxSenderZipCode";
            // 
            // TbxSenderAddress2
            // 
            appearance39.BackColor = System.Drawing.Color.White;
            TbxSenderAddress2.Appearance = appearance39;
            TbxSenderAddress2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxSenderAddress2, "TbxSenderAddress2");
            TbxSenderAddress2.Name = "TbxSenderAddress2";
            // 
            // TbxSenderAddress1
            // 
            appearance40.BackColor = System.Drawing.Color.White;
            TbxSenderAddress1.Appearance = appearance40;
            TbxSenderAddress1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxSenderAddress1, "TbxSenderAddress1");
            TbxSenderAddress1.Name = "TbxSenderAddress1";
            // 
            // TbxSenderName
            // 
            appearance41.BackColor = System.Drawing.Color.White;
            TbxSenderName.Appearance = appearance41;
            TbxSenderName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxSenderName, "TbxSenderName");
            TbxSenderName.Name = "TbxSenderName";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // BackPanel6
            // 
            resources.ApplyResources(BackPanel6, "BackPanel6");
            BackPanel6.Name = "BackPanel6";
            // 
            // BackPanel2
            // 
            BackPanel2.ClientArea.Controls.Add(ultraGroupBox1);
            resources.ApplyResources(BackPanel2, "BackPanel2");
            BackPanel2.Name = "BackPanel2";
            // 
            // ultraGroupBox1
            // 
            ultraGroupBox1.Controls.Add(pictureBox1);
            ultraGroupBox1.Controls.Add(CbxShipmondoPrint);
            ultraGroupBox1.Controls.Add(CbxCarrier);
            ultraGroupBox1.Controls.Add(label239);
            ultraGroupBox1.Controls.Add(label4);
            ultraGroupBox1.Controls.Add(CbxOwnAgreement);
            ultraGroupBox1.Controls.Add(LvShipmondoPrintAt);
            ultraGroupBox1.Controls.Add(CbxProductCode);
            ultraGroupBox1.Controls.Add(CbxLabelFormat);
            ultraGroupBox1.Controls.Add(label1);
            ultraGroupBox1.Controls.Add(label32);
            ultraGroupBox1.Controls.Add(label2);
            ultraGroupBox1.Controls.Add(LvServiceCode);
            resources.ApplyResources(ultraGroupBox1, "ultraGroupBox1");
            ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.Orange_20x20_3;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // CbxShipmondoPrint
            // 
            CbxShipmondoPrint.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            resources.ApplyResources(CbxShipmondoPrint, "CbxShipmondoPrint");
            CbxShipmondoPrint.Name = "CbxShipmondoPrint";
            // 
            // CbxCarrier
            // 
            appearance42.BackColor = System.Drawing.Color.White;
            CbxCarrier.Appearance = appearance42;
            CbxCarrier.BackColor = System.Drawing.Color.White;
            CbxCarrier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(CbxCarrier, "CbxCarrier");
            CbxCarrier.Name = "CbxCarrier";
            CbxCarrier.Nullable = false;
            CbxCarrier.AfterCloseUp += new System.EventHandler(CbxCarrier_ValueChanged);
            CbxCarrier.ValueChanged += new System.EventHandler(CbxCarrier_ValueChanged);
            // 
            // label239
            // 
            resources.ApplyResources(label239, "label239");
            label239.Name = "label239";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // CbxOwnAgreement
            // 
            CbxOwnAgreement.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            resources.ApplyResources(CbxOwnAgreement, "CbxOwnAgreement");
            CbxOwnAgreement.Name = "CbxOwnAgreement";
            CbxOwnAgreement.CheckedChanged += new System.EventHandler(CbxOwnAgreement_CheckedChanged);
            // 
            // LvShipmondoPrintAt
            // 
            LvShipmondoPrintAt.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(LvShipmondoPrintAt, "LvShipmondoPrintAt");
            LvShipmondoPrintAt.Name = "LvShipmondoPrintAt";
            LvShipmondoPrintAt.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            LvShipmondoPrintAt.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            // 
            // CbxProductCode
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            CbxProductCode.Appearance = appearance43;
            CbxProductCode.BackColor = System.Drawing.Color.White;
            CbxProductCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(CbxProductCode, "CbxProductCode");
            CbxProductCode.Name = "CbxProductCode";
            CbxProductCode.Nullable = false;
            CbxProductCode.ValueChanged += new System.EventHandler(CbxProductCode_ValueChanged);
            // 
            // CbxLabelFormat
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            CbxLabelFormat.Appearance = appearance44;
            CbxLabelFormat.BackColor = System.Drawing.Color.White;
            CbxLabelFormat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "a4_pdf";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            valueListItem6.DataValue = "10x19_pdf";
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            valueListItem7.DataValue = "png";
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = "zpl";
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            CbxLabelFormat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8});
            resources.ApplyResources(CbxLabelFormat, "CbxLabelFormat");
            CbxLabelFormat.Name = "CbxLabelFormat";
            CbxLabelFormat.Nullable = false;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label32
            // 
            resources.ApplyResources(label32, "label32");
            label32.Name = "label32";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // LvServiceCode
            // 
            LvServiceCode.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(LvServiceCode, "LvServiceCode");
            LvServiceCode.Name = "LvServiceCode";
            LvServiceCode.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            LvServiceCode.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            // 
            // BackPanel3
            // 
            BackPanel3.ClientArea.Controls.Add(ultraGroupBox4);
            BackPanel3.ClientArea.Controls.Add(ultraGroupBox5);
            resources.ApplyResources(BackPanel3, "BackPanel3");
            BackPanel3.Name = "BackPanel3";
            // 
            // ultraGroupBox4
            // 
            ultraGroupBox4.Controls.Add(pictureBox4);
            ultraGroupBox4.Controls.Add(ValParcelContent);
            ultraGroupBox4.Controls.Add(ValParcelWeightInGram);
            ultraGroupBox4.Controls.Add(ValParcelWidth);
            ultraGroupBox4.Controls.Add(ValParcelLength);
            ultraGroupBox4.Controls.Add(ValParcelHeight);
            ultraGroupBox4.Controls.Add(ValParcelQuantity);
            ultraGroupBox4.Controls.Add(ValParcelPackageType);
            ultraGroupBox4.Controls.Add(TbxParcelContent);
            ultraGroupBox4.Controls.Add(label6);
            ultraGroupBox4.Controls.Add(label13);
            ultraGroupBox4.Controls.Add(BtnAddParcel);
            ultraGroupBox4.Controls.Add(TbxParcelWeightInGram);
            ultraGroupBox4.Controls.Add(label7);
            ultraGroupBox4.Controls.Add(CbxParcelPackageType);
            ultraGroupBox4.Controls.Add(TbxParcelHeight);
            ultraGroupBox4.Controls.Add(TbxParcelWidth);
            ultraGroupBox4.Controls.Add(TbxParcelQuantity);
            ultraGroupBox4.Controls.Add(TbxParcelLength);
            ultraGroupBox4.Controls.Add(label9);
            ultraGroupBox4.Controls.Add(label10);
            ultraGroupBox4.Controls.Add(label11);
            ultraGroupBox4.Controls.Add(label12);
            ultraGroupBox4.Controls.Add(TbxParcelName);
            ultraGroupBox4.Controls.Add(label5);
            resources.ApplyResources(ultraGroupBox4, "ultraGroupBox4");
            ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // pictureBox4
            // 
            pictureBox4.Image = Properties.Resources.Orange_20x20_4;
            resources.ApplyResources(pictureBox4, "pictureBox4");
            pictureBox4.Name = "pictureBox4";
            pictureBox4.TabStop = false;
            // 
            // ValParcelContent
            // 
            resources.ApplyResources(ValParcelContent, "ValParcelContent");
            ValParcelContent.ForeColor = System.Drawing.Color.Maroon;
            ValParcelContent.Name = "ValParcelContent";
            // 
            // ValParcelWeightInGram
            // 
            resources.ApplyResources(ValParcelWeightInGram, "ValParcelWeightInGram");
            ValParcelWeightInGram.ForeColor = System.Drawing.Color.Maroon;
            ValParcelWeightInGram.Name = "ValParcelWeightInGram";
            // 
            // ValParcelWidth
            // 
            resources.ApplyResources(ValParcelWidth, "ValParcelWidth");
            ValParcelWidth.ForeColor = System.Drawing.Color.Maroon;
            ValParcelWidth.Name = "ValParcelWidth";
            // 
            // ValParcelLength
            // 
            resources.ApplyResources(ValParcelLength, "ValParcelLength");
            ValParcelLength.ForeColor = System.Drawing.Color.Maroon;
            ValParcelLength.Name = "ValParcelLength";
            // 
            // ValParcelHeight
            // 
            resources.ApplyResources(ValParcelHeight, "ValParcelHeight");
            ValParcelHeight.ForeColor = System.Drawing.Color.Maroon;
            ValParcelHeight.Name = "ValParcelHeight";
            // 
            // ValParcelQuantity
            // 
            resources.ApplyResources(ValParcelQuantity, "ValParcelQuantity");
            ValParcelQuantity.ForeColor = System.Drawing.Color.Maroon;
            ValParcelQuantity.Name = "ValParcelQuantity";
            // 
            // ValParcelPackageType
            // 
            resources.ApplyResources(ValParcelPackageType, "ValParcelPackageType");
            ValParcelPackageType.ForeColor = System.Drawing.Color.Maroon;
            ValParcelPackageType.Name = "ValParcelPackageType";
            // 
            // TbxParcelContent
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            TbxParcelContent.Appearance = appearance45;
            TbxParcelContent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxParcelContent, "TbxParcelContent");
            TbxParcelContent.Name = "TbxParcelContent";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // BtnAddParcel
            // 
            appearance46.StyleResourceName = "btn_blue_120_40";
            BtnAddParcel.Appearance = appearance46;
            resources.ApplyResources(BtnAddParcel, "BtnAddParcel");
            BtnAddParcel.Name = "BtnAddParcel";
            BtnAddParcel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnAddParcel.Click += new System.EventHandler(BtnAddParcel_Click);
            // 
            // TbxParcelWeightInGram
            // 
            resources.ApplyResources(appearance47, "appearance47");
            TbxParcelWeightInGram.Appearance = appearance47;
            resources.ApplyResources(TbxParcelWeightInGram, "TbxParcelWeightInGram");
            TbxParcelWeightInGram.MinValue = 0;
            TbxParcelWeightInGram.Name = "TbxParcelWeightInGram";
            TbxParcelWeightInGram.Nullable = true;
            TbxParcelWeightInGram.NullText = "0";
            TbxParcelWeightInGram.PromptChar = ' ';
            TbxParcelWeightInGram.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // CbxParcelPackageType
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            CbxParcelPackageType.Appearance = appearance48;
            CbxParcelPackageType.BackColor = System.Drawing.Color.White;
            CbxParcelPackageType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            CbxParcelPackageType.LimitToList = true;
            resources.ApplyResources(CbxParcelPackageType, "CbxParcelPackageType");
            CbxParcelPackageType.Name = "CbxParcelPackageType";
            // 
            // TbxParcelHeight
            // 
            resources.ApplyResources(TbxParcelHeight, "TbxParcelHeight");
            TbxParcelHeight.MaxValue = 100;
            TbxParcelHeight.MinValue = 0;
            TbxParcelHeight.Name = "TbxParcelHeight";
            TbxParcelHeight.PromptChar = ' ';
            TbxParcelHeight.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // TbxParcelWidth
            // 
            resources.ApplyResources(TbxParcelWidth, "TbxParcelWidth");
            TbxParcelWidth.MaxValue = 100;
            TbxParcelWidth.MinValue = 0;
            TbxParcelWidth.Name = "TbxParcelWidth";
            TbxParcelWidth.PromptChar = ' ';
            TbxParcelWidth.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // TbxParcelQuantity
            // 
            resources.ApplyResources(TbxParcelQuantity, "TbxParcelQuantity");
            TbxParcelQuantity.MaxValue = 100;
            TbxParcelQuantity.MinValue = 1;
            TbxParcelQuantity.Name = "TbxParcelQuantity";
            TbxParcelQuantity.NullText = "1";
            TbxParcelQuantity.PromptChar = ' ';
            TbxParcelQuantity.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            TbxParcelQuantity.Value = 1;
            // 
            // TbxParcelLength
            // 
            resources.ApplyResources(TbxParcelLength, "TbxParcelLength");
            TbxParcelLength.MaxValue = 100;
            TbxParcelLength.MinValue = 0;
            TbxParcelLength.Name = "TbxParcelLength";
            TbxParcelLength.PromptChar = ' ';
            TbxParcelLength.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // TbxParcelName
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            TbxParcelName.Appearance = appearance49;
            TbxParcelName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(TbxParcelName, "TbxParcelName");
            TbxParcelName.Name = "TbxParcelName";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // ultraGroupBox5
            // 
            ultraGroupBox5.Controls.Add(pictureBox2);
            ultraGroupBox5.Controls.Add(BtnSendRequest);
            ultraGroupBox5.Controls.Add(ValParcels);
            resources.ApplyResources(ultraGroupBox5, "ultraGroupBox5");
            ultraGroupBox5.Name = "ultraGroupBox5";
            // 
            // pictureBox2
            // 
            pictureBox2.Image = Properties.Resources.Orange_20x20_5;
            resources.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            // 
            // BtnSendRequest
            // 
            appearance50.StyleResourceName = "btn_green_120_40";
            BtnSendRequest.Appearance = appearance50;
            resources.ApplyResources(BtnSendRequest, "BtnSendRequest");
            BtnSendRequest.Name = "BtnSendRequest";
            BtnSendRequest.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            BtnSendRequest.Click += new System.EventHandler(BtnSendRequest_Click);
            // 
            // ValParcels
            // 
            resources.ApplyResources(ValParcels, "ValParcels");
            ValParcels.ForeColor = System.Drawing.Color.Maroon;
            ValParcels.Name = "ValParcels";
            // 
            // ultraPanel1
            // 
            ultraPanel1.ClientArea.Controls.Add(GridParcel);
            resources.ApplyResources(ultraPanel1, "ultraPanel1");
            ultraPanel1.Name = "ultraPanel1";
            // 
            // GridParcel
            // 
            GridParcel.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            GridParcel.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridParcel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridParcel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridParcel.DisplayLayout.GroupByBox.Hidden = true;
            GridParcel.DisplayLayout.MaxColScrollRegions = 1;
            GridParcel.DisplayLayout.MaxRowScrollRegions = 1;
            GridParcel.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            GridParcel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            GridParcel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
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
            GridParcel.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridParcel_ClickCellButton);
            // 
            // ultraPanel2
            // 
            resources.ApplyResources(ultraPanel2, "ultraPanel2");
            ultraPanel2.Name = "ultraPanel2";
            // 
            // ToolTipManager
            // 
            ToolTipManager.ContainingControl = this;
            // 
            // AddShipment
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(PnlMain);
            KeyPreview = true;
            Name = "AddShipment";
            Load += new System.EventHandler(AddShipment_Load);
            PnlMain.ClientArea.ResumeLayout(false);
            PnlMain.ResumeLayout(false);
            TableShipment.ResumeLayout(false);
            BackPanel4.ResumeLayout(false);
            BackPanel1.ClientArea.ResumeLayout(false);
            BackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox3)).EndInit();
            ultraGroupBox3.ResumeLayout(false);
            ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverInstruction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverMobil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverAutoServicePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxReceiverCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxReceiverName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox2)).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxSenderCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxSenderName)).EndInit();
            BackPanel6.ResumeLayout(false);
            BackPanel2.ClientArea.ResumeLayout(false);
            BackPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox1)).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxShipmondoPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxOwnAgreement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LvShipmondoPrintAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxProductCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxLabelFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LvServiceCode)).EndInit();
            BackPanel3.ClientArea.ResumeLayout(false);
            BackPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox4)).EndInit();
            ultraGroupBox4.ResumeLayout(false);
            ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelWeightInGram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbxParcelPackageType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TbxParcelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraGroupBox5)).EndInit();
            ultraGroupBox5.ResumeLayout(false);
            ultraGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GridParcel)).EndInit();
            ultraPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion --- Designer ---
    }
}
