/*
 * Static helpers for the Windows Forms screens. Two of them look up a single value in the database
 * through a short-lived db_conn, whose da adapter is passed to the DAL query. One maps a card type
 * to a digit count, and one shows NotatForm modally to edit a long text. The methods share no
 * state, and each database method opens and disposes its own connection, so they can be called in
 * any order.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid; 

using Landaro.Utilities;

using Landaro.DAL;
using global::GlobalFormLib;


namespace Landaro.Functions
{
public class global
    {
#region public static string get_payment_text(int _payment_id, DataTable dt_payment)
        /// <summary>
        /// get the text of the payment term
        /// </summary>
        /// <param name="_payment_id"></param>
        /// <returns></returns>
        public static string get_payment_text(int _payment_id, DataTable dt_payment = null)
        {
            // Stays empty when no row matches, so an unknown id gives an empty string.
            string varBetTxt = "";

            using (Landaro.DAL.db_conn dbConn = new Landaro.DAL.db_conn())
            {
                // When no table is given, all payment terms are loaded through the connection's
                // adapter; a caller can pass an already loaded table instead.
                if (dt_payment == null)
                    dt_payment = Landaro.DAL.db_payment_func.get_all_payment_terms(dbConn.da);

                if (dt_payment.Rows.Count > 0)
                {
                    foreach (DataRow row in dt_payment.Rows)
                    {
                        // Ids are compared as text against the Nr column, and the loop does not
                        // stop at a match, so with duplicate Nr values the last row's Tekst wins.
                        if (row["Nr"].ToString() == _payment_id.ToString())
                        {
                            varBetTxt = row["Tekst"].ToString();
                        }
                    }
                }
            }

            return varBetTxt;
            
        }

#endregion

        /// <summary>
        /// The number of digits of the payment id on an inpayment card: 15 for +71, 16 for +75.
        /// </summary>
        public static int PaymentCardTypeMaxCiffer(PaymentCardType _type)
        {
            switch (_type)
            {
                case PaymentCardType.Art71: return 15;
                case PaymentCardType.Art75: return 16;
                // Any other card type yields 0.
                default: return 0;
            }
        }

#region public static string get_dim_from_employee(int employee_id)
        /// <summary>
        /// get the dim from employee
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        public static string get_dim_from_employee(int employee_id)
        {
            string _1dim = "";
            // An id of 0 skips the query and returns an empty string.
            if (employee_id != 0)
            {
                using (Landaro.DAL.db_conn dbConn = new Landaro.DAL.db_conn())
                {
                    DataTable employee = Landaro.DAL.db_employees_func.get_employee_by_id(employee_id, dbConn.da);
                    // Zero or several matching rows also leave the result empty.
                    if (employee.Rows.Count == 1)
                    {
                        int tmpint;
                        // A Dim value that is null or not an integer parses to 0, so the result is
                        // then "0" rather than empty.
                        int.TryParse(Convert.ToString(employee.Rows[0]["Dim"]), out tmpint);
                        _1dim = Convert.ToString(tmpint);
                    }
                }
            }

            return _1dim;
        }

#endregion

#region public static string longtext_dialog_popup(string text)
        /// <summary>
        /// dialog NotatForm to edit notes
        /// </summary>
        /// <returns>edited text</returns>
        public static string longtext_dialog_popup(string text)
        {
            string tmptext = "";
            
            NotatForm myFrm = new NotatForm();
            myFrm.tbNotat.Text = text;


            // reset text selection
            myFrm.tbNotat.Select(0, 0);

            // Modal: the call blocks until the user closes the form.
            System.Windows.Forms.DialogResult ddlgres = myFrm.ShowDialog();
            // Cancel or closing the window returns the original text unchanged.
            if (ddlgres == DialogResult.OK)
                tmptext = myFrm.tbNotat.Text;
            else
                tmptext = text;

            // A form shown with ShowDialog is not disposed when it closes, so it is freed here
            // after its text has been read.
            myFrm.Dispose();

            return tmptext;
        }



#endregion
}
}
