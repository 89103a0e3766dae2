/*
 * Adds a nullable Description string column to the UnavailabilityItems table in Up, and Down drops
 * it again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class AddUnavilabilityDesc : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in the table stay valid without needing a default value.
            migrationBuilder.AddColumn<string>(
                name: "Description",
                table: "UnavailabilityItems",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any descriptions already stored are lost when this runs.
            migrationBuilder.DropColumn(
                name: "Description",
                table: "UnavailabilityItems");
        }
    }
}
