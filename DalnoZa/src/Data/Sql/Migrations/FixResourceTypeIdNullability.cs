using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class FixResourceTypeIdNullability : Migration
    {
        /// <summary>
        /// Desk and room resource rows whose ResourceTypeId is NULL are not copied to the temp
        /// tables, so they are permanently deleted. The other rows keep their Id values.
        /// ResourceTypes is recreated before the two resource tables because their new foreign keys
        /// reference it. Foreign keys stay off until every copy is finished, so dropping
        /// ResourceTypes does not cascade into, or get blocked by, the resource rows.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This is one of the recommended ways to work around limitations on changing tables in SQLite,
            // i.e. create the temporary tables, drop the originals, create new ones containing the desired changes,
            // re-populate from the temp tables, and finally delete the temp tables.

            // PRAGMA foreign_keys has no effect inside a transaction, so everything is executed in one batch
            // and the `true` parameter suppresses the transaction that would otherwise wrap it.
            // https://www.sqlite.org/pragma.html#pragma_legacy_alter_table
            
            migrationBuilder.Sql("PRAGMA foreign_keys=off; \nPRAGMA legacy_alter_table=on;\n\nCREATE TABLE DeskResources_TEMP AS SELECT * FROM DeskResources WHERE ResourceTypeId IS NOT NULL;\nCREATE TABLE RoomResources_TEMP AS SELECT * FROM RoomResources WHERE ResourceTypeId IS NOT NULL;\nCREATE TABLE ResourceTypes_TEMP AS SELECT * FROM ResourceTypes;\n\nDROP TABLE DeskResources;\nDROP TABLE RoomResources;\nDROP TABLE ResourceTypes;\n\nCREATE TABLE ResourceTypes (Id INTEGER NOT NULL CONSTRAINT PK_ResourceTypes PRIMARY KEY, Name TEXT NULL, DisplayOrder INTEGER NOT NULL);\nCREATE TABLE DeskResources (Id INTEGER NOT NULL CONSTRAINT PK_DeskResources PRIMARY KEY, ResourceTypeId INTEGER NOT NULL, DeskId INTEGER NOT NULL, Detail TEXT NULL, CONSTRAINT FK_DeskResources_Desks_DeskId FOREIGN KEY (DeskId) REFERENCES Desks (Id) ON DELETE CASCADE, CONSTRAINT FK_DeskResources_ResourceTypes_ResourceTypeId FOREIGN KEY (ResourceTypeId) REFERENCES ResourceTypes (Id) ON DELETE CASCADE);\nCREATE TABLE RoomResources (Id INTEGER NOT NULL CONSTRAINT PK_RoomResources PRIMARY KEY, ResourceTypeId INTEGER NOT NULL, RoomId INTEGER NOT NULL, Detail TEXT NULL, CONSTRAINT FK_RoomResources_Rooms_RoomId FOREIGN KEY (RoomId) REFERENCES Rooms (Id) ON DELETE CASCADE, CONSTRAINT FK_RoomResources_ResourceTypes_ResourceTypeId FOREIGN KEY (ResourceTypeId) REFERENCES ResourceTypes (Id) ON DELETE CASCADE);\n\nINSERT INTO ResourceTypes SELECT Id, Name, DisplayOrder FROM ResourceTypes_TEMP;\nINSERT INTO DeskResources SELECT Id, ResourceTypeId, DeskId, Detail FROM DeskResources_TEMP;\nINSERT INTO RoomResources SELECT Id, ResourceTypeId, RoomId, Detail FROM RoomResources_TEMP;\n\nDROP TABLE DeskResources_TEMP;\nDROP TABLE RoomResources_TEMP;\nDROP TABLE ResourceTypes_TEMP;\n\nPRAGMA foreign_keys=on;\nPRAGMA legacy_alter_table=off;", true);
        }

        /// <summary>
        /// There is no way back from this migration, because the rows deleted by Up are gone.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any rollback to an earlier migration throws here rather than leaving a partly
            // restored schema.
            throw new System.NotSupportedException();
        }
    }
}
