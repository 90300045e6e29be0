/*
 * Reads one queued mail row from the database in its constructor and holds the columns in settable
 * properties. Numeric and date columns are parsed from text, and parse failures turn into 0 or
 * DateTime.MinValue. When the query returns no row, the object keeps empty strings, zeros and a
 * null mail_file, so id 0 is the sign that nothing was loaded.
 */
using System;
//--------------------------------------------
using System.Data;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.MailService
{
    public class next_mail_in_queue
    {
        int _id;
        int _Company;
        int _status;
        string _email_form;
        string _came_from;
        byte[] _mail_file;
        string _note;
        int _c_by;
        DateTime _c_date;

        public next_mail_in_queue()     //constructor
        {
            _email_form = "";
            _came_from = "";
            _note = "";

            using (db_conn conn = new db_conn())
            {
                // The argument 1 is passed as is, and only the first returned row is read.
                DataTable dt = db_mailservice_func.get_next_email_on_user(1, conn.da);

                if (dt.Rows.Count != 0)
                { 
                    // Reusing n is fine because TryParse always assigns its out value, 0 on
                    // failure, so no earlier column's number carries over.
                    int n;

                    int.TryParse(dt.Rows[0]["id"].ToString(), out n);
                    _id = n;                                                                                                        // if int.TryParse fail => n = 0 !!

                    int.TryParse(dt.Rows[0]["Company"].ToString(), out n);
                    _Company = n;                                                                                                   // if int.TryParse fail => n = 0 !!

                    int.TryParse(dt.Rows[0]["status"].ToString(), out n);
                    _status = n;                                                                                                    // if int.TryParse fail => n = 0 !!

                    _email_form = dt.Rows[0]["email_form"].ToString();

                    _came_from = dt.Rows[0]["came_from"].ToString();

                    // This is a direct cast, not a parse. A DBNull or non-byte value throws
                    // InvalidCastException, and the constructor has no catch, so the exception
                    // reaches the caller.
                    _mail_file = (byte[])dt.Rows[0]["mail_file"];

                    _note = dt.Rows[0]["note"].ToString();

                    int.TryParse(dt.Rows[0]["c_by"].ToString(), out n);
                    _c_by = n;                                                                                                      // if int.TryParse fail => n = 0 !!

                    DateTime dtime1;
                    // On failure dtime1 is DateTime.MinValue. Parsing goes through the current
                    // culture's text form of the value.
                    DateTime.TryParse(dt.Rows[0]["c_date"].ToString(), out dtime1);
                    _c_date = dtime1;
                }
            }
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string email_form
        {
            get { return _email_form; }
            set { _email_form = value; }
        }

        public string came_from
        {
            get { return _came_from; }
            set { _came_from = value; }
        }

        public byte[] mail_file
        {
            get { return _mail_file; }
            set { _mail_file = value; }
        }

        public string note
        {
            get { return _note; }
            set { _note = value; }
        }

        public int c_by
        {
            get { return _c_by; }
            set { _c_by = value; }
        }

        public DateTime c_date
        {
            get { return _c_date; }
            set { _c_date = value; }
        }
    }
}
