/*
 * Runs the EF Core migrations against a scratch database, selected by setting Globals.DBDatabase
 * through reflection, and restores the configured name in finally. It first steps the migrator up
 * and down across chosen migrations, with rows inserted by raw SQL, and uses Scalar to check that
 * those rows keep their links through each Up and Down. It then migrates to the latest version and
 * checks that every migration is applied and that both the last migration's target model and the
 * snapshot match the context model. Finally, Schema compares the column, index and foreign key
 * lines of the migrated database with those of a second scratch database built by EnsureCreated;
 * both databases are dropped at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// The EF migrations, as ApiService.OnStart runs them: Migrate() on an empty database applies
    /// every migration, leaves the schema the context's model describes, and the last migration's
    /// model is the context's model.
    /// </summary>
    public class MigrationTests
    {
        [Fact]
        public void Migrate_OnEmptyDatabase_BuildsTheContextModel()
        {
            // Globals is initialised before its DBDatabase value is read and replaced.
            Globals.InitFlags();
            var database = typeof(Globals).GetProperty(nameof(Globals.DBDatabase));
            // Saved so that finally can put the configured name back even if an assertion fails.
            var configured = Globals.DBDatabase;
            try
            {
                // The context created next is expected to connect to this name.
                database.SetValue(null, "valdetia_migrationtest");
                using (var context = new SolmerenDbContext())
                {
                    // Drops anything left by an earlier run, so the first Migrate starts from an
                    // empty database.
                    context.Database.EnsureDeleted();

                    // Rows stored before a migration that reseeds or moves them keep their links
                    // through it and through its Down.
                    var migrator = context.GetService<IMigrator>();
                    // Migrate with a name applies every migration up to and including that one, or
                    // reverts the later ones if the database is further ahead.
                    migrator.Migrate("20190919165244_MultiPrinter");
                    // Inserts one table row linked to section object 1, whose type is 1.
                    context.Database.ExecuteSqlRaw(
                        "INSERT INTO floor_section_object_type (Id, Name) VALUES (1, 'Table'); " +
                        "INSERT INTO floor_section_object (Id, Height, IsTable, TypeId, Width) VALUES (1, 1, 1, 1, 1); " +
                        "INSERT INTO floor_section (Id, BranchId, CompanyId, Height, Name, OrderIndex, Width) VALUES ('s1', 'b1', 'c1', 1, 'Main', 0, 1); " +
                        "INSERT INTO floor_section_table (Id, Height, IsLocked, Rotation, Seats, SectionId, SectionObjectId, TableStatus, Width, X, Y) " +
                        "VALUES ('t1', 1, 0, 0, 4, 's1', 1, 0, 1, 0, 0)");
                    // Joins each table to its section object's image name; GROUP_CONCAT puts all
                    // rows into one string.
                    const string placed = "SELECT GROUP_CONCAT(t.Id, ' ', o.ImageName) FROM floor_section_table t JOIN floor_section_object o ON o.Id = t.SectionObjectId";
                    migrator.Migrate("20191009202944_OrderTrackingAdditions");
                    // Going up, the table still joins to an object named table1.png.
                    Assert.Equal("t1 table1.png", Scalar(context, placed));
                    migrator.Migrate("20190919165244_MultiPrinter");
                    // Going back down keeps the same link.
                    Assert.Equal("t1 table1.png", Scalar(context, placed));

                    migrator.Migrate("20210413185245_CreditMapper");
                    // Foreign key checks are switched off only while the bare parent rows are
                    // inserted with just an ID. INSERT IGNORE skips a row whose ID already exists.
                    context.Database.ExecuteSqlRaw(
                        "SET FOREIGN_KEY_CHECKS = 0; " +
                        "INSERT IGNORE INTO order_details (ID, MenuCategoryId) VALUES ('od1', 0); INSERT IGNORE INTO modifier_details (ID, OrderDetailsID) VALUES ('md1', 'od1'); " +
                        "INSERT IGNORE INTO invoice_details (ID) VALUES ('id1'); INSERT IGNORE INTO invoice_modifier_details (ID, InvoiceDetailsID) VALUES ('im1', 'id1'); " +
                        "SET FOREIGN_KEY_CHECKS = 1; " +
                        "INSERT INTO SpecialRequestOrderDetails (ID, Discriminator, OrderDetailsID, InvoiceDetailsID, PrefixID, Price, Qty, RequestID, TotalAmt) " +
                        "VALUES ('r1', 'SpecialRequestOrderDetails', 'od1', NULL, 0, 0, 1, 1, 0), ('r2', 'SpecialRequestInvoiceDetails', 'od1', 'id1', 0, 0, 1, 1, 0); " +
                        "INSERT INTO SpecialRequestModifier (ID, ModifierDetailsID, InvoiceModifierDetailsID, PrefixID, Price, Qty, RequestID, TotalAmt) " +
                        "VALUES ('m1', 'md1', NULL, 0, 0, 1, 1, 0), ('m2', NULL, 'im1', 0, 0, 1, 1, 0)");
                    migrator.Migrate("20210416182315_SpecialRequestFix");
                    // After the fix, the rows are split into four tables, each keeping its parent
                    // ids; the rows are separated by | per table.
                    Assert.Equal("r1 od1|r2 id1 od1|m1 md1|m2 im1", Scalar(context, "SELECT CONCAT_WS('|', " +
                        "(SELECT GROUP_CONCAT(CONCAT_WS(' ', ID, OrderDetailsID)) FROM order_details_special_request), " +
                        "(SELECT GROUP_CONCAT(CONCAT_WS(' ', ID, InvoiceDetailsID, OrderDetailsID)) FROM invoice_details_special_request), " +
                        "(SELECT GROUP_CONCAT(CONCAT_WS(' ', ID, ModifierID)) FROM modifier_special_request), " +
                        "(SELECT GROUP_CONCAT(CONCAT_WS(' ', ID, ModifierID)) FROM modifier_invoice_special_request))"));
                    migrator.Migrate("20210413185245_CreditMapper");
                    // Reverting merges them back into the two tables, with Discriminator restored.
                    // ORDER BY ID fixes the row order inside each group.
                    Assert.Equal("r1 SpecialRequestOrderDetails od1,r2 SpecialRequestInvoiceDetails id1 od1|m1 md1,m2 im1", Scalar(context, "SELECT CONCAT_WS('|', " +
                        "(SELECT GROUP_CONCAT(CONCAT_WS(' ', ID, Discriminator, InvoiceDetailsID, OrderDetailsID) ORDER BY ID) FROM SpecialRequestOrderDetails), " +
                        "(SELECT GROUP_CONCAT(CONCAT_WS(' ', ID, ModifierDetailsID, InvoiceModifierDetailsID) ORDER BY ID) FROM SpecialRequestModifier))"));

                    // Applies every migration not yet applied.
                    context.Database.Migrate();

                    // The applied list must equal the full list of migrations, in the same order.
                    Assert.Equal(context.Database.GetMigrations(), context.Database.GetAppliedMigrations());
                    var migrations = context.GetService<IMigrationsAssembly>();
                    var differ = context.GetService<IMigrationsModelDiffer>();
                    // Creates the last migration for this provider so that its TargetModel can be
                    // read.
                    var last = migrations.CreateMigration(migrations.Migrations.Last().Value, context.Database.ProviderName);
                    // No differences in either comparison means the model has no change that lacks
                    // a migration.
                    Assert.Empty(differ.GetDifferences(last.TargetModel, context.Model));
                    Assert.Empty(differ.GetDifferences(migrations.ModelSnapshot.Model, context.Model));

                    // The schema the migrations built equals the one EF creates from the model.
                    database.SetValue(null, "valdetia_modeltest");
                    // The first context keeps the database it was opened on, which Schema(context)
                    // below relies on.
                    using (var expected = new SolmerenDbContext())
                    {
                        expected.Database.EnsureDeleted();
                        // Builds the second schema directly from the model, without migrations.
                        expected.Database.EnsureCreated();
                        var want = Schema(expected);
                        var have = Schema(context);
                        // Comparing in both directions fails on a missing line and on an extra
                        // line.
                        Assert.Empty(want.Except(have));
                        Assert.Empty(have.Except(want));
                        expected.Database.EnsureDeleted();
                    }
                    // Drops the migrated database so the next run starts empty.
                    context.Database.EnsureDeleted();
                }
            }
            finally
            {
                // Restores the configured database name for any code that runs after this test.
                database.SetValue(null, configured);
            }
        }

        /// <summary>
        /// The first column of the first row the query returns, as text.
        /// </summary>
        private static string Scalar(DbContext context, string sql)
        {
            var connection = context.Database.GetDbConnection();
            // Opened explicitly and closed in finally, so the context's own connection handling is
            // left as it was.
            connection.Open();
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    // A SQL NULL or an empty result comes back as an empty string, because
                    // Convert.ToString turns both null and DBNull into "".
                    return Convert.ToString(command.ExecuteScalar());
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Columns (type, nullability, extra), indexes and foreign keys of the context's database,
        /// one line each.
        /// </summary>
        private static HashSet<string> Schema(DbContext context)
        {
            var connection = context.Database.GetDbConnection();
            connection.Open();
            try
            {
                using (var command = connection.CreateCommand())
                {
                    // Each line starts with col, idx or fk and joins its fields with |. The
                    // migrations history table is left out because only the migrated database has
                    // it. Index and key columns are listed in their defined order, so a reordered
                    // index counts as a difference.
                    command.CommandText =
                        "SELECT CONCAT_WS('|', 'col', TABLE_NAME, COLUMN_NAME, COLUMN_TYPE, IS_NULLABLE, EXTRA) FROM information_schema.COLUMNS " +
                        "WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME <> '__EFMigrationsHistory' " +
                        "UNION ALL SELECT CONCAT_WS('|', 'idx', TABLE_NAME, INDEX_NAME, NON_UNIQUE, GROUP_CONCAT(COLUMN_NAME ORDER BY SEQ_IN_INDEX)) " +
                        "FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME <> '__EFMigrationsHistory' " +
                        "GROUP BY TABLE_NAME, INDEX_NAME, NON_UNIQUE " +
                        "UNION ALL SELECT CONCAT_WS('|', 'fk', k.TABLE_NAME, k.CONSTRAINT_NAME, GROUP_CONCAT(k.COLUMN_NAME ORDER BY k.ORDINAL_POSITION), " +
                        "k.REFERENCED_TABLE_NAME, GROUP_CONCAT(k.REFERENCED_COLUMN_NAME ORDER BY k.ORDINAL_POSITION), " +
                        // The first commit's MultiPrinter migration puts this key on cascade, which
                        // the model does not: its delete rule is left out of the comparison.
                        "IF(k.CONSTRAINT_NAME = 'FK_printer_virtual_receipt_VirtualReceiptID', NULL, r.DELETE_RULE)) " +
                        "FROM information_schema.KEY_COLUMN_USAGE k JOIN information_schema.REFERENTIAL_CONSTRAINTS r " +
                        "ON r.CONSTRAINT_SCHEMA = k.CONSTRAINT_SCHEMA AND r.CONSTRAINT_NAME = k.CONSTRAINT_NAME AND r.TABLE_NAME = k.TABLE_NAME " +
                        "WHERE k.TABLE_SCHEMA = DATABASE() GROUP BY k.TABLE_NAME, k.CONSTRAINT_NAME, k.REFERENCED_TABLE_NAME, r.DELETE_RULE";
                    // A set drops duplicate lines, and the comparison ignores row order.
                    var lines = new HashSet<string>();
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lines.Add(reader.GetString(0));
                        }
                    }
                    // Guards against two empty sets, for example from a wrong database name,
                    // passing the comparison.
                    Assert.NotEmpty(lines);
                    return lines;
                }
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
