/*
 * Holds one debtor's invoice settings, the report file and the number series, loaded from the
 * debtor settings table by debtor number. Each constructor starts from built-in defaults and
 * replaces them with the first matching row's values when such a row exists. save_debitor_settings
 * writes an instance back, updating that debtor's existing row or inserting a new one, and stamps
 * GlobalVar.ActiveId as the company and GlobalVar._CurrentUserId as the user. The overloads that
 * take a data adapter and a connection do the same work through the caller's database objects.
 */
using System;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.EF.Important;
using Landaro.Utilities.EF.LayerLogic;
using Landaro.Utilities.Common;
using Landaro.Utilities.Dev;
using Landaro.Entities;
using Landaro.Settings.Sqls;
using ToolLib;

namespace Landaro.Parameters
{
    /// <summary>
    /// Unlike the static settings classes, each instance carries its own values.
    /// </summary>
    public class debitor_settings
    {
        #region private values

        /// <summary>
        /// Stays 0 when no row was found; save_debitor_settings finds rows by deb_no and does not
        /// read it.
        /// </summary>
        private int _id;
        private string _deb_no;
        // faktur
        private string _report_invoice;
        private string _number_serie_invoice;

        #endregion

        /// <summary>
        /// Reads through DBDebitorFunc without a caller-supplied adapter.
        /// </summary>
        public debitor_settings(string deb_no)
        {
            //default settings!
            _id = 0;
            _deb_no = "";
            _report_invoice = "DebitorFakKre_dk.frx";
            _number_serie_invoice = "Faktura";
            
            _deb_no = deb_no;
            DataTable dataTable = DBDebitorFunc.get_debitor_settings(deb_no);
            
            // The defaults survive only when no row exists. Otherwise the first row's columns
            // replace them as stored, whatever they contain.
            if (dataTable.Rows.Count > 0)
            {
                _id = (int)dataTable.Rows[0]["id"];
                _report_invoice = dataTable.Rows[0]["report_invoice"].ToString();
                _number_serie_invoice = dataTable.Rows[0]["number_series_invoice"].ToString();
            }
        }

        /// <summary>
        /// Follows the same steps as the other constructor, but reads with the caller's adapter
        /// through db_debitor_func.
        /// </summary>
        public debitor_settings(string deb_no, System.Data.SqlClient.SqlDataAdapter da)
        {
            //default settings!
            _id = 0;
            _deb_no = "";
            _report_invoice = "DebitorFakKre_dk.frx";
            _number_serie_invoice = "Faktura";

            _deb_no = deb_no;
            DataTable dataTable = db_debitor_func.get_debitor_settings(deb_no, da);

            if (dataTable.Rows.Count > 0)
            {
                _id = (int)dataTable.Rows[0]["id"];
                _report_invoice = dataTable.Rows[0]["report_invoice"].ToString();
                _number_serie_invoice = dataTable.Rows[0]["number_series_invoice"].ToString();
            }
        }

        #region Properties

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string deb_no
        {
            get { return _deb_no; }
            set { _deb_no = value; }
        }

        #region Faktura

        public string report_invoice
        {
            get { return _report_invoice; }
            set { _report_invoice = value; }
        }

        public string number_serie_invoice
        {
            get { return _number_serie_invoice; }
            set { _number_serie_invoice = value; }
        }
        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Finds the row by deb_no alone, so two instances with the same deb_no write to the same
        /// row.
        /// </summary>
        public static void save_debitor_settings(debitor_settings _settings)
        {
            int result = 0;
            bool update = false;
            DataTable dt_single = DBDebitorFunc.get_debitor_settings(_settings.deb_no);
            dt_single.TableName = "Deb_values";
            DataRow dr = null;
            if (dt_single.Rows.Count > 0)
            {
                update = true;
                dr = dt_single.Rows[0];
            }
            else
            {
                update = false;
                dr = dt_single.NewRow();
            }
            // The company comes from GlobalVar.ActiveId at save time, not from the instance, for
            // both new and existing rows.
            dr["company"] = GlobalVar.ActiveId;
            dr["DebitorNr"] = _settings.deb_no;
            //faktura
            dr["report_invoice"] = _settings.report_invoice;
            dr["number_series_invoice"] = _settings.number_serie_invoice;

            // Updates stamp only m_date and m_by, and inserts stamp only c_date and c_by, so a
            // newly inserted row gets no modified stamp here.
            if (update)
            {
                dr["m_date"] = DateTime.Now;
                dr["m_by"] = GlobalVar._CurrentUserId;
                result = DbFunctionsAll.DoUpdate(dt_single, 0, 1, true, "Id");
            }
            else
            {
                dr["c_date"] = DateTime.Now;
                dr["c_by"] = GlobalVar._CurrentUserId;
                dt_single.Rows.Add(dr);
                dt_single.AcceptChanges();
                result = DbFunctionsAll.DoInsert(dt_single, 0, 1, true);
            }
        }
        /// <summary>
        /// Follows the same steps as the overload above, but reads with da and writes through the
        /// _WOC methods with cn. This method itself never opens or closes cn.
        /// </summary>
        public static void save_debitor_settings(debitor_settings _settings, System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn)
        {
            int result = 0;
            bool update = false;
            DataTable dt_single = db_debitor_func.get_debitor_settings(_settings.deb_no, da);
            dt_single.TableName = "Deb_values";
            DataRow dr = null;
            if (dt_single.Rows.Count > 0)
            {
                update = true;
                dr = dt_single.Rows[0];
            }
            else
            {
                update = false;
                dr = dt_single.NewRow();
            }
            dr["company"] = GlobalVar.ActiveId;
            dr["DebitorNr"] = _settings.deb_no;
            //faktura
            dr["report_invoice"] = _settings.report_invoice;
            dr["number_series_invoice"] = _settings.number_serie_invoice;

            if (update)
            {
                dr["m_date"] = DateTime.Now;
                dr["m_by"] = GlobalVar._CurrentUserId;
                result = DbFunctionsAll.DoUpdate_WOC(dt_single, 0, 1, true, "Id", cn);
            }
            else
            {
                dr["c_date"] = DateTime.Now;
                dr["c_by"] = GlobalVar._CurrentUserId;
                dt_single.Rows.Add(dr);
                dt_single.AcceptChanges();
                result = DbFunctionsAll.DoInsert_WOC(dt_single, 0, 1, true,cn);
            }
        }
        #endregion

    }

}
