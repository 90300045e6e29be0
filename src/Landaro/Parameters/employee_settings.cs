/*
 * Loads and saves an employee's department filter, stored as XML in the settings column of the
 * employee row, plus the home department from the department column. employee_settings is a
 * per-instance copy built by its constructor and written back by the static save_settings.
 * save_settings writes a root holding a settings element with all_departments and departments/id
 * children, which is the layout the constructor reads. current_employee keeps the same values in
 * static fields shared by the whole process: setting settings or calling set_settings(int) reads
 * the row and hands the XML to the three-argument overload. Any parse failure falls back to all
 * departments and an empty list.
 */
using System.Xml.Linq;
using System.Data;
using System.Linq;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Parameters
{
    public class employee_settings
    {
        private int _employee_id = 0;
        private bool _all_departments = true;
        /// <summary>
        /// Taken from the employee row's department column, not from the XML.
        /// </summary>
        private int _default_departments = 0;
        private System.Collections.Generic.List<int> _departments = new System.Collections.Generic.List<int>();


        /// <summary>
        /// Reads the employee row once. When the row is missing or its settings column is empty,
        /// set_defaults runs and _default_departments stays 0, because it is read only on the parse
        /// path.
        /// </summary>
        public employee_settings(int employee_id)
        {
            using (var conn = new Landaro.DAL.db_conn())
            {
                _employee_id = employee_id;
                DataTable dt_result = db_employees_func.get_employee_by_id(employee_id, conn.da);

                if (dt_result.Rows.Count != 0)
                {
                    var str = dt_result.Rows[0]["settings"].ToString();
                    if (!string.IsNullOrEmpty(str))
                    {
                        try
                        {
                            XElement x_el = XElement.Parse(str);
                            // Only the first settings element under the root is used. A missing
                            // all_departments child reads as "true", and departments is null when
                            // that element is absent.
                            var settings = (from item_settings in x_el.Elements("settings")
                                            select new
                                            {
                                                all_departments = (item_settings.Element("all_departments") != null) ? item_settings.Element("all_departments").Value : "true",
                                                departments = item_settings.Elements("departments").Any() ? item_settings.Elements("departments") : null
                                            }).FirstOrDefault();
                            // bool.TryParse ignores case, so the "true" that XElement writes
                            // parses back. An unparsable value such as "yes" sets _all_departments
                            // to false, not true.
                            bool.TryParse(settings.all_departments, out _all_departments);
                            int.TryParse(dt_result.Rows[0]["department"].ToString(), out _default_departments);

                            System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int> ();
                            // Only positive ids are kept. For <id>7</id><id>x</id><id>0</id> the
                            // list is [7], since "x" parses to 0 and 0 is dropped.
                            foreach (XElement item_dep in settings.departments.Elements("id"))
                            {
                                int id = 0;
                                int.TryParse(item_dep.Value.ToString(), out id);
                                if (id > 0)
                                    result.Add(id);
                            }
                            // Assigned as a whole after the loop, so _departments never holds a
                            // half-built list.
                            _departments = result;
                        }
                        catch
                        {
                            // Any exception while parsing, including malformed XML, resets the
                            // filter to all departments and an empty list.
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
        /// <summary>
        /// Resets only the department filter; _employee_id and _default_departments keep their
        /// values.
        /// </summary>
        private void set_defaults()
        {
            _all_departments = true;
            _departments = new System.Collections.Generic.List<int>();
        }


        /// <summary>
        /// Serialises all_departments and departments of the given object into the layout the
        /// constructor parses and stores it in that employee's settings column. default_departments
        /// is not written, and nothing is saved when no row exists for employee_id.
        /// </summary>
        public static void save_settings(employee_settings changed_settings)
        {
            using (var conn = new Landaro.DAL.db_conn())
            {
                XElement x_dep = new XElement("departments");
                foreach (int dep in changed_settings.departments)
                {
                    x_dep.Add(new XElement("id", dep));
                }

                XElement x_el = new XElement("app_user_Xml",
                                                new XElement("settings",
                                                                new XElement("all_departments", changed_settings.all_departments),
                                                                new XElement(x_dep)
                                                )
                                            );

                DataTable dt_result = db_employees_func.get_employee_by_id(changed_settings.employee_id, conn.da);
                if (dt_result.Rows.Count != 0)
                {
                    // The table from get_employee_by_id is edited in place and passed to DoUpdate
                    // with the id key column.
                    dt_result.Rows[0]["settings"] = x_el.ToString();
                    int result = DbFunctionsAll.DoUpdate(dt_result, 0, 1, true, "id");
                }
            }
        }

        public int employee_id { get { return _employee_id; } set { _employee_id = value; } }
        public bool all_departments { get { return _all_departments; } set { _all_departments = value; } }
        public int default_departments { get { return _default_departments; } set { _default_departments = value; } }
        public System.Collections.Generic.List<int> departments { get { return _departments; } set { _departments = value; } }
    }

    /// <summary>
    /// Static copy of the same settings shared by the whole process. A load replaces the fields for
    /// the employee just loaded, and readers see whichever employee was loaded last.
    /// </summary>
    public class current_employee
    {
        private static int _employee_id = 0;
        private static bool _all_departments = true;
        private static int _default_departments = 0;
        private static System.Collections.Generic.List<int> _departments = new System.Collections.Generic.List<int>();

        /// <summary>Setting it loads the settings of that id (set_settings).</summary>
        public static object settings { set { set_settings((int)value); } }

        public static void set_settings(int employee_id)
        {
            using (var conn = new Landaro.DAL.db_conn())
            {
                _employee_id = employee_id;
                DataTable dt_result = db_employees_func.get_employee_by_id(employee_id, conn.da);

                if (dt_result.Rows.Count != 0)
                {
                    // The department is stored first and then passed back through the
                    // default_departments property, so the overload receives the same value and
                    // assigns it again.
                    int.TryParse(dt_result.Rows[0]["department"].ToString(), out _default_departments);
                    var xml_str = dt_result.Rows[0]["settings"].ToString();
                    set_settings(employee_id, xml_str, default_departments);
                }
                else
                    set_defaults();
            }
        }

        /// <summary>
        /// Takes XML and a department already fetched, so a caller holding the employee row can
        /// skip the lookup. Parsing mirrors the employee_settings constructor.
        /// </summary>
        public static void set_settings(int employee_id, string xml_str, int default_departments)
        {
            using (var conn = new Landaro.DAL.db_conn())
            {
                _employee_id = employee_id;

                if (!string.IsNullOrEmpty(xml_str))
                {
                    try
                    {
                        XElement x_el = XElement.Parse(xml_str);
                        var settings = (from item_settings in x_el.Elements("settings")
                                        select new
                                        {
                                            all_departments = (item_settings.Element("all_departments") != null) ? item_settings.Element("all_departments").Value : "true",
                                            departments = item_settings.Elements("departments").Any() ? item_settings.Elements("departments") : null
                                        }).FirstOrDefault();
                        bool.TryParse(settings.all_departments, out _all_departments);
                        // Set only when the XML parses; with empty XML or a parse error
                        // _default_departments keeps its previous value.
                        _default_departments = default_departments;

                        System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
                        foreach (XElement item_dep in settings.departments.Elements("id"))
                        {
                            int id = 0;
                            int.TryParse(item_dep.Value.ToString(), out id);
                            if (id > 0)
                                result.Add(id);
                        }
                        _departments = result;
                    }
                    catch
                    {
                        set_defaults();
                    }
                }
                else
                    set_defaults();
            }
        }
        /// <summary>
        /// Resets only the department filter, leaving the employee id and default department as
        /// they were.
        /// </summary>
        private static void set_defaults()
        {
            _all_departments = true;
            _departments = new System.Collections.Generic.List<int>();
        }

        public static int employee_id { get { return _employee_id; } set { _employee_id = value; } }
        public static bool all_departments { get { return _all_departments; } set { _all_departments = value; } }
        public static int default_departments { get { return _default_departments; } set { _default_departments = value; } }
        public static System.Collections.Generic.List<int> departments { get { return _departments; } set { _departments = value; } }

    }
}
