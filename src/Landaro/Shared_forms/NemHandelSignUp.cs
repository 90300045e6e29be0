/*
 * Fills a read-only sign-up form with the active company's details. On load it looks up the
 * contact person's name in the directory database, then copies name, VAT number, phone and email
 * from the cached company info and sets the link markup. The constructor also changes shared
 * global cache values as a side effect.
 */
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using GlobalCacheAll;
using Infragistics.Win.FormattedLinkLabel;
using LicensLib;
using System;
using System.Linq;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using LinkClickedEventArgs = Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs;
namespace Landaro.Shared_forms
{
    public partial class NemHandelSignUp : System.Windows.Forms.Form
    {
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;
        LicenseAbo_WS LicenseAbo = new LicenseAbo_WS();
        private string _hovedmodul = "";
        private bool licens_db_conn = true;
        public NemHandelSignUp(bool timeron)
        {
            InitializeComponent();
            // Styling walks this.Controls, so it must run after InitializeComponent has created
            // them; the next two lines set process-wide singletons, not per-form state.
            StyleLayout.InitializeControlsLayout(this.Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void NemHandelSignUp_Load(object sender, System.EventArgs e)
        {
            // Lets the form's KeyDown handler see key presses before the focused control does.
            KeyPreview = true;
            string contactName = "";

            using (LandaroStdDirectoriesEntities ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                int ContactPersonInt;
                // TryParse leaves ContactPersonInt at 0 for a null or non-numeric value, e.g.
                // "abc" gives 0, so the query then looks for Id 0.
                int.TryParse(Convert.ToString(InMemoryLists.CompanyInfo().contact_person), out ContactPersonInt);

                // Filtering by the active company keeps an Id from another company from matching;
                // with no match, contactName stays empty.
                var contactPerson = ctx.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.Id == ContactPersonInt).FirstOrDefault();
                if (contactPerson != null)
                {
                    contactName = contactPerson.first_name + " " + contactPerson.last_name;
                }
            }

            TbxCompanyName.Text = InMemoryLists.CompanyInfo().Navn;
            TbxVatNo.Text = InMemoryLists.CompanyInfo().CvrNr;
            TbxGlnNo.Text = "";
            TbxContact.Text = contactName;
            TbxPhoneNo.Text = InMemoryLists.CompanyInfo().Telefon;
            TbxEmail.Text = InMemoryLists.CompanyInfo().Email;

            // Replaces the designer's plain text with anchor markup so the label renders as a
            // clickable link.
            lbl_website_lnk.Value = "<a href=\"https://nemhandel.dk/\">Læs mere på NemHandel.dk</a>";
        }

        private void NemHandelSignUp_Shown(object sender, System.EventArgs e)
        {
        }

        private void NemHandelSignUp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ultraFormattedTextEditor1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
        }

        private void BtnNemHandelRequest_Click(object sender, EventArgs e)
        {

        }
    }
}
