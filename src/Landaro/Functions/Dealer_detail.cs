/*
 * The form copies the fields of a new DealerInfo into its logo box, labels and link labels when it
 * is constructed, and shows the hidden update button only under the master status flag.
 */
using Landaro.Code;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using GlobalCacheAll;
using Infragistics.Win;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Functions
{
    public partial class Dealer_detail : Form
    {
        DataTable _dtCompanies = new DataTable();
        DealerInfo get_dealer_info;

        public Dealer_detail()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the values go straight into controls that
            // call creates.
            get_dealer_info = new DealerInfo();
            

            upb_Logo.Image = get_dealer_info.Logo;
            lbl_name.Text = get_dealer_info.Name;

            lbl_adr.Text = get_dealer_info.Adr1;
            lbl_zip_city.Text = get_dealer_info.ZipCode + " " + get_dealer_info.City;

            lbl_phone.Text = get_dealer_info.Phone;

            lbl_website_lnk.Value = get_dealer_info.Website;
            // The prefix turns the plain address into a mailto URL for the URL-treated link label.
            lbl_email_lnk.Value = "mailto:" + get_dealer_info.Email;

            if(GlobalVar.MasterInfo.MasterStatus)
                btn_check_for_update.Visible = true;
        }


        private void btn_check_for_update_Click(object sender, EventArgs e)
        {
        }
    }
}
