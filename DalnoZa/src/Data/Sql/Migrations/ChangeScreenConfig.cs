/*
 * Adds five settings columns to the ScreenConfigs table and records the full DaldeVik entity model
 * as it stands once that change is in place. EF's migrator calls Up when moving the database
 * forward past this migration and Down when moving it back, so Down must undo exactly what Up
 * adds; both name the same five columns on the same table. BuildTargetModel sends nothing to the
 * database. It describes every entity, key, index, inheritance mapping and relationship at this
 * step, and EF reads it as the model for this migration. The ScreenConfig block in that
 * description is where the five new columns appear, with types that match the AddColumn calls.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using DalnoZa.Data.Sql;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// Binds this migration to DaldeVik. The migration id in the attribute below orders it among
    /// the other migrations and is the key written to the migrations history table. Renaming it
    /// makes EF treat the step as not yet applied.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20190808131227_ChangeScreenConfig")]
    public class ChangeScreenConfig : Migration
    {
        /// <summary>
        /// Runs when the database is migrated forward past this step. Each call adds one column to
        /// the existing ScreenConfigs table. Existing rows are not rewritten beyond getting a value
        /// in the new columns, either NULL or the declared default.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable with no default, so every row already in ScreenConfigs gets NULL here. Code
            // reading this value has to treat null as no setting rather than as zero. It matches
            // the int? property of the same name in the ScreenConfig block of the target model
            // below.
            migrationBuilder.AddColumn<int>(name: "AmberMinsBeforeMeetingFinish",
                table: "ScreenConfigs",
                nullable: true);
            // Declared NOT NULL, so rows that already exist need a value. The default of false
            // supplies it, which leaves this option off for every screen config stored before this
            // step.
            migrationBuilder.AddColumn<bool>(name: "AmberNotCheckedInEnabled",
                table: "ScreenConfigs",
                nullable: false,
                defaultValue: false);
            // Same shape as the first column: a nullable int with no default. Existing rows hold
            // NULL until the application writes a number here.
            migrationBuilder.AddColumn<int>(name: "AutoCheckOutNoShowMins",
                table: "ScreenConfigs",
                nullable: true);
            // The column name is passed by position here instead of through the name argument. The
            // call means the same as the named form used above.
            migrationBuilder.AddColumn<int>("EarlyCheckInMins",
                table: "ScreenConfigs",
                nullable: true);
            // Non-nullable flag, filled with false for rows already in the table, so it reads as
            // off for every existing screen config.
            migrationBuilder.AddColumn<bool>("UseCustomLogo",
                table: "ScreenConfigs",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Runs when the database is migrated back to the step before this one. It drops exactly
        /// the five columns that Up adds, on the same table, so the schema returns to its earlier
        /// shape. Any values stored in these columns are discarded. Migrating forward again brings
        /// back NULL and false, not the old values.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The five drops do not depend on each other, because none of these columns is part of
            // a key, an index or a relationship in the model below, so their order does not
            // matter. A column added in Up but left out here would stay behind after a rollback.
            migrationBuilder.DropColumn(name: "AmberMinsBeforeMeetingFinish",
                table: "ScreenConfigs");
            migrationBuilder.DropColumn(name: "AmberNotCheckedInEnabled",
                table: "ScreenConfigs");
            migrationBuilder.DropColumn(name: "AutoCheckOutNoShowMins",
                table: "ScreenConfigs");
            // The name is passed by position again, matching the AddColumn call for the same
            // column in Up.
            migrationBuilder.DropColumn("EarlyCheckInMins",
                table: "ScreenConfigs");
            migrationBuilder.DropColumn("UseCustomLogo",
                table: "ScreenConfigs");
        }

        /// <summary>
        /// Describes the whole DaldeVik model once this migration is applied: each entity with its
        /// columns, keys, indexes, inheritance and relationships. EF takes this description as the
        /// model for this step. Nothing here is executed against the database, so editing this
        /// method does not change the schema that Up and Down produce.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version tag the model was described with. It is metadata only
            // and affects no table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // Entities are listed first with only their columns, keys and indexes, and the links
            // between them come in a second pass further down. In this pass a string property maps
            // to a nullable column, while a non-nullable value type such as int, bool or DateTime
            // maps to a required one.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("DeskFloorPlanUrl");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.Property<string>("RoomFloorPlanUrl");

                    // Nullable foreign key to Site, so an area may belong to no site. The link
                    // itself is configured in the relationship section.
                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    // Non-unique index on the foreign key column, which speeds up finding the
                    // areas of one site. Most foreign key columns below that are not part of a
                    // primary key carry a matching index.
                    b.HasIndex("SiteId");

                    // Maps the entity to the Areas table. The table name, not the CLR type name,
                    // is what migration operations such as AddColumn address.
                    b.ToTable("Areas");
                });

            // Base of a table-per-hierarchy mapping: Booking, DeskBooking, ParkingSpaceBooking and
            // RoomBooking all share the Bookings table. The columns declared in this block are
            // common to every kind of booking.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    b.Property<int>("Id");

                    // One of six nullable foreign keys in this block: to User, Visitor,
                    // BookingType, Color, User again for the creator, and Division. Each one is
                    // optional, so a booking can be saved with any of them unset.
                    b.Property<int?>("BookedOnBehalfOfUserId");

                    b.Property<int?>("BookedOnBehalfOfVisitorId");

                    b.Property<int?>("BookingTypeId");

                    b.Property<int?>("ColorId");

                    b.Property<string>("CostCode");

                    b.Property<int?>("CreatedByUserId");

                    b.Property<int?>("DivisionId");

                    // Start and end are plain DateTime columns. The model adds no check that
                    // FromUtc comes before ToUtc.
                    b.Property<DateTime>("FromUtc");

                    b.Property<bool>("IsPrivate");

                    b.Property<string>("Notes");

                    b.Property<string>("ProjectCode");

                    // Nullable int with no relationship declared in this model, so the database
                    // does not check that it refers to an existing booking.
                    b.Property<int?>("RepeatParentId");

                    // Holds the discriminator declared at the end of this block. Its value decides
                    // which derived booking type a row is read as.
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

                    // ServiceType doubles as the discriminator column. The derived types further
                    // down claim value 1 for RoomBooking, 2 for DeskBooking and 6 for
                    // ParkingSpaceBooking. For example, a row with ServiceType 6 is read back as a
                    // ParkingSpaceBooking, with its vehicle columns filled.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // Only an Id key and no relationship in this model, so nothing in the database ties a
            // row here to a booking or a user.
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

                    // A plain flag. No unique index limits how many booking types, per site or
                    // overall, can have it set.
                    b.Property<bool>("IsDefault");

                    b.Property<string>("Name");

                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("BookingTypes");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInAgreement", b =>
                {
                    b.Property<int>("AgreementId");

                    // Stored as a byte, so its values fall in the range 0 to 255.
                    b.Property<byte>("AgreementType");

                    b.Property<string>("AgreeText");

                    b.Property<bool>("AgreeToContinue");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Title");

                    b.Property<string>("URL");

                    // Composite key: the pair of AgreementId and AgreementType must be unique. The
                    // same AgreementId can therefore appear once for each AgreementType value.
                    b.HasKey("AgreementId", "AgreementType");

                    b.ToTable("CheckInAgreements");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInConfig", b =>
                {
                    // Keyed by a string Id rather than an int, like FloorConfig and ScreenConfig
                    // below.
                    b.Property<string>("Id");

                    b.Property<string>("BackgroundColor");

                    b.Property<string>("BackgroundImage");

                    b.Property<string>("BadgeHTML");

                    b.Property<int?>("BadgePreviewHeightPixels");

                    b.Property<int?>("BadgePreviewWidthPixels");

                    b.Property<bool>("CheckForUpdates");

                    b.Property<bool>("CheckInAgreementEnabled");

                    // The question and agreement group IDs in this block are nullable ints with no
                    // relationship in this model, so the database does not check them against any
                    // other table.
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

                    b.Property<int>("TimeoutSeconds");

                    b.HasKey("Id");

                    b.ToTable("CheckInConfigs");
                });

            // Parent of CheckInQuestionItem. Deleting a question removes its items through the
            // cascade set in the relationship section.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("AnswerType");

                    // Required foreign key, so an item can only exist under an existing
                    // CheckInQuestion.
                    b.Property<int>("CheckInQuestionId");

                    b.Property<string>("FlaggedAnswer");

                    b.Property<bool>("Mandatory");

                    // Each conditional rule is stored as a flag plus a matching _Value string
                    // column. The model keeps both as independent columns with no constraint
                    // between them.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.Color", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Value");

                    b.HasKey("Id");

                    b.ToTable("Colors");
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

            // Nullable AreaId makes a desk's area optional. A desk is the principal of three kinds
            // of dependents configured below: its DeskNfcUser row and its DeskResources are
            // deleted with it, while DeskBooking rows that point to it are not.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("AreaId");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    // Floor plan position and size are stored as plain ints with no range
                    // constraint in the model.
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

            // Its Id is also the foreign key to Desk, as set in the relationship section. That
            // allows at most one row per desk, and the row shares the desk's key.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("DeskNfcUsers");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.Property<int>("Id");

                    // Both foreign keys in this block are required ints, and both relationships
                    // cascade. The row is removed when either its desk or its resource type is
                    // deleted.
                    b.Property<int>("DeskId");

                    b.Property<string>("Detail");

                    b.Property<int>("ResourceTypeId");

                    b.HasKey("Id");

                    b.HasIndex("DeskId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("DeskResources");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeviceUpdate", b =>
                {
                    b.Property<int>("Build");

                    b.Property<string>("Description");

                    b.Property<string>("Url");

                    // Keyed by the Build number itself, so two updates with the same build number
                    // cannot both be stored.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    // Keyed by the Entity string, so the table holds at most one Value per entity
                    // name.
                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.FloorConfig", b =>
                {
                    b.Property<string>("Id");

                    b.Property<int>("AutoResetSecs");

                    b.Property<bool>("CanChangeArea");

                    b.Property<bool>("CheckForUpdates");

                    // A required int with no relationship declared, so the database does not check
                    // it against Areas.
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

                    b.Property<bool>("ShowRooms");

                    b.HasKey("Id");

                    b.ToTable("FloorConfigs");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    // Id serves as both the primary key and the foreign key to User, as set in the
                    // relationship section. Each row therefore belongs to an existing user, and
                    // the table holds at most one row per user.
                    b.Property<int>("Id");

                    b.Property<string>("Company");

                    b.Property<string>("DefaultCostCode");

                    b.Property<string>("DefaultProjectCode");

                    // DefaultSiteId is a required int with no relationship declared, so it is not
                    // checked against Sites.
                    b.Property<int>("DefaultSiteId");

                    b.Property<string>("Department");

                    b.Property<string>("Division");

                    b.Property<string>("ETag");

                    b.Property<bool>("IsCbAdmin");

                    b.Property<bool>("IsDeviceAdmin");

                    b.Property<bool>("IsGlobalDeviceAdmin");

                    b.HasKey("Id");

                    b.ToTable("Myself");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.NfcUser", b =>
                {
                    // String key, unlike the int-keyed DeskNfcUser and RoomNfcUser tables. No
                    // relationship ties this table to any other.
                    b.Property<string>("Id");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.Property<DateTime>("ValidatedAtUtc");

                    b.HasKey("Id");

                    b.ToTable("NfcUsers");
                });

            // Laid out like Area but for parking: an optional SiteId that the relationship section
            // links to Site's ParkingAreas collection.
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

                    // Optional link to ParkingArea, so a space can exist with no area.
                    b.Property<int?>("ParkingAreaId");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.HasIndex("ParkingAreaId");

                    b.ToTable("ParkingSpaces");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Portal", b =>
                {
                    b.Property<int>("Id");

                    // A required int with no relationship declared, like the default site on
                    // Myself.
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

                    // The string Uuid is the key, so each printer is stored at most once per Uuid
                    // value.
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

            // Laid out like Desk. It has an optional AreaId, and it is the principal of a cascaded
            // RoomNfcUser row and RoomResources, while RoomBooking rows that point to it are not
            // cascaded.
            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("AreaId");

                    b.Property<int>("Capacity");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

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

            // Its Id is also its foreign key to Room, giving at most one row per room, deleted
            // along with the room.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("RoomNfcUsers");
                });

            // Both foreign keys are required, and both links cascade: deleting the room or the
            // resource type removes the row.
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

            // A standalone table with its own Id and time range. It is not part of the Bookings
            // hierarchy and has no relationships.
            modelBuilder.Entity("DalnoZa.Data.Sql.ScreenBooking", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Client");

                    b.Property<DateTime>("FromUtc");

                    b.Property<DateTime>("ToUtc");

                    b.HasKey("Id");

                    b.ToTable("ScreenBookings");
                });

            // The table this migration changes. The five columns added by Up appear in this block
            // with matching types, alongside the columns that were already there. If Up and this
            // block disagree, the model EF records for this step no longer matches the schema Up
            // builds.
            modelBuilder.Entity("DalnoZa.Data.Sql.ScreenConfig", b =>
                {
                    b.Property<string>("Id");

                    // The int? type here corresponds to nullable: true in the AddColumn call for
                    // this column.
                    b.Property<int?>("AmberMinsBeforeMeetingFinish");

                    // The bool type here corresponds to nullable: false with a default of false in
                    // Up.
                    b.Property<bool>("AmberNotCheckedInEnabled");

                    // Added by this migration. As an int? it stays NULL on rows created before the
                    // step.
                    b.Property<int?>("AutoCheckOutNoShowMins");

                    b.Property<bool>("Available");

                    b.Property<string>("BookingClient");

                    // The booking fields on a screen config are nullable, so a config can be
                    // stored with no current booking.
                    b.Property<DateTime?>("BookingFromUtc");

                    b.Property<int?>("BookingId");

                    b.Property<string>("BookingTitle");

                    b.Property<DateTime?>("BookingToUtc");

                    b.Property<bool>("CanBookNow");

                    b.Property<bool>("CanCheckIn");

                    b.Property<bool>("CanCheckOut");

                    b.Property<bool>("CanExtend");

                    b.Property<bool>("CheckForUpdates");

                    b.Property<bool>("DisplayBookingTitle");

                    b.Property<bool>("DisplayTodaysBookings");

                    b.Property<string>("ETag");

                    // Added by this migration as a nullable int, so existing rows read null until
                    // a value is written.
                    b.Property<int?>("EarlyCheckInMins");

                    b.Property<string>("EntityName");

                    b.Property<bool>("Hibernate");

                    b.Property<bool>("IsAmber");

                    b.Property<bool>("IsRestricted");

                    b.Property<bool>("IsUnavailable");

                    b.Property<int>("LedActiviationType");

                    b.Property<string>("LogoFileName");

                    b.Property<string>("Name");

                    b.Property<bool>("NfcEnabled");

                    b.Property<int>("PollingRateSecs");

                    b.Property<string>("RestrictedDescription");

                    b.Property<int>("RoomCapacity");

                    b.Property<int>("Service");

                    // ServiceStartUtc and ServiceEndUtc are required DateTime columns, unlike the
                    // nullable booking times above.
                    b.Property<DateTime>("ServiceEndUtc");

                    b.Property<DateTime>("ServiceStartUtc");

                    b.Property<bool>("ServiceToday");

                    b.Property<string>("UnavailableDescription");

                    // The last of the five columns from Up. As a non-nullable bool, every row has
                    // a value, and existing rows hold false.
                    b.Property<bool>("UseCustomLogo");

                    b.HasKey("Id");

                    b.ToTable("ScreenConfigs");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.Property<int>("SiteId");

                    b.Property<int>("ServiceType");

                    b.Property<int?>("CustomMaxNoticePeriodMonths");

                    // Each weekday has an enable flag and a pair of start and end TimeSpan
                    // columns. The times are required even when the day's flag is false.
                    b.Property<bool>("Friday");

                    b.Property<TimeSpan>("FridayEnd");

                    b.Property<TimeSpan>("FridayStart");

                    // The notice limits are nullable ints, so each can be left unset.
                    // MinNoticeTime is the only nullable TimeSpan in this block.
                    b.Property<int?>("MaxNoticePeriod");

                    b.Property<int?>("MaxNoticeValue");

                    b.Property<int?>("MinNoticeDays");

                    b.Property<TimeSpan?>("MinNoticeTime");

                    b.Property<bool>("Monday");

                    b.Property<TimeSpan>("MondayEnd");

                    b.Property<TimeSpan>("MondayStart");

                    b.Property<bool>("Saturday");

                    b.Property<TimeSpan>("SaturdayEnd");

                    b.Property<TimeSpan>("SaturdayStart");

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

                    // Composite key of SiteId and ServiceType, allowing one row per service type
                    // per site. SiteId is also the foreign key to Site, and deleting the site
                    // cascades to these rows.
                    b.HasKey("SiteId", "ServiceType");

                    b.ToTable("ServiceInfos");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<bool>("ServiceDesk");

                    b.Property<bool>("ServiceParking");

                    b.Property<bool>("ServiceRoom");

                    // Optional link to SiteGroup. Deleting a group does not cascade to its sites.
                    b.Property<int?>("SiteGroupId");

                    b.Property<bool>("SyncDetails");

                    b.HasKey("Id");

                    b.HasIndex("SiteGroupId");

                    b.ToTable("Sites");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.SiteDetail", b =>
                {
                    // Id is both the key and the foreign key to Site, so each site has at most one
                    // SiteDetail row, and that row is removed with its site.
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

                    b.Property<bool>("SettingVehicleRegMandatory");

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

                    // A required int, so every site group needs a portal. Deleting the portal
                    // deletes its groups through the cascade set below.
                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            // Holds only an Id and an IanaName. SiteDetail refers to it through its optional
            // TimeZoneId.
            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("IanaName");

                    b.HasKey("Id");

                    b.ToTable("TimeZones");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Description");

                    // EntityId and ServiceType are plain ints with no relationship, so the
                    // database does not check which record EntityId refers to. Only SiteId is a
                    // real foreign key, and it cascades from Site.
                    b.Property<int>("EntityId");

                    // From_DateOnly and To_DateOnly are DateTime columns. Nothing in the model
                    // strips or checks their time part.
                    b.Property<DateTime>("From_DateOnly");

                    b.Property<int>("ServiceType");

                    b.Property<int>("SiteId");

                    b.Property<DateTime>("To_DateOnly");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    // The table name UnavailabilityItems differs from the entity name, so
                    // hand-written SQL has to use the table name.
                    b.ToTable("UnavailabilityItems");
                });

            // Same layout as Unavailability without SiteId and Description, stored in its own
            // table and with no relationships.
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

            // Booking refers to User twice, and Myself refers to it once. No collection leads back
            // from User to any of them in this model.
            modelBuilder.Entity("DalnoZa.Data.Sql.User", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("ETag");

                    b.Property<string>("Email");

                    b.Property<string>("FirstName");

                    b.Property<string>("ImageCacheLocation");

                    b.Property<string>("ImageETag");

                    b.Property<string>("ImageSourceUri");

                    // A required flag, alongside the nullable strings for the cached image
                    // location and source.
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

            // Derived from Booking, so it has no key or table of its own. It adds DeskId and
            // DisplayName to the Bookings table and matches rows whose ServiceType is 2.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    // Declared as int?, so rows of other booking kinds, which have no desk, can
                    // leave this shared column empty.
                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    b.HasDiscriminator().HasValue(2);
                });

            // Derived from Booking. Its vehicle columns and ParkingSpaceId are added to the
            // Bookings table for rows whose ServiceType is 6.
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

            // Derived from Booking. Its columns are added to the Bookings table for rows whose
            // ServiceType is 1.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    // Attendees is a non-nullable int on RoomBooking, yet it lives in the shared
                    // Bookings table, where desk and parking rows have no attendee count.
                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    b.HasDiscriminator().HasValue(1);
                });

            // Second pass over the same entity names: calling Entity again configures the type
            // already described above rather than adding a new one. The relationships come after
            // every entity exists, so both ends of each link are known.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    // Optional one-to-many link from Site to its Areas collection. No delete
                    // behaviour is set, so EF's default for optional links applies instead of a
                    // cascade, and deleting a site does not delete its areas in the database.
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    // Booking has two separate links to User, one for the person booked for and
                    // one for the creator, each through its own foreign key column. WithMany with
                    // no argument leaves User without a collection for either link.
                    b.HasOne("DalnoZa.Data.Sql.User", "BookedOnBehalfOfUser")
                        .WithMany()
                        .HasForeignKey("BookedOnBehalfOfUserId");

                    b.HasOne("DalnoZa.Data.Sql.Visitor", "BookedOnBehalfOfVisitor")
                        .WithMany()
                        .HasForeignKey("BookedOnBehalfOfVisitorId");

                    // The BookingType, Color and Division links follow the same optional pattern,
                    // and none of them sets a delete behaviour.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    // WithMany takes no navigation here, unlike the Area link above, so Site has
                    // no collection of booking types.
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
                {
                    // The only relationship among the check-in entities: deleting a
                    // CheckInQuestion cascades to every item in its CheckInQuestionItems
                    // collection.
                    b.HasOne("DalnoZa.Data.Sql.CheckInQuestion", "CheckInQuestion")
                        .WithMany("CheckInQuestionItems")
                        .HasForeignKey("CheckInQuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    // Optional link that fills Area's Desks collection. No delete behaviour is
                    // set.
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    // One-to-one keyed on Id: the DeskNfcUser row's primary key is also its
                    // foreign key to Desk, and Desk reaches the row through NfcUser. The cascade
                    // removes the row together with its desk.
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

                    // Also cascading, so deleting a ResourceType removes every DeskResource that
                    // uses it, and the matching RoomResource link below does the same for room
                    // resources.
                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    // Uses the primary key Id as the foreign key to User. Although the link is
                    // declared with WithMany, the key is unique, so at most one Myself row exists
                    // per user. Deleting that user deletes the row.
                    b.HasOne("DalnoZa.Data.Sql.User", "User")
                        .WithMany()
                        .HasForeignKey("Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ParkingAreas")
                        .HasForeignKey("SiteId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpace", b =>
                {
                    // Optional link that fills ParkingArea's ParkingSpaces collection. Deleting an
                    // area does not cascade to its spaces.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    // Same shared-key one-to-one as DeskNfcUser, here against Room, and the row is
                    // deleted together with its room.
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.RoomNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomResource", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Required and cascading: a room's resources are deleted with the room.
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany("RoomResources")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    // Required and cascading: deleting a site removes its ServiceInfos rows, which
                    // are keyed partly by the same SiteId.
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ServiceInfos")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.SiteGroup", "SiteGroup")
                        .WithMany("Sites")
                        .HasForeignKey("SiteGroupId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.SiteDetail", b =>
                {
                    // Currency and TimeZone are optional lookups with no inverse collection. Of
                    // the three links in this block, only the Site link cascades.
                    b.HasOne("DalnoZa.Data.Sql.Currency", "Currency")
                        .WithMany()
                        .HasForeignKey("CurrencyId");

                    // Shared-key one-to-one: SiteDetail.Id equals the Site's Id, and the row is
                    // removed together with the site.
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithOne("SiteDetail")
                        .HasForeignKey("DalnoZa.Data.Sql.SiteDetail", "Id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DalnoZa.Data.Sql.TimeZone", "TimeZone")
                        .WithMany()
                        .HasForeignKey("TimeZoneId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    // Required and cascading: removing a portal removes its site groups. The sites
                    // in those groups are linked by the optional SiteGroupId set above, without a
                    // cascade.
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    // Required and cascading, so a site's unavailability items are deleted with
                    // the site.
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    // The link is configured on the derived type, but the DeskId column lives in
                    // Bookings. No cascade is set, so deleting a desk does not remove its desk
                    // bookings in the database.
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany()
                        .HasForeignKey("DeskId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    // Same optional, non-cascading pattern as the desk link above, using the
                    // ParkingSpaceId column in Bookings.
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany()
                        .HasForeignKey("ParkingSpaceId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    // Same optional, non-cascading pattern, using the RoomId column in Bookings.
                    // Room has no collection of its bookings.
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany()
                        .HasForeignKey("RoomId");
                });
#pragma warning restore 612, 618
        }
    }
}
