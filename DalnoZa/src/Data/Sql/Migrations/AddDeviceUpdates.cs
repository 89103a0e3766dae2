/*
 * Adds a DeviceUpdates table keyed by an integer Build number, with nullable Url and Description
 * text, as an Entity Framework Core migration bound to the DaldeVik context. Up creates the table
 * and Down drops it, so applying and then reverting the migration leaves the rest of the schema as
 * it was. BuildTargetModel describes the whole model as it stands once Up has run: every entity
 * with its columns, keys and indexes, the Bookings inheritance mapping, and the relationships
 * between tables. The table Up creates and the DeviceUpdate entry in that description must agree,
 * or the migration and its recorded model drift apart.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// Binds the migration to the DaldeVik context. The Migration attribute's identifier orders it
    /// among that context's migrations and is the value recorded in the migrations history table
    /// once applied, so changing it makes EF Core treat the migration as a different, unapplied
    /// one.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20190531101758_AddDeviceUpdates")]
    public class AddDeviceUpdates : Migration
    {
        /// <summary>
        /// Creates only the new table; no existing table is altered. Build is non-null and becomes
        /// the primary key, while Url and Description accept null, so a row needs nothing beyond a
        /// unique build number.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "DeviceUpdates",
                columns: table => new
                {
                    Build = table.Column<int>(nullable: false),
                    Url = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The key is on Build alone, so inserting a second row with an existing build
                    // number fails on the key. No value-generation annotation is set for Build, so
                    // the build number is whatever the application supplies.
                    table.PrimaryKey("PK_DeviceUpdates", x => x.Build);
                });
        }

        /// <summary>
        /// Reverses Up by dropping the table, which discards every stored device update row.
        /// Nothing else depends on the table: no relationship in the target model below points at
        /// DeviceUpdate.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "DeviceUpdates");
        }

        /// <summary>
        /// Entities are named by string rather than by CLR type, so this record of the schema after
        /// Up does not depend on the entity classes as they are later edited. Properties come first
        /// for each entity and all relationships come after, once every table they join has been
        /// described.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            // Areas belong to a Site through the optional SiteId, exposed on Site as the Areas
            // collection by the relationship further down; the index on SiteId serves that foreign
            // key.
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

                    b.HasIndex("SiteId");

                    b.ToTable("Areas");
                });

            // Root of a table-per-hierarchy mapping: DeskBooking, ParkingSpaceBooking and
            // RoomBooking below store their rows in this same Bookings table. Every foreign key
            // here is nullable, so a booking can exist without a booking type, colour, division,
            // creator or on-behalf-of user or visitor.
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

                    // RepeatParentId is a plain nullable column: no relationship or index is
                    // declared for it in this model, so the database does not check that it names
                    // an existing booking.
                    b.Property<int?>("RepeatParentId");

                    b.Property<int>("ServiceType");

                    b.Property<DateTime>("ToUtc");

                    b.HasKey("Id");

                    // Each of the six foreign key columns gets its own index, matching the six
                    // relationships configured for Booking below.
                    b.HasIndex("BookedOnBehalfOfUserId");

                    b.HasIndex("BookedOnBehalfOfVisitorId");

                    b.HasIndex("BookingTypeId");

                    b.HasIndex("ColorId");

                    b.HasIndex("CreatedByUserId");

                    b.HasIndex("DivisionId");

                    b.ToTable("Bookings");

                    // ServiceType is both an ordinary column and the discriminator that decides
                    // which type a row loads as. The HasValue calls below assign 1 to RoomBooking,
                    // 2 to DeskBooking and 6 to ParkingSpaceBooking, so a row with ServiceType 2
                    // loads as a DeskBooking and carries DeskId and DisplayName.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // Holds nothing but its key; unlike DeskNfcUser and RoomNfcUser, no relationship ties
            // its Id to another table.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.HasKey("Id");

                    b.ToTable("BookingNfcUsers");
                });

            // Scoped to a site through optional SiteId. Its Site relationship below passes no
            // collection name to WithMany, so Site has no navigation back to its booking types.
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

            // Lookup table referenced by Booking.ColorId, an optional foreign key; Value and
            // Description are unconstrained text.
            modelBuilder.Entity("DalnoZa.Data.Sql.Color", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Value");

                    b.HasKey("Id");

                    b.ToTable("Colors");
                });

            // Lookup table referenced by SiteDetail.CurrencyId, an optional foreign key.
            modelBuilder.Entity("DalnoZa.Data.Sql.Currency", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Code");

                    b.Property<string>("Name");

                    b.Property<string>("Symbol");

                    b.HasKey("Id");

                    b.ToTable("Currencies");
                });

            // Desk rows hang off an Area through optional AreaId (Area.Desks). The floor-plan
            // position and size columns are non-null ints, so a desk saved without placement
            // stores 0 in each rather than null.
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

            // Id is both primary key and foreign key to Desk (see the WithOne mapping below), so
            // each desk has at most one DeskNfcUser row and it shares the desk's id: the row for
            // desk 7 has Id 7.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("DeskNfcUsers");
                });

            // DeskId is a required, cascading foreign key, so deleting a desk deletes its
            // resources; ResourceTypeId is optional. Both foreign keys are indexed.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DeskId");

                    b.Property<string>("Detail");

                    b.Property<int?>("ResourceTypeId");

                    b.HasKey("Id");

                    b.HasIndex("DeskId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("DeskResources");
                });

            // Matches the table Up creates. Build is the key and, unlike SyncHistory.Id, carries
            // no ValueGeneratedOnAdd, so EF Core sends the build number the application sets on
            // each entity.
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

            // Keyed by the string Entity, so the table holds at most one Value per entity name; a
            // second insert with the same Entity fails on the key.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            // Keyed by a string Id, with no relationships. DefaultAreaId is a non-null int, but no
            // foreign key links it to Areas, so the database does not check that the area exists.
            modelBuilder.Entity("DalnoZa.Data.Sql.Floor", b =>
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

                    b.Property<bool>("ShowRooms");

                    b.HasKey("Id");

                    b.ToTable("Floors");
                });

            // Id is also a required, cascading foreign key to Users (configured below), so a
            // Myself row can exist only for an existing user, takes that user's id, and is deleted
            // with that user.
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

            // String-keyed and unrelated to other tables in this model; ValidatedAtUtc is
            // non-null, so every row carries a validation time.
            modelBuilder.Entity("DalnoZa.Data.Sql.NfcUser", b =>
                {
                    b.Property<string>("Id");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.Property<DateTime>("ValidatedAtUtc");

                    b.HasKey("Id");

                    b.ToTable("NfcUsers");
                });

            // Parking mirrors the area-and-desk shape: ParkingArea belongs to a Site through
            // optional SiteId, exposed as Site.ParkingAreas.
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

            // Each space belongs to a ParkingArea through optional ParkingAreaId, exposed as
            // ParkingArea.ParkingSpaces; the electric-charging and disabled-access flags are
            // non-null.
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

            // Top of the site hierarchy: SiteGroups point here through a required, cascading
            // PortalId, so deleting a portal deletes its site groups. DefaultSiteId is a plain int
            // with no foreign key.
            modelBuilder.Entity("DalnoZa.Data.Sql.Portal", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DefaultSiteId");

                    b.Property<string>("Name");

                    b.Property<string>("Style");

                    b.HasKey("Id");

                    b.ToTable("Portals");
                });

            // Shared by DeskResource and RoomResource through their optional ResourceTypeId
            // columns, and scoped to a Site through Site.ResourceTypes.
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

            // Same shape as Desk: optional AreaId (Area.Rooms) and non-null floor-plan ints.
            // Capacity is non-null as well, so an unset capacity is stored as 0.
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

            // Shares its key with Room the way DeskNfcUser does with Desk: at most one row per
            // room, holding the room's id, deleted with the room.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("RoomNfcUsers");
                });

            // RoomId is required and cascades, so deleting a room deletes its resources;
            // ResourceTypeId is optional.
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

            // One row of opening rules per site and service type, keyed on both columns. Every
            // weekday has a non-null flag plus non-null start and end times, so times are stored
            // even for a day whose flag is false.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.Property<int>("SiteId");

                    b.Property<int>("ServiceType");

                    // The notice-period settings are all nullable, so a row may leave any of them
                    // unset; only UseCustomMaxNoticePeriod among them is a required flag.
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

                    // Composite key: site 5 may hold one row with ServiceType 1 and another with
                    // ServiceType 2, but a second (5, 1) row fails on the key.
                    b.HasKey("SiteId", "ServiceType");

                    b.ToTable("ServiceInfos");
                });

            // The service flags live on the site row. The site's collections (Areas, ParkingAreas,
            // ResourceTypes, ServiceInfos, UnavailabilityItems) and its single SiteDetail are
            // configured from the dependent side below.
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

            // Shares its key with Site: Id is the foreign key of a cascading one-to-one, so a site
            // has at most one detail row and deleting the site deletes it. CurrencyId and
            // TimeZoneId are optional, indexed foreign keys.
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

                    b.Property<bool>("SettingVehicleRegMandatory");

                    b.Property<int?>("TimeZoneId");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("TimeZoneId");

                    b.ToTable("SiteDetails");
                });

            // A group of sites under a Portal; PortalId is required, so every group row must name
            // an existing portal.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            // The only entity in this model whose key is marked ValueGeneratedOnAdd, so the
            // database assigns Id on insert; for every other int key the application's value is
            // written.
            modelBuilder.Entity("DalnoZa.Data.Sql.SyncHistory", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("At");

                    b.Property<string>("SyncResult");

                    b.HasKey("Id");

                    b.ToTable("SyncHistories");
                });

            // Lookup of time zones by IANA name, referenced by SiteDetail through optional
            // TimeZoneId.
            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("IanaName");

                    b.HasKey("Id");

                    b.ToTable("TimeZones");
                });

            // SiteId is required and cascades from Site, so a site's unavailability items are
            // deleted with it. EntityId and ServiceType are plain ints with no foreign key behind
            // them.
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

            // Same columns as Unavailability minus SiteId, in its own table, with no relationships
            // or indexes beyond the key.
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

            // Referenced twice from Booking (CreatedByUser and BookedOnBehalfOfUser) and once from
            // Myself; none of those relationships adds a navigation on User.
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

            // Target of Booking.BookedOnBehalfOfVisitorId, with no navigation back to bookings.
            modelBuilder.Entity("DalnoZa.Data.Sql.Visitor", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("ETag");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.HasKey("Id");

                    b.ToTable("Visitors");
                });

            // HasBaseType places DeskId and DisplayName in the Bookings table alongside the other
            // derived types' columns; DeskId gets its own index.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    b.HasDiscriminator().HasValue(2);
                });

            // Vehicle details and ParkingSpaceId live in the shared Bookings table; rows with
            // discriminator 6 load as this type.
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

            // Attendees is a non-null int in the model; rows with discriminator 1 load as this
            // type and carry RoomId and Title.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    b.HasDiscriminator().HasValue(1);
                });

            // Relationships for entities already declared above. Blocks without OnDelete are
            // optional relationships and take EF Core's default delete behaviour for optional
            // keys; only those marked Cascade delete dependants along with their principal.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId");
                });

            // Six independent optional relationships, two of them to User, told apart by
            // navigation and foreign key name; WithMany with no argument means no principal keeps
            // a booking collection.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            // WithOne together with HasForeignKey naming DeskNfcUser and Id makes DeskNfcUser the
            // dependent of a shared-key one-to-one, so its row can only be inserted once the
            // matching desk exists.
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
                        .HasForeignKey("ResourceTypeId");
                });

            // Declared as WithMany, but the foreign key is also Myself's primary key, so no two
            // Myself rows can point at the same user.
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
                        .HasForeignKey("ResourceTypeId");

                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany("RoomResources")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // SiteId is both the first key column and the foreign key, so no separate index is
            // declared for it, and deleting a site cascades to all its per-service rows.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ServiceInfos")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional link from a site to its group, exposed as SiteGroup.Sites; no cascade is
            // declared, so deleting a group does not delete its sites through this mapping.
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

                    // Shared-key one-to-one with cascade: SiteDetail.Id must equal an existing
                    // Site.Id, and the detail row is removed with its site.
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithOne("SiteDetail")
                        .HasForeignKey("DalnoZa.Data.Sql.SiteDetail", "Id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DalnoZa.Data.Sql.TimeZone", "TimeZone")
                        .WithMany()
                        .HasForeignKey("TimeZoneId");
                });

            // Required and cascading, so every site group needs an existing portal and is deleted
            // with it.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Cascading from Site, exposed as Site.UnavailabilityItems.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional and without cascade, so deleting a desk does not delete its bookings
            // through this mapping; Desk keeps no booking collection.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany()
                        .HasForeignKey("DeskId");
                });

            // Optional link to the booked parking space, on the same terms as the desk and room
            // booking links.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany()
                        .HasForeignKey("ParkingSpaceId");
                });

            // Optional link to the booked room; like the other derived-type links, the foreign key
            // column sits in the shared Bookings table.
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
