/*
 * Reads and updates employee rows in the Medarbejder table, always restricted to the active
 * company. Every statement gets its @Company parameter from company(), and every value is passed
 * as a parameter except the sales-person sort text. Reads go through fill with the caller's
 * adapter. Single-row updates and the insert run on the caller's connection. The mobile-id reset
 * opens its own connection. Callers choose which methods to call and in what order; for example,
 * they can check mobile ids or product numbers for uniqueness before they update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using static Landaro.DAL.db_sql;

namespace Landaro.DAL
{
    /// <summary>
    /// Medarbejdere (Medarbejder) for db_employees_func. Alle opslag er begrænset til det aktive
    /// regnskab (GlobalVar.ActiveId); værdier går som parametre.
    /// </summary>
    public class db_employees : IDisposable
    {
        public db_employees()
        {
        }

        private static SqlParameter company()
        {
            // A new parameter is built on every call because one SqlParameter object cannot belong
            // to two commands' parameter collections at once.
            return new SqlParameter("@Company", SqlDbType.Int) { Value = GlobalVar.ActiveId };
        }

        public DataTable get_all_employees(SqlDataAdapter da)
        {
            return fill(da, "Medarbejder", "SELECT * FROM Medarbejder WHERE Company = @Company ORDER BY Name", company());
        }

        // IsActive: aktiv = 1, inaktiv = 0 (eller ikke sat), begge = alle
        public DataTable get_all_employees_by_active_status(active_status status, SqlDataAdapter da)
        {
            string sql = "SELECT * FROM Medarbejder WHERE Company = @Company";
            // The "inactive" branch also counts a NULL IsActive as inactive. Any other status adds
            // no filter, so it returns every employee.
            if (status == active_status.active) sql += " AND IsActive = 1";
            else if (status == active_status.inactive) sql += " AND (IsActive = 0 OR IsActive IS NULL)";
            return fill(da, "Medarbejder", sql + " ORDER BY Name", company());
        }

        // Sælgere er medarbejdere med Type = "1"
        public DataTable get_sales_persons(string order_by, SqlDataAdapter da)
        {
            string sql = "SELECT * FROM Medarbejder WHERE Company = @Company AND Type = @Type";
            // A null or empty order_by falls back to sorting by Name. Otherwise the text from
            // db_debitor.build_order_by is appended to the SQL as it is, not sent as a parameter.
            sql += string.IsNullOrEmpty(order_by) ? " ORDER BY Name" : " ORDER BY " + db_debitor.build_order_by(order_by);
            return fill(da, "Medarbejder", sql, company(), text("@Type", "1"));
        }

        public DataTable get_employee_by_username(string username, SqlDataAdapter da)
        {
            return fill(da, "Medarbejder", "SELECT * FROM Medarbejder WHERE Company = @Company AND Username = @Username", company(), text("@Username", username));
        }

        public DataTable get_employee_by_email(string email, SqlDataAdapter da)
        {
            return fill(da, "Medarbejder", "SELECT * FROM Medarbejder WHERE Company = @Company AND email = @email", company(), text("@email", email));
        }

        public DataTable get_employee_by_id(int id, SqlDataAdapter da)
        {
            return fill(da, "Medarbejder", "SELECT * FROM Medarbejder WHERE Company = @Company AND Id = @Id", company(), int_param("@Id", id));
        }

        public DataTable get_employee_by_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            return fill(da, "Medarbejder", "SELECT * FROM Medarbejder WHERE Company = @Company AND mobil_id = @mobil_id", company(), text("@mobil_id", mobil_id));
        }

        public DataTable get_employee_by_product_no(string product_no, SqlDataAdapter da)
        {
            return fill(da, "Medarbejder", "SELECT * FROM Medarbejder WHERE Company = @Company AND Product_no = @Product_no", company(), text("@Product_no", product_no));
        }

        public DataTable get_employee_by_product_no_appendix(string product_no, SqlDataAdapter da)
        {
            // The appendix column is compared with the same @Product_no value that the plain
            // product-number lookup uses.
            return fill(da, "Medarbejder", "SELECT * FROM Medarbejder WHERE Company = @Company AND Product_no_appendix = @Product_no", company(), text("@Product_no", product_no));
        }

        // Medarbejdere uden tilknyttet bruger, samt den medarbejder der redigeres nu
        public DataTable get_emplyees_not_added_to_AppUser(int current_emplyee_id, SqlDataAdapter da)
        {
            // Keeps employees whose user_id is unset (NULL or zero or below), plus the one being
            // edited, so its current link still appears in the list.
            return fill(da, "Medarbejder", "SELECT * FROM Medarbejder WHERE Company = @Company AND (user_id IS NULL OR user_id <= 0 OR Id = @Id) ORDER BY Name", company(), int_param("@Id", current_emplyee_id));
        }

        public bool upd_employee_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            // Returns false when no row matched, for example when the id belongs to another
            // company or does not exist.
            return execute(cn, "UPDATE Medarbejder SET mobil_id = @mobil_id WHERE Company = @Company AND Id = @Id", company(), text("@mobil_id", mobil_id), int_param("@Id", id)) > 0;
        }

        public bool upd_employee_user_id(int id, int user_id, SqlDataAdapter da, SqlConnection cn)
        {
            return execute(cn, "UPDATE Medarbejder SET user_id = @user_id WHERE Company = @Company AND Id = @Id", company(), int_param("@user_id", user_id), int_param("@Id", id)) > 0;
        }

        public bool clear_all_employee_mobil_id()
        {
            using (db_conn conn = new db_conn("db_employees.cs clear_all_employee_mobil_id"))
            {
                // Returns true even when no rows were changed, because zero affected rows still
                // passes the >= 0 test.
                return execute(conn.cn, "UPDATE Medarbejder SET mobil_id = NULL WHERE Company = @Company", company()) >= 0;
            }
        }

        public bool exist_employee_with_mobil_id(string mobil_id, int except_id, SqlDataAdapter da)
        {
            // Leaving out except_id lets the employee being edited keep its own mobile id without
            // counting as a duplicate.
            DataTable dt = fill(da, "Medarbejder", "SELECT Id FROM Medarbejder WHERE Company = @Company AND mobil_id = @mobil_id AND Id <> @Id", company(), text("@mobil_id", mobil_id), int_param("@Id", except_id));
            return dt.Rows.Count > 0;
        }

        public bool exist_employee_with_product(string product_no, int except_employee_id, SqlDataAdapter da)
        {
            // One product number is checked against both Product_no and Product_no_appendix, so a
            // clash in either column counts.
            DataTable dt = fill(da, "Medarbejder", "SELECT Id FROM Medarbejder WHERE Company = @Company AND (Product_no = @Product_no OR Product_no_appendix = @Product_no) AND Id <> @Id", company(), text("@Product_no", product_no), int_param("@Id", except_employee_id));
            return dt.Rows.Count > 0;
        }

        // Giver medarbejderen en tilfældig (uigennemsigtig) farve og returnerer den som ARGB
        public Int32 update_random_color(int employee_id, SqlDataAdapter da, SqlConnection cn)
        {
            // The colour is returned even if the UPDATE matched no row, because the result of
            // execute is not checked here.
            Int32 color = random_color(new Random());
            execute(cn, "UPDATE Medarbejder SET color = @color WHERE Company = @Company AND Id = @Id", company(), int_param("@color", color), int_param("@Id", employee_id));
            return color;
        }

        public static Int32 random_color(Random rnd)
        {
            // Alpha 255 makes the colour opaque, and Next(256) gives each channel a value from 0
            // to 255. For example, 10, 20 and 30 give ARGB 0xFF0A141E, which is -16116706 as an
            // Int32.
            return System.Drawing.Color.FromArgb(255, rnd.Next(256), rnd.Next(256), rnd.Next(256)).ToArgb();
        }

        // Arbejdstider pr. ugedag
        public DataTable select_all_work_hours_tmp(SqlDataAdapter da)
        {
            return fill(da, "Medarb_work_hours_tmp",
                "SELECT Id, Company, Name, Mon_Start, Mon_End, Tue_Start, Tue_End, Wed_Start, Wed_End, Thu_Start, Thu_End, Fri_Start, Fri_End, Sat_Start, Sat_End, Sun_Start, Sun_End FROM Medarbejder WHERE Company = @Company ORDER BY Name",
                company());
        }

        // Opretter en medarbejder for den aktuelle bruger og knytter brugeren til den; returnerer id
        public Int32 auto_insert_employee_from_user(SqlDataAdapter da, SqlConnection cn)
        {
            // A null current user becomes an empty string, and that one value is stored as both
            // Username and Name.
            string username = GlobalVar._CurrentUser ?? "";
            object id = scalar(cn,
                "INSERT INTO Medarbejder (Company, Username, Name, IsActive, user_id) VALUES (@Company, @Username, @Name, 1, @user_id); SELECT CAST(SCOPE_IDENTITY() AS INT);",
                company(), text("@Username", username), text("@Name", username), int_param("@user_id", GlobalVar._CurrentUserId));
            // SCOPE_IDENTITY returns the id created by this INSERT. A null or DBNull result is
            // reported as 0.
            return (id == null || id == DBNull.Value) ? 0 : Convert.ToInt32(id);
        }

        public void Dispose()
        {
            // The class holds no resources, so Dispose only stops finalization.
            GC.SuppressFinalize(this);
        }
    }
}
