/*
 * Dialog that takes a license key typed by the user, fetches that key's details from the remote
 * license service, and activates it when activations remain. The activate button is enabled only
 * while the text box holds text. After a successful activation, the dealer data for the key is
 * copied into the local database if DbConnectAll.xml is present, and the form is closed. An
 * unknown key, a key with no activations left, and any exception are each reported in a message
 * box.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LicensLib
{
    public partial class EnterLicenseAboKey_WS : Form
    {
        /// <summary>
        /// Holds the text from the most recent click, whether or not that key turned out to be
        /// valid.
        /// </summary>
        public string enteredkey;
        public EnterLicenseAboKey_WS()
        {
            InitializeComponent();
        }
        public EnterLicenseAboKey_WS(bool _with_dealer)
        {
            InitializeComponent();
        }
        private async void button3_Click(object sender, EventArgs e)
        {
            try
            {
                enteredkey = textBox1.Text;
                var LicenseAboChek = new LicenseAbo_WS();
                var CheckLicense = new LandaroLicenseDetails();
                CheckLicense = await LicenseAboChek.GetRemoteLicenseAsync(textBox1.Text);

                // A key counts as valid only when the returned details carry back exactly the
                // typed text; C# string equality is ordinal and case-sensitive.
                if (textBox1.Text == CheckLicense.LicenseKey)
                {
                    // An ActivationsLeft of 0 or less is treated as an already used key.
                    if(CheckLicense.ActivationsLeft > 0)
                    { 
                        var check = LicenseAboChek.ActivateLicense(textBox1.Text);
                        var app_path = AppDomain.CurrentDomain.BaseDirectory;
                        if (File.Exists(app_path + "\\DbConnectAll.xml"))
                        {
                            var update_dealer = new DealerUtil();
                            update_dealer.Update_Landaro_dealer(textBox1.Text);
                        }                       
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Den angivne licensnøgle er allerede aktiveret, " + Environment.NewLine + "og kan ikke genbruges, i forbindelse med evt. retablering, " + Environment.NewLine + "kan forhandleren kontaktes, med henblik på udstedelse af en ny licensenøgle");
                    }
                }
                else
                {
                    MessageBox.Show("Den angivne licensnøgle er ikke gyldig, " + Environment.NewLine + "Kontakt forhandler, med henblik på udstedelse af en ny licensenøgle");
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Fejl Licen: " + Environment.NewLine + "button3_Click" + Environment.NewLine + ex.Message);
            }
        }         
        /// <summary>
        /// Whitespace-only text still counts as non-empty and enables the button.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBox1.Text))
                button3.Enabled = true;
            else
                button3.Enabled = false;
        }
    }
}
