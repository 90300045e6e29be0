/*
 * Opens every concrete DbContext in the Landaro.Utilities.EF namespace and reads up to one row
 * from each of its DbSet properties. A set whose model does not fit the seeded database fails when
 * its query runs. An empty table passes, because no row needs to come back.
 */
using System;
using System.Collections;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using Landaro.Utilities.EF;
using Xunit;

namespace Landaro.Tests
{
    // Every Entity Framework context the program opens reads each of its sets from the seeded database
    // (embedded EF models, App.config connection strings, SQL Server replacement).
    [Collection("Database")]
    public class EntityContextTests
    {
        public static TheoryData<Type> Contexts()
        {
            // Contexts are sorted by name, so the theory cases keep a fixed order.
            var data = new TheoryData<Type>();
            foreach (Type t in typeof(LandaroMenusEntities).Assembly.GetTypes()
                         .Where(t => typeof(DbContext).IsAssignableFrom(t) && t.Namespace == "Landaro.Utilities.EF" && !t.IsAbstract)
                         .OrderBy(t => t.Name))
                data.Add(t);
            return data;
        }

        [Theory]
        [MemberData(nameof(Contexts))]
        public void Context_reads_each_of_its_sets(Type contextType)
        {
            // Each context is created through its parameterless constructor.
            using (var db = (DbContext)Activator.CreateInstance(contextType))
            {
                foreach (PropertyInfo set in contextType.GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
                {
                    var query = (IQueryable)set.GetValue(db);
                    // The Take overload with an int count, not the one that takes an Expression.
                    MethodInfo take = typeof(Queryable).GetMethods().First(m => m.Name == "Take" && m.GetParameters()[1].ParameterType == typeof(int));
                    // MakeGenericMethod closes Take over the set's element type. Enumerating the
                    // result runs the query, which reads at most one row.
                    foreach (object row in (IEnumerable)take.MakeGenericMethod(query.ElementType).Invoke(null, new object[] { query, 1 }))
                        Assert.NotNull(row);
                }
            }
        }
    }
}
