using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class InitialMigration : Migration
    {
        /// <summary>
        /// Reverses the initial schema step. Tables are dropped in an order where each table goes
        /// before the tables it points to; running a drop for a table that is still referenced
        /// would fail on a foreign key check.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Bookings");

            migrationBuilder.DropTable(
                name: "DeskResources");

            migrationBuilder.DropTable(
                name: "ETags");

            migrationBuilder.DropTable(
                name: "Floors");

            migrationBuilder.DropTable(
                name: "Myself");

            migrationBuilder.DropTable(
                name: "RoomResources");

            migrationBuilder.DropTable(
                name: "ServiceInfos");

            migrationBuilder.DropTable(
                name: "SiteDetails");

            migrationBuilder.DropTable(
                name: "SyncHistories");

            migrationBuilder.DropTable(
                name: "UnavailabilityItems");

            migrationBuilder.DropTable(
                name: "Visitors");

            // From here on the lookup and parent tables are dropped, since every table holding
            // rows that reference them is already gone.
            migrationBuilder.DropTable(
                name: "BookingTypes");

            migrationBuilder.DropTable(
                name: "Colors");

            migrationBuilder.DropTable(
                name: "ParkingSpaces");

            migrationBuilder.DropTable(
                name: "Desks");

            migrationBuilder.DropTable(
                name: "Users");

            migrationBuilder.DropTable(
                name: "ResourceTypes");

            migrationBuilder.DropTable(
                name: "Rooms");

            migrationBuilder.DropTable(
                name: "Currencies");

            migrationBuilder.DropTable(
                name: "TimeZones");

            migrationBuilder.DropTable(
                name: "ParkingAreas");

            migrationBuilder.DropTable(
                name: "Areas");

            // Sites go before SiteGroups and Portals, the last tables they depend on.
            migrationBuilder.DropTable(
                name: "Sites");

            migrationBuilder.DropTable(
                name: "SiteGroups");

            migrationBuilder.DropTable(
                name: "Portals");
        }
    }
}
