/*
 * An Entity Framework Core migration that adds three tables for a check-in feature: agreements,
 * check-in configuration records, and an ordered list of steps. Up creates the tables and Down
 * drops them again. The tables are declared with primary keys only and no foreign keys, so neither
 * method depends on the order of its operations and each table stands alone in the database.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class AddSyvaVelTables : Migration
    {
        /// <summary>
        /// Runs when the database is migrated forward to this migration; each CreateTable call
        /// below becomes one table with its primary key constraint.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
               name: "CheckInAgreements",
               columns: table => new
               {
                   AgreementId = table.Column<int>(nullable: false),
                   AgreementType = table.Column<byte>(nullable: false),
                   AgreeText = table.Column<string>(nullable: true),
                   AgreeToContinue = table.Column<bool>(nullable: false),
                   DisplayOrder = table.Column<int>(nullable: false),
                   Title = table.Column<string>(nullable: true),
                   URL = table.Column<string>(nullable: true)
               },
               constraints: table =>
               {
                   // Composite key, so the same AgreementId can appear once for each
                   // AgreementType. For example, rows (1, 0) and (1, 1) can coexist, but a second
                   // (1, 0) is rejected. AgreementType is a byte column, so it holds 0 to 255. No
                   // value-generation annotation is set on AgreementId, so inserts must supply it.
                   table.PrimaryKey("PK_CheckInAgreements", x => new { x.AgreementId, x.AgreementType });
               });

            // Each configuration row is keyed by a string Id rather than a generated number. The
            // three GroupID columns are nullable ints with no foreign key constraint, so the
            // database does not check them against any other table. The two badge preview sizes
            // may also be null when unset.
            migrationBuilder.CreateTable(
                name: "CheckInConfigs",
                columns: table => new
                {
                    Id = table.Column<string>(nullable: false),
                    BackgroundColor = table.Column<string>(nullable: true),
                    BackgroundImage = table.Column<string>(nullable: true),
                    BadgeHTML = table.Column<string>(nullable: true),
                    BadgePreviewHeightPixels = table.Column<int>(nullable: true),
                    BadgePreviewWidthPixels = table.Column<int>(nullable: true),
                    CheckForUpdates = table.Column<bool>(nullable: false),
                    CheckInAgreementEnabled = table.Column<bool>(nullable: false),
                    CheckInAgreementGroupID = table.Column<int>(nullable: true),
                    CheckInBadgePrintEnabled = table.Column<bool>(nullable: false),
                    CheckInCompletedText = table.Column<string>(nullable: true),
                    CheckInEnabled = table.Column<bool>(nullable: false),
                    CheckInManualBadgeNoEnabled = table.Column<bool>(nullable: false),
                    CheckInPhotoEnabled = table.Column<bool>(nullable: false),
                    CheckInQuestionGroupID = table.Column<int>(nullable: true),
                    CheckInQuestionsEnabled = table.Column<bool>(nullable: false),
                    CheckInSelfServiceEnabled = table.Column<bool>(nullable: false),
                    CheckInSelfServiceHostSearchEnabled = table.Column<bool>(nullable: false),
                    CheckInSelfServiceText = table.Column<string>(nullable: true),
                    CheckInSignatureEnabled = table.Column<bool>(nullable: false),
                    CheckInSignatureText = table.Column<string>(nullable: true),
                    CheckInText = table.Column<string>(nullable: true),
                    CheckInTitle = table.Column<string>(nullable: true),
                    CheckInVehicleRegEnabled = table.Column<bool>(nullable: false),
                    CheckOutAgreementEnabled = table.Column<bool>(nullable: false),
                    CheckOutAgreementGroupID = table.Column<int>(nullable: true),
                    CheckOutBadgeReturnEnabled = table.Column<bool>(nullable: false),
                    CheckOutBadgeReturnInstructions = table.Column<string>(nullable: true),
                    CheckOutBadgeReturnText = table.Column<string>(nullable: true),
                    CheckOutBadgeReturnTitle = table.Column<string>(nullable: true),
                    CheckOutCompletedText = table.Column<string>(nullable: true),
                    CheckOutEnabled = table.Column<bool>(nullable: false),
                    CheckOutSignatureEnabled = table.Column<bool>(nullable: false),
                    CheckOutSignatureText = table.Column<string>(nullable: true),
                    CheckOutText = table.Column<string>(nullable: true),
                    CheckOutTitle = table.Column<string>(nullable: true),
                    ETag = table.Column<string>(nullable: true),
                    HomeWelcomeText = table.Column<string>(nullable: true),
                    Logo = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    ReportToReceptionText = table.Column<string>(nullable: true),
                    TextColor = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The key is Id alone, so Id must be non-null and unique across all
                    // configuration rows.
                    table.PrimaryKey("PK_CheckInConfigs", x => x.Id);
                });

            // Steps form a sequence: NextStep and PrevStep are nullable strings, not keys. Any
            // link between steps is therefore by value only, and the database does not enforce it.
            migrationBuilder.CreateTable(
               name: "CheckInSteps",
               columns: table => new
               {
                   DisplayOrder = table.Column<int>(nullable: false),
                   Name = table.Column<string>(nullable: true),
                   NextStep = table.Column<string>(nullable: true),
                   PrevStep = table.Column<string>(nullable: true)
               },
               constraints: table =>
               {
                   // DisplayOrder doubles as the key, so no two steps can share a position.
                   // Because no generation annotation is set, each insert must supply the position
                   // explicitly, for example 1, 2 and 3.
                   table.PrimaryKey("PK_CheckInSteps", x => x.DisplayOrder);
               });
        }

        /// <summary>
        /// Reverses Up by dropping all three tables, which deletes every row they hold. Since no
        /// foreign keys connect them, the drops succeed in any order.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "CheckInAgreements");

            migrationBuilder.DropTable(
                name: "CheckInConfigs");

            migrationBuilder.DropTable(
                name: "CheckInSteps");
        }
    }
}
