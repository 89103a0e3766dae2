/*
 * Checks the DaldeVik SQLite database against its Entity Framework Core model. A newly created
 * file must have no pending migrations, every mapped column must be selectable, and the migrations
 * snapshot must match the current model. An old-schema file holding data is migrated forward with
 * the data intact. CreateNewDatabaseIfNotExists is shown to keep an existing file, while
 * CreateNewDatabase starts one empty. All tests share DaldeVik.DatabasePath, so each one creates
 * or deletes the file before opening contexts.
 */
using System.IO;
using System.Linq;
using DalnoZa.Data.Sql;
using DalnoZa.Tests.Core;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Xunit;

namespace DalnoZa.Tests.Data
{
    [Collection("Forms")]
    public class DatabaseTests : IClassFixture<CoreFixture>
    {
        [Fact]
        public void NewDatabaseIsMigratedToTheCurrentModel()
        {
            DaldeVik.CreateNewDatabase();

            using (var db = new DaldeVik())
            {
                Assert.Empty(db.Database.GetPendingMigrations());

                // Every column of every entity can be read back from the migrated file.
                foreach (var entityType in db.Model.GetEntityTypes())
                {
                    // The schema is null because SQLite has none. GetColumnName needs this table
                    // identifier to resolve the column name mapped to that table.
                    var table = StoreObjectIdentifier.Table(entityType.GetTableName(), null);
                    var columns = entityType.GetProperties().Select(p => "\"" + p.GetColumnName(table) + "\"");
                    // LIMIT 0 returns no rows, so the statement fails only when the table or one
                    // of the quoted columns is missing from the file.
                    db.Database.ExecuteSqlRaw($"SELECT {string.Join(", ", columns)} FROM \"{table.Name}\" LIMIT 0");
                }

                // The snapshot describes the same model, so no change is left without a migration.
                var snapshot = db.GetService<IMigrationsAssembly>().ModelSnapshot.Model;
                // The snapshot's model is initialised for design time, like the model it is
                // compared with, so both sides of the diff are built the same way.
                var snapshotModel = db.GetService<IModelRuntimeInitializer>().Initialize(snapshot, designTime: true);
                var model = db.GetService<IDesignTimeModel>().Model;
                // A difference here means the entity classes changed without a migration being
                // added for the change.
                Assert.False(db.GetService<IMigrationsModelDiffer>().HasDifferences(snapshotModel.GetRelationalModel(), model.GetRelationalModel()));
            }
        }

        [Fact]
        public void AnUpgradeKeepsASiteWithoutASiteGroup()
        {
            // A database of the version before the site tables were rebuilt, holding a site that
            // belongs to no site group, as a screen device stores it.
            SqliteConnection.ClearAllPools();
            // The connection pools were cleared just before, so no pooled connection holds the
            // file open while it is deleted.
            File.Delete(DaldeVik.DatabasePath);
            using (var db = new DaldeVik())
            {
                // Migrating to a named migration stops the schema at that step, which leaves the
                // older layout with none of the later migrations applied.
                db.GetService<IMigrator>().Migrate("20190927111244_AddFloorOccupancyFlag");
                // Id and Name are passed as the {0} and {1} parameters. SiteGroupId is NULL, so
                // the site belongs to no group.
                db.Database.ExecuteSqlRaw("INSERT INTO Sites (Id, Name, SiteGroupId, ServiceRoom, ServiceDesk, ServiceParking, SyncDetails) VALUES ({0}, {1}, NULL, 1, 0, 0, 0)", 3, "Riverside");
            }

            using (var db = new DaldeVik())
            {
                // Migrate applies every remaining migration to the file the first context left,
                // including the rebuild of the site tables.
                db.Database.Migrate();
                Assert.Equal("Riverside", db.Sites.Single(s => s.Id == 3).Name);
            }
        }

        [Fact]
        public void AnExistingDatabaseIsKeptAndANewOneStartsEmpty()
        {
            DaldeVik.CreateNewDatabase();
            using (var db = new DaldeVik())
            {
                db.Colors.Add(new Color { Id = 1, Value = "#FF0000" });
                db.SaveChanges();
            }

            // The file already exists, so the colour row added above must still be there after
            // this call.
            DaldeVik.CreateNewDatabaseIfNotExists();
            using (var db = new DaldeVik())
            {
                Assert.Equal(1, db.Colors.Count());
            }

            DaldeVik.CreateNewDatabase();
            using (var db = new DaldeVik())
            {
                Assert.Empty(db.Colors);
            }
        }
    }
}
