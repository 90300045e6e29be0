// Runs T-SQL on the SQL Server replacement through System.Data.SqlClient, as the program talks to it.
// Started by setup.sh with Mono's C# shell (csharp -r:System.Data.dll load.csx). Reads:
//   LOAD_CONNSTR  the connection string (Data Source=127.0.0.1,<port>;Initial Catalog=...;User ID=...;Password=...)
//   LOAD_FILE     a .sql file whose batches are separated by lines holding only GO (optional)
//   LOAD_SQL      one batch to run (optional)
// Exits with code 1 at the first batch that fails, after printing the error and the start of the batch.
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

var connStr = Environment.GetEnvironmentVariable("LOAD_CONNSTR");
var file = Environment.GetEnvironmentVariable("LOAD_FILE");
var single = Environment.GetEnvironmentVariable("LOAD_SQL");
var batches = new List<string>();
if (!string.IsNullOrEmpty(single)) batches.Add(single);
if (!string.IsNullOrEmpty(file))
{
    var sb = new StringBuilder();
    foreach (var line in File.ReadAllLines(file, Encoding.UTF8))
    {
        if (Regex.IsMatch(line, @"^\s*GO\s*$", RegexOptions.IgnoreCase)) { batches.Add(sb.ToString()); sb.Clear(); }
        else sb.AppendLine(line);
    }
    batches.Add(sb.ToString());
}
int done = 0;
try
{
    using (var cn = new SqlConnection(connStr))
    {
        cn.Open();
        foreach (var b in batches)
        {
            if (Regex.Replace(b, @"--[^\n]*", "").Trim().Length == 0) continue;
            try
            {
                using (var cmd = new SqlCommand(b, cn)) { cmd.CommandTimeout = 300; cmd.ExecuteNonQuery(); }
                done++;
            }
            catch (SqlException ex)
            {
                Console.Error.WriteLine("load: " + (file ?? "batch") + ": " + ex.Message);
                Console.Error.WriteLine(b.Length > 400 ? b.Substring(0, 400) + " ..." : b);
                Environment.Exit(1);
            }
        }
    }
}
catch (Exception ex)
{
    Console.Error.WriteLine("load: " + ex.Message);
    Environment.Exit(1);
}
Console.WriteLine("load: " + (file ?? "batch") + ": " + done + " batches");
Environment.Exit(0);
