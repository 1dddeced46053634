/*
 * Adds DbSet helpers that recover the owning DbContext from the set's service provider and then
 * use it to read the entity's mapped table name or to delete every row.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Internal;

namespace ValdeTia.Extension
{
    public static class DbContextExtension
    {
        public static DbContext GetDbContext<T>(this DbSet<T> dbSet) where T : class
        {
            var serviceProvider = dbSet.GetInfrastructure();
            // If no ICurrentDbContext service is registered, this returns null.
            return (serviceProvider.GetService(typeof(ICurrentDbContext)) as ICurrentDbContext)?.Context;
        }

        public static string GetTableName<T>(this DbSet<T> dbSet) where T : class
        {
            var dbCon = dbSet.GetDbContext();
            var tableName = dbCon.Model.GetEntityTypes()
                .First(t => t.ClrType == typeof(T))
                .GetAnnotation("Relational:TableName").Value.ToString();

            return tableName;
        }

        public static void Clear<T>(this DbSet<T> dbSet) where T : class
        {
            var dbContext = dbSet.GetDbContext();
            IQueryable<T> iqueryableSet = dbSet.AsQueryable<T>();
            // RemoveRange enumerates the query and marks each loaded row for deletion, then
            // SaveChanges commits all of them together; an empty set saves nothing.
            dbContext.RemoveRange(iqueryableSet);
            dbContext.SaveChanges();
        }
    }
}
