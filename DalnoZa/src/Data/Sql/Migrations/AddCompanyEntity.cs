/*
 * Creates a Companies table with a non-null int Id key and nullable Name and LogoName text columns
 * when applied, and drops it again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class AddCompanyEntity : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Companies",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    LogoName = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Companies", x => x.Id);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every company row stored in it.
            migrationBuilder.DropTable(
                name: "Companies");
        }
    }
}
