/*
 * Adds an integer SlotMins column to the ServiceInfos table, and removes it when the migration is
 * rolled back.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class AddSlotMins : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable with a default of 15, so rows already in ServiceInfos get
            // 15 instead of breaking the NOT NULL rule.
            migrationBuilder.AddColumn<int>(
                name: "SlotMins",
                table: "ServiceInfos",
                nullable: false,
                defaultValue: 15)
                .Annotation("Sqlite:Autoincrement", true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored SlotMins value, and applying Up again
            // restores only the default of 15.
            migrationBuilder.DropColumn(
                name: "SlotMins",
                table: "ServiceInfos");
        }
    }
}
