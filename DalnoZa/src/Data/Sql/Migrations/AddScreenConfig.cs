/*
 * Adds two standalone tables to the schema: Up creates ScreenBookings and ScreenConfigs, and Down
 * drops them again so the migration can be reverted. The class is partial, and its other half
 * carries the attributes that tie it to the DaldeVik context and the migration id, plus the target
 * model snapshot these columns must match. Neither table declares a foreign key, so neither
 * depends on the other or on any existing table.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class AddScreenConfig : Migration
    {
        /// <summary>
        /// Runs when the database is migrated forward. The two CreateTable calls share no
        /// constraints, so they can run in either order.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // FromUtc and ToUtc are non-nullable and must be supplied on insert, while Client may
            // be null.
            migrationBuilder.CreateTable(
                name: "ScreenBookings",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    FromUtc = table.Column<DateTime>(nullable: false),
                    ToUtc = table.Column<DateTime>(nullable: false),
                    Client = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Id alone is the key, so each screen booking row needs a distinct integer.
                    table.PrimaryKey("PK_ScreenBookings", x => x.Id);
                });
            // Keyed by a string Id. The booking columns (title, id, times, client) are nullable so
            // a row can describe a screen with no current booking. Flags, counts and the service
            // window are required.
            migrationBuilder.CreateTable(
                name: "ScreenConfigs",
                columns: table => new
                {
                    Id = table.Column<string>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    LogoFileName = table.Column<string>(nullable: true),
                    RoomCapacity = table.Column<int>(nullable: false),
                    ETag = table.Column<string>(nullable: true),
                    PollingRateSecs = table.Column<int>(nullable: false),
                    Hibernate = table.Column<bool>(nullable: false),
                    CheckForUpdates = table.Column<bool>(nullable: false),
                    NfcEnabled = table.Column<bool>(nullable: false),
                    IsAmber = table.Column<bool>(nullable: false),
                    UnavailableDescription = table.Column<string>(nullable: true),
                    IsRestricted = table.Column<bool>(nullable: false),
                    RestrictedDescription = table.Column<string>(nullable: true),
                    IsUnavailable = table.Column<bool>(nullable: false),
                    LedActiviationType = table.Column<int>(nullable: false),
                    Available = table.Column<bool>(nullable: false),
                    BookingTitle = table.Column<string>(nullable: true),
                    BookingId = table.Column<int>(nullable: true),
                    BookingFromUtc = table.Column<DateTime>(nullable: true),
                    BookingToUtc = table.Column<DateTime>(nullable: true),
                    BookingClient = table.Column<string>(nullable: true),
                    CanExtend = table.Column<bool>(nullable: false),
                    DisplayBookingTitle = table.Column<bool>(nullable: false),
                    CanBookNow = table.Column<bool>(nullable: false),
                    CanCheckIn = table.Column<bool>(nullable: false),
                    CanCheckOut = table.Column<bool>(nullable: false),
                    Service = table.Column<int>(nullable: false),
                    EntityName = table.Column<string>(nullable: true),
                    DisplayTodaysBookings = table.Column<bool>(nullable: false),
                    ServiceStartUtc = table.Column<DateTime>(nullable: false),
                    ServiceEndUtc = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ScreenConfigs", x => x.Id);
                });
        }

        /// <summary>
        /// Reverses Up. With no foreign keys involved, dropping the tables needs no particular
        /// order.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ScreenBookings");
            migrationBuilder.DropTable(
                name: "ScreenConfigs");
        }
    }
}
