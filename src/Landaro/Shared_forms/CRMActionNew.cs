/*
 * Dialog for creating a CRM action or editing an existing one, with an optional linked address
 * shown read-only. The constructor stores the current employee id and, in the three-argument form,
 * the id of the action to edit. Load then runs GetData, which binds the lookup combos and, when
 * the action table holds exactly one row, copies the stored action and its address into the
 * controls. OK and the text fields stay disabled until an action type is picked or an existing
 * action is loaded. Ctrl+A opens an address picker for the contact described by the public _Crm
 * fields and refills the address group. OK only closes the dialog: nothing is written to the
 * database here, and the values stay in the controls, several of them public, and in _adresse_id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;

namespace Landaro.Shared_forms
{
    public partial class CRMActionNew : Form
    {
        /// <summary>
        /// CRM Action new
        /// </summary>
        /// <param name="_ID_activity">ActivityID Telefon , mail , fax osv</param>
        /// <param name="_ID_medarbejder">Medarbejderid</param>
        public CRMActionNew(int _ID_activity, int _ID_medarbejder)
        {
            // Designer setup must run before styling, because StyleLayout walks the control tree
            // that InitializeComponent builds.
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);

            // _CRMActions_ID stays 0 here, so GetData fetches an empty CRMActions table instead of
            // an existing action and the form opens in new-action state.
            _medarbejderId = _ID_medarbejder;
        }

        public CRMActionNew(int _ID_activity, int _ID_medarbejder, int _ID_CRMActions)
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);

            _medarbejderId = _ID_medarbejder;
            // A positive id makes GetData load that action and prefill the form from it.
            _CRMActions_ID = _ID_CRMActions;
        }

        /// <summary>
        /// Only its type and integer value are used, to build the address-type list and choose its
        /// initial row.
        /// </summary>
        AddresseTypes _AddresseTypes;
        /// <summary>
        /// Holds either the loaded action (one row) or an empty CRMActions table; both GetData and
        /// cbActionType_AfterCloseUp use its row count to tell an edit from a new action.
        /// </summary>
        public DataTable _dtActions = new DataTable();
        private DataTable _dtActions_adress = new DataTable();
        /// <summary>
        /// Bound to cbActionType; cbActionType_AfterCloseUp reads the CreateDoc flag from it by the
        /// combo's selected index.
        /// </summary>
        private DataTable _dtActionsTypes = new DataTable();
        /// <summary>
        /// Both the created-by and modified-by combos bind to this table, but GetData never fills
        /// it, so it must hold Id/Name rows before the form loads or those combos show no names.
        /// </summary>
        public DataTable _dtMedarbejder = new DataTable();
        private DataTable _dtAdresseTypes = new DataTable();
        private DataTable _dt_job_title = new DataTable();


        /// <summary>
        /// Id of the employee using the dialog; it becomes modified-by on a loaded action and
        /// created-by on a new one.
        /// </summary>
        private int _medarbejderId;
        private int _CRMActions_ID;
        /// <summary>
        /// Set whenever an address is copied into the form, from the stored action or from the
        /// Ctrl+A picker; it stays 0 if no address was linked.
        /// </summary>
        public int _adresse_id = 0;

        /// <summary>
        /// Ctrl+A does nothing while this is 0 or less; for type "E" it is also the key passed to
        /// the address picker.
        /// </summary>
        public int _CrmContactsId = 0;
        /// <summary>
        /// Expected to be "E", "D" or "K", mapped to the address sources "crm", "debitor" and
        /// "kreditor"; any other value links no picker and sends an empty source to the address
        /// lookup.
        /// </summary>
        public string _CrmContactType = "";
        /// <summary>
        /// Key for the address picker when the contact type is "D" or "K".
        /// </summary>
        public string _CrmDebitorNo = "";

        private void CRMActionNew_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees Ctrl+A even while a child editor has
            // focus.
            this.KeyPreview = true;
            GetData();
        }

        private void GetData()
        {
            // One connection serves every lookup below and is released when the block ends.
            using (db_conn sql = new db_conn())
            {
                _dtActions = new DataTable();
                // Ids of 0 or less take the empty-table branch, so the form opens as a new action.
                if (_CRMActions_ID > 0) _dtActions = db_CRM_func.get_CRM_actions_by_id(_CRMActions_ID, sql.da);
                else _dtActions = db_get_empty_tables_func.get_empty_table(sql.da, "CRMActions");

                _dtActionsTypes = db_CRM_func.get_CRM_action_types(sql.da);
                cbActionType.DataSource = _dtActionsTypes;
                cbActionType.DisplayMember = "Text";
                cbActionType.ValueMember = "Id";

                // The two user combos share one table; they are disabled and read-only and only
                // display the Ids set further down.
                cbCreatedBy.DataSource = _dtMedarbejder;
                cbCreatedBy.DisplayMember = "Name";
                cbCreatedBy.ValueMember = "Id";

                cbModifiedBy.DataSource = _dtMedarbejder;
                cbModifiedBy.DisplayMember = "Name";
                cbModifiedBy.ValueMember = "Id";

                _AddresseTypes = new AddresseTypes();
                _dtAdresseTypes = SystemEnums.EnumToDataTable(_AddresseTypes.GetType());
                cbAddresseTypes.DataSource = _dtAdresseTypes;
                cbAddresseTypes.DisplayMember = "Description";
                cbAddresseTypes.ValueMember = "ID";
                // Pre-selects the row whose index equals the integer value of a
                // default-constructed AddresseTypes.
                cbAddresseTypes.SelectedIndex = (int)_AddresseTypes;

                _dt_job_title = new DataTable();
                _dt_job_title = db_addresses_func.get_all_job_title(sql.da);
                cb_job_title_id.DataSource = _dt_job_title;
                cb_job_title_id.DisplayMember = "job_title";
                cb_job_title_id.ValueMember = "id";
                // Index -1 leaves the job title empty until an address supplies one.
                cb_job_title_id.SelectedIndex = -1;

                DataTable dt_Country = new DataTable();
                dt_Country = db_addresses_func.get_active_countries(sql.da);
                eLand.DataSource = dt_Country;
                eLand.DisplayMember = "Name";
                eLand.ValueMember = "Country_ShortName";

                // Clearing both dates means a new action shows no stamps until a type is picked.
                tbCreatedDate.Value = null;
                tbModifiedDate.Value = null;


                // The prefill runs only for exactly one row; any other count leaves OK and the
                // text fields disabled until cbActionType_AfterCloseUp enables them.
                if (_dtActions.Rows.Count == 1)
                {
                    int MedarbejderId = 0;
                    if (_dtActions.Rows[0]["MedarbejderId"] != DBNull.Value)
                    {
                        // TryParse writes 0 on failure, so an unreadable id behaves like a missing
                        // one.
                        int.TryParse(_dtActions.Rows[0]["MedarbejderId"].ToString(), out MedarbejderId);
                    }

                    int AddresseId = 0;
                    if (_dtActions.Rows[0]["addresse_id"] != DBNull.Value)
                    {
                        int.TryParse(_dtActions.Rows[0]["addresse_id"].ToString(), out AddresseId);
                    }

                    // A null Created falls back to today, but a value that fails to parse becomes
                    // DateTime.MinValue, because TryParse resets its out argument on failure.
                    DateTime Created = DateTime.Today;
                    if (_dtActions.Rows[0]["Created"] != DBNull.Value)
                    {
                        DateTime.TryParse(_dtActions.Rows[0]["Created"].ToString(), out Created);
                    }


                    tbCreatedDate.Value = Created;
                    // Opening an existing action always marks it as modified today by the current
                    // employee, even if the user then cancels.
                    tbModifiedDate.Value = DateTime.Today;
                    cbModifiedBy.Value = _medarbejderId;
                    cbCreatedBy.Value = MedarbejderId;
                    // The raw column value is assigned, so an action type id missing from
                    // _dtActionsTypes leaves the combo without a selection.
                    cbActionType.Value = _dtActions.Rows[0]["CRMActionTypeId"];
                    tbTekst.Text = _dtActions.Rows[0]["Text"].ToString();
                    tbBeskrivelse.Text = _dtActions.Rows[0]["Notat"].ToString();

                    // A stored address id of 0 or an unparsable one skips the address lookup, and
                    // the address group stays empty.
                    if (AddresseId > 0)
                    {
                        string ACType = "";
                        if (_CrmContactType == "E") ACType = "crm";
                        if (_CrmContactType == "D") ACType = "debitor";
                        if (_CrmContactType == "K") ACType = "kreditor";

                        // The lookup is keyed by the stored address id plus the source table
                        // chosen from the contact type, e.g. type "D" with id 42 queries "debitor"
                        // for address 42.
                        DataTable dt_contactinfo = db_addresses_func.get_addresse_by_id(AddresseId.ToString(), ACType, sql.da);
                        try
                        {
                            // Fields are copied only when the lookup returns exactly one row;
                            // otherwise the group stays blank and _adresse_id keeps its value.
                            if (dt_contactinfo.Rows.Count == 1)
                            {
                                tbTitle.Text = dt_contactinfo.Rows[0]["title"].ToString();
                                tb_adress_name.Text = dt_contactinfo.Rows[0]["name"].ToString();
                                tb_adress_att.Text = dt_contactinfo.Rows[0]["att"].ToString();
                                cbAddresseTypes.Value = dt_contactinfo.Rows[0]["addresseType"].ToString();
                                cb_job_title_id.Value = dt_contactinfo.Rows[0]["job_title_id"].ToString();
                                eAdresse1.Text = dt_contactinfo.Rows[0]["addr_1"].ToString();
                                eAdresse2.Text = dt_contactinfo.Rows[0]["addr_2"].ToString();
                                ePostNr.Text = dt_contactinfo.Rows[0]["zipcode"].ToString();
                                eBynavn.Text = dt_contactinfo.Rows[0]["city"].ToString();
                                // eLand is set through its text, which shows the country name as
                                // the address returns it rather than selecting by short-name
                                // value.
                                eLand.Text = dt_contactinfo.Rows[0]["country"].ToString();
                                eTelefon.Text = dt_contactinfo.Rows[0]["phone"].ToString();
                                eMobil.Text = dt_contactinfo.Rows[0]["mobil"].ToString();
                                eEmail.Text = dt_contactinfo.Rows[0]["email"].ToString();
                                eHjemmeside.Text = dt_contactinfo.Rows[0]["homepage"].ToString();

                                int _addresse_id = 0;
                                // The id comes from the returned row rather than the stored one; a
                                // failed parse sets 0.
                                int.TryParse(dt_contactinfo.Rows[0]["addresse_id"].ToString(), out _addresse_id);
                                _adresse_id = _addresse_id;

                            }
                        }
                        catch
                        {
                        }
                    }

                    // A loaded action already has a type, so it gets the same enabled state that
                    // choosing a type gives a new one.
                    buOk.Enabled = true;
                    tbTekst.Enabled = true;
                    tbBeskrivelse.Enabled = true;
                    tbTekst.Focus();
                }
            }
        }

        /// <summary>
        /// Picking a type unlocks OK and the text fields and stamps the current employee and time
        /// as creator for a new action; a loaded action keeps its creator.
        /// </summary>
        private void cbActionType_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                if (cbActionType.SelectedIndex >= 0)
                {
                    // SelectedIndex is used directly as a row index into _dtActionsTypes, so the
                    // list must keep the table's row order. A bool true prints as "True",
                    // lower-cased to "true", and checks the box; a DBNull prints as an empty
                    // string and clears it.
                    cbDocYesNo.Checked = _dtActionsTypes.Rows[cbActionType.SelectedIndex]["CreateDoc"].ToString().ToLower() == "true" ? true : false;

                    buOk.Enabled = true;
                    tbTekst.Enabled = true;
                    tbBeskrivelse.Enabled = true;

                    // Only a new action (anything but a single loaded row) gets a creator stamp;
                    // picking another type again re-stamps it with the current time.
                    if (_dtActions.Rows.Count != 1)
                    {
                        cbCreatedBy.Value = _medarbejderId;
                        tbCreatedDate.Value = DateTime.Now;
                    }

                    tbTekst.Focus();
                }
            }
            catch { }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // buOk carries no DialogResult of its own, so the handler sets OK before closing;
            // Fortryd closes with Cancel through its designer setting.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cbSetNextFollowup_CheckedChanged(object sender, EventArgs e)
        {
            // The follow-up date and time editors accept input only while the box is checked.
            if (cbSetNextFollowup.Checked)
            {
                tbTimeStart.ReadOnly = false;
                tbNextkontakt.ReadOnly = false;
            }
            else
                if (!cbSetNextFollowup.Checked)
            {
                tbTimeStart.ReadOnly = true;
                tbNextkontakt.ReadOnly = true;
            }
        }

        private void CRMActionNew_KeyDown(object sender, KeyEventArgs e)
        {
            // The form title of the address group asks for Ctrl+A; the shortcut is caught here
            // thanks to KeyPreview.
            if (e.Control && e.KeyCode == Keys.A)
            {
                // The connection stays open while the picker dialog is shown, and the address
                // lookup afterwards uses it.
                using (db_conn sql = new db_conn())
                {
                    if (_CrmContactsId > 0)
                    {
                        if (_CrmContactType == "E")
                        {
                            // Type "E" looks up addresses by the CRM contact id, while "D" and "K"
                            // use _CrmDebitorNo.
                            AddressesForm _form = new AddressesForm(_CrmContactsId.ToString(), "crm", -1);
                            // Only an OK result from the picker changes the form; cancelling
                            // leaves the current address and _adresse_id unchanged.
                            if (_form.ShowDialog() == DialogResult.OK)
                            {
                                if (_form.GridAddresses.ActiveRow != null)
                                {
                                    // The picked row's addresse_id is reloaded through
                                    // get_addresse_by_id, so the form shows the stored record
                                    // rather than the grid's cells.
                                    string ACID = _form.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString();
                                    DataTable dt_contactinfo = db_addresses_func.get_addresse_by_id(ACID, "crm", sql.da);
                                    try
                                    {
                                        if (dt_contactinfo.Rows.Count == 1)
                                        {
                                            tbTitle.Text = dt_contactinfo.Rows[0]["title"].ToString();
                                            tb_adress_name.Text = dt_contactinfo.Rows[0]["name"].ToString();
                                            tb_adress_att.Text = dt_contactinfo.Rows[0]["att"].ToString();
                                            cbAddresseTypes.Value = dt_contactinfo.Rows[0]["addresseType"].ToString();
                                            cb_job_title_id.Value = dt_contactinfo.Rows[0]["job_title_id"].ToString();
                                            eAdresse1.Text = dt_contactinfo.Rows[0]["addr_1"].ToString();
                                            eAdresse2.Text = dt_contactinfo.Rows[0]["addr_2"].ToString();
                                            ePostNr.Text = dt_contactinfo.Rows[0]["zipcode"].ToString();
                                            eBynavn.Text = dt_contactinfo.Rows[0]["city"].ToString();
                                            eLand.Text = dt_contactinfo.Rows[0]["country"].ToString();
                                            eTelefon.Text = dt_contactinfo.Rows[0]["phone"].ToString();
                                            eMobil.Text = dt_contactinfo.Rows[0]["mobil"].ToString();
                                            eEmail.Text = dt_contactinfo.Rows[0]["email"].ToString();
                                            eHjemmeside.Text = dt_contactinfo.Rows[0]["homepage"].ToString();

                                            int _addresse_id = 0;
                                            int.TryParse(dt_contactinfo.Rows[0]["addresse_id"].ToString(), out _addresse_id);
                                            _adresse_id = _addresse_id;
                                        }
                                    }
                                    catch
                                    {
                                    }

                                }
                                else
                                {
                                    // Shown when the picker returns OK with no active row in its
                                    // grid.
                                    LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            // The picker is disposed on every path through this branch, whatever
                            // its result.
                            _form.Dispose();
                        }
                        else if (_CrmContactType == "D")
                        {
                            // Debitor addresses are keyed by the debitor number, not by
                            // _CrmContactsId, even though the id must still be positive to get
                            // here.
                            AddressesForm _form = new AddressesForm(_CrmDebitorNo, "debitor", -1);
                            if (_form.ShowDialog() == DialogResult.OK)
                            {
                                if (_form.GridAddresses.ActiveRow != null)
                                {
                                    string ACID = _form.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString();
                                    // Same copy as the CRM branch, but the address is read from
                                    // the "debitor" source.
                                    DataTable dt_contactinfo = db_addresses_func.get_addresse_by_id(ACID, "debitor", sql.da);
                                    try
                                    {
                                        if (dt_contactinfo.Rows.Count == 1)
                                        {
                                            tbTitle.Text = dt_contactinfo.Rows[0]["title"].ToString();
                                            tb_adress_name.Text = dt_contactinfo.Rows[0]["name"].ToString();
                                            tb_adress_att.Text = dt_contactinfo.Rows[0]["att"].ToString();
                                            cbAddresseTypes.Value = dt_contactinfo.Rows[0]["addresseType"].ToString();
                                            cb_job_title_id.Value = dt_contactinfo.Rows[0]["job_title_id"].ToString();
                                            eAdresse1.Text = dt_contactinfo.Rows[0]["addr_1"].ToString();
                                            eAdresse2.Text = dt_contactinfo.Rows[0]["addr_2"].ToString();
                                            ePostNr.Text = dt_contactinfo.Rows[0]["zipcode"].ToString();
                                            eBynavn.Text = dt_contactinfo.Rows[0]["city"].ToString();
                                            eLand.Text = dt_contactinfo.Rows[0]["country"].ToString();
                                            eTelefon.Text = dt_contactinfo.Rows[0]["phone"].ToString();
                                            eMobil.Text = dt_contactinfo.Rows[0]["mobil"].ToString();
                                            eEmail.Text = dt_contactinfo.Rows[0]["email"].ToString();
                                            eHjemmeside.Text = dt_contactinfo.Rows[0]["homepage"].ToString();

                                            int _addresse_id = 0;
                                            int.TryParse(dt_contactinfo.Rows[0]["addresse_id"].ToString(), out _addresse_id);
                                            _adresse_id = _addresse_id;
                                        }
                                    }
                                    catch
                                    {
                                    }

                                }
                                else
                                {
                                    LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            _form.Dispose();
                        }
                        else if (_CrmContactType == "K")
                        {
                            // Creditor addresses also use _CrmDebitorNo as their key.
                            AddressesForm _form = new AddressesForm(_CrmDebitorNo, "kreditor", -1);
                            if (_form.ShowDialog() == DialogResult.OK)
                            {
                                if (_form.GridAddresses.ActiveRow != null)
                                {
                                    string ACID = _form.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString();
                                    // Same copy as the other branches, read from the "kreditor"
                                    // source.
                                    DataTable dt_contactinfo = db_addresses_func.get_addresse_by_id(ACID, "kreditor", sql.da);
                                    try
                                    {
                                        if (dt_contactinfo.Rows.Count == 1)
                                        {
                                            tbTitle.Text = dt_contactinfo.Rows[0]["title"].ToString();
                                            tb_adress_name.Text = dt_contactinfo.Rows[0]["name"].ToString();
                                            tb_adress_att.Text = dt_contactinfo.Rows[0]["att"].ToString();
                                            cbAddresseTypes.Value = dt_contactinfo.Rows[0]["addresseType"].ToString();
                                            cb_job_title_id.Value = dt_contactinfo.Rows[0]["job_title_id"].ToString();
                                            eAdresse1.Text = dt_contactinfo.Rows[0]["addr_1"].ToString();
                                            eAdresse2.Text = dt_contactinfo.Rows[0]["addr_2"].ToString();
                                            ePostNr.Text = dt_contactinfo.Rows[0]["zipcode"].ToString();
                                            eBynavn.Text = dt_contactinfo.Rows[0]["city"].ToString();
                                            eLand.Text = dt_contactinfo.Rows[0]["country"].ToString();
                                            eTelefon.Text = dt_contactinfo.Rows[0]["phone"].ToString();
                                            eMobil.Text = dt_contactinfo.Rows[0]["mobil"].ToString();
                                            eEmail.Text = dt_contactinfo.Rows[0]["email"].ToString();
                                            eHjemmeside.Text = dt_contactinfo.Rows[0]["homepage"].ToString();

                                            int _addresse_id = 0;
                                            int.TryParse(dt_contactinfo.Rows[0]["addresse_id"].ToString(), out _addresse_id);
                                            _adresse_id = _addresse_id;
                                        }
                                    }
                                    catch
                                    {
                                    }

                                }
                                else
                                {
                                    LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            _form.Dispose();
                        }
                    }
                }
            }
        }

        private void CRMActionNew_Shown(object sender, EventArgs e)
        {
            // A selected type means either an existing action was loaded or a type was chosen. The
            // Focus call made during Load, before the form is visible, may not take effect, so
            // focus is set again once the form is on screen.
            if (cbActionType.SelectedIndex > -1)
            {
                tbTekst.Focus();
            }
        }
    }
}
