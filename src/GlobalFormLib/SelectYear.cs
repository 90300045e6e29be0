/*
 * Shows a year picker that offers the current year and the three years before it. It preselects
 * the current year. Ok, Enter or F6 store December 31 of the chosen year in selected_full_date and
 * close the form with OK. Cancel or F7 close it with Cancel.
 */
using System;
using System.Windows.Forms;

namespace GlobalFormLib
{
    public partial class SelectYear : Form
    {
        public DateTime selected_full_date;

        public SelectYear()
        {
            InitializeComponent();
        }

        private void buLogin_Click(object sender, EventArgs e)
        {
            bool isOk = true;
            int valgt_year = 0;
            // The combo value is the item's year string, and a year N becomes December 31 of N.
            int.TryParse(cbYear.Value.ToString(), out valgt_year);
            this.selected_full_date = new DateTime(valgt_year, 12, 31);

            if (isOk)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("Fejl i valgte år!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SelectYear_Load(object sender, EventArgs e)
        {
            // Adds four items in ascending order, from three years back up to the current year.
            for (int f = DateTime.Today.Year - 3; f <= DateTime.Today.Year; f++)
            {
                cbYear.ValueList.ValueListItems.Add(new Infragistics.Win.ValueListItem(f.ToString(), f.ToString()));

            }
            // The last index is the current year, the newest entry.
            cbYear.SelectedIndex = cbYear.ValueList.ValueListItems.Count - 1;

        }

        private void SelectYear_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form handle these keys before the focused control does.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
            {
                buLogin_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
