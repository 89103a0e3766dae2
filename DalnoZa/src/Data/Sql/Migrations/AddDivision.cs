/*
 * Adds division support to the schema: a Divisions table, a nullable DivisionId foreign key on
 * Bookings, a Division text column on Myself and six boolean division flags on SiteDetails. Up
 * runs these steps in order, creating Divisions before the raw SQL that references it, and then
 * clears the stored ETag data. Down cannot be applied.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace DalnoZa.Data.Sql.Migrations
{
    [DbContext(typeof(DaldeVik))]
    [Migration("20190514095433_AddDivision")]
    public partial class AddDivision : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each new flag is non-nullable with a default of false, so existing SiteDetails rows
            // get false for all six flags.
            migrationBuilder.AddColumn<bool>(
                name: "SettingDivisionDisplayDesks",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SettingDivisionDisplayParking",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SettingDivisionDisplayRooms",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SettingDivisionMandatoryDesks",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SettingDivisionMandatoryParking",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SettingDivisionMandatoryRooms",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "Division",
                table: "Myself",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "Divisions",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Divisions", x => x.Id);
                });

            // Raw SQL adds the column and its foreign key in one ALTER statement. The REFERENCES
            // clause needs Divisions to exist, so this must run after CreateTable. ON DELETE
            // RESTRICT blocks deleting a division that a booking still references.
            migrationBuilder.Sql("ALTER TABLE \"Bookings\" ADD COLUMN \"DivisionId\" INTEGER NULL CONSTRAINT \"FK_Bookings_Divisions_DivisionId\" REFERENCES \"Divisions\"(\"Id\") ON DELETE RESTRICT;");
            migrationBuilder.CreateIndex(
                name: "IX_Bookings_DivisionId",
                table: "Bookings",
                column: "DivisionId");

            // These statements null every ETag on Myself and SiteDetails rows and then delete all
            // rows in ETags.
            migrationBuilder.Sql("UPDATE Myself SET ETag = NULL;");
            migrationBuilder.Sql("UPDATE SiteDetails SET ETag = NULL;");
            migrationBuilder.Sql("DELETE FROM ETags;");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting this migration throws NotSupportedException, so it cannot be rolled back
            // through the migration tools.
            throw new NotSupportedException();
        }
    }
}
