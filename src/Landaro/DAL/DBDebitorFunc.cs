/*
 * Static entry points that each create a DBDebitor in a using block, call the instance method of
 * the same name once and return its result, so the adapter's connection lives only for that call.
 * An exception from the call itself is caught and dropped, leaving the starting value: an empty
 * DataTable or false. An exception thrown while the DBDebitor is constructed or disposed happens
 * outside the try and reaches the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ToolLib;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class DBDebitorFunc
    {
        public static DataTable get_debitor_settings(string deb_no)
        {
            DataTable dt = new DataTable();
            using (DBDebitor db = new DBDebitor())
            {
                try
                {
                    dt = db.get_debitor_settings(deb_no);
                }
                catch (Exception ex) { string str = ex.Message; }
            }

            return (dt);
        }

        /// <summary>
        /// False comes either from DBDebitor, which has already logged the failed update, or from
        /// an exception caught here.
        /// </summary>
        public static bool save_debitor_settings(int id, string str_value, int int_value, decimal dec_value, byte[] binary_value)
        {
            bool ok = false;
            using (DBDebitor db = new DBDebitor())
            {
                try
                {
                    ok = db.save_debitor_settings(id, str_value, int_value, dec_value, binary_value);
                }
                catch (Exception ex) { string str = ex.Message; }
            }

            return (ok);
        }

        /// <summary>
        /// The adapter-based DBDebitor methods don't catch errors themselves, so their failures end
        /// in this catch with an empty table and no log entry.
        /// </summary>
        public static DataTable GetDebitorIndbetalAll()
        {
            DataTable dt = new DataTable();
            using (DBDebitor db = new DBDebitor())
            {
                try
                {
                    dt = db.GetDebitorIndbetalAll();
                }
                catch (Exception ex) { string str = ex.Message; }
            }

            return (dt);
        }

        public static DataTable GetIndbetalArtAll()
        {
            DataTable dt = new DataTable();
            using (DBDebitor db = new DBDebitor())
            {
                try
                {
                    dt = db.GetIndbetalArtAll();
                }
                catch (Exception ex) { string str = ex.Message; }
            }

            return (dt);
        }

        public static DataTable GetDebitorRenteRykkerHistByDebitorNumber(string _debitornr)
        {
            DataTable dt = new DataTable();
            using (DBDebitor db = new DBDebitor())
            {
                try
                {
                    dt = db.GetDebitorRenteRykkerHistByDebitorNumber(_debitornr);
                }
                catch (Exception ex) { string str = ex.Message; }
            }

            return (dt);
        }

        public static DataTable GetDocHistoryEmty()
        {
            DataTable dt = new DataTable();
            using (DBDebitor db = new DBDebitor())
            {
                try
                {
                    dt = db.GetDocHistoryEmty();
                }
                catch (Exception ex) { string str = ex.Message; }
            }

            return (dt);
        }

        /// <summary>
        /// A null _kontoNr needs no check here, because DBDebitor sends it as an empty string.
        /// </summary>
        public static DataTable GetDocHistoryByKonto(DocHistoryLinkFromModule _tableLink, string _kontoNr)
        {
            DataTable dt = new DataTable();
            using (DBDebitor db = new DBDebitor())
            {
                try
                {
                    dt = db.GetDocHistoryByKonto(_tableLink, _kontoNr);
                }
                catch (Exception ex) { string str = ex.Message; }
            }

            return (dt);
        }


    }
}
