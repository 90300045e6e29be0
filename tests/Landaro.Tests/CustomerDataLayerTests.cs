using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Data layer: customer lookup by a secondary number, a customer's collective account, the sessions of one user on two machines.
    [Collection("Database")]
    public class CustomerDataLayerTests
    {
        private static void Clean() => Exec("DELETE FROM Debitor WHERE DebitorNr LIKE 'I1-D%'");

        // A number found inside a longer secondary number of a customer is no hit; a whole secondary number is.
        [Fact]
        public void Customer_lookup_matches_whole_secondary_numbers_only()
        {
            Clean();
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            try
            {
                Exec("INSERT INTO Debitor (Company, DebitorNr, DebitorNr_02, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I1-D1', '12345;777', 'Kunde', 1, 'DKK', 1, 1)");
                using (var c = new db_conn("test", false))
                {
                    Assert.Empty(db_debitor_func.get_debitor_by_no_list(new List<string> { "234" }, c.da).Rows);
                    Assert.Equal("I1-D1", db_debitor_func.get_debitor_by_no_list(new List<string> { "777" }, c.da).Rows[0]["DebitorNr"]);
                }
            }
            finally { Clean(); }
        }

        // A customer saved without a group posts to the error account (99999 in the seed), not to no account.
        [Fact]
        public void Customer_without_a_group_falls_back_to_the_error_account()
        {
            Clean();
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            try
            {
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Valuta, Momskode, is_active) VALUES (1, 'I1-D2', 'Kunde uden gruppe', 'DKK', 1, 1)");
                using (var c = new db_conn("test", false))
                using (var acc = new db_accounting())
                    Assert.Equal("99999", acc.get_debtor_collect_account("I1-D2", c.da));
            }
            finally { Clean(); }
        }

        // The user is signed in on another machine under the same process id, and that machine also holds a session of a
        // process id that has ended here: refreshing this session leaves both of the other machine's rows as they are.
        [Fact]
        public void Refreshing_this_session_leaves_the_sessions_of_another_machine()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar._CurrentUserId = 1;
            GlobalVar._CurrentUser = "admin";
            int pid = Process.GetCurrentProcess().Id;
            int dead = Enumerable.Range(400000, 1000).First(p => Process.GetProcesses().All(i => i.Id != p));
            string here = Environment.MachineName;
            Exec("DELETE FROM AppUsers_conn WHERE user_id IN (1, 2)");
            try
            {
                Exec("INSERT INTO AppUsers_conn (user_id, name, machine_name, process) VALUES"
                    + " (1, 'admin', 'ANDEN-PC', " + pid + "), (2, 'bruger', 'ANDEN-PC', " + dead + "), (2, 'bruger', @here, " + dead + ")",
                    new System.Data.SqlClient.SqlParameter("@here", here));
                using (var db = new db_conn("test"))
                {
                    Assert.True(db_app_users_func.upd_add_app_users_conn(db.da, db.cn));
                    Assert.True(db_app_users_func.upd_add_app_users_conn(db.da, db.cn));
                }
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM AppUsers_conn WHERE machine_name = 'ANDEN-PC'")));
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM AppUsers_conn WHERE user_id = 1 AND machine_name = @here AND process = " + pid,
                    new System.Data.SqlClient.SqlParameter("@here", here))));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM AppUsers_conn WHERE process = " + dead + " AND machine_name = @here",
                    new System.Data.SqlClient.SqlParameter("@here", here))));
            }
            finally { Exec("DELETE FROM AppUsers_conn WHERE user_id IN (1, 2)"); }
        }
    }
}
