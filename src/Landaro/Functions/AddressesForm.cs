using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Lets the user pick one of an account's addresses (debitor, kreditor or crm contact). With
    /// address type -1 all the owner's addresses are listed, else only those of that AddresseTypes
    /// value. OK (or a double click on a row) closes with DialogResult.OK and the chosen row active
    /// in GridAddresses; its "addresse_id" cell is the address id.
    /// </summary>
    public class AddressesForm : Form
    {
        public UltraGrid GridAddresses;
        public Button btnOK;
        public Button btnCancel;

        private readonly string _owner_id;
        private readonly string _addr_type;
        private readonly int _addresse_type;

        /// <summary>The address grid (the same grid as GridAddresses).</summary>
        public UltraGrid gridDebitor
        {
            get { return GridAddresses; }
        }

        public AddressesForm(string owner_id, string addr_type) : this(owner_id, addr_type, -1)
        {
        }

        public AddressesForm(string owner_id, string addr_type, int addresse_type)
        {
            _owner_id = owner_id;
            _addr_type = addr_type;
            _addresse_type = addresse_type;
            InitializeComponent();
            Load += AddressesForm_Load;
        }

        private void InitializeComponent()
        {
            GridAddresses = new UltraGrid();
            btnOK = new Button();
            btnCancel = new Button();
            Panel pnlButtons = new Panel();
            SuspendLayout();

            GridAddresses.Dock = DockStyle.Fill;
            GridAddresses.DoubleClickRow += (s, e) => { DialogResult = DialogResult.OK; };

            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Size = new Size(75, 25);
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Location = new Point(440, 8);
            btnCancel.Text = "Annuller";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Size = new Size(75, 25);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(521, 8);
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);

            Controls.Add(GridAddresses);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(608, 320);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Adresser";
            ResumeLayout(false);
        }

        private void AddressesForm_Load(object sender, EventArgs e)
        {
            DataTable dt;
            using (db_conn conn = new db_conn("AddressesForm"))
            {
                if (_addresse_type < 0)
                    dt = db_addresses_func.get_addresses_by_debitor(_owner_id, _addr_type, conn.da);
                else
                    dt = db_addresses_func.get_address_by_type(_owner_id, _addr_type, (AddresseTypes)_addresse_type, conn.da);
            }
            GridAddresses.DataSource = dt;
            if (GridAddresses.Rows.Count > 0)
                GridAddresses.ActiveRow = GridAddresses.Rows[0];
        }
    }
}
