/*
 * Adds a required integer PollingRateSecs column to the Floors table, fills it with 0 on existing
 * rows, and then blanks every floor's ETag, all within Up. Down drops only that column.
 * BuildTargetModel describes the whole entity model as it stands after Up. It works in two passes:
 * first each entity's columns, keys, indexes and table names, with the Booking subtypes mapped
 * into one table by discriminator; then every relationship and its delete rule. The Floor entry in
 * that model must list PollingRateSecs so the model matches the schema Up produces.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// Ties the migration to DaldeVik. The id starts with a timestamp, and migrations are
    /// applied in the order those ids sort.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20190318195852_AddFloorPollingRateSecs")]
    public class AddFloorPollingRateSecs : Migration
    {
        /// <summary>
        /// The operations run in the order they are added, so the UPDATE reaches a table that
        /// already has the new column. The UPDATE has no WHERE clause, so it clears ETag on every
        /// floor row whatever its value. For example, a floor row that existed before migrating
        /// ends with PollingRateSecs 0 and ETag NULL.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Declaring the column non-nullable with defaultValue 0 lets the add succeed on a
            // table that already holds rows: each existing row takes 0 instead of needing a value.
            // The value becomes the column default, so a later insert that omits the column also
            // stores 0.
            migrationBuilder.AddColumn<int>(
                name: "PollingRateSecs",
                table: "Floors",
                nullable: false,
                defaultValue: 0);

            // Force re-sync upon migration.
            migrationBuilder.Sql(@"UPDATE Floors SET ETag = NULL;");
        }

        /// <summary>
        /// Reverses only the column add. ETag values that Up set to NULL stay NULL after a
        /// rollback, and the PollingRateSecs values are lost with the column. Running Up again
        /// afterwards gives every row 0 once more.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PollingRateSecs",
                table: "Floors");
        }

        /// <summary>
        /// Describes the full model after this migration. It has to agree with what Up leaves in
        /// the database: Floor lists PollingRateSecs, and every other entity matches the schema
        /// before this migration.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version string as a model annotation. It adds no table or
            // column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

            // In this first pass each entity block declares only scalar columns, the key, indexes
            // and the table name. The navigations and foreign-key rules for the same entities come
            // in a second pass further down, so each entity name appears twice.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("DeskFloorPlanUrl");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<string>("RoomFloorPlanUrl");

                    // Nullable, so an Area can exist without a Site. The relationship pass makes
                    // this the foreign key to Sites, and the SiteId index below backs that key.
                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("Areas");
                });

            // Base of the booking hierarchy. Booking, DeskBooking, ParkingSpaceBooking and
            // RoomBooking all share the single Bookings table, and the subtypes add their own
            // columns to it.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("BookedOnBehalfOfUserId");

                    b.Property<int?>("BookedOnBehalfOfVisitorId");

                    b.Property<int?>("BookingTypeId");

                    b.Property<int?>("ColorId");

                    b.Property<string>("CostCode");

                    b.Property<int?>("CreatedByUserId");

                    b.Property<DateTime>("FromUtc");

                    b.Property<bool>("IsPrivate");

                    b.Property<string>("Notes");

                    b.Property<string>("ProjectCode");

                    b.Property<int?>("RepeatParentId");

                    // Also serves as the discriminator set at the end of this block, so the value
                    // stored in a row decides which subtype EF builds when it reads that row.
                    b.Property<int>("ServiceType");

                    b.Property<DateTime>("ToUtc");

                    b.HasKey("Id");

                    // One index for each nullable foreign key that the relationship pass declares
                    // on Booking: the two user links, the visitor, the booking type and the color.
                    b.HasIndex("BookedOnBehalfOfUserId");

                    b.HasIndex("BookedOnBehalfOfVisitorId");

                    b.HasIndex("BookingTypeId");

                    b.HasIndex("ColorId");

                    b.HasIndex("CreatedByUserId");

                    b.ToTable("Bookings");

                    // The int column ServiceType tells the subtypes apart, using the values set in
                    // their blocks: 1 for RoomBooking, 2 for DeskBooking and 6 for
                    // ParkingSpaceBooking. A row with ServiceType 2 loads as a DeskBooking with
                    // DeskId and DisplayName filled.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // Each BookingType can belong to one Site through the nullable SiteId. In the
            // relationship pass, Site has no collection back to it.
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

            // The Desk block carries its own FloorplanPos X, Y and Size. These are separate from
            // the DeskFloorplanPos columns on Floor.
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

                    b.HasKey("Id");

                    b.HasIndex("AreaId");

                    b.ToTable("Desks");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.Property<int>("Id");

                    // Unlike most foreign keys in this model, this one is non-nullable, so every
                    // DeskResource must point at a Desk. The cascade rule in the relationship pass
                    // deletes it together with that Desk.
                    b.Property<int>("DeskId");

                    b.Property<string>("Detail");

                    b.Property<int?>("ResourceTypeId");

                    b.HasKey("Id");

                    b.HasIndex("DeskId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("DeskResources");
                });

            // The string Entity column is the key, so the table holds at most one Value for each
            // Entity string. A second row with the same Entity breaks the key.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            // Floor's key is a string, while most entities here use int keys. Floor has no entry
            // in the relationship pass, and DefaultAreaId is a plain int column with no foreign
            // key.
            modelBuilder.Entity("DalnoZa.Data.Sql.Floor", b =>
                {
                    b.Property<string>("Id");

                    b.Property<bool>("CanChangeArea");

                    b.Property<int>("DefaultAreaId");

                    b.Property<int>("DeskFloorplanPosSize");

                    b.Property<int>("DeskFloorplanPosX");

                    b.Property<int>("DeskFloorplanPosY");

                    b.Property<string>("ETag");

                    // This is the column Up adds. Listing it here keeps the target model in step
                    // with the schema.
                    b.Property<int>("PollingRateSecs");

                    b.Property<int>("RoomFloorplanPosSize");

                    b.Property<int>("RoomFloorplanPosX");

                    b.Property<int>("RoomFloorplanPosY");

                    b.Property<bool>("ShowDesks");

                    b.Property<bool>("ShowRooms");

                    b.HasKey("Id");

                    b.ToTable("Floors");
                });

            // Id is both the primary key and, in the relationship pass, the foreign key to Users.
            // A Myself row with Id 7 therefore requires User 7 to exist.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Company");

                    b.Property<string>("DefaultCostCode");

                    b.Property<string>("DefaultProjectCode");

                    b.Property<string>("Department");

                    b.Property<string>("ETag");

                    b.HasKey("Id");

                    b.ToTable("Myself");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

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

            modelBuilder.Entity("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("ResourceTypes");
                });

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

                    b.HasKey("Id");

                    b.HasIndex("AreaId");

                    b.ToTable("Rooms");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomResource", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Detail");

                    b.Property<int?>("ResourceTypeId");

                    b.Property<int>("RoomId");

                    b.HasKey("Id");

                    b.HasIndex("ResourceTypeId");

                    b.HasIndex("RoomId");

                    b.ToTable("RoomResources");
                });

            // The key of ServiceInfo is the pair of its first two properties rather than a single
            // Id column.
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

                    // The key is composite: rows (SiteId 5, ServiceType 1) and (5, 2) are
                    // separate, but a second (5, 1) clashes with the first. SiteId leads the key,
                    // so no separate SiteId index appears, even though it is also the foreign key
                    // to Sites.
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

                    b.Property<int?>("SiteGroupId");

                    b.Property<bool>("SyncDetails");

                    b.HasKey("Id");

                    b.HasIndex("SiteGroupId");

                    b.ToTable("Sites");
                });

            // Id is also the foreign key in a one-to-one link to Site, set in the relationship
            // pass. Each Site therefore has at most one SiteDetail, and it shares the Site's Id.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteDetail", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("CurrencyId");

                    b.Property<string>("ETag");

                    b.Property<bool>("SettingBookingTypeDisplay");

                    b.Property<bool>("SettingBookingTypeMandatory");

                    b.Property<bool>("SettingCostCodeDisplay");

                    b.Property<bool>("SettingCostCodeMandatory");

                    b.Property<string>("SettingCostCodeText");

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

                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            // SyncHistory is the only entity whose key is marked to be generated on add. The other
            // keys carry no generation mark in this model, so inserts into those tables supply
            // their own key values.
            modelBuilder.Entity("DalnoZa.Data.Sql.SyncHistory", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("At");

                    b.Property<string>("SyncResult");

                    b.HasKey("Id");

                    b.ToTable("SyncHistories");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("IanaName");

                    b.HasKey("Id");

                    b.ToTable("TimeZones");
                });

            // Unavailability mixes tied and untied columns: EntityId has no foreign key, and only
            // SiteId is tied to another table, with cascade delete.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("EntityId");

                    b.Property<DateTime>("From_DateOnly");

                    b.Property<int>("ServiceType");

                    b.Property<int>("SiteId");

                    b.Property<DateTime>("To_DateOnly");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("UnavailabilityItems");
                });

            // Users is referenced by Booking twice and by Myself. Users holds no foreign keys of
            // its own.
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

            // HasBaseType stores DeskBooking's columns in Bookings. Rows of the other subtypes
            // leave DeskId and DisplayName empty, so these columns have to allow NULL.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    // DeskBooking rows are written with ServiceType 2 and read back as DeskBooking
                    // when that value is found.
                    b.HasDiscriminator().HasValue(2);
                });

            // This subtype also stores its vehicle columns in Bookings. The columns stay empty on
            // room and desk booking rows.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("ParkingSpaceId");

                    b.Property<string>("VehicleMake");

                    b.Property<string>("VehicleModel");

                    b.Property<string>("VehicleReg");

                    b.HasIndex("ParkingSpaceId");

                    // Rows with ServiceType 6 map to ParkingSpaceBooking.
                    b.HasDiscriminator().HasValue(6);
                });

            // Attendees is declared as a non-nullable int, but its column still lives in the
            // shared Bookings table beside rows of other subtypes.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    // Rows with ServiceType 1 map to RoomBooking.
                    b.HasDiscriminator().HasValue(1);
                });

            // This block starts the relationship pass. A WithMany that names a collection links
            // back to that collection on the principal, while a bare WithMany() gives the
            // principal no collection.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId");
                });

            // Booking has five relationships, and all of them use the nullable keys indexed in the
            // first pass.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    // This and the CreatedByUser relationship both point at User. Their navigation
                    // and foreign-key names keep them apart, so one booking can reference two
                    // different users.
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
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    // Deleting a Desk deletes its DeskResource rows. Relationships here that have
                    // no OnDelete are optional and follow EF Core's default for optional links,
                    // which is not cascade.
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany("DeskResources")
                        .HasForeignKey("DeskId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    // The foreign key is the primary key itself, and it cascades, so deleting a
                    // User also deletes the Myself row that shares its Id.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ResourceTypes")
                        .HasForeignKey("SiteId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Rooms")
                        .HasForeignKey("AreaId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomResource", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId");

                    // RoomId is required and cascades, so deleting a Room removes its RoomResource
                    // rows, the same way DeskResource follows Desk.
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany("RoomResources")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    // Deleting a Site deletes all of its ServiceInfo rows, whatever their
                    // ServiceType.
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

                    // A one-to-one link has to name the dependent type, here SiteDetail, to say
                    // which side holds the foreign key. Deleting the Site deletes its SiteDetail.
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
                    // Deleting a Portal deletes its SiteGroups. Site's link to SiteGroup has no
                    // OnDelete, so the cascade stops there instead of reaching Sites.
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    // Deleting a Site deletes its Unavailability rows. The EntityId values in
                    // those rows play no part in this.
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    // Only the DeskBooking subtype holds this foreign key, and the Desk's
                    // DeskBookings collection lists just those rows.
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany("DeskBookings")
                        .HasForeignKey("DeskId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    // ParkingSpace's ParkingSpaceBookings collection is filled only from rows of
                    // this subtype.
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany("ParkingSpaceBookings")
                        .HasForeignKey("ParkingSpaceId");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    // Room's RoomBookings collection is filled only from rows whose ServiceType
                    // maps to RoomBooking.
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany("RoomBookings")
                        .HasForeignKey("RoomId");
                });
#pragma warning restore 612, 618
        }
    }
}
