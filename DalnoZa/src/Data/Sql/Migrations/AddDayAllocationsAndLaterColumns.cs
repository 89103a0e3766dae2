/*
 * Moves the SQL schema forward by adding columns to existing tables and creating the
 * CheckInNationalities and DayAllocations tables, and moves it back by dropping exactly what Up
 * added. EF Core runs Up when this migration is applied and Down when the database is rolled back
 * past it. It orders migrations by the id in the Migration attribute and records that id once the
 * migration is applied. The DbContext attribute ties the migration to DaldeVik. Up and Down must
 * stay mirror images: anything added in one without its removal in the other leaves rollback and
 * reapply out of step.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// The columns and tables that the entity classes gained after FixForeignKeys: they are added
    /// empty (false, 0 or null), and a sync fills them.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20191018120000_AddDayAllocationsAndLaterColumns")]
    public class AddDayAllocationsAndLaterColumns : Migration
    {
        /// <summary>
        /// Applies the steps in the order written: column additions on existing tables, then the
        /// two new tables, then the index, which can only be built once DayAllocations exists.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A non-nullable column cannot be added to a table that already has rows unless a
            // default is given, so every nullable: false column here carries a defaultValue, and
            // those rows take it.
            migrationBuilder.AddColumn<int>(
                name: "AssignmentID",
                table: "UnavailabilityItems",
                nullable: false,
                defaultValue: 0);

            // Every row already in UnavailabilityItems reads false here, so code that tests this
            // flag sees it unset for all rows written before the migration.
            migrationBuilder.AddColumn<bool>(
                name: "Is_Covid",
                table: "UnavailabilityItems",
                nullable: false,
                defaultValue: false);

            // Nullable columns need no default; rows already in SiteDetails hold null, so readers
            // of LastUpdateTime must handle a missing value.
            migrationBuilder.AddColumn<DateTime>(
                name: "LastUpdateTime",
                table: "SiteDetails",
                nullable: true);

            // This and each following SiteDetails bool is non-nullable with default false, so
            // every existing site row starts with all of them unset.
            migrationBuilder.AddColumn<bool>(
                name: "SettingVehicleMakeDisable",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SettingVehicleModelDisable",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SettingVehicleRegDisable",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Setting_AssignedPinColourScheme",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Setting_AutoCreateTeamsMeetings",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Setting_CreateTeamsMeetings",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Setting_DeskAssignmentEnabled",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Setting_DeskRestrictToFullDays",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Setting_DeskRestrictToHalfDays",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            // Integer settings start at 0 on existing sites; 0 is what code reading
            // Setting_DeskSuggestedBookingLength, Setting_HalfDaySplit or
            // Setting_RoomSuggestedBookingLength gets until a value is written.
            migrationBuilder.AddColumn<int>(
                name: "Setting_DeskSuggestedBookingLength",
                table: "SiteDetails",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "Setting_HalfDaySplit",
                table: "SiteDetails",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<bool>(
                name: "Setting_MobileQRCheckInOnly",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "Setting_RoomSuggestedBookingLength",
                table: "SiteDetails",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<bool>(
                name: "Setting_ServiceNowEnabled",
                table: "SiteDetails",
                nullable: false,
                defaultValue: false);

            // A nullable string, so existing SiteDetails rows hold null rather than an empty
            // string.
            migrationBuilder.AddColumn<string>(
                name: "TeamsUserIsPartOf",
                table: "SiteDetails",
                nullable: true);

            // Both notice columns are nullable and back the int? properties on ServiceInfo;
            // GetMaxNoticePeriodFromDate reads a null here as 0.
            migrationBuilder.AddColumn<int>(
                name: "CustomMaxNoticePeriodDays",
                table: "ServiceInfos",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "CustomMaxNoticePeriodWeeks",
                table: "ServiceInfos",
                nullable: true);

            // Backs ScreenConfig.CustomColour_IsUnavailable_Hex; existing screen rows hold null.
            migrationBuilder.AddColumn<string>(
                name: "CustomColour_IsUnavailable_Hex",
                table: "ScreenConfigs",
                nullable: true);

            // Backs ScreenConfig.IsSynced, a non-nullable bool, so existing rows read false.
            migrationBuilder.AddColumn<bool>(
                name: "IsSynced",
                table: "ScreenConfigs",
                nullable: false,
                defaultValue: false);

            // Backs the int? ScreenConfig.ScreenExtendDelaySeconds; null on existing rows.
            migrationBuilder.AddColumn<int>(
                name: "ScreenExtendDelaySeconds",
                table: "ScreenConfigs",
                nullable: true);

            // Nullable to match Room.AutoCurtailMins; the same column name is added to Desks
            // further down as a separate column.
            migrationBuilder.AddColumn<int>(
                name: "AutoCurtailMins",
                table: "Rooms",
                nullable: true);

            // PopupMessage is added separately to Rooms, ParkingSpaces and Desks; each table gets
            // its own column, and Down drops each one separately.
            migrationBuilder.AddColumn<string>(
                name: "PopupMessage",
                table: "Rooms",
                nullable: true);

            // Backs the int? ParkingSpace.EarlyCheckInMins, so existing spaces hold null.
            migrationBuilder.AddColumn<int>(
                name: "EarlyCheckInMins",
                table: "ParkingSpaces",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PopupMessage",
                table: "ParkingSpaces",
                nullable: true);

            // Myself.CompanyId and DepartmentId are plain ints, so an existing profile row gets 0
            // in both until a new value is written.
            migrationBuilder.AddColumn<int>(
                name: "CompanyId",
                table: "Myself",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "DepartmentId",
                table: "Myself",
                nullable: false,
                defaultValue: 0);

            // FloorConfigs gains one non-nullable flag, false for every existing floor row.
            migrationBuilder.AddColumn<bool>(
                name: "UseAssignedPinColourScheme",
                table: "FloorConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "AutoCurtailMins",
                table: "Desks",
                nullable: true);

            // Non-nullable, so every existing desk row reads false for IsPermanent.
            migrationBuilder.AddColumn<bool>(
                name: "IsPermanent",
                table: "Desks",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "PopupMessage",
                table: "Desks",
                nullable: true);

            // CheckInQuestionItems gains a nullable text column, null on existing rows.
            migrationBuilder.AddColumn<string>(
                name: "PlaceholderText",
                table: "CheckInQuestionItems",
                nullable: true);

            // CheckInConfigs gains three nullable text columns (this one, ThemeName and
            // WaitAtReceptionText) and a run of non-nullable flags that all start false on
            // existing rows.
            migrationBuilder.AddColumn<string>(
                name: "CheckInAssistanceCompletedText",
                table: "CheckInConfigs",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInAssistanceRequired",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInBadgeAutoNumberEnabled",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInQrEnabled",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInReceptionCitizenshipEnabled",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInReceptionNationalityEnabled",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInSelfServiceCitizenshipEnabled",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInSelfServiceCitizenshipMandatory",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInSelfServiceEmailEnabled",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInSelfServiceEmailMandatory",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInSelfServiceNationalityEnabled",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckInSelfServiceNationalityMandatory",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "ThemeName",
                table: "CheckInConfigs",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "UseNewDesign",
                table: "CheckInConfigs",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "WaitAtReceptionText",
                table: "CheckInConfigs",
                nullable: true);

            // Bookings gains a Teams flag defaulting to false, a nullable join URL, and two
            // nullable DateTime columns, FromSite and ToSite, that hold null on existing bookings.
            migrationBuilder.AddColumn<bool>(
                name: "AddTeamsMeeting",
                table: "Bookings",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<DateTime>(
                name: "FromSite",
                table: "Bookings",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TeamsJoinURL",
                table: "Bookings",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "ToSite",
                table: "Bookings",
                nullable: true);

            // The key column has no identity or autoincrement annotation, so whatever inserts a
            // row must supply its NationalityId. The table starts empty, so its non-nullable
            // DisplayOrder needs no default.
            migrationBuilder.CreateTable(
                name: "CheckInNationalities",
                columns: table => new
                {
                    NationalityId = table.Column<int>(nullable: false),
                    Nationality = table.Column<string>(nullable: true),
                    DisplayOrder = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key makes NationalityId unique, so inserting the same id twice
                    // fails.
                    table.PrimaryKey("PK_CheckInNationalities", x => x.NationalityId);
                });

            // Holds one row per allocation, with a flag for each of the seven weekdays. The string
            // ID has no default, so every insert must supply it, and every other column is
            // required.
            migrationBuilder.CreateTable(
                name: "DayAllocations",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    SiteID = table.Column<int>(nullable: false),
                    ServiceID = table.Column<int>(nullable: false),
                    EntityID = table.Column<int>(nullable: false),
                    AllocationTypeID = table.Column<int>(nullable: false),
                    AllocationID = table.Column<int>(nullable: false),
                    Monday = table.Column<bool>(nullable: false),
                    Tuesday = table.Column<bool>(nullable: false),
                    Wednesday = table.Column<bool>(nullable: false),
                    Thursday = table.Column<bool>(nullable: false),
                    Friday = table.Column<bool>(nullable: false),
                    Saturday = table.Column<bool>(nullable: false),
                    Sunday = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DayAllocations", x => x.ID);
                    // Each SiteID must match an existing Sites.Id, and deleting a site row deletes
                    // its DayAllocations rows through the cascade.
                    table.ForeignKey(
                        name: "FK_DayAllocations_Sites_SiteID",
                        column: x => x.SiteID,
                        principalTable: "Sites",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes the foreign key column so that lookups by site and the cascade delete do not
            // scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_DayAllocations_SiteID",
                table: "DayAllocations",
                column: "SiteID");
        }

        /// <summary>
        /// Reverses Up; any values written to these tables and columns since Up ran are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No column added in Up refers to either new table, so dropping the tables first does
            // not depend on the column drops below.
            migrationBuilder.DropTable(
                name: "CheckInNationalities");

            // Dropping DayAllocations also removes its foreign key to Sites and
            // IX_DayAllocations_SiteID; the Sites table itself is untouched.
            migrationBuilder.DropTable(
                name: "DayAllocations");

            // From here each DropColumn matches one AddColumn in Up, table by table; a column
            // added in Up without a drop here would survive a rollback.
            migrationBuilder.DropColumn(
                name: "AssignmentID",
                table: "UnavailabilityItems");

            migrationBuilder.DropColumn(
                name: "Is_Covid",
                table: "UnavailabilityItems");

            // The SiteDetails group: LastUpdateTime, the three vehicle flags, every Setting_
            // column and TeamsUserIsPartOf.
            migrationBuilder.DropColumn(
                name: "LastUpdateTime",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "SettingVehicleMakeDisable",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "SettingVehicleModelDisable",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "SettingVehicleRegDisable",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_AssignedPinColourScheme",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_AutoCreateTeamsMeetings",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_CreateTeamsMeetings",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_DeskAssignmentEnabled",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_DeskRestrictToFullDays",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_DeskRestrictToHalfDays",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_DeskSuggestedBookingLength",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_HalfDaySplit",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_MobileQRCheckInOnly",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_RoomSuggestedBookingLength",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "Setting_ServiceNowEnabled",
                table: "SiteDetails");

            migrationBuilder.DropColumn(
                name: "TeamsUserIsPartOf",
                table: "SiteDetails");

            // ServiceInfos loses only the two columns Up added; its other notice columns stay.
            migrationBuilder.DropColumn(
                name: "CustomMaxNoticePeriodDays",
                table: "ServiceInfos");

            migrationBuilder.DropColumn(
                name: "CustomMaxNoticePeriodWeeks",
                table: "ServiceInfos");

            migrationBuilder.DropColumn(
                name: "CustomColour_IsUnavailable_Hex",
                table: "ScreenConfigs");

            migrationBuilder.DropColumn(
                name: "IsSynced",
                table: "ScreenConfigs");

            migrationBuilder.DropColumn(
                name: "ScreenExtendDelaySeconds",
                table: "ScreenConfigs");

            migrationBuilder.DropColumn(
                name: "AutoCurtailMins",
                table: "Rooms");

            // PopupMessage comes off Rooms here, then off ParkingSpaces and Desks below, matching
            // the three separate additions.
            migrationBuilder.DropColumn(
                name: "PopupMessage",
                table: "Rooms");

            migrationBuilder.DropColumn(
                name: "EarlyCheckInMins",
                table: "ParkingSpaces");

            migrationBuilder.DropColumn(
                name: "PopupMessage",
                table: "ParkingSpaces");

            // Drops both profile ids from Myself.
            migrationBuilder.DropColumn(
                name: "CompanyId",
                table: "Myself");

            migrationBuilder.DropColumn(
                name: "DepartmentId",
                table: "Myself");

            migrationBuilder.DropColumn(
                name: "UseAssignedPinColourScheme",
                table: "FloorConfigs");

            migrationBuilder.DropColumn(
                name: "AutoCurtailMins",
                table: "Desks");

            migrationBuilder.DropColumn(
                name: "IsPermanent",
                table: "Desks");

            migrationBuilder.DropColumn(
                name: "PopupMessage",
                table: "Desks");

            migrationBuilder.DropColumn(
                name: "PlaceholderText",
                table: "CheckInQuestionItems");

            // The CheckInConfigs group, ending with WaitAtReceptionText.
            migrationBuilder.DropColumn(
                name: "CheckInAssistanceCompletedText",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInAssistanceRequired",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInBadgeAutoNumberEnabled",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInQrEnabled",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInReceptionCitizenshipEnabled",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInReceptionNationalityEnabled",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInSelfServiceCitizenshipEnabled",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInSelfServiceCitizenshipMandatory",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInSelfServiceEmailEnabled",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInSelfServiceEmailMandatory",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInSelfServiceNationalityEnabled",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "CheckInSelfServiceNationalityMandatory",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "ThemeName",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "UseNewDesign",
                table: "CheckInConfigs");

            migrationBuilder.DropColumn(
                name: "WaitAtReceptionText",
                table: "CheckInConfigs");

            // Bookings loses its four added columns last.
            migrationBuilder.DropColumn(
                name: "AddTeamsMeeting",
                table: "Bookings");

            migrationBuilder.DropColumn(
                name: "FromSite",
                table: "Bookings");

            migrationBuilder.DropColumn(
                name: "TeamsJoinURL",
                table: "Bookings");

            migrationBuilder.DropColumn(
                name: "ToSite",
                table: "Bookings");
        }
    }
}
