/*
 * Helpers around Entity Framework DbContext objects. One method builds an entity connection string
 * by putting server, database and login values over a named config entry. The others read or undo
 * a context's pending changes. ChangeConnStr parses GlobalVar.ConnectionString into the GlobalVar
 * parts while GlobalVar.Database is empty, and reuses those parts after that. GetAuditLogData and
 * GetModifiedValues turn tracked Added, Modified and Deleted entries into AuditLog rows, so they
 * must run before SaveChanges, because saving resets those states. RollBack returns every tracked
 * entry to its state before the changes, without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Linq;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Utilities.EF
{
    public static class EF_Tools
    {
        #region Function(s)
        /// <summary>
        /// Same as the two-argument overload with an empty CameFrom, which is used only in the
        /// error text.
        /// </summary>
        public static string ChangeConnStr(string configNameEf) { return ChangeConnStr(configNameEf, ""); }
        /// <summary>
        /// Returns an empty string when GlobalVar.ConnectionString is empty or when any step in the
        /// try throws. Otherwise it returns the config entry's entity connection string with the
        /// parsed values put over it.
        /// </summary>
        public static string ChangeConnStr(string configNameEf, string CameFrom)
        {
            string result = "";
            if (!String.IsNullOrEmpty(GlobalVar.ConnectionString))
            {
                // The parse runs only while GlobalVar.Database is empty. Once a string with an
                // Initial Catalog has been read, later calls reuse the stored parts even if
                // GlobalVar.ConnectionString has changed.
                if (String.IsNullOrEmpty(GlobalVar.Database))
                {
                    // Split on ';', then each part at its first '=': a password containing ';' would
                    // be cut short, and only the exact key spellings in the switch are recognised.
                    String[] arrConnections = GlobalVar.ConnectionString.Split(';');

                    for (int i = 0; i < arrConnections.Count(); i++)
                    {
                        // The limit of 2 keeps any further '=' inside the value, so "Password=a=b"
                        // yields "a=b".
                        String[] parts = arrConnections[i].Split(new[] { '=' }, 2);
                        switch (parts[0])
                        {
                            case "Data Source":
                                GlobalVar.Datasource = parts[1];
                                break;
                            case "Initial Catalog":
                                GlobalVar.Database = parts[1];
                                break;
                            case "Application Name":
                                GlobalVar.AppName = parts[1];
                                break;
                            case "User ID":
                                GlobalVar.DBUser_ID = parts[1];
                                break;
                            case "Password":
                                GlobalVar.DBPassword = parts[1];
                                break;
                            default:
                                break;
                        }
                    }
                }

                // errorStep records the last step reached, so the error text shows where the
                // failure happened.
                String errorStep = "1";
                // Local copies of the parsed parts. Any part left empty keeps the value already in
                // the config entry.
                string initialCatalog = GlobalVar.Database;
                string dataSource = GlobalVar.Datasource;
                string userID = GlobalVar.DBUser_ID;
                string password = GlobalVar.DBPassword;

                errorStep = "2";
                // A missing config entry named configNameEf makes the indexer return null and the
                // next line throw, which lands in the catch with errorStep 2.
                try
                {
                    // https://www.connectionstrings.com/
                    // Initialize the EntityConnectionStringBuilder.
                    EntityConnectionStringBuilder efBuilder = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings[configNameEf].ConnectionString);

                    // The entity string wraps the SQL Server provider string, which is split out
                    // here so its parts can be changed one by one.
                    errorStep = "3";
                    // Initialize the SqlConnectionStringBuilder.
                    SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(efBuilder.ProviderConnectionString);

                    errorStep = "4";
                    // Set the properties for the data source.
                    if (!String.IsNullOrEmpty(initialCatalog)) sqlBuilder.InitialCatalog = initialCatalog;
                    if (!String.IsNullOrEmpty(dataSource)) sqlBuilder.DataSource = dataSource;
                    if (!String.IsNullOrEmpty(userID)) sqlBuilder.UserID = userID;
                    if (!String.IsNullOrEmpty(password)) sqlBuilder.Password = password;

                    errorStep = "5";
                    // Example: the provider string "Data Source=A;Initial Catalog=X;Integrated
                    // Security=True" with a parsed Initial Catalog of Y becomes "Data
                    // Source=A;Initial Catalog=Y;Integrated Security=True". The metadata and
                    // provider parts of the entity string stay as configured.
                    efBuilder.ProviderConnectionString = sqlBuilder.ToString();

                    errorStep = "6";

                    result = efBuilder.ConnectionString;

                    errorStep = "7";
                }
                catch (Exception ee)
                {
                    // The text records the inputs, the parsed server and database, and the step
                    // reached, so the failure can be located.
                    String errorMessage =
                        ee.Message +
                        Environment.NewLine + "configNameEf: " + configNameEf +
                        Environment.NewLine + "dataSource: " + GlobalVar.Datasource +
                        Environment.NewLine + "initialCatalog: " + GlobalVar.Database +
                        Environment.NewLine + "Det kan være at connectionString mangler i config filen" +
                        Environment.NewLine + "errorStep: " + errorStep +
                        Environment.NewLine + "CameFrom: " + CameFrom;
                    try
                    {
                        // The second argument is the current time as text, with slashes and spaces
                        // turned into underscores and colons removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "EF_Tools.cs ChangeConnStr (#FULL)", ee, errorMessage);
                    }
                    catch
                    {
                        // Falls back to a message box when logging itself throws, so the error is
                        // still shown. The caller still gets the empty result.
                        LandaroMessageBox.Show(errorMessage, "ChangeConnStr");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one AuditLog row per changed value from the context's tracked entries.
        /// </summary>
        public static List<AuditLog> GetAuditLogData(DbContext Context)
        {
            // Audit Trail
            List<AuditLog> logData = new List<AuditLog>();
            // Any exception discards the rows already gathered and returns an empty list, so a
            // caller cannot tell a failure from a save with no changes.
            try
            {
                string TableName = string.Empty;
                string Action = string.Empty;

                // Unchanged and Detached entries are left out.
                IEnumerable<DbEntityEntry> changedEntries = Context.ChangeTracker
                                                              .Entries().Where(p => p.State == EntityState.Added || p.State == EntityState.Modified ||
                                                                                    p.State == EntityState.Deleted);

                foreach (DbEntityEntry item in changedEntries)
                {
                    if (item.Entity != null)
                    {
                        TableName = string.Empty;
                        Action = string.Empty;

                        if (item.State == EntityState.Modified)
                        {
                            // GetObjectType maps a generated proxy type back to its entity type,
                            // so TableName is the entity class name, not the proxy's.
                            TableName = ObjectContext.GetObjectType(item.Entity.GetType()).Name;
                            Action = item.State.ToString();

                            foreach (string propertyName in item.OriginalValues.PropertyNames)
                            {
                                var currentValue = item.CurrentValues[propertyName] ?? null;
                                var originalValue = item.OriginalValues[propertyName] ?? null;

                                // Static object.Equals handles null on either side and compares
                                // boxed values by value. Example: Name changed from "A" to "B"
                                // with Qty left at 5 gives one row, for Name.
                                if (!Equals(currentValue, originalValue))
                                {
                                    // Convert.ToString turns a null value into an empty string.
                                    logData.Add(new AuditLog
                                    {
                                        TableName = TableName,
                                        State = Action,
                                        ColumnName = propertyName,
                                        OriginalValue = Convert.ToString(originalValue),
                                        NewValue = Convert.ToString(currentValue)
                                    });
                                }
                            }
                        }
                        else if (item.State == EntityState.Added)
                        {
                            TableName = ObjectContext.GetObjectType(item.Entity.GetType()).Name;
                            Action = item.State.ToString();

                            // Every property is logged, including ones left at their default,
                            // because there is no earlier value to compare with.
                            foreach (string propertyName in item.CurrentValues.PropertyNames)
                            {
                                logData.Add(new AuditLog
                                {
                                    TableName = TableName,
                                    State = Action,
                                    ColumnName = propertyName,
                                    OriginalValue = string.Empty,
                                    NewValue = Convert.ToString(item.CurrentValues[propertyName])
                                });
                            }
                        }
                        else if (item.State == EntityState.Deleted)
                        {
                            TableName = ObjectContext.GetObjectType(item.Entity.GetType()).Name;
                            Action = item.State.ToString();

                            // The values come from OriginalValues, which for a deleted entry are
                            // the values it had before deletion.
                            foreach (string propertyName in item.OriginalValues.PropertyNames)
                            {
                                logData.Add(new AuditLog
                                {
                                    TableName = TableName,
                                    State = Action,
                                    ColumnName = propertyName,
                                    OriginalValue = Convert.ToString(item.OriginalValues[propertyName]),
                                    NewValue = string.Empty
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                logData = new List<AuditLog>();
            }
            return logData;
        }

        /// <summary>
        /// Finds Modified entries whose KeyColumn property currently equals KeyValue, and adds a
        /// row for ValueColum when that property has changed. Each matching entry gives at most one
        /// row, with KeyValue in Key.
        /// </summary>
        public static List<AuditLog> GetModifiedValues(DbContext Context, string KeyColumn, string KeyValue, string ValueColum)
        {
            // Audit Trail
            List<AuditLog> logData = new List<AuditLog>();
            try
            {
                IEnumerable<DbEntityEntry> changedEntries = Context.ChangeTracker
                                                              .Entries().Where(p => p.State == EntityState.Modified);

                foreach (DbEntityEntry item in changedEntries)
                {
                    if (item.Entity != null)
                    {
                        string TableName = string.Empty;
                        string Action = string.Empty;
                        TableName = ObjectContext.GetObjectType(item.Entity.GetType()).Name;
                        Action = item.State.ToString();

                        bool keyMatch = false;
                        // The match calls the stored value's Equals with the string KeyValue, so
                        // it succeeds only when the property holds a string equal to it. An int
                        // key of 5 does not match "5".
                        foreach (string propertyName in item.OriginalValues.PropertyNames)
                        {
                            if (propertyName == KeyColumn)
                            {
                                var currentValue = item.CurrentValues[propertyName] ?? null;

                                if (currentValue != null && currentValue.Equals(KeyValue))
                                {
                                    keyMatch = true;
                                    break;
                                }
                            }
                        }

                        if (keyMatch)
                        {
                            // Example: KeyColumn "Code", KeyValue "K1" and ValueColum "Price",
                            // with Price changed from 10 to 12, gives one row with OriginalValue
                            // "10" and NewValue "12".
                            foreach (string propertyName in item.OriginalValues.PropertyNames)
                            {
                                if (propertyName == ValueColum)
                                {
                                    var currentValue = item.CurrentValues[propertyName] ?? null;
                                    var originalValue = item.OriginalValues[propertyName] ?? null;

                                    if (!Equals(currentValue, originalValue))
                                    {
                                        logData.Add(new AuditLog
                                        {
                                            Key = KeyValue,
                                            TableName = TableName,
                                            State = Action,
                                            ColumnName = propertyName,
                                            OriginalValue = Convert.ToString(originalValue),
                                            NewValue = Convert.ToString(currentValue)
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                logData = new List<AuditLog>();
            }
            return logData;
        }

        /// <summary>
        /// Undoes all pending changes in the context only; nothing is sent to the database.
        /// </summary>
        public static void RollBack(DbContext Context)
        {
            // ToList fixes the set of entries before any state is changed in the loop.
            List<DbEntityEntry> entries = Context.ChangeTracker
                .Entries()
                .Where(x => x.State != EntityState.Unchanged)
                .ToList();

            foreach (var entry in entries)
            {
                switch (entry.State)
                {
                    case EntityState.Modified:
                        // Copies the loaded values back over the edits before marking the entry
                        // unchanged.
                        entry.CurrentValues.SetValues(entry.OriginalValues);
                        entry.State = EntityState.Unchanged;
                        break;
                    case EntityState.Added:
                        // Detaching drops a new entity from tracking, so SaveChanges will not
                        // insert it.
                        entry.State = EntityState.Detached;
                        break;
                    case EntityState.Deleted:
                        // Marking the entry unchanged cancels the delete, and the entity keeps the
                        // values it had.
                        entry.State = EntityState.Unchanged;
                        break;
                }
            }
        }
        #endregion Function(s)

        #region Class(es)
        /// <summary>
        /// One row of an audit trail. Key is filled only by GetModifiedValues.
        /// </summary>
        public class AuditLog
        {
            // http://www.c-sharpcorner.com/UploadFile/8911c4/a-simplest-way-to-create-logging-mechanism-in-entity-framew/
            public string Key { get; set; }
            /// <summary>
            /// Holds the EntityState name, such as Modified, Added or Deleted.
            /// </summary>
            public string State { get; set; }
            public string TableName { get; set; }
            public string RecordID { get; set; }
            public string ColumnName { get; set; }
            public string NewValue { get; set; }
            public string OriginalValue { get; set; }
        }
        #endregion Class(es)
    }
}
