/*
 * Adds a nullable LogoFileName column to the Floors table when applied and drops it when rolled
 * back. Up and Down are exact inverses on that one column, so applying and then reverting leaves
 * the schema as it was, but any logo file names stored in between are lost. BuildTargetModel
 * describes every entity, key, index, inheritance mapping and relationship as the model stands
 * once Up has run. Entity Framework reads that description as this migration's target model, so it
 * has to match the schema that Up produces.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// Ties the migration to the DaldeVik context, so tooling only applies it to databases managed
    /// through that context type.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20190325172118_AddFloorLogoFileName")]
    public class AddFloorLogoFileName : Migration
    {
        /// <summary>
        /// Applies the change: every existing Floors row gets NULL in the new column, because the
        /// column allows nulls and no default is given.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Maps a CLR string column with nullable true, so the ALTER needs no backfill and
            // cannot fail on rows that already exist.
            migrationBuilder.AddColumn<string>(
                name: "LogoFileName",
                table: "Floors",
                nullable: true);
        }

        /// <summary>
        /// Reverts Up by removing the same column, so it only succeeds while LogoFileName still
        /// exists on Floors.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored logo file name, and a later Up brings the
            // column back with all values NULL.
            migrationBuilder.DropColumn(
                name: "LogoFileName",
                table: "Floors");
        }

        /// <summary>
        /// Rebuilds the complete model in two passes: first every entity with its properties, keys,
        /// indexes and table names, then the relationships between them. Entity types are named by
        /// string, so renaming a class elsewhere does not update this description.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records which Entity Framework build produced this model description; it is metadata
            // and changes no table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

            // Properties are listed in alphabetical order after the key, so this order does not
            // show the column order in the table.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    // No ValueGeneratedOnAdd is declared for this key, so the model does not
                    // expect the database to generate Id; whoever inserts a row supplies it, and
                    // the same holds for the other int Id keys below except SyncHistory.
                    b.Property<int>("Id");

                    b.Property<string>("DeskFloorPlanUrl");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<string>("RoomFloorPlanUrl");

                    b.Property<int?>("SiteId");

                    // Indexes here and on the other entities sit on the columns used as foreign
                    // keys in the relationship pass, which speeds up joins and lookups by the
                    // parent.
                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("Areas");
                });

            // Base of a table-per-hierarchy mapping: DeskBooking, ParkingSpaceBooking and
            // RoomBooking declared further down keep their rows in this same Bookings table.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    // Nullable ints in this entity are optional links; a booking can exist with no
                    // on-behalf-of user or visitor, type, color or creator.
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

                    // RepeatParentId has no index or relationship in this model, so the database
                    // does not check it against any table.
                    b.Property<int?>("RepeatParentId");

                    b.Property<int>("ServiceType");

                    b.Property<DateTime>("ToUtc");

                    b.HasKey("Id");

                    b.HasIndex("BookedOnBehalfOfUserId");

                    b.HasIndex("BookedOnBehalfOfVisitorId");

                    b.HasIndex("BookingTypeId");

                    b.HasIndex("ColorId");

                    b.HasIndex("CreatedByUserId");

                    b.ToTable("Bookings");

                    // ServiceType doubles as the discriminator: each subtype declares its value,
                    // and a row's ServiceType picks which class is created when it is read, for
                    // example 2 gives a DeskBooking.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // IsDefault and DisplayOrder are ordinary columns; the model sets no unique
            // constraint, so several rows per site may have IsDefault set.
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

            // Colors has no foreign keys of its own; Booking refers to it through the optional
            // ColorId.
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

            // Desk rows belong to an Area through the optional AreaId, and own DeskResources and
            // DeskBookings in the relationship pass.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("AreaId");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    // Position and size on a floor plan are stored as plain ints with no range
                    // constraint in the model.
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

            // Each resource row belongs to exactly one desk: DeskId is a non-nullable int and is
            // set to cascade below.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.Property<int>("Id");

                    // Because this int is required, a DeskResource cannot be saved without a desk,
                    // and deleting the desk deletes its resources.
                    b.Property<int>("DeskId");

                    b.Property<string>("Detail");

                    b.Property<int?>("ResourceTypeId");

                    b.HasKey("Id");

                    b.HasIndex("DeskId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("DeskResources");
                });

            // Keyed by the string Entity column rather than an int, so there is at most one row
            // for each distinct Entity value.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    // A string primary key must be non-null and unique; inserting a second row
                    // with the same Entity value fails.
                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            // The only entity this migration changes; the LogoFileName property below matches the
            // column added in Up.
            modelBuilder.Entity("DalnoZa.Data.Sql.Floor", b =>
                {
                    // Unlike most entities here, Floor uses a string key.
                    b.Property<string>("Id");

                    b.Property<bool>("CanChangeArea");

                    // DefaultAreaId has no relationship declared, so it is a plain required int
                    // and the database does not check it against Areas.
                    b.Property<int>("DefaultAreaId");

                    b.Property<int>("DeskFloorplanPosSize");

                    b.Property<int>("DeskFloorplanPosX");

                    b.Property<int>("DeskFloorplanPosY");

                    b.Property<string>("ETag");

                    // Nullable string, matching nullable true in Up; floors without a logo keep
                    // NULL.
                    b.Property<string>("LogoFileName");

                    b.Property<int>("PollingRateSecs");

                    b.Property<int>("RoomFloorplanPosSize");

                    b.Property<int>("RoomFloorplanPosX");

                    b.Property<int>("RoomFloorplanPosY");

                    b.Property<bool>("ShowDesks");

                    b.Property<bool>("ShowRooms");

                    b.HasKey("Id");

                    b.ToTable("Floors");
                });

            // Shares its primary key with User: Id is both key and foreign key, configured in the
            // relationship pass.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    // Because Id is also the foreign key, a Myself row can only be saved for an Id
                    // that exists in Users.
                    b.Property<int>("Id");

                    b.Property<string>("Company");

                    b.Property<string>("DefaultCostCode");

                    b.Property<string>("DefaultProjectCode");

                    b.Property<string>("Department");

                    b.Property<string>("ETag");

                    b.HasKey("Id");

                    b.ToTable("Myself");
                });

            // Parking areas hang off a site through the optional SiteId and own ParkingSpaces.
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

            // Spaces link to an area through the optional ParkingAreaId; bookings reach them
            // through ParkingSpaceBooking.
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

            // Portals sit at the top of the chain Portal, SiteGroup, Site; deleting a portal
            // cascades to its site groups.
            modelBuilder.Entity("DalnoZa.Data.Sql.Portal", b =>
                {
                    b.Property<int>("Id");

                    // DefaultSiteId is a required int with no relationship, so the database does
                    // not enforce that the site exists.
                    b.Property<int>("DefaultSiteId");

                    b.Property<string>("Name");

                    b.Property<string>("Style");

                    b.HasKey("Id");

                    b.ToTable("Portals");
                });

            // Shared lookup for DeskResource and RoomResource, scoped to a site through the
            // optional SiteId.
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

            // Mirrors Desk with Capacity and room equipment flags; owns RoomResources and
            // RoomBookings in the relationship pass.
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

            // Like DeskResource, each row belongs to one room through a required key set to
            // cascade below.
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

            // Holds per-site settings for one service type; the key below is made of SiteId and
            // ServiceType, not an Id column.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    // SiteId is both part of the key and the foreign key to Site, so deleting a
                    // site removes its ServiceInfo rows.
                    b.Property<int>("SiteId");

                    b.Property<int>("ServiceType");

                    // Nullable ints and the nullable TimeSpan mark optional limits; the model sets
                    // no relation between them and the day flags.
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

                    // Composite key: there is at most one row per pair, for example site 5 with
                    // ServiceType 2, and adding a second row for that same pair fails.
                    b.HasKey("SiteId", "ServiceType");

                    b.ToTable("ServiceInfos");
                });

            // Sites group under a SiteGroup through the optional SiteGroupId and own areas,
            // parking areas, resource types, service infos, unavailability items and one
            // SiteDetail.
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

            // One-to-one partner of Site: its Id is also the foreign key to Site, configured in
            // the relationship pass.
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

                    // Id is both primary key and foreign key, so a SiteDetail can only exist for
                    // an existing site and there is at most one per site.
                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("TimeZoneId");

                    b.ToTable("SiteDetails");
                });

            // PortalId is a required int, so every site group must belong to a portal.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            // The only entity here whose key is generated by the database on insert.
            modelBuilder.Entity("DalnoZa.Data.Sql.SyncHistory", b =>
                {
                    // ValueGeneratedOnAdd lets inserts leave Id unset; the database assigns it,
                    // and Entity Framework reads it back after SaveChanges.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("At");

                    b.Property<string>("SyncResult");

                    b.HasKey("Id");

                    b.ToTable("SyncHistories");
                });

            // Referenced by SiteDetail through the optional TimeZoneId.
            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("IanaName");

                    b.HasKey("Id");

                    b.ToTable("TimeZones");
                });

            // Each unavailability item belongs to a required site and is removed with it through
            // the cascade below.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.Property<int>("Id");

                    // EntityId has no relationship or index in this model, so the database does
                    // not check it against any table.
                    b.Property<int>("EntityId");

                    b.Property<DateTime>("From_DateOnly");

                    b.Property<int>("ServiceType");

                    b.Property<int>("SiteId");

                    b.Property<DateTime>("To_DateOnly");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("UnavailabilityItems");
                });

            // Users are referenced by Booking twice, as BookedOnBehalfOfUser and CreatedByUser,
            // and by Myself through its shared key.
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

            // First of three Booking subtypes; its extra columns are added to the Bookings table,
            // not to a table of their own.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    // HasBaseType puts this type in Booking's hierarchy; the base must be
                    // declared, as it is above.
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    // Nullable here because Bookings rows of other subtypes have no desk, and a
                    // shared table needs the column to allow NULL for them.
                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    // Rows whose ServiceType is 2 are read back as DeskBooking, and saving a
                    // DeskBooking writes 2.
                    b.HasDiscriminator().HasValue(2);
                });

            // Its vehicle columns live in Bookings and stay NULL for rows of other subtypes.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("ParkingSpaceId");

                    b.Property<string>("VehicleMake");

                    b.Property<string>("VehicleModel");

                    b.Property<string>("VehicleReg");

                    b.HasIndex("ParkingSpaceId");

                    // ServiceType 6 marks a parking space booking row.
                    b.HasDiscriminator().HasValue(6);
                });

            // Adds Attendees, RoomId and Title to the shared Bookings table.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    // Attendees is a non-nullable int although only room bookings use it, so other
                    // subtype rows still need a value, for example 0, in this column.
                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    // ServiceType 1 marks a room booking row.
                    b.HasDiscriminator().HasValue(1);
                });

            // Second pass: each Entity call below adds relationships to a type already declared
            // above rather than creating a new one.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId");
                });

            // Five optional relationships from Booking; none sets OnDelete, so deleting a user,
            // visitor, type or color uses the default behaviour for optional links rather than
            // deleting the bookings.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    // WithMany with no navigation name means User has no collection of bookings;
                    // only the Booking side can navigate.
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

            // Optional link to Site with no inverse collection on Site.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteId");
                });

            // Desk belongs to an Area, and Area exposes the inverse Desks collection.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            // Mixes a required cascading link to Desk with an optional link to ResourceType.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    // Cascade on the required DeskId: deleting a desk deletes its DeskResources
                    // rows.
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany("DeskResources")
                        .HasForeignKey("DeskId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId");
                });

            // Links Myself to User through Myself's own primary key.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    // HasForeignKey on Id makes the key shared; with cascade, deleting the user
                    // deletes the matching Myself row.
                    b.HasOne("DalnoZa.Data.Sql.User", "User")
                        .WithMany()
                        .HasForeignKey("Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // ParkingArea belongs to a Site, which exposes ParkingAreas as the inverse.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ParkingAreas")
                        .HasForeignKey("SiteId");
                });

            // ParkingSpace belongs to a ParkingArea through the optional ParkingAreaId.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpace", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingArea", "ParkingArea")
                        .WithMany("ParkingSpaces")
                        .HasForeignKey("ParkingAreaId");
                });

            // ResourceType belongs to a Site, exposed on Site as ResourceTypes.
            modelBuilder.Entity("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ResourceTypes")
                        .HasForeignKey("SiteId");
                });

            // Room belongs to an Area, mirroring Desk, with Rooms as the inverse collection.
            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Rooms")
                        .HasForeignKey("AreaId");
                });

            // Like DeskResource: an optional ResourceType plus a required parent that cascades.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomResource", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId");

                    // Deleting a room deletes its RoomResources rows.
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany("RoomResources")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // SiteId is part of the composite key, so the cascade removes each ServiceInfo row
            // when its site is deleted.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ServiceInfos")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Sites belong optionally to a SiteGroup, which lists them as Sites.
            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.SiteGroup", "SiteGroup")
                        .WithMany("Sites")
                        .HasForeignKey("SiteGroupId");
                });

            // SiteDetail carries two optional lookups and the one-to-one link back to Site.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteDetail", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Currency", "Currency")
                        .WithMany()
                        .HasForeignKey("CurrencyId");

                    // WithOne with the dependent type named makes SiteDetail the dependent side;
                    // its Id must match a Site Id, and deleting the site deletes the detail.
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithOne("SiteDetail")
                        .HasForeignKey("DalnoZa.Data.Sql.SiteDetail", "Id")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("DalnoZa.Data.Sql.TimeZone", "TimeZone")
                        .WithMany()
                        .HasForeignKey("TimeZoneId");
                });

            // Required link to Portal; deleting a portal deletes its site groups.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Required link to Site with cascade, so a site's unavailability items go with it.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Subtype relationships are configured on the subtype, so the foreign key columns
            // exist only for rows of that kind.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany("DeskBookings")
                        .HasForeignKey("DeskId");
                });

            // Parking space bookings point to a ParkingSpace, which lists them as
            // ParkingSpaceBookings.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany("ParkingSpaceBookings")
                        .HasForeignKey("ParkingSpaceId");
                });

            // Room bookings point to a Room, which lists them as RoomBookings; no OnDelete is set,
            // so deleting a room does not delete its bookings.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany("RoomBookings")
                        .HasForeignKey("RoomId");
                });
        }
    }
}
