/*
 * Keeps five display texts in static fields, stored as XML under a Translate element in the
 * ParmIniFile column of the parameter row for a company, the name "workorder_translate" and a user
 * id. get_translation opens its own connection and hands it to get_translation_with_db_conn. That
 * method reads the exact row and replaces the texts, or resets them to built-in defaults when the
 * row or XML is missing or cannot be parsed. save_translation writes the current texts back,
 * updating the first matching row or inserting one. Because the fields are static, a load for one
 * company changes what every caller reads.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml.Linq;
using Landaro.DAL;

namespace Landaro.Parameters
{
    public class workorder_translate
    {
        private static string _parmName = "workorder_translate";
        private static int _company = 0; //$ Mandatory if user_id <> 0 $
        private static int _user_id = 0;

        private static int _current_UserId = 1;
        
        private static DataTable dt_settings = new DataTable();

        /// <summary>
        /// These initial values match both set_defaults and the per-element fallbacks in the
        /// loader.
        /// </summary>
        private static string _Text1 = "Ordrettekst";
        private static string _Text2 = "Tekst(1)";
        private static string _Text3 = "Tekst(2)";
        private static string _Text4 = "Tekst(3)";
        private static string _Text5 = "Tekst(4)";

        #region Constructors

        public workorder_translate()
        {

        }

        #endregion


        /// <summary>
        /// The connection is disposed when the using block ends, after the load has finished.
        /// </summary>
        public static void get_translation(int company_parm, int _userId, int _currentUserId)
        {
            using (var dbString = new db_conn())
            {
                get_translation_with_db_conn(company_parm, _userId, _currentUserId, dbString);
            }
        }
        /// <summary>
        /// Lets a caller reuse an open db_conn: this method only reads through conn.da and does not
        /// dispose it. There is no fallback to the user 0 row, so a user without a row gets
        /// defaults.
        /// </summary>
        public static void get_translation_with_db_conn(int company_parm, int _userId, int _currentUserId, db_conn conn)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            // The result is kept in the static dt_settings.
            dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);

            if (dt_settings.Rows.Count != 0)
            {

                string xml = dt_settings.Rows[0]["ParmIniFile"].ToString();

                if (!string.IsNullOrEmpty(xml))
                {

                    try
                    {
                        XElement xElementSettings = XElement.Parse(xml);
                        // Only direct children of the root named Translate are read; a missing
                        // TextN element yields its default, while a present but empty element
                        // yields an empty string.
                        var LoadSettingsVar = from item_general in xElementSettings.Elements("Translate")
                                              select new
                                              {
                                                  Text1 = (item_general.Element("Text1") != null ? item_general.Element("Text1").Value.ToString() : "Ordrettekst"),
                                                  Text2 = (item_general.Element("Text2") != null ? item_general.Element("Text2").Value.ToString() : "Tekst(1)"),
                                                  Text3 = (item_general.Element("Text3") != null ? item_general.Element("Text3").Value.ToString() : "Tekst(2)"),
                                                  Text4 = (item_general.Element("Text4") != null ? item_general.Element("Text4").Value.ToString() : "Tekst(3)"),
                                                  Text5 = (item_general.Element("Text5") != null ? item_general.Element("Text5").Value.ToString() : "Tekst(4)")
                                              };

                        // With no Translate element nothing is assigned and set_defaults is not
                        // called, so the texts keep their previous values.
                        if (LoadSettingsVar.FirstOrDefault() != null)
                        {
                            _Text1 = LoadSettingsVar.FirstOrDefault().Text1;
                            _Text2 = LoadSettingsVar.FirstOrDefault().Text2;
                            _Text3 = LoadSettingsVar.FirstOrDefault().Text3;
                            _Text4 = LoadSettingsVar.FirstOrDefault().Text4;
                            _Text5 = LoadSettingsVar.FirstOrDefault().Text5;
                        }
                    }
                    catch
                    {
                        // Any parse failure resets all five texts, including any already assigned.
                        set_defaults();
                    }
                }
                else
                    set_defaults();
            }
            else
            {
                set_defaults();
            }

        }

        /// <summary>
        /// Restores the same five texts the field initializers set.
        /// </summary>
        private static void set_defaults()
        {
            _Text1 = "Ordrettekst";
            _Text2 = "Tekst(1)";
            _Text3 = "Tekst(2)";
            _Text4 = "Tekst(3)";
            _Text5 = "Tekst(4)";
        }

        /// <summary>
        /// Builds a root named "workorder_translate_Xml" with one Translate child from the public
        /// properties; the loader does not check the root name.
        /// </summary>
        public static void save_translation(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;


            XElement xElementParameters = new XElement("workorder_translate_Xml",
                                                new XElement("Translate",
                                                    new XElement("Text1", Text1),
                                                    new XElement("Text2", Text2),
                                                    new XElement("Text3", Text3),
                                                    new XElement("Text4", Text4),
                                                    new XElement("Text5", Text5)

                                                    )
                                                );


            DataTable dt_settings = new DataTable();
            using (var dbString = new db_conn())
            {
                dt_settings = db_parameters_func.get_parameters(dbString.da, _parmName, _user_id, _company);
            }

            // Only the first row is updated, with "id" as the key column for DoUpdate.
            if (dt_settings.Rows.Count != 0)
            {
                dt_settings.Rows[0]["m_date"] = DateTime.Now;
                dt_settings.Rows[0]["m_by"] = _current_UserId;
                dt_settings.Rows[0]["ParmIniFile"] = xElementParameters.ToString();

                var ret = ToolLib.DbFunctionsAll.DoUpdate(dt_settings, 0, 1, true, "id");
            }
            else
            {

                DataRow dr = dt_settings.NewRow();
                dr["Company"] = _company;
                dr["ParmName"] = _parmName;
                dr["ParmUserId"] = _user_id;
                dr["ParmIniFile"] = xElementParameters.ToString();
                dr["Is_template"] = false;
                dr["Template_name"] = "";

                //tilføj opret og ændret 
                dr["c_date"] = DateTime.Now;
                dr["c_by"] = _current_UserId;
                dr["m_date"] = DateTime.Now;
                dr["m_by"] = _current_UserId;

                dt_settings.Rows.Add(dr);
                // AcceptChanges marks the new row Unchanged before the table is handed to
                // DoInsert.
                dt_settings.AcceptChanges();

                var ret = ToolLib.DbFunctionsAll.DoInsert(dt_settings, 0, 1, true);

            }

        }

        public static string Text1
        {
            get
            {
                return _Text1;
            }
            set
            {
                _Text1 = value;

            }
        }

        public static string Text2
        {
            get
            {
                return _Text2;
            }
            set
            {
                _Text2 = value;

            }
        }

        public static string Text3
        {
            get
            {
                return _Text3;
            }
            set
            {
                _Text3 = value;

            }
        }

        public static string Text4
        {
            get
            {
                return _Text4;
            }
            set
            {
                _Text4 = value;

            }
        }

        public static string Text5
        {
            get
            {
                return _Text5;
            }
            set
            {
                _Text5 = value;

            }
        }

    }
}
