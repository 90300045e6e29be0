/*
 * A form with one button that signs in to a web shop and then downloads a CSV file using the
 * session from that sign-in. The click handler sends a sign-in request and checks its reply for a
 * redirect status. On success it hands the cookie container from that request to a second request
 * for the file. It then reads the file's stream to the end without keeping the text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Landaro.DAL;
using System;
using System.Data.SqlClient;
using Landaro.class_library;
using class_library;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Landaro.Utilities;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Cache;

namespace form_library
{
    /// <summary>
    /// The button's click runs both requests synchronously, so the window stops responding until
    /// they finish.
    /// </summary>
    public class Get_file_from_url : Form
    {
        private UltraButton btn_get_file;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null.
        /// </summary>
        private IContainer components = null;

        public Get_file_from_url()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The login name and password travel in the sign-in query string, and the download can
        /// only go ahead once that request has set its cookie.
        /// </summary>
        private void btn_get_file_Click(object sender, EventArgs e)
        {           
            HttpWebRequest request;
            HttpWebResponse response;
            CookieContainer cookieContainer;
            string strBaseURL = string.Format("https://webshop.solar.dk/signon?ReturnUrl=%2f&.login={0}&passwd={1}", "example_user", "<password>");
            request = (HttpWebRequest)HttpWebRequest.Create(strBaseURL);
            // Redirects stay off so the sign-in's 302 reply reaches the status check below, and
            // its session cookie is caught here.
            request.AllowAutoRedirect = false;
            // Each click starts with an empty container, so no cookie from an earlier click
            // carries over.
            request.CookieContainer = new CookieContainer();
            response = (HttpWebResponse)request.GetResponse();

            // Only 302 Found counts as signed in. Error statuses throw a WebException from
            // GetResponse and never reach this check.
            if (response.StatusCode != HttpStatusCode.Found)
            {
                // A success status other than 302 ends the handler here, and no download is tried.
                MessageBox.Show("Something Wrong");
                response.Close();
                request.KeepAlive = false;
                
            }

            else
            {

                // The download request reuses this container, so the session cookie from the
                // sign-in reply goes with it.
                cookieContainer = request.CookieContainer;
                response.Close();

                request = (HttpWebRequest)HttpWebRequest.Create("https://downloads.solar.eu/gateway/downloads/1/Downloads/Totalkartotek for uge 15.csv");
                // With redirects off, a redirect reply to the download is read as it is rather
                // than followed.
                request.AllowAutoRedirect = false;
                request.CookieContainer = cookieContainer;

                response = (HttpWebResponse)request.GetResponse();
                

                using (Stream stream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    // Each line is read and thrown away, so the whole file is read through.
                    while (!reader.EndOfStream)
                    {
                        reader.ReadLine();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the single button on an 800 by 450 client area and wires its Click event to the
        /// handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_get_file = new UltraButton();
            this.SuspendLayout();
            // 
            // btn_get_file
            // 
            this.btn_get_file.Location = new Point(513, 175);
            this.btn_get_file.Name = "btn_get_file";
            this.btn_get_file.Size = new Size(75, 23);
            this.btn_get_file.TabIndex = 0;
            this.btn_get_file.Text = "Hent fil";
            this.btn_get_file.Click += new EventHandler(this.btn_get_file_Click);
            // 
            // Get_file_from_url
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.btn_get_file);
            this.Name = "Get_file_from_url";
            this.Text = "Get_file_from_url";
            this.ResumeLayout(false);
        }
    }
}
