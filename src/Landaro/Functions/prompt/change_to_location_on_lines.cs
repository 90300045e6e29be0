/*
 * Builds a fixed-size dialog with an item-type combo and a target-location combo. The item types
 * are filled in the constructor, but the locations are filled only when the form loads, from the
 * rows the caller has put in _dt_all_locations. OK and Cancel close the dialog through their
 * DialogResult, and the caller then reads the two combo values.
 */
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;

namespace Landaro.Functions.prompt
{
    /// <summary>
    /// Asks which lines of a document (by item type) are moved and the stock location they are
    /// moved to. The caller hands in the company's locations (InvenLocation rows) and reads the
    /// item type and the location id back on OK.
    /// </summary>
    public class change_to_location_on_lines : Form
    {
        /// <summary>
        /// Must be filled before the form is shown, with rows that have id and LocationName
        /// columns. If it is left empty, the location combo stays blank and has no value.
        /// </summary>
        public DataTable _dt_all_locations = new DataTable();
        public UltraComboEditor cb_item_type;
        public UltraComboEditor cb_to_location;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private Label label1;
        private Label label2;

        public change_to_location_on_lines()
        {
            InitializeComponent();
            foreach (change_item_type t in new[] { change_item_type.all, change_item_type.items, change_item_type.ydelse, change_item_type.assembly_list, change_item_type.part_list })
                cb_item_type.Items.Add((int)t, t.GetDescription());
            cb_item_type.Value = (int)change_item_type.all;
            // Filling at Load rather than in the constructor lets the caller set _dt_all_locations
            // after creating the form; the first location is preselected.
            this.Load += (s, e) =>
            {
                foreach (DataRow r in _dt_all_locations.Rows)
                    cb_to_location.Items.Add(r["id"], System.Convert.ToString(r["LocationName"]));
                if (cb_to_location.Items.Count > 0) cb_to_location.Value = cb_to_location.Items[0].DataValue;
            };
        }

        private void InitializeComponent()
        {
            this.cb_item_type = new UltraComboEditor();
            this.cb_to_location = new UltraComboEditor();
            this.bu_ok = new UltraButton();
            this.bu_cancel = new UltraButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(100, 21);
            this.label1.Text = "Varetype";
            this.cb_item_type.Location = new System.Drawing.Point(118, 12);
            this.cb_item_type.Name = "cb_item_type";
            this.cb_item_type.Size = new System.Drawing.Size(160, 21);
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(100, 21);
            this.label2.Text = "Til lokation";
            this.cb_to_location.Location = new System.Drawing.Point(118, 39);
            this.cb_to_location.Name = "cb_to_location";
            this.cb_to_location.Size = new System.Drawing.Size(160, 21);
            this.bu_ok.Location = new System.Drawing.Point(122, 73);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = DialogResult.OK;
            this.bu_cancel.Location = new System.Drawing.Point(203, 73);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(290, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_item_type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_to_location);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "change_to_location_on_lines";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ret lokation på linjer";
            this.ResumeLayout(false);
        }
    }
}
