/*
 * Loads and saves five configurable sales label texts, kept as XML in one parameter row per
 * parameter name, user and company. get_translation opens its own connection and hands off to
 * get_translation_with_db_conn, which reads the row, parses its Translate element and copies the
 * values into static fields behind the Text1 to Text5 properties. save_translation turns the
 * current property values into XML and then updates the existing row or inserts a new one. All
 * state is static, so whichever load or save ran last sets the company, user and texts for every
 * caller.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Parameters
{
    public class sales_translate
    {
        /// <summary>
        /// The same name is used to look the row up, to fill c_ParmName on insert and as the prefix
        /// of the XML root element, giving "sales_translate_Xml".
        /// </summary>
        private static string _parmName = "sales_translate";
        private static int _company = 0;
        private static int _user_id = 0;
        /// <summary>
        /// This user id is written to m_by and c_by on save; it stays 1 until a load or save sets
        /// it.
        /// </summary>
        private static int _current_UserId = 1;

        static DataTable dt_settings = new DataTable();
        /// <summary>
        /// These start with the same values as set_defaults and the query fallbacks, so the
        /// properties return them before any load.
        /// </summary>
        private static string _Text1 = "Ordrettekst";
        private static string _Text2 = "Tekst(1)";
        private static string _Text3 = "Tekst(2)";
        private static string _Text4 = "Tekst(3)";
        private static string _Text5 = "Tekst(4)";
        public sales_translate()
        {
        }

        /// <summary>
        /// The connection is disposed right after the read, because the results have already been
        /// copied into static fields.
        /// </summary>
        public static void get_translation(int company_parm, int _userId, int _currentUserId)
        {
            using (db_conn conn = new db_conn())
            {
                get_translation_with_db_conn(company_parm, _userId, _currentUserId, conn);
            }
        }
        /// <summary>
        /// If no parameter row is found, the five texts keep whatever values they already held.
        /// Only an empty ini column or a parse failure resets them to the defaults.
        /// </summary>
        public static void get_translation_with_db_conn(int company_parm, int _userId, int _currentUserId, db_conn conn)
        {

            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            if (dt_settings.Rows.Count > 0) // data exist
            {
                if (dt_settings.Rows.Count > 0)
                {
                    String m_xml_general = dt_settings.Rows[0][db_parameters.c_ParmIniFile].ToString();
                    if (!string.IsNullOrEmpty(m_xml_general))
                    {
                        try
                        {
                            XElement xml_doc = XElement.Parse(m_xml_general);
                            // Only the first Translate element is used, and each missing child
                            // falls back on its own. For example, XML holding only Text1 gives a
                            // custom Text1 and default values for Text2 to Text5. With no
                            // Translate element, j_res is null and the fields stay unchanged.
                            var j_res = (from item_general in xml_doc.Elements("Translate")
                                         select new
                                         {
                                             Text1 = item_general.Element("Text1") != null ? item_general.Element("Text1").Value : "Ordrettekst",
                                             Text2 = item_general.Element("Text2") != null ? item_general.Element("Text2").Value : "Tekst(1)",
                                             Text3 = item_general.Element("Text3") != null ? item_general.Element("Text3").Value : "Tekst(2)",
                                             Text4 = item_general.Element("Text4") != null ? item_general.Element("Text4").Value : "Tekst(3)",
                                             Text5 = item_general.Element("Text5") != null ? item_general.Element("Text5").Value : "Tekst(4)",
                                         }).FirstOrDefault();
                            if (j_res != null)
                            {
                                _Text1 = j_res.Text1;
                                _Text2 = j_res.Text2;
                                _Text3 = j_res.Text3;
                                _Text4 = j_res.Text4;
                                _Text5 = j_res.Text5;

                            }
                        }
                        catch
                        {
                            // Malformed XML, or any other exception while parsing, resets all five
                            // texts together.
                            set_defaults();
                        }
                    }
                    else
                        set_defaults();
                }
                else
                    set_defaults();
            }
        }
        static void set_defaults()
        {
            _Text1 = "Ordrettekst";
            _Text2 = "Tekst(1)";
            _Text3 = "Tekst(2)";
            _Text4 = "Tekst(3)";
            _Text5 = "Tekst(4)";


        }

        public static void save_translation(int company_parm, int _userId, int _currentUserId)
        {

            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;



            // Reading only looks at the root's Translate children, so the root name matters to the
            // stored format but not to loading.
            XElement m_xml_general = new XElement(_parmName + "_Xml"
            , new XElement("Translate"
            , new XElement("Text1", Text1)
            , new XElement("Text2", Text2)
            , new XElement("Text3", Text3)
            , new XElement("Text4", Text4)
            , new XElement("Text5", Text5)

            ));




            DataTable dt_general = new DataTable();



            using (db_conn conn = new db_conn())
            {
                // The row is read again to choose between update and insert. The connection closes
                // before the DbFunctionsAll calls, which receive only the table.
                dt_general = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }

            if (dt_general.Rows.Count > 0)
            {
                // An update stamps only the modification date and user; the creation fields keep
                // their stored values.
                dt_general.Rows[0]["m_date"] = DateTime.Now;
                dt_general.Rows[0]["m_by"] = _current_UserId;
                dt_general.Rows[0][db_parameters.c_ParmIniFile] = (object)m_xml_general.ToString();

                int res = DbFunctionsAll.DoUpdate(dt_general, 0, 1, true, "id");
            }
            else // insert new row
            {
                DataRow newRow = dt_general.NewRow();

                newRow[db_parameters.c_Company] = _company;
                newRow[db_parameters.c_ParmName] = _parmName;
                newRow[db_parameters.c_ParmUserId] = _user_id;
                newRow[db_parameters.c_ParmIniFile] = (object)m_xml_general.ToString();
                newRow[db_parameters.c_Is_template] = false;
                newRow[db_parameters.c_Template_name] = "";

                newRow["c_date"] = DateTime.Now;
                newRow["c_by"] = _current_UserId;
                newRow["m_date"] = DateTime.Now;
                newRow["m_by"] = _current_UserId;
                dt_general.Rows.Add(newRow);
                // AcceptChanges marks the added row as unchanged before the table is passed to
                // DoInsert.
                dt_general.AcceptChanges();

                int m_id = DbFunctionsAll.DoInsert(dt_general, 0, 1, true);
            }


        }

        /// <summary>
        /// The setters change only the in-memory values; they reach the database only when
        /// save_translation runs.
        /// </summary>
        public static string Text1 { get => _Text1; set => _Text1 = value; }
        public static string Text2 { get => _Text2; set => _Text2 = value; }
        public static string Text3 { get => _Text3; set => _Text3 = value; }
        public static string Text4 { get => _Text4; set => _Text4 = value; }
        public static string Text5 { get => _Text5; set => _Text5 = value; }
    }
}
