/*
 * Adds a required ShowOccupancy flag to the FloorConfigs table, removes it again on rollback, and
 * records the full data model EF Core expects once that step has run. EF Core calls Up when
 * applying the migration and Down when reverting past it. Both touch only that one column, so
 * every other table is left as it was. BuildTargetModel first declares each entity's columns,
 * keys, indexes and table. A second pass over the same entity names then declares the
 * relationships between them. The FloorConfig entry in that model carries ShowOccupancy, which
 * keeps the model in step with what Up creates.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DalnoZa.Data.Sql;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to DaldeVik, so it only runs against that
    /// context's database. The Migration id is what EF Core writes to the migrations history table.
    /// Its leading timestamp decides where this step falls among the others. Renaming the id makes
    /// an already-migrated database treat the step as new and run it again.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20190927111244_AddFloorOccupancyFlag")]
    public class AddFloorOccupancyFlag : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. The column is non-nullable, so rows already in
        /// FloorConfigs need a value the moment it appears. The defaultValue of false supplies it,
        /// so every floor configured before this step starts with the flag off. Databases such as
        /// SQLite and SQL Server reject adding a NOT NULL column without a default to a table that
        /// already has rows.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column name and table must match the ShowOccupancy property declared on
            // FloorConfig in BuildTargetModel below. If they drift apart, the real schema and the
            // model EF Core compares against the next time a migration is added disagree.
            migrationBuilder.AddColumn<bool>(
                name: "ShowOccupancy",
                table: "FloorConfigs",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Reverses Up by dropping the column, so any per-floor values stored in it are lost.
        /// Running Up again brings the column back with every row set to false, not to the value it
        /// held before the rollback.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops only the column that Up added. The name and table must stay identical to those
            // in Up, or the rollback targets a column that does not exist.
            migrationBuilder.DropColumn(
                name: "ShowOccupancy",
                table: "FloorConfigs");
        }

        /// <summary>
        /// Describes the entire model as it stands after Up, not just the change, and EF Core reads
        /// it as this migration's target model. Entities are named by string rather than by their
        /// classes, so this method does not depend on the entity classes as they are. Each entity
        /// gets its properties, key, indexes and table first. A later block for the same name adds
        /// its relationships once every principal key they point at has been declared.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version that produced this model as an annotation; it creates or
            // changes no table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // An Area belongs to at most one Site through the nullable SiteId and keeps separate
            // floor plan URLs for desks and for rooms. Desk and Room below point back to it
            // through their own AreaId.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("DeskFloorPlanUrl");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.Property<string>("RoomFloorPlanUrl");

                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    // This index covers the foreign key column, so looking up all Areas of one
                    // Site uses it. The relationship itself is declared in the second pass near
                    // the end of this method, as for every indexed foreign key here.
                    b.HasIndex("SiteId");

                    b.ToTable("Areas");
                });

            // Base of a table-per-hierarchy mapping: desk, room and parking space bookings all
            // share the Bookings table and are told apart by ServiceType. Every reference to a
            // user, visitor, booking type, colour, creator or division is a nullable int, so a
            // booking can be saved with any of them unset.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("BookedOnBehalfOfUserId");

                    b.Property<int?>("BookedOnBehalfOfVisitorId");

                    b.Property<int?>("BookingTypeId");

                    b.Property<int?>("ColorId");

                    b.Property<string>("CostCode");

                    b.Property<int?>("CreatedByUserId");

                    b.Property<int?>("DivisionId");

                    b.Property<DateTime>("FromUtc");

                    b.Property<bool>("IsPrivate");

                    b.Property<string>("Notes");

                    b.Property<string>("ProjectCode");

                    // RepeatParentId is a plain nullable int with no index or relationship
                    // declared, so the database does not check that it names an existing booking.
                    b.Property<int?>("RepeatParentId");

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

                    // Makes ServiceType the discriminator column. The derived entities at the end
                    // of this method each claim one value: RoomBooking 1, DeskBooking 2 and
                    // ParkingSpaceBooking 6. For example, a row stored with ServiceType 2 loads as
                    // a DeskBooking.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // Holds only an Id key, and no relationship is declared for it anywhere in this model.
            // Nothing in the database ties its Id to a Booking or any other row.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.HasKey("Id");

                    b.ToTable("BookingNfcUsers");
                });

            // A booking type can be scoped to a Site through the nullable SiteId. IsDefault is
            // stored per row, and nothing in this model limits a site to a single default.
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

            // Keyed by AgreementId and AgreementType together, so the same AgreementId may appear
            // once for each AgreementType. Ids 5 with type 0 and 5 with type 1 are two distinct
            // rows. AgreementType is a byte, so it ranges from 0 to 255.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInAgreement", b =>
                {
                    b.Property<int>("AgreementId");

                    b.Property<byte>("AgreementType");

                    b.Property<string>("AgreeText");

                    b.Property<bool>("AgreeToContinue");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Title");

                    b.Property<string>("URL");

                    b.HasKey("AgreementId", "AgreementType");

                    b.ToTable("CheckInAgreements");
                });

            // Keyed by a string Id rather than an int, like FloorConfig and ScreenConfig below.
            // Its feature switches are non-nullable booleans, so every row states each switch
            // explicitly. The group ids and badge preview sizes are nullable and may be left
            // unset.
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

                    // The agreement and question group ids are plain nullable ints with no
                    // relationship declared, so the database does not check them against
                    // CheckInAgreement or CheckInQuestion rows.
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

                    // ETag is an ordinary nullable string column here. It is not marked as a
                    // concurrency token, so EF Core does not compare it when saving.
                    b.Property<string>("ETag");

                    b.Property<string>("HomeWelcomeText");

                    b.Property<string>("Logo");

                    b.Property<string>("Name");

                    b.Property<string>("ReportToReceptionText");

                    b.Property<string>("TextColor");

                    b.Property<int>("TimeoutSeconds");

                    b.Property<string>("VisitorLocationsCustomText");

                    b.Property<bool>("VisitorLocationsEnabled");

                    b.Property<bool>("VisitorLocationsMandatory");

                    b.Property<bool>("VisitorTypesEnabled");

                    b.HasKey("Id");

                    b.ToTable("CheckInConfigs");
                });

            // Parent of CheckInQuestionItem. The cascade declared in the second pass removes a
            // question's items when the question is deleted.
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

            // Each item belongs to exactly one question through the required CheckInQuestionId.
            // The two PrevItemAnswerMatches flags each come with a separate nullable string _Value
            // column. This model only stores them; it evaluates neither.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("AnswerType");

                    b.Property<int>("CheckInQuestionId");

                    b.Property<string>("FlaggedAnswer");

                    b.Property<bool>("Mandatory");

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

            // A lookup table keyed by its own VisitorLocationId, and CheckInVisitorType below is
            // keyed by TypeId. Neither has a relationship declared to any other entity.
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

            // Bookings refer to colours through the optional ColorId. DisplayOrder is not unique,
            // so two colours may share a position.
            modelBuilder.Entity("DalnoZa.Data.Sql.Color", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Value");

                    b.HasKey("Id");

                    b.ToTable("Colors");
                });

            // Company is linked to no other entity in this model. Myself stores its company as a
            // plain string column, not as a reference to this table.
            modelBuilder.Entity("DalnoZa.Data.Sql.Company", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("LogoName");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("Companies");
                });

            // Currencies are referenced only from SiteDetail.CurrencyId, which is optional.
            modelBuilder.Entity("DalnoZa.Data.Sql.Currency", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Code");

                    b.Property<string>("Name");

                    b.Property<string>("Symbol");

                    b.HasKey("Id");

                    b.ToTable("Currencies");
                });

            // A desk may belong to one Area via the nullable AreaId. Its floor plan position and
            // size are required ints, so a desk that was never placed still stores numbers, 0
            // unless they were set.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("AreaId");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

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

            // Its Id is both the primary key and the foreign key to Desk in the one-to-one
            // relationship below. Each desk therefore has at most one DeskNfcUser row, sharing the
            // desk's id: desk 12's row has Id 12.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("DeskNfcUsers");
                });

            // Links a Desk to a ResourceType with free-text Detail. Both foreign keys are required
            // and both relationships cascade, so deleting either the desk or the resource type
            // deletes the row.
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

            // Keyed by the int Build itself, so each build number can be listed only once.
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

            // Keyed by the string Entity, so at most one Value is kept per entity name.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            // DefaultAreaId is a required int with no relationship declared, so the database does
            // not check it against Areas. The desk and room floor plan positions are required
            // ints, 0 unless set.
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

                    // Unlike SlotMins further down, no HasDefaultValue is declared here. The false
                    // supplied in Up only fills rows that exist when the column is added. New rows
                    // get whatever the entity carries, which is false unless set.
                    b.Property<bool>("ShowOccupancy");

                    b.Property<bool>("ShowRooms");

                    b.HasKey("Id");

                    b.ToTable("FloorConfigs");
                });

            // Its Id is also the foreign key to User with cascade delete, so deleting a user
            // deletes the matching Myself row. The relationship is declared WithMany, but because
            // Id is also the primary key, one user can still have at most one Myself row.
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

                    b.ToTable("Myself");
                });

            // Keyed by a string Id, unlike the int-keyed DeskNfcUser and RoomNfcUser, and linked
            // to no other entity here.
            modelBuilder.Entity("DalnoZa.Data.Sql.NfcUser", b =>
                {
                    b.Property<string>("Id");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.Property<DateTime>("ValidatedAtUtc");

                    b.HasKey("Id");

                    b.ToTable("NfcUsers");
                });

            // Parking mirrors the Site, Area and Desk chain: a ParkingArea optionally belongs to a
            // Site, and ParkingSpace below optionally belongs to a ParkingArea.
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

            // Top of the chain Portal, SiteGroup, Site; deleting a portal cascades to its site
            // groups. DefaultSiteId is a required int with no relationship declared, so it is not
            // checked against Sites.
            modelBuilder.Entity("DalnoZa.Data.Sql.Portal", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DefaultSiteId");

                    b.Property<string>("Name");

                    b.Property<string>("Style");

                    b.HasKey("Id");

                    b.ToTable("Portals");
                });

            // Keyed by the string Uuid and linked to no other entity.
            modelBuilder.Entity("DalnoZa.Data.Sql.Printer", b =>
                {
                    b.Property<string>("Uuid");

                    b.Property<string>("Location");

                    b.Property<string>("Model");

                    b.Property<string>("PrintUrl");

                    b.HasKey("Uuid");

                    b.ToTable("Printers");
                });

            // Shared by DeskResource and RoomResource. Both of those relationships cascade, so
            // deleting a resource type removes every desk and room resource that uses it.
            modelBuilder.Entity("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("ResourceTypes");
                });

            // Same shape as Desk, plus Capacity and room equipment flags. Capacity is a required
            // int, 0 when unset.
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

            // Shares its Id with Room through the one-to-one relationship below, in the same way
            // DeskNfcUser shares its Id with Desk.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("RoomNfcUsers");
                });

            // Links a Room to a ResourceType. Both foreign keys are required and both
            // relationships cascade, so deleting either side deletes the row.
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

            // String-keyed like the other config tables. Its minute settings are nullable ints, so
            // a null AutoCheckOutNoShowMins means no value is stored, which differs from a stored
            // 0.
            modelBuilder.Entity("DalnoZa.Data.Sql.ScreenConfig", b =>
                {
                    b.Property<string>("Id");

                    b.Property<int?>("AmberMinsBeforeMeetingFinish");

                    b.Property<bool>("AmberNotCheckedInEnabled");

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

            // Keyed by SiteId and ServiceType together, so a site holds one row per service type.
            // Site 3 can have one row with ServiceType 1 and another with 2, but not two with 1.
            // Each weekday has an on flag plus required start and end TimeSpan columns.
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

                    b.Property<TimeSpan?>("MinNoticeTime");

                    b.Property<bool>("Monday");

                    b.Property<TimeSpan>("MondayEnd");

                    b.Property<TimeSpan>("MondayStart");

                    b.Property<bool>("Saturday");

                    b.Property<TimeSpan>("SaturdayEnd");

                    b.Property<TimeSpan>("SaturdayStart");

                    // HasDefaultValue(15) sets a database default, and ValueGeneratedOnAdd lets
                    // the store supply the value on insert. When the entity still holds the CLR
                    // default 0, EF Core leaves the column out of the INSERT and the row gets 15.
                    // A value such as 30 is written as given, so a deliberate 0 cannot be stored
                    // through a plain insert.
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

            // A Site may belong to one SiteGroup via the nullable SiteGroupId. Areas,
            // ParkingAreas, ServiceInfos, UnavailabilityItems, BookingTypes and a one-to-one
            // SiteDetail all point at it.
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

            // Shares its Id with Site through a one-to-one relationship with cascade delete. Site
            // 7's details live in the row with Id 7 and are removed along with the site. The
            // Setting columns are all required booleans; CurrencyId and TimeZoneId are optional.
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

                    b.Property<int?>("TimeZoneId");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("TimeZoneId");

                    b.ToTable("SiteDetails");
                });

            // PortalId is a required int, so every site group belongs to one portal and is deleted
            // with it.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            // Sites reach a time zone only through the optional SiteDetail.TimeZoneId.
            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("IanaName");

                    b.HasKey("Id");

                    b.ToTable("TimeZones");
                });

            // SiteId is required and cascades, so a site's unavailability items go with it.
            // EntityId and ServiceType are plain ints with no relationship declared, so the
            // database does not check what EntityId refers to.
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

                    b.ToTable("UnavailabilityItems");
                });

            // Holds the same columns as Unavailability except SiteId and Description, in its own
            // table. It has no relationship to Site, so deleting a site leaves these rows in
            // place.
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

            // Booking refers to User twice, as the person booked for and as the creator, and
            // Myself refers to it once.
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

            // A derived type declares no key or table of its own. It shares Booking's Id and the
            // Bookings table, adding its DeskId and DisplayName columns to it.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    // Each discriminator value must stay unique within the hierarchy, because it
                    // is the only thing that tells a row's type apart.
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

                    // Rows with ServiceType 6 load as ParkingSpaceBooking and carry the
                    // ParkingSpaceId and vehicle columns.
                    b.HasDiscriminator().HasValue(6);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    // Rows with ServiceType 1 load as RoomBooking, carrying Attendees, RoomId and
                    // Title.
                    b.HasDiscriminator().HasValue(1);
                });

            // Second pass: relationships. Area to Site is optional and sets no OnDelete, so unlike
            // the Cascade relationships below, deleting a Site does not delete its Areas.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId");
                });

            // All six references are optional and declared with an empty WithMany(), so User,
            // Visitor, BookingType, Color and Division have no collection of bookings. User is the
            // principal twice, once through each of its two foreign keys.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteId");
                });

            // The only cascade among the check-in tables: deleting a question deletes its items.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.CheckInQuestion", "CheckInQuestion")
                        .WithMany("CheckInQuestionItems")
                        .HasForeignKey("CheckInQuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            // HasForeignKey names the dependent type because either side of a one-to-one could
            // hold the key. Here DeskNfcUser.Id holds it, so that row's key must equal an existing
            // desk id.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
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

                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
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

                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany("RoomResources")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // SiteId is required and cascades, so deleting a site removes all its ServiceInfo
            // rows, one per service type.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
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

            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The links from derived bookings to their desk, parking space or room are optional
            // and set no OnDelete. Deleting the desk, space or room therefore does not delete
            // bookings that point at it.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany()
                        .HasForeignKey("DeskId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany()
                        .HasForeignKey("ParkingSpaceId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany()
                        .HasForeignKey("RoomId");
                });
#pragma warning restore 612, 618
        }
    }
}
