/*
 * Times database reads of work order rows and shows the results in message boxes. A shared static
 * Stopwatch, switched by use_stopwatch, lets callers measure intervals across calls through
 * stopwatch, which stops the clock, formats the elapsed time and can resume counting.
 * db_performance runs five reads of the active company's rows in turn: a DataTable fill, two
 * deferred LINQ to SQL queries, a precompiled query and a materialized list. Each read is timed by
 * a local Stopwatch that is started, stopped, reported and reset before the next one begins.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Config;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Landaro.Utilities.Data_class.WO;
using System.Data;

namespace Landaro.Functions
{
    public class performance
    {
        /// <summary>
        /// Read by stopwatch; when false, stopwatch does nothing at all, not even stopping the
        /// clock.
        /// </summary>
        public static bool use_stopwatch = true;
        /// <summary>
        /// Shared by every caller, so its running state carries over between stopwatch calls and
        /// the order of calls decides which interval is measured.
        /// </summary>
        public static Stopwatch stopWatch = new Stopwatch();
        /// <summary>
        /// Last reading and its formatted text, overwritten on each active stopwatch call.
        /// </summary>
        public static TimeSpan ts;
        public static string elapsedTime;


        public static void set_use_stopwatch(bool use_stopwatch)
        {
            performance.use_stopwatch = use_stopwatch;
        }

        /// <summary>
        /// With restart true the clock is zeroed and stopped at once, so the shown time is near
        /// zero; otherwise it shows time accumulated since the last Start. Stopping before the
        /// modal dialog keeps the time the dialog is open out of the count, and KeepRunning resumes
        /// counting only after it closes.
        /// </summary>
        public static void stopwatch(string text, bool restart, bool KeepRunning)
        {
            if (use_stopwatch)
            {
                if (restart) stopWatch.Restart();
                stopWatch.Stop();
                ts = stopWatch.Elapsed;
                // Hundredths come from integer division, e.g. 1 min 5.347 s gives Milliseconds
                // 347, 347 / 10 = 34, shown as 00:01:05.34.
                elapsedTime = string.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                MessageBox.Show(text + Environment.NewLine + Environment.NewLine + elapsedTime);
                if (KeepRunning) stopWatch.Start();
            }
        }

        /// <summary>
        /// Compiled once when the type is initialized and reused on each call; Company is compared
        /// as a string, so the caller passes the id via ToString. The returned query runs only when
        /// enumerated.
        /// </summary>
        public static Func<DataContext, string, IQueryable<Work_order_list>> getCustomers = CompiledQuery.Compile((DataContext db, string strCustCode)
                                         => db.GetTable<Work_order_list>()
                                               .Where(objCustomer => objCustomer.Company.ToString() == strCustCode)
                                  );

        public static void db_performance()
        {
            DataContext DB = new DataContext(GlobalVar.ConnectionString);
            Stopwatch stopWatch = new Stopwatch();
            string strOutput = "";
            int? intCount = 0;

            using (db_conn conn = new db_conn())
            {
                DB = new DataContext(GlobalVar.ConnectionString);
                stopWatch.Start();

                // Fills the DataTable through the connection's data adapter, so all rows are
                // loaded before the loop.
                DataTable dt = db_work_order_func.get_all_opghvd(0, conn.da);
                strOutput = "";
                intCount = dt.Rows.Count;
                // Reading a field of every row makes the timing include access to the loaded
                // values, not just the fill.
                foreach (DataRow res in dt.Rows)
                {
                    strOutput += res["FakKundeNavn"] + Environment.NewLine;
                }

                stopWatch.Stop();
                MessageBox.Show("5) The time taken to execute Fill DataTable : "
                   + Environment.NewLine + stopWatch.Elapsed.ToString()
                   + Environment.NewLine + "count: " + intCount);
                // Zeroes the local stopwatch so the next Start measures only the next read.
                stopWatch.Reset();


            }


            // A new DataContext per measurement keeps rows tracked by earlier reads out of its
            // identity cache.
            DB = new DataContext(GlobalVar.ConnectionString);
            stopWatch.Start();

            // Deferred query: the SQL runs when the foreach enumerates it, so that is what the
            // timer covers.
            var q = from wo_header in DB.GetTable<Work_order_list>()
                    where wo_header.Company == GlobalVar.ActiveId
                    orderby wo_header.OpgPlanStartDate descending, wo_header.BilagsNr descending
                select wo_header;
            strOutput = "";
            foreach (var res in q)
            {
                strOutput += res.FakKundeNavn + Environment.NewLine;
            }

            stopWatch.Stop();
            MessageBox.Show("2) The time taken to execute query with compilation is : "
                + Environment.NewLine + stopWatch.Elapsed.ToString()
                   + Environment.NewLine + "count: " + intCount);
            stopWatch.Reset();

            DB = new DataContext(GlobalVar.ConnectionString);
            stopWatch.Start();

            var q1 = from wo_header in DB.GetTable<Work_order_list>()
                     where wo_header.Company == GlobalVar.ActiveId
                     select wo_header;
            strOutput = "";
            foreach (var res in q1)
            {
                strOutput += res.FakKundeNavn + Environment.NewLine;
            }

            stopWatch.Stop();
            MessageBox.Show("3) The time taken to execute query with  out compilation is : "
                + Environment.NewLine + stopWatch.Elapsed.ToString()
                  + Environment.NewLine + "count: " + intCount);
            stopWatch.Reset();

            DB = new DataContext(GlobalVar.ConnectionString);
            stopWatch.Start();


            var q3 = getCustomers(DB, GlobalVar.ActiveId.ToString());

            strOutput = "";
            foreach (var res in q3)
            {
                strOutput += res.FakKundeNavn + Environment.NewLine;
            }

            stopWatch.Stop();
            MessageBox.Show("1) The time taken to execute query with compilation is : "
                + Environment.NewLine + stopWatch.Elapsed.ToString()
                         + Environment.NewLine + "count: " + intCount);
            stopWatch.Reset();

            DB = new DataContext(GlobalVar.ConnectionString);
            stopWatch.Start();

            // ToList runs the query and loads every row into a list before the loop, so both steps
            // fall inside the timing.
            List<Work_order_list> q4 = (from wo_header in DB.GetTable<Work_order_list>()
                                        where wo_header.Company == GlobalVar.ActiveId
                                        orderby wo_header.OpgPlanStartDate descending, wo_header.BilagsNr descending
                                        select wo_header).ToList();

            strOutput = "";
            foreach (var res in q4)
            {
                strOutput += res.FakKundeNavn + Environment.NewLine;
            }

            stopWatch.Stop();
            MessageBox.Show("4) The time taken to execute query ToList : "
                + Environment.NewLine + stopWatch.Elapsed.ToString()
                         + Environment.NewLine + "count: " + intCount);
            stopWatch.Reset();



        }
    }
}
