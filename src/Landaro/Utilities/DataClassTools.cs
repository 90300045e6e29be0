/*
 * Wraps a LINQ to SQL DataContext so callers can either push its pending changes to the database
 * or discard them, with both helpers returning a boolean rather than throwing on concurrency
 * conflicts. Cancelling works by queuing the inverse of each pending insert or delete on the same
 * context, and by reloading the tables of updated objects from the database. The two methods share
 * no state beyond the context the caller passes in.
 */
using System;
using System.Data.Linq;
using System.Collections.Generic;

namespace Landaro.Utilities
{
    public class DataClassTools
    {
        /// <summary>
        /// Returns true once SubmitChanges completes; a ChangeConflictException is written to the
        /// console and becomes false, while any other exception reaches the caller.
        /// </summary>
        public static bool submit_changes(DataContext DC)
        {
            #region Submit changes
            try
            {
                DC.SubmitChanges();
                return true;
            }
            catch (ChangeConflictException updateError)
            {
                // Display error message.
                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(updateError.Message);
                return false;
            }
            #endregion
        }
    
        /// <summary>
        /// Each flag selects one kind of pending change to undo; kinds whose flag is false stay in
        /// the change set untouched.
        /// </summary>
        public static bool cancel_changes(DataContext DC, bool Inserts, bool Updates, bool Deletes)
        {
            #region Cancel changes
            try
            {
                // The change set is read once up front, so later calls on the context do not alter
                // the lists being iterated.
                ChangeSet cs = DC.GetChangeSet();
                if (Inserts && cs.Inserts.Count > 0) //if any Inserts should be rolled back
                {
                    foreach (object NewObject in cs.Inserts) //object list
                    {
                        // The table is looked up from the object's runtime type, so one loop
                        // handles inserts across any number of entity classes.
                        DC.GetTable(NewObject.GetType()).DeleteOnSubmit(NewObject); //Rollback Inserts (Delete OnSubmit!!!)
                    }
                }
                if (Deletes && cs.Deletes.Count > 0) //if any Deletes should be rolled back
                {
                    foreach (object OldObject in cs.Deletes) //object list
                    {
                        DC.GetTable(OldObject.GetType()).InsertOnSubmit(OldObject); //Rollback Deletes (Insert OnSubmit!!!)
                    }
                }
                if (Updates && cs.Updates.Count > 0) //if any Updates should be rolled back
                {
                    // Refresh reloads a whole table, so tables are tracked to refresh each only
                    // once; three updated rows of one type give a single Refresh call.
                    List<ITable> UChangeTables = new List<ITable>();
                    foreach (object UpdatedObject in cs.Updates) //object list
                    {
                        ITable NewTable = DC.GetTable(UpdatedObject.GetType()); //Get referenced table
                        if (!UChangeTables.Contains(NewTable))
                        {
                            UChangeTables.Add(NewTable);
                            // OverwriteCurrentValues replaces the in-memory values with the
                            // database values, discarding the local edits.
                            DC.Refresh(RefreshMode.OverwriteCurrentValues, NewTable); //Rollback Updates
                        }
                    }
                }
                return true;
            }
            catch (ChangeConflictException updateError)
            {
                // Display error message.
                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(updateError.Message);
                return false;
            }
            #endregion
        }


    }
}
