/*
 * Removes the ScreenBookings table when the migration is applied and recreates it with four
 * columns when rolled back, so its model snapshot no longer includes a ScreenBookings entity.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using DalnoZa.Data.Sql;


namespace DalnoZa.Data.Sql.Migrations{

    public partial class RemoveScreenBookings : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every row it holds, and Down cannot bring that data back.
            migrationBuilder.DropTable(name: "ScreenBookings");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Recreates only the structure, so after a rollback the table exists but is empty.
            migrationBuilder.CreateTable(
                name: "ScreenBookings",
                columns: table => new {
                    Id = table.Column<int>(nullable: false),
                    UserDisplayName = table.Column<string>(nullable: true),
                    FromUtc = table.Column<DateTime>(nullable: false),
                    ToUtc = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // Id is the table's sole key column.
                    table.PrimaryKey("PK_ScreenBookings", x => x.Id);
                });
        }
    }
}
