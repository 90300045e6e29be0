/*
 * Builds a fixed dialog with a location combo box and OK/Cancel buttons that close it through
 * their DialogResult; the list is filled only when the form loads.
 */
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Functions
{
    /// <summary>
    /// Asks which stock location an item is added to: the caller hands in the locations the item lacks
    /// (id, LocationName) in dt_add_location and reads the chosen id from cb_locations on OK.
    /// </summary>
    public class InvenLocation_add_prompt : Form
    {
        /// <summary>
        /// Fill this table before the form is shown, because rows added after Load never reach the
        /// combo box.
        /// </summary>
        public DataTable dt_add_location = new DataTable();
        public UltraComboEditor cb_locations;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private Label label1;

        public InvenLocation_add_prompt()
        {
            InitializeComponent();
            this.Load += (s, e) =>
            {
                // Each row's id becomes the item's value and LocationName its shown text.
                foreach (DataRow r in dt_add_location.Rows)
                    cb_locations.Items.Add(r["id"], System.Convert.ToString(r["LocationName"]));
                // Preselecting the first item means OK without a choice returns that location; an
                // empty table leaves Value unset.
                if (cb_locations.Items.Count > 0) cb_locations.Value = cb_locations.Items[0].DataValue;
            };
        }

        private void InitializeComponent()
        {
            this.cb_locations = new UltraComboEditor();
            this.bu_ok = new UltraButton();
            this.bu_cancel = new UltraButton();
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(100, 21);
            this.label1.Text = "Lagersted";
            this.cb_locations.Location = new System.Drawing.Point(118, 12);
            this.cb_locations.Name = "cb_locations";
            this.cb_locations.Size = new System.Drawing.Size(160, 21);
            this.bu_ok.Location = new System.Drawing.Point(122, 46);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = DialogResult.OK;
            this.bu_cancel.Location = new System.Drawing.Point(203, 46);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(290, 83);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_locations);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InvenLocation_add_prompt";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
