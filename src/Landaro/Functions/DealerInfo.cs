/*
 * Loads the dealer's contact details and logo once, when an instance is built, and then serves
 * them through plain read-write properties. The constructor opens a DAL connection, asks the
 * dealer query for its table and copies the first row's columns into the private fields. The
 * properties only read and write those fields and never go back to the database. If the query
 * returns no rows, every string stays empty and Logo stays null.
 */
using System;
using System.Data;

namespace Landaro.Functions
{
    public class DealerInfo
    {
        private string _Name = "";
        private string _Adress1 = "";
        private string _Adress2 = "";
        private string _ZipCode = "";
        private string _City = "";
        private string _Email = "";
        private string _Website = "";
        private string _Phone = "";
        private System.Drawing.Bitmap _Logo = null;

        public DealerInfo()
        {
            using (DAL.db_conn da = new DAL.db_conn())
            {
                DataTable dtDealer = new DataTable();
                dtDealer = DAL.db_dealer_func.get_dealer_info(da.da);

                // Only row 0 is read and any further rows are ignored; with zero rows the field
                // defaults remain.
                if (dtDealer.Rows.Count != 0)
                {
                    _Name = dtDealer.Rows[0]["Name"].ToString();
                    _Adress1 = dtDealer.Rows[0]["Adress1"].ToString();
                    _Adress2 = dtDealer.Rows[0]["Adress2"].ToString();
                    _ZipCode = dtDealer.Rows[0]["ZipCode"].ToString();
                    _City = dtDealer.Rows[0]["City"].ToString();
                    _Email = dtDealer.Rows[0]["Email"].ToString();
                    _Website = dtDealer.Rows[0]["Website"].ToString();
                    _Phone = dtDealer.Rows[0]["Phone"].ToString();

                    _Logo = null;
                    // The logo is optional: a null or DBNull cell leaves Logo null, and any other
                    // value is cast to a byte array before decoding.
                    if (dtDealer.Rows[0]["Logo"] != null && dtDealer.Rows[0]["Logo"] != DBNull.Value)
                    {
                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dtDealer.Rows[0]["Logo"]))
                        using (System.Drawing.Image mmg = System.Drawing.Image.FromStream(ms))
                        {
                            // Image.FromStream needs its stream to stay open for the image's
                            // lifetime, so the image is copied into a new Bitmap; that copy
                            // outlives both using blocks, which dispose the stream and the
                            // temporary image.
                            _Logo = new System.Drawing.Bitmap(mmg);
                        }
                    }
                }
            }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string Adr1
        {
            get { return _Adress1; }
            set { _Adress1 = value; }
        }
        public string Adr2
        {
            get { return _Adress2; }
            set { _Adress2 = value; }
        }
        public string ZipCode
        {
            get { return _ZipCode; }
            set { _ZipCode = value; }
        }
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public string Website
        {
            get { return _Website; }
            set { _Website = value; }
        }
        public string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }
        public System.Drawing.Bitmap Logo
        {
            get { return _Logo; }
            set { _Logo = value; }
        }
    }
}
