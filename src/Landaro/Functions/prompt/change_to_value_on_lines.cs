/*
 * Builds a fixed-size dialog with combos for the item type and the target field, plus a decimal
 * editor for the new value. Every choice is filled in the constructor, so the caller has nothing
 * to prepare before showing it. OK and Cancel close it through their DialogResult.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;

namespace Landaro.Functions.prompt
{
    /// <summary>
    /// Asks which lines of a document (by item type), which field of them (quantity, price, cost
    /// price, list price, margin, discount) and the value it is set to. The caller reads the three
    /// choices back on OK and changes its lines.
    /// </summary>
    public class change_to_value_on_lines : Form
    {
        public UltraComboEditor cb_item_type;
        public UltraComboEditor cb_make_changes_on_this_field;
        public UltraNumericEditor tb_to_this_value;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// The only value that changes anything is 1, which gives the title its sales variant.
        /// </summary>
        private readonly int _module;

        public change_to_value_on_lines(int module)
        {
            _module = module;
            InitializeComponent();
            foreach (change_item_type t in new[] { change_item_type.all, change_item_type.items, change_item_type.ydelse, change_item_type.assembly_list, change_item_type.part_list })
                cb_item_type.Items.Add((int)t, t.GetDescription());
            cb_item_type.Value = (int)change_item_type.all;
            // Adds each integer from quantity through discount_procent, so this relies on those
            // enum fields being numbered contiguously; a field placed outside that range would not
            // appear.
            for (int i = (int)change_value_on_this_field.quantity; i <= (int)change_value_on_this_field.discount_procent; i++)
                cb_make_changes_on_this_field.Items.Add(i, ((change_value_on_this_field)i).GetDescription());
            cb_make_changes_on_this_field.Value = (int)change_value_on_this_field.quantity;
            // This runs after InitializeComponent, which sets the default title and would
            // otherwise overwrite this one.
            if (_module == 1) this.Text = "Ret værdi på linjer - Salg";
        }

        private void InitializeComponent()
        {
            this.cb_item_type = new UltraComboEditor();
            this.cb_make_changes_on_this_field = new UltraComboEditor();
            this.tb_to_this_value = new UltraNumericEditor();
            this.bu_ok = new UltraButton();
            this.bu_cancel = new UltraButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(100, 21);
            this.label1.Text = "Varetype";
            this.cb_item_type.Location = new System.Drawing.Point(118, 12);
            this.cb_item_type.Name = "cb_item_type";
            this.cb_item_type.Size = new System.Drawing.Size(160, 21);
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(100, 21);
            this.label2.Text = "Ret feltet";
            this.cb_make_changes_on_this_field.Location = new System.Drawing.Point(118, 39);
            this.cb_make_changes_on_this_field.Name = "cb_make_changes_on_this_field";
            this.cb_make_changes_on_this_field.Size = new System.Drawing.Size(160, 21);
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Size = new System.Drawing.Size(100, 21);
            this.label3.Text = "Til værdien";
            this.tb_to_this_value.Location = new System.Drawing.Point(118, 66);
            this.tb_to_this_value.Name = "tb_to_this_value";
            this.tb_to_this_value.Size = new System.Drawing.Size(160, 21);
            this.tb_to_this_value.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.bu_ok.Location = new System.Drawing.Point(122, 100);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(75, 25);
            this.bu_ok.Text = "OK";
            this.bu_ok.DialogResult = DialogResult.OK;
            this.bu_cancel.Location = new System.Drawing.Point(203, 100);
            this.bu_cancel.Name = "bu_cancel";
            this.bu_cancel.Size = new System.Drawing.Size(75, 25);
            this.bu_cancel.Text = "Annuller";
            this.bu_cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bu_ok;
            this.CancelButton = this.bu_cancel;
            this.ClientSize = new System.Drawing.Size(290, 137);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_item_type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_make_changes_on_this_field);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_to_this_value);
            this.Controls.Add(this.bu_ok);
            this.Controls.Add(this.bu_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "change_to_value_on_lines";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ret værdi på linjer";
            this.ResumeLayout(false);
        }
    }
}
