/*
 * Adds a required CheckForUpdates boolean to the Floors table, filling existing rows with false,
 * then sets every floor's ETag to NULL.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class AddFloorCheckForUpdates : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<bool>(
                name: "CheckForUpdates",
                table: "Floors",
                nullable: false,
                defaultValue: false);

            migrationBuilder.Sql("UPDATE Floors SET ETag = NULL;");
        }
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting removes only the column; ETag values cleared by Up stay NULL.
            migrationBuilder.DropColumn(
                name: "CheckForUpdates",
                table: "Floors");
        }
    }
}
