/*
 * Shows the data processing agreement: on load it fills company placeholders in the editor text
 * from the cached company info, and hides the button panel if the current user's record already
 * shows acceptance. The Yes button starts disabled and is enabled only while the checkbox is
 * ticked; Yes and No close the dialog through their DialogResult values.
 */
using Landaro.Utilities.EF;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.Config;
using System;
using static Landaro.Utilities.Constant;
using System.Windows.Forms;
using static Landaro.Utilities.EF.EF_Tools;

namespace Landaro.Functions
{
    public partial class AcceptGDPR : Form
    {
        public AcceptGDPR()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every control it styles already exists.
            StyleLayout.InitializeControlsLayout(Controls);
        }
        private void AcceptGDPR_Load(object sender, EventArgs e)
        {
            string LinkText = Convert.ToString(Tbx.Value);
            var FIRMINFO = InMemoryLists.CompanyInfo();
            // The street token joins Adresse1 and streetnumber with one space.
            LinkText = LinkText.Replace("[CompanyName]", FIRMINFO.Navn)
                .Replace("[CompanyCVR]", FIRMINFO.CvrNr)
                .Replace("[CompanyStreet]", FIRMINFO.Adresse1 + " " + FIRMINFO.streetnumber)
                .Replace("[CompanyZip]", FIRMINFO.PostNr)
                .Replace("[CompanyCity]", FIRMINFO.Bynavn)
                .Replace("[CompanyCountry]", FIRMINFO.Land);
            Tbx.Value = LinkText;

            using (LandaroGeneralDataEntities le = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
            {
                // If no user matches, the panel stays visible.
                var a = le.AppUsers.Where(w => w.Id == GlobalVar._CurrentUserId).FirstOrDefault();
                if (a != null)
                {
                    // A null flag counts as not accepted.
                    if (a.AcceptGDPR.GetValueOrDefault() == true)
                    {
                        pnl_btn.Visible = false;
                    }
                }
            }

        }

        private void cb_doublecheck_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking the box disables Yes again.
            if (cb_doublecheck.Checked == true)
            {
                buOk.Enabled = true;
            }
            else
            {
                buOk.Enabled = false;

            }
        }
    }
}
