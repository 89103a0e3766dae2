using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class AddUnavailabilityForNfcUser : Migration
    {
        /// <summary>
        /// Creates the table for NFC-user unavailability. Unlike UnavailabilityItems it has no
        /// SiteId column, foreign key or index, so its rows are not removed when a site is deleted.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "UnavailabilityItemsNfcUsers",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    EntityId = table.Column<int>(nullable: false),
                    ServiceType = table.Column<int>(nullable: false),
                    From_DateOnly = table.Column<DateTime>(nullable: false),
                    To_DateOnly = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UnavailabilityItemsNfcUsers", x => x.Id);
                });
        }

        /// <summary>
        /// Drops the whole table, so any unavailability rows stored for NFC users are lost when
        /// this migration is reverted.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "UnavailabilityItemsNfcUsers");
        }
    }
}
