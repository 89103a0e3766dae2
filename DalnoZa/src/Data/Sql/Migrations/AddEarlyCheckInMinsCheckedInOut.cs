/*
 * Adds an early check-in column to the Rooms and Desks tables and CheckedIn and CheckedOut flags
 * to the Bookings table, and records the whole entity model as it stands after that change. EF
 * Core calls Up to apply the change and Down to revert it, so the two must stay exact mirrors.
 * BuildTargetModel runs no SQL. It declares every entity's properties first and their
 * relationships second, and it must agree with the columns Up creates. A column added in Up but
 * not declared in BuildTargetModel, or the reverse, leaves the recorded model and the real schema
 * out of step for every later migration.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// Migration that adds an early check-in window to rooms and desks and two check-in state flags
    /// to bookings. The attributes tie it to DaldeVik and give it the identifier EF Core uses to
    /// order migrations and record in the history table. Renaming the class or changing the
    /// identifier makes EF treat it as a different migration.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20191009134259_AddEarlyCheckInMinsCheckedInOut")]
    public class AddEarlyCheckInMinsCheckedInOut : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. The four AddColumn calls touch different columns and
        /// depend on nothing else, so their order does not matter. Each column also appears in
        /// BuildTargetModel with the same type and nullability, so a change to one of these calls
        /// needs the matching change there.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable with no default, so every room row that already exists gets NULL. The model
            // maps the column as int?, so code reading it must handle the missing value.
            migrationBuilder.AddColumn<int>(
                name: "EarlyCheckInMins",
                table: "Rooms",
                nullable: true);

            // Same shape as the Rooms column: nullable int, no default. Desks rows present before
            // the migration read back as NULL rather than 0.
            migrationBuilder.AddColumn<int>(
                name: "EarlyCheckInMins",
                table: "Desks",
                nullable: true);

            // The column is not nullable, so rows already in Bookings need a value when it is
            // added. Without defaultValue the database would have nothing to put there; with it,
            // every earlier booking reads as not checked in.
            migrationBuilder.AddColumn<bool>(
                name: "CheckedIn",
                table: "Bookings",
                nullable: false,
                defaultValue: false);

            // Same as CheckedIn. A booking created before this migration therefore starts with
            // both flags false.
            migrationBuilder.AddColumn<bool>(
                name: "CheckedOut",
                table: "Bookings",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Runs when the migration is reverted. It drops exactly the four columns Up added and
        /// nothing else. Any values stored in them are lost. Applying Up again restores the columns
        /// empty: NULL for the two minute columns and false for the flags, not the earlier values.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The model declares no index or key on any of these four columns, so each drop stands
            // alone and the drops can run in any order.
            migrationBuilder.DropColumn(
                name: "EarlyCheckInMins",
                table: "Rooms");

            migrationBuilder.DropColumn(
                name: "EarlyCheckInMins",
                table: "Desks");

            // Dropping CheckedIn and CheckedOut removes the only place this model stores a
            // booking's check-in state; no other column carries it.
            migrationBuilder.DropColumn(
                name: "CheckedIn",
                table: "Bookings");

            migrationBuilder.DropColumn(
                name: "CheckedOut",
                table: "Bookings");
        }

        /// <summary>
        /// Describes the complete model after Up has run. Nothing here executes against the
        /// database. Entities are named by string rather than CLR type, so this description does
        /// not change when the entity classes are later edited.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version that produced this model description; it is metadata,
            // not a schema setting.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // Property blocks for every entity come before any relationship block, so each entity
            // exists by the time a later HasOne names it. Id here, like the other integer keys in
            // this model, carries no ValueGeneratedOnAdd, unlike SlotMins further down.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("DeskFloorPlanUrl");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.Property<string>("RoomFloorPlanUrl");

                    // SiteId is nullable, yet the relationship declared later cascades on delete.
                    // Deleting a Site deletes its Areas, while an Area whose SiteId is NULL
                    // belongs to no site and is never removed that way.
                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    // Each foreign key column in this model gets its own index; the same pattern
                    // repeats for every HasIndex below.
                    b.HasIndex("SiteId");

                    b.ToTable("Areas");
                });

            // Root of a table-per-hierarchy mapping: DeskBooking, ParkingSpaceBooking and
            // RoomBooking, declared later, store their rows in this same Bookings table and are
            // told apart by ServiceType.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("BookedOnBehalfOfUserId");

                    b.Property<int?>("BookedOnBehalfOfVisitorId");

                    b.Property<int?>("BookingTypeId");

                    // Declared bool, not bool?, to match the non-nullable column Up adds with
                    // default false. Making either flag nullable here without changing Up would
                    // leave the model and the schema disagreeing.
                    b.Property<bool>("CheckedIn");

                    b.Property<bool>("CheckedOut");

                    b.Property<int?>("ColorId");

                    b.Property<string>("CostCode");

                    b.Property<int?>("CreatedByUserId");

                    b.Property<int?>("DivisionId");

                    b.Property<DateTime>("FromUtc");

                    b.Property<bool>("IsPrivate");

                    b.Property<string>("Notes");

                    b.Property<string>("ProjectCode");

                    b.Property<int?>("RepeatParentId");

                    // ServiceType is both an ordinary column and the discriminator, so its value
                    // decides which class a row is loaded as.
                    b.Property<int>("ServiceType");

                    b.Property<DateTime>("ToUtc");

                    b.HasKey("Id");

                    b.HasIndex("BookedOnBehalfOfUserId");

                    b.HasIndex("BookedOnBehalfOfVisitorId");

                    b.HasIndex("BookingTypeId");

                    b.HasIndex("ColorId");

                    b.HasIndex("CreatedByUserId");

                    b.HasIndex("DivisionId");

                    b.ToTable("Bookings");

                    // Example: a row with ServiceType 1 loads as RoomBooking, 2 as DeskBooking and
                    // 6 as ParkingSpaceBooking, matching the HasValue calls on those derived
                    // types.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // Holds only a key; no relationship to Booking or any other entity is declared for it
            // in this model.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.HasKey("Id");

                    b.ToTable("BookingNfcUsers");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<bool>("IsDefault");

                    b.Property<string>("Name");

                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("BookingTypes");
                });

            // Composite key: the same AgreementId may appear once for each AgreementType byte
            // value. Adding a second row with a pair already present violates the key.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInAgreement", b =>
                {
                    b.Property<int>("AgreementId");

                    b.Property<byte>("AgreementType");

                    b.Property<string>("AgreeText");

                    b.Property<bool>("AgreeToContinue");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Title");

                    b.Property<string>("URL");

                    // Key order is AgreementId then AgreementType; this order fixes the column
                    // order of the key.
                    b.HasKey("AgreementId", "AgreementType");

                    b.ToTable("CheckInAgreements");
                });

            // Keyed by a string rather than an int. CheckInAgreementGroupID,
            // CheckInQuestionGroupID and CheckOutAgreementGroupID are plain nullable ints; no
            // relationship ties them to the agreement or question tables.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInConfig", b =>
                {
                    b.Property<string>("Id");

                    b.Property<string>("BackgroundColor");

                    b.Property<string>("BackgroundImage");

                    b.Property<string>("BadgeHTML");

                    b.Property<int?>("BadgePreviewHeightPixels");

                    b.Property<int?>("BadgePreviewWidthPixels");

                    b.Property<bool>("CheckForUpdates");

                    b.Property<bool>("CheckInAgreementEnabled");

                    b.Property<int?>("CheckInAgreementGroupID");

                    b.Property<bool>("CheckInBadgePrintEnabled");

                    b.Property<string>("CheckInCompletedText");

                    b.Property<bool>("CheckInEnabled");

                    b.Property<bool>("CheckInManualBadgeNoEnabled");

                    b.Property<bool>("CheckInPhotoEnabled");

                    b.Property<int?>("CheckInQuestionGroupID");

                    b.Property<bool>("CheckInQuestionsEnabled");

                    b.Property<bool>("CheckInSelfServiceEnabled");

                    b.Property<bool>("CheckInSelfServiceHostSearchEnabled");

                    b.Property<string>("CheckInSelfServiceText");

                    b.Property<bool>("CheckInSignatureEnabled");

                    b.Property<string>("CheckInSignatureText");

                    b.Property<string>("CheckInText");

                    b.Property<string>("CheckInTitle");

                    b.Property<bool>("CheckInVehicleRegEnabled");

                    b.Property<bool>("CheckOutAgreementEnabled");

                    b.Property<int?>("CheckOutAgreementGroupID");

                    b.Property<bool>("CheckOutBadgeReturnEnabled");

                    b.Property<string>("CheckOutBadgeReturnInstructions");

                    b.Property<string>("CheckOutBadgeReturnText");

                    b.Property<string>("CheckOutBadgeReturnTitle");

                    b.Property<string>("CheckOutCompletedText");

                    b.Property<bool>("CheckOutEnabled");

                    b.Property<bool>("CheckOutSignatureEnabled");

                    b.Property<string>("CheckOutSignatureText");

                    b.Property<string>("CheckOutText");

                    b.Property<string>("CheckOutTitle");

                    b.Property<string>("ETag");

                    b.Property<string>("HomeWelcomeText");

                    b.Property<string>("Logo");

                    b.Property<string>("Name");

                    b.Property<string>("ReportToReceptionText");

                    b.Property<string>("TextColor");

                    // Unlike the int? settings around it, TimeoutSeconds is non-nullable, so every
                    // config row must carry a value.
                    b.Property<int>("TimeoutSeconds");

                    b.Property<string>("VisitorLocationsCustomText");

                    b.Property<bool>("VisitorLocationsEnabled");

                    b.Property<bool>("VisitorLocationsMandatory");

                    b.Property<bool>("VisitorTypesEnabled");

                    b.HasKey("Id");

                    b.ToTable("CheckInConfigs");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestion", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("AnswerType");

                    b.Property<bool>("DisplayQuestion");

                    b.Property<string>("FlaggedAnswer");

                    b.Property<bool>("Mandatory");

                    b.Property<string>("Number");

                    b.Property<int>("Order");

                    b.Property<string>("Question");

                    b.HasKey("Id");

                    b.ToTable("CheckInQuestions");
                });

            // Belongs to one CheckInQuestion through the required CheckInQuestionId. The cascade
            // declared later removes the items when their question is deleted.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("AnswerType");

                    b.Property<int>("CheckInQuestionId");

                    b.Property<string>("FlaggedAnswer");

                    b.Property<bool>("Mandatory");

                    // Each ...IfPrevItemAnswerMatches flag is paired with a _Value string column.
                    // The model stores the flag and the value side by side; any comparison between
                    // them happens outside this model.
                    b.Property<bool>("MandatoryIfPrevItemAnswerMatches");

                    b.Property<string>("MandatoryIfPrevItemAnswerMatches_Value");

                    b.Property<string>("Number");

                    b.Property<bool>("OnlyEnabledIfPrevItemAnswerMatches");

                    b.Property<string>("OnlyEnabledIfPrevItemAnswerMatches_Value");

                    b.Property<int>("Order");

                    b.Property<string>("Question");

                    b.HasKey("Id");

                    b.HasIndex("CheckInQuestionId");

                    b.ToTable("CheckInQuestionItems");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInVisitorLocation", b =>
                {
                    b.Property<int>("VisitorLocationId");

                    b.Property<string>("VisitorLocationName");

                    b.HasKey("VisitorLocationId");

                    b.ToTable("CheckInVisitorLocations");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInVisitorType", b =>
                {
                    b.Property<int>("TypeId");

                    b.Property<string>("Name");

                    b.HasKey("TypeId");

                    b.ToTable("CheckInVisitorTypes");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Color", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Value");

                    b.HasKey("Id");

                    b.ToTable("Colors");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Company", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("LogoName");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("Companies");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Currency", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Code");

                    b.Property<string>("Name");

                    b.Property<string>("Symbol");

                    b.HasKey("Id");

                    b.ToTable("Currencies");
                });

            // EarlyCheckInMins appears here as int?, matching the nullable column Up adds to
            // Desks.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("AreaId");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    b.Property<int?>("EarlyCheckInMins");

                    b.Property<int>("FloorplanPosSize");

                    b.Property<int>("FloorplanPosX");

                    b.Property<int>("FloorplanPosY");

                    b.Property<bool>("HasDisabledAccess");

                    b.Property<bool>("HasNetwork");

                    b.Property<bool>("HasPC");

                    b.Property<string>("ImageUrl");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.HasIndex("AreaId");

                    b.ToTable("Desks");
                });

            // Id is both this entity's primary key and its foreign key to Desk. That means there
            // is at most one DeskNfcUser per desk, and it shares the desk's Id value.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("DeskNfcUsers");
                });

            // Both DeskId and ResourceTypeId are required ints with cascading relationships.
            // Deleting either the desk or the resource type removes the DeskResource row.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DeskId");

                    b.Property<string>("Detail");

                    b.Property<int>("ResourceTypeId");

                    b.HasKey("Id");

                    b.HasIndex("DeskId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("DeskResources");
                });

            // Keyed by the Build number itself, so a build number can occur only once in the
            // table.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeviceUpdate", b =>
                {
                    b.Property<int>("Build");

                    b.Property<string>("Description");

                    b.Property<string>("Url");

                    b.HasKey("Build");

                    b.ToTable("DeviceUpdates");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Division", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("Divisions");
                });

            // Keyed by the string Entity, so the table holds one Value per entity name.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            // DefaultAreaId is a plain int with no relationship to Area in this model, so nothing
            // here stops it from naming an area that does not exist.
            modelBuilder.Entity("DalnoZa.Data.Sql.FloorConfig", b =>
                {
                    b.Property<string>("Id");

                    b.Property<int>("AutoResetSecs");

                    b.Property<bool>("CanChangeArea");

                    b.Property<bool>("CheckForUpdates");

                    b.Property<int>("DefaultAreaId");

                    b.Property<int>("DeskFloorplanPosSize");

                    b.Property<int>("DeskFloorplanPosX");

                    b.Property<int>("DeskFloorplanPosY");

                    b.Property<string>("ETag");

                    b.Property<string>("LogoFileName");

                    b.Property<string>("Name");

                    b.Property<bool>("NfcEnabled");

                    b.Property<bool>("NfcOnly");

                    b.Property<int>("PollingRateSecs");

                    b.Property<int>("RoomFloorplanPosSize");

                    b.Property<int>("RoomFloorplanPosX");

                    b.Property<int>("RoomFloorplanPosY");

                    b.Property<bool>("ShowDesks");

                    b.Property<bool>("ShowOccupancy");

                    b.Property<bool>("ShowRooms");

                    b.HasKey("Id");

                    b.ToTable("FloorConfigs");
                });

            // Id is also the foreign key to User, declared later. Because Id is the key, each user
            // has at most one Myself row even though the relationship is written as WithMany.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Company");

                    b.Property<string>("DefaultCostCode");

                    b.Property<string>("DefaultProjectCode");

                    b.Property<int>("DefaultSiteId");

                    b.Property<string>("Department");

                    b.Property<string>("Division");

                    b.Property<string>("ETag");

                    b.Property<bool>("IsCbAdmin");

                    b.Property<bool>("IsDeviceAdmin");

                    b.Property<bool>("IsGlobalDeviceAdmin");

                    b.HasKey("Id");

                    // The table name is set explicitly to Myself rather than following the plural
                    // naming used by most other tables.
                    b.ToTable("Myself");
                });

            // The key is a string Id, unlike the integer keys of User and Visitor.
            modelBuilder.Entity("DalnoZa.Data.Sql.NfcUser", b =>
                {
                    b.Property<string>("Id");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.Property<DateTime>("ValidatedAtUtc");

                    b.HasKey("Id");

                    b.ToTable("NfcUsers");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("ParkingAreas");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpace", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<bool>("HasDisabledAccess");

                    b.Property<bool>("HasElectricCharging");

                    b.Property<string>("Name");

                    b.Property<int?>("ParkingAreaId");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.HasIndex("ParkingAreaId");

                    b.ToTable("ParkingSpaces");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Portal", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DefaultSiteId");

                    b.Property<string>("Name");

                    b.Property<string>("Style");

                    b.HasKey("Id");

                    b.ToTable("Portals");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Printer", b =>
                {
                    b.Property<string>("Uuid");

                    b.Property<string>("Location");

                    b.Property<string>("Model");

                    b.Property<string>("PrintUrl");

                    b.HasKey("Uuid");

                    b.ToTable("Printers");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("ResourceTypes");
                });

            // EarlyCheckInMins appears here as int?, matching the nullable column Up adds to
            // Rooms.
            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("AreaId");

                    b.Property<int>("Capacity");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    b.Property<int?>("EarlyCheckInMins");

                    b.Property<int>("FloorplanPosSize");

                    b.Property<int>("FloorplanPosX");

                    b.Property<int>("FloorplanPosY");

                    b.Property<bool>("HasDisabledAccess");

                    b.Property<bool>("HasProjector");

                    b.Property<bool>("HasVideoConference");

                    b.Property<string>("ImageUrl");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.HasIndex("AreaId");

                    b.ToTable("Rooms");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("RoomNfcUsers");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomResource", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Detail");

                    b.Property<int>("ResourceTypeId");

                    b.Property<int>("RoomId");

                    b.HasKey("Id");

                    b.HasIndex("ResourceTypeId");

                    b.HasIndex("RoomId");

                    b.ToTable("RoomResources");
                });

            // ScreenConfig also has an EarlyCheckInMins property, but Up neither adds nor drops
            // it. The model therefore expects that column to be present already, and reverting
            // this migration leaves it in place.
            modelBuilder.Entity("DalnoZa.Data.Sql.ScreenConfig", b =>
                {
                    b.Property<string>("Id");

                    b.Property<int?>("AmberMinsBeforeMeetingFinish");

                    b.Property<int?>("AmberMinsBeforeMeetingStart");

                    b.Property<bool>("AmberNotCheckedInEnabled");

                    // The Amber... and AutoCheckOutNoShowMins settings are nullable ints, so NULL
                    // is a separate stored state from 0 for each of them.
                    b.Property<int?>("AutoCheckOutNoShowMins");

                    b.Property<bool>("CheckForUpdates");

                    b.Property<bool>("DisplayBookingTitle");

                    b.Property<bool>("DisplayTodaysBookings");

                    b.Property<string>("ETag");

                    b.Property<int?>("EarlyCheckInMins");

                    b.Property<bool>("FaultReportingEnabled");

                    b.Property<int>("LedActiviationType");

                    b.Property<string>("LogoFileName");

                    b.Property<string>("Name");

                    b.Property<bool>("NfcEnabled");

                    b.Property<int>("PollingRateSecs");

                    b.Property<int>("Service");

                    b.Property<bool>("UseCustomLogo");

                    b.HasKey("Id");

                    b.ToTable("ScreenConfigs");
                });

            // The composite key (SiteId, ServiceType) allows one row per site per service. For
            // example, a site offering rooms and desks has two rows, one for each ServiceType
            // value.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.Property<int>("SiteId");

                    b.Property<int>("ServiceType");

                    b.Property<int?>("CustomMaxNoticePeriodMonths");

                    b.Property<bool>("Friday");

                    b.Property<TimeSpan>("FridayEnd");

                    b.Property<TimeSpan>("FridayStart");

                    b.Property<int?>("MaxNoticePeriod");

                    b.Property<int?>("MaxNoticeValue");

                    b.Property<int?>("MinNoticeDays");

                    // MinNoticeTime is nullable while every day's Start and End TimeSpan is
                    // required. A row therefore always carries times for all seven days, even when
                    // that day's bool is false.
                    b.Property<TimeSpan?>("MinNoticeTime");

                    b.Property<bool>("Monday");

                    b.Property<TimeSpan>("MondayEnd");

                    b.Property<TimeSpan>("MondayStart");

                    b.Property<bool>("Saturday");

                    b.Property<TimeSpan>("SaturdayEnd");

                    b.Property<TimeSpan>("SaturdayStart");

                    // With ValueGeneratedOnAdd and a default of 15, EF leaves SlotMins out of an
                    // insert when it still holds 0, the CLR default. So saving a new row with
                    // SlotMins 0 stores 15, and a stored 0 cannot be produced by a plain insert.
                    b.Property<int>("SlotMins")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(15);

                    b.Property<bool>("Sunday");

                    b.Property<TimeSpan>("SundayEnd");

                    b.Property<TimeSpan>("SundayStart");

                    b.Property<bool>("Thursday");

                    b.Property<TimeSpan>("ThursdayEnd");

                    b.Property<TimeSpan>("ThursdayStart");

                    b.Property<bool>("Tuesday");

                    b.Property<TimeSpan>("TuesdayEnd");

                    b.Property<TimeSpan>("TuesdayStart");

                    b.Property<bool>("UseCustomMaxNoticePeriod");

                    b.Property<bool>("Wednesday");

                    b.Property<TimeSpan>("WednesdayEnd");

                    b.Property<TimeSpan>("WednesdayStart");

                    b.HasKey("SiteId", "ServiceType");

                    b.ToTable("ServiceInfos");
                });

            // Site sits in the middle of the cascade chain declared below. It is deleted with its
            // SiteGroup, and it in turn deletes its Areas, ParkingAreas, ServiceInfos, SiteDetail,
            // UnavailabilityItems and BookingTypes.
            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<bool>("ServiceDesk");

                    b.Property<bool>("ServiceParking");

                    b.Property<bool>("ServiceRoom");

                    b.Property<int?>("SiteGroupId");

                    b.Property<bool>("SyncDetails");

                    b.HasKey("Id");

                    b.HasIndex("SiteGroupId");

                    b.ToTable("Sites");
                });

            // Id doubles as the foreign key to Site, so each site has at most one SiteDetail row,
            // sharing the site's Id.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteDetail", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("CurrencyId");

                    b.Property<string>("ETag");

                    b.Property<bool>("SettingBookingTypeDisplay");

                    b.Property<bool>("SettingBookingTypeMandatory");

                    b.Property<bool>("SettingCostCodeDisplay");

                    b.Property<bool>("SettingCostCodeDisplayDesks");

                    b.Property<bool>("SettingCostCodeDisplayParking");

                    b.Property<bool>("SettingCostCodeDisplayRooms");

                    b.Property<bool>("SettingCostCodeMandatory");

                    b.Property<bool>("SettingCostCodeMandatoryDesks");

                    b.Property<bool>("SettingCostCodeMandatoryParking");

                    b.Property<bool>("SettingCostCodeMandatoryRooms");

                    b.Property<string>("SettingCostCodeText");

                    b.Property<bool>("SettingDivisionDisplayDesks");

                    b.Property<bool>("SettingDivisionDisplayParking");

                    b.Property<bool>("SettingDivisionDisplayRooms");

                    b.Property<bool>("SettingDivisionMandatoryDesks");

                    b.Property<bool>("SettingDivisionMandatoryParking");

                    b.Property<bool>("SettingDivisionMandatoryRooms");

                    b.Property<bool>("SettingHidePrivate");

                    b.Property<bool>("SettingManualColorBands");

                    b.Property<bool>("SettingMeetingTitleMandatory");

                    b.Property<bool>("SettingProjectCodeDisplay");

                    b.Property<bool>("SettingProjectCodeMandatory");

                    b.Property<bool>("SettingRoomAttendeesDefaultToOne");

                    b.Property<bool>("SettingShowDisabledDesks");

                    b.Property<bool>("SettingShowDisabledParkingSpaces");

                    b.Property<bool>("SettingShowDisabledRooms");

                    b.Property<bool>("SettingShowElectricCharging");

                    b.Property<bool>("SettingShowQrCode");

                    b.Property<bool>("SettingVehicleRegMandatory");

                    // CurrencyId and TimeZoneId are nullable, so a SiteDetail can exist with no
                    // currency or time zone set.
                    b.Property<int?>("TimeZoneId");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("TimeZoneId");

                    b.ToTable("SiteDetails");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("IanaName");

                    b.HasKey("Id");

                    b.ToTable("TimeZones");
                });

            // SiteId is a required int with a cascading relationship. EntityId, paired with
            // ServiceType, has no relationship in this model, so nothing here links it to a Desk,
            // Room or ParkingSpace row.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Description");

                    b.Property<int>("EntityId");

                    b.Property<DateTime>("From_DateOnly");

                    b.Property<int>("ServiceType");

                    b.Property<int>("SiteId");

                    b.Property<DateTime>("To_DateOnly");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    // The table name UnavailabilityItems differs from the entity name; queries
                    // against the database must use the table name.
                    b.ToTable("UnavailabilityItems");
                });

            // Stores the same date range and EntityId/ServiceType pair as Unavailability, but with
            // no SiteId and no relationships at all.
            modelBuilder.Entity("DalnoZa.Data.Sql.UnavailabilityNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("EntityId");

                    b.Property<DateTime>("From_DateOnly");

                    b.Property<int>("ServiceType");

                    b.Property<DateTime>("To_DateOnly");

                    b.HasKey("Id");

                    b.ToTable("UnavailabilityItemsNfcUsers");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.User", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("ETag");

                    b.Property<string>("Email");

                    b.Property<string>("FirstName");

                    b.Property<string>("ImageCacheLocation");

                    b.Property<string>("ImageETag");

                    b.Property<string>("ImageSourceUri");

                    b.Property<bool>("IsImageDownloaded");

                    b.Property<string>("LastName");

                    b.HasKey("Id");

                    b.ToTable("Users");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Visitor", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("ETag");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.HasKey("Id");

                    b.ToTable("Visitors");
                });

            // A derived type in the Bookings hierarchy. Its properties become extra columns in the
            // Bookings table rather than a table of its own. Rows of the other booking types leave
            // these columns empty.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    // The discriminator value for this type is 2: a Bookings row with ServiceType
                    // 2 is loaded as a DeskBooking.
                    b.HasDiscriminator().HasValue(2);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("ParkingSpaceId");

                    b.Property<string>("VehicleMake");

                    b.Property<string>("VehicleModel");

                    b.Property<string>("VehicleReg");

                    b.HasIndex("ParkingSpaceId");

                    b.HasDiscriminator().HasValue(6);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    // Attendees is a non-nullable int on RoomBooking. In the shared Bookings
                    // table, however, desk and parking rows have no attendee count, so the table
                    // column has to accept NULL for those rows.
                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    // The discriminator value for this type is 1, which ties rooms to the same
                    // ServiceType numbering used for ParkingSpaceBooking's 6 and DeskBooking's 2.
                    b.HasDiscriminator().HasValue(1);
                });

            // Relationship blocks start here. A second Entity call with an existing name adds to
            // that entity; it does not create a new one.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // None of these foreign keys sets OnDelete, and all of them are nullable. Deleting a
            // User, Visitor, BookingType, Color or Division therefore does not delete the bookings
            // that point at it. Two relationships target User, so each needs its own named foreign
            // key column.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.User", "BookedOnBehalfOfUser")
                        .WithMany()
                        .HasForeignKey("BookedOnBehalfOfUserId");

                    b.HasOne("DalnoZa.Data.Sql.Visitor", "BookedOnBehalfOfVisitor")
                        .WithMany()
                        .HasForeignKey("BookedOnBehalfOfVisitorId");

                    b.HasOne("DalnoZa.Data.Sql.BookingType", "BookingType")
                        .WithMany()
                        .HasForeignKey("BookingTypeId");

                    b.HasOne("DalnoZa.Data.Sql.Color", "Color")
                        .WithMany()
                        .HasForeignKey("ColorId");

                    b.HasOne("DalnoZa.Data.Sql.User", "CreatedByUser")
                        .WithMany()
                        .HasForeignKey("CreatedByUserId");

                    b.HasOne("DalnoZa.Data.Sql.Division", "Division")
                        .WithMany()
                        .HasForeignKey("DivisionId");
                });

            // WithMany() takes no name, so Site has no navigation collection of BookingTypes. Even
            // so, deleting a Site still cascades to its BookingTypes.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.CheckInQuestion", "CheckInQuestion")
                        .WithMany("CheckInQuestionItems")
                        .HasForeignKey("CheckInQuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // No OnDelete is set, so deleting an Area does not delete its Desks. They keep an
            // AreaId that no longer matches any Area unless it is cleared first.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    // With WithOne, EF cannot tell which side depends on the other, so
                    // HasForeignKey names DeskNfcUser as the dependent type and Id as its key
                    // column.
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.DeskNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany("DeskResources")
                        .HasForeignKey("DeskId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a ResourceType cascades to every DeskResource that uses it, on
                    // every desk.
                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    // Uses Myself's own key, Id, as the foreign key, so deleting the matching User
                    // deletes the Myself row.
                    b.HasOne("DalnoZa.Data.Sql.User", "User")
                        .WithMany()
                        .HasForeignKey("Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ParkingAreas")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpace", b =>
                {
                    // Unlike ParkingArea's cascade from Site, deleting a ParkingArea does not
                    // delete its ParkingSpaces.
                    b.HasOne("DalnoZa.Data.Sql.ParkingArea", "ParkingArea")
                        .WithMany("ParkingSpaces")
                        .HasForeignKey("ParkingAreaId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Rooms")
                        .HasForeignKey("AreaId");
                });

            // Same one-to-one shape as DeskNfcUser: RoomNfcUser's Id is its key and its foreign
            // key to Room, and it is deleted with the room.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.RoomNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A RoomResource is deleted when either its ResourceType or its Room is deleted,
            // whichever happens first.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomResource", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany("RoomResources")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // SiteId is part of the composite key as well as the foreign key, so every ServiceInfo
            // row must name an existing site. All of a site's rows go when the site is deleted.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ServiceInfos")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Cascade example: deleting a Portal deletes its SiteGroups, each of those deletes its
            // Sites, and each Site deletes its Areas, ParkingAreas, ServiceInfos, SiteDetail,
            // UnavailabilityItems and BookingTypes. The chain stops at Desks, Rooms and
            // ParkingSpaces, whose relationships set no OnDelete.
            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.SiteGroup", "SiteGroup")
                        .WithMany("Sites")
                        .HasForeignKey("SiteGroupId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Currency and TimeZone are optional lookups with no cascade. The Site side is
            // one-to-one through the shared Id, and the SiteDetail row is deleted together with
            // its site.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteDetail", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Currency", "Currency")
                        .WithMany()
                        .HasForeignKey("CurrencyId");

                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithOne("SiteDetail")
                        .HasForeignKey("DalnoZa.Data.Sql.SiteDetail", "Id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DalnoZa.Data.Sql.TimeZone", "TimeZone")
                        .WithMany()
                        .HasForeignKey("TimeZoneId");
                });

            // PortalId is a required int, so every SiteGroup must belong to a Portal and is
            // deleted with it.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Unavailability items are removed together with their site; no other relationship
            // involves them.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // WithMany() takes no name, so Desk has no collection of its bookings. Deleting a desk
            // does not delete its DeskBooking rows, which keep their DeskId value.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany()
                        .HasForeignKey("DeskId");
                });

            // Same shape as DeskBooking: an optional ParkingSpaceId, no inverse collection and no
            // cascade.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany()
                        .HasForeignKey("ParkingSpaceId");
                });

            // RoomBooking follows the same pattern for Room. Together with the two blocks above,
            // each derived booking type points at its own resource through its own nullable column
            // in the shared Bookings table.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany()
                        .HasForeignKey("RoomId");
                });
        }
    }
}
