using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    [DbContext(typeof(DaldeVik))]
    [Migration("20190517162850_AddRestrictedForNfcUser")]
    public partial class AddRestrictedForNfcUser : Migration
    {
        /// <summary>
        /// Each new table shares its primary key with a desk or room, so a desk or room has at most
        /// one row here and a row cannot exist without its parent.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "DeskNfcUsers",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    RestrictedForUser = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // The key column is also the foreign key, which is what makes the link
                    // one-to-one rather than one-to-many.
                    table.PrimaryKey("PK_DeskNfcUsers", x => x.Id);
                    // Cascade delete removes the row when its desk is deleted; without it,
                    // deleting a desk that has a row here would fail on the constraint.
                    table.ForeignKey(
                        name: "FK_DeskNfcUsers_Desks_Id",
                        column: x => x.Id,
                        principalTable: "Desks",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "RoomNfcUsers",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    RestrictedForUser = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RoomNfcUsers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_RoomNfcUsers_Rooms_Id",
                        column: x => x.Id,
                        principalTable: "Rooms",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// Dropping these tables discards every restriction flag they hold; reapplying Up starts
        /// with both tables empty.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "DeskNfcUsers");

            migrationBuilder.DropTable(
                name: "RoomNfcUsers");
        }
    }
}
