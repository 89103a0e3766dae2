/*
 * Adds a non-nullable boolean IsGlobalDeviceAdmin column to the Myself table, and drops it again
 * on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class IsGlobalDeviceAdmin : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of false fills rows that already exist, since a non-nullable column
            // cannot be left empty.
            migrationBuilder.AddColumn<bool>(
                name: "IsGlobalDeviceAdmin",
                table: "Myself",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any values stored in the column are lost when it is dropped.
            migrationBuilder.DropColumn(
                name: "IsGlobalDeviceAdmin",
                table: "Myself");
        }
    }
}
