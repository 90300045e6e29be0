/*
 * Each test gets a fresh DbConnectAll.xml beside the test binaries, holding one DBCON setting, and
 * the file is deleted afterwards. The tests check how DatabaseAll and DbConnectAll read keys from
 * that file and write settings back into it. The file path is shared, so the Database collection
 * keeps these tests from running alongside the others in it.
 */
using System;
using System.IO;
using ToolLib;
using Xunit;

namespace Landaro.Tests
{
    // The connection string comes from DbConnectAll.xml next to the program (ToolLib DbConnectAll/DatabaseAll).
    [Collection("Database")]
    public class ConnectionFileTests : IDisposable
    {
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");

        public ConnectionFileTests()
        {
            // xUnit builds a new instance for every test, so every test starts from this single
            // plain DBCON entry; the second test's count of two add elements relies on it.
            File.WriteAllText(_file, "<settings><add key=\"DBCON\" value=\"Data Source=127.0.0.1,14330;Initial Catalog=Landaro\" /></settings>");
        }

        public void Dispose() => File.Delete(_file);

        [Fact]
        public void Plain_value_is_read_by_key_and_full_strings_pass_through()
        {
            Assert.Equal("Data Source=127.0.0.1,14330;Initial Catalog=Landaro", DatabaseAll.GetConnectionString("DBCON"));
            Assert.False(DatabaseAll.ConnectionIsEncryptet("DBCON"));
            // A key that is not in the file yields an empty string rather than null or an
            // exception.
            Assert.Equal("", DbConnectAll.GetDbConnect("NOKEY"));
            // A value that is already a connection string, not a key, comes back unchanged.
            Assert.Equal("Data Source=x;Initial Catalog=y", DatabaseAll.GetConnectionString("Data Source=x;Initial Catalog=y"));
        }

        [Fact]
        public void Added_setting_is_written_back_and_an_existing_one_is_replaced()
        {
            DbConnectAll.AddAppSetting("DBRemote", "0");
            DbConnectAll.AddAppSetting("DBRemote", "1");
            Assert.Equal("1", DbConnectAll.GetAppSetting("DBRemote"));
            // Splitting on "<add " gives one piece more than there are elements, so 2 means the
            // seeded DBCON plus one DBRemote: the second AddAppSetting replaced the first instead
            // of appending.
            Assert.Equal(2, File.ReadAllText(_file).Split(new[] { "<add " }, StringSplitOptions.None).Length - 1);
        }
    }
}
