/*
 * Shows a fixed-size dialog where the user picks a sub creditor and a main creditor from the same
 * supplier list, sorted by KreditorNr, and then calls merge_rename.Change_Creditor in "merge"
 * mode. The load handler fills both boxes and preselects SubSupplier if the caller set it before
 * showing the form. The OK handler checks the choice, asks for confirmation, stores both picks in
 * the public fields and sets DialogResult from the merge result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Landaro.Functions
{
    using Kreditor = Landaro.Utilities.EF.Kreditor;

    /// <summary>
    /// Merges one creditor (SubSupplier) into another (MainSupplier): all of its data is moved to
    /// the main creditor and the sub creditor is deleted (merge_rename.Change_Creditor, "merge").
    /// SubSupplier may be given by the caller; both are chosen from the suppliers.
    /// </summary>
    public class MergeCreditor : Form
    {
        /// <summary>
        /// Set this before the form loads to preselect the sub creditor. After a confirmed OK it
        /// holds the creditor that was chosen.
        /// </summary>
        public Kreditor SubSupplier;
        public Kreditor MainSupplier;
        private ComboBox cb_sub;
        private ComboBox cb_main;
        private Label label1;
        private Label label2;
        private UltraButton bu_ok;
        private UltraButton bu_cancel;

        public MergeCreditor()
        {
            label1 = new Label { Left = 12, Top = 15, Width = 160, Text = "Kreditor der lægges sammen" };
            label2 = new Label { Left = 12, Top = 45, Width = 160, Text = "Lægges sammen med" };
            cb_sub = new ComboBox { Left = 178, Top = 12, Width = 260, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cb_sub" };
            cb_main = new ComboBox { Left = 178, Top = 42, Width = 260, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cb_main" };
            bu_ok = new UltraButton { Text = "OK", Left = 282, Top = 80, Width = 75 };
            bu_cancel = new UltraButton { Text = "Annuller", Left = 363, Top = 80, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { label1, cb_sub, label2, cb_main, bu_ok, bu_cancel });
            CancelButton = bu_cancel;
            ClientSize = new System.Drawing.Size(450, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "MergeCreditor";
            // The OK button has no DialogResult of its own, so the form stays open on a bad choice
            // until bu_ok_Click sets one.
            bu_ok.Click += bu_ok_Click;
            Load += MergeCreditor_Load;
        }

        private void MergeCreditor_Load(object sender, EventArgs e)
        {
            var suppliers = InMemoryLists.Suppliers(true).OrderBy(o => o.KreditorNr).ToList();
            foreach (ComboBox cb in new[] { cb_sub, cb_main })
            {
                cb.Format += (s, a) => { Kreditor k = a.ListItem as Kreditor; if (k != null) a.Value = k.KreditorNr + " - " + k.Navn; };
                // Each box gets its own copy of the list. If both used one list they would share a
                // binding position, and picking in one box would move the other.
                cb.DataSource = suppliers.ToList();
                // This clears the automatic selection of the first item, so nothing counts as
                // chosen until the user picks.
                cb.SelectedIndex = -1;
            }
            // The match is by KreditorNr, because the caller's object need not be an item of this
            // list. If nothing matches, the box stays empty.
            if (SubSupplier != null)
                cb_sub.SelectedItem = ((System.Collections.Generic.List<Kreditor>)cb_sub.DataSource).FirstOrDefault(w => w.KreditorNr == SubSupplier.KreditorNr);
        }

        private void bu_ok_Click(object sender, EventArgs e)
        {
            Kreditor sub = cb_sub.SelectedItem as Kreditor;
            Kreditor main = cb_main.SelectedItem as Kreditor;
            if (sub == null || main == null || sub.KreditorNr == main.KreditorNr)
            {
                MessageBox.Show("Vælg to forskellige kreditorer.", Text);
                return;
            }
            if (MessageBox.Show("Kreditor " + sub.KreditorNr + " lægges sammen med " + main.KreditorNr + " og slettes. Fortsæt?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            SubSupplier = sub;
            MainSupplier = main;
            // A false result gives Abort, and setting DialogResult closes the modal dialog either
            // way.
            DialogResult = merge_rename.Change_Creditor(main.KreditorNr, sub.KreditorNr, "merge") ? DialogResult.OK : DialogResult.Abort;
        }
    }
}
