/*
 * Collects a whole-number quantity and a storage location in a dialog. On load it attaches integer
 * validation to the quantity box, fills the combo with all locations, and preselects either the
 * location given to the constructor or the default from the inventory settings. Each rejected
 * quantity resets the box to "1" and selects the text so the user can retype it. The combo's
 * layout shows only the location name column.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;


#endregion

namespace Landaro.Produktion
{
	public partial class FaerdigmeldStyklistePrompt : Form
	{
		public FaerdigmeldStyklistePrompt()
		{
			InitializeComponent();
			// -1 marks that no location was given, so Load falls back to the default location.
			_location_id = -1;
		}


		public FaerdigmeldStyklistePrompt(int _location_id_parm)
		{
			InitializeComponent();
			_location_id = _location_id_parm;
		}

		public UltraCombo cbLokation;
		public int _location_id = 0;

		private void FaerdigmeldStyklistePrompt_Load(object sender, EventArgs e)
		{
			ValidatorAntal.SetValidationSettings(tbAntalFaerdig, CreateOperatorCondition(tbAntalFaerdig));

			// The settings must be loaded here, before default_location is read at the end of
			// Load.
			inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
			using (db_conn d = new db_conn())
			{
				DataTable data_lokationer = db_inven_locations_func.get_all_inven_locations(d.da);

				cbLokation.DataSource = data_lokationer;
				cbLokation.DisplayMember = "LocationName";
				cbLokation.ValueMember = "id";
			}

			// Only a positive id counts as a preset location; 0 or -1 selects the default
			// location.
			if (this._location_id > 0)
				cbLokation.Value = this._location_id;
			else
				cbLokation.Value = inventory_settings.default_location;
		}

		private ValidationSettings CreateOperatorCondition(Control theControl)
		{
			// The validator's per-control settings are changed in place: the box must hold an int
			// in its Text, shows an image on error and keeps focus until the entry is valid.
			ValidationSettings vs = ValidatorAntal.GetValidationSettings(theControl);
			vs.NotificationSettings.Action = NotificationAction.Image;
			vs.DataType = typeof (int);
			vs.IsRequired = true;
			vs.RetainFocusOnError = true;
			vs.ValidationPropertyName = "Text";

			return vs;
		}

		private void ValidatorAntal_Validating(object sender, ValidatingEventArgs e)
		{
			if (e.Status == ValidationStatus.InvalidType)
			{
				e.IsValid = false;
				e.ValidationSettings.NotificationSettings.Caption = "Værdi skal være heltal!";
				e.ValidationSettings.NotificationSettings.Text = "Ulovlig antal, uden decimal";
                tbAntalFaerdig.Text = "1";
				tbAntalFaerdig.SelectAll();
			}
			else if (e.Status == ValidationStatus.NullOrEmpty)
			{
				e.IsValid = false;
				e.ValidationSettings.NotificationSettings.Caption = "Værdi skal udfyldes!";
				e.ValidationSettings.NotificationSettings.Text = "Dette felt skal være udfyldt med en værdi";
                tbAntalFaerdig.Text = "1";
				tbAntalFaerdig.SelectAll();
			}
			else if (e.Value.ToString().StartsWith("0") || ToolLib.ToolCase.IsNumeric(e.Value.ToString()) == false)
			{
				e.IsValid = false;
				e.ValidationSettings.NotificationSettings.Caption = "Værdi skal være <> 0!";
				e.ValidationSettings.NotificationSettings.Text = "Ulovlig antal";
                tbAntalFaerdig.Text = "1";
				tbAntalFaerdig.SelectAll();
			}
		}

		private void cbLokation_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			int i = 0;
			this.cbLokation.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			this.cbLokation.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

			UltraGridBand band = e.Layout.Bands[0];
			// Every column is hidden first, so only LocationName is shown again below.
			for (int j = 0; j <= band.Columns.Count - 1; j++)
			{
				band.Columns[j].Hidden = true;
			}

			// i becomes 1 here, so LocationName takes visible position 1.
			i++;
			band.Columns["LocationName"].Header.Caption = "Lagersted";
			band.Columns["LocationName"].Width = 180;
			band.Columns["LocationName"].Header.VisiblePosition = i;
			band.Columns["LocationName"].Hidden = false;

			band.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;

			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
			e.Layout.Bands[0].ColHeadersVisible = false;
		}
	}
}
