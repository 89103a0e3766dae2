/*
 * Adds a required boolean ServiceToday column to ScreenConfigs on upgrade and drops it on
 * rollback.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class AddServiceToday : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills rows that already exist, which a non-nullable column needs.
            migrationBuilder.AddColumn<bool>(
                name: "ServiceToday",
                table: "ScreenConfigs",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored ServiceToday value.
            migrationBuilder.DropColumn(
                name: "ServiceToday",
                table: "ScreenConfigs");
        }
    }
}
