/*
 * Adds a required integer column AutoResetSecs to the Floors table for the DaldeVik context and
 * removes it again when the step is rolled back. Up and Down are exact inverses in schema terms,
 * but Down discards whatever values were stored. BuildTargetModel does not touch the database. It
 * describes the whole entity model as it stands once this step is applied, and Entity Framework
 * compares that description with the live model to work out the next change. Each entity is
 * declared twice in it: first its columns, keys and indexes, then, in a second pass near the end,
 * its relationships. That way every entity a HasOne call names has already been declared.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// Ties this step to the DaldeVik context type. Only migrations for that context pick it up.
    /// </summary>
    [DbContext (typeof (DaldeVik))]
    [Migration ("20190404150511_AddAutoResetSecs")]
    public class AddAutoResetSecs : Migration
    {
        /// <summary>
        /// Runs when the database is moved forward past this step. The migration runner applies
        /// steps in the order of their Migration ID strings, so this runs after every step whose ID
        /// sorts before it.
        /// </summary>
        protected override void Up (MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing Floors rows need a value for the ALTER to
            // succeed on a table that already has data. The default of 0 supplies it: a table
            // holding five floors ends up with AutoResetSecs = 0 on all five. New rows inserted
            // without the column also get 0.
            migrationBuilder.AddColumn<int> (
                name: "AutoResetSecs",
                table: "Floors",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Reverses Up by dropping the column, which loses every stored AutoResetSecs value.
        /// Applying Up again restores the column with 0 in each row, not the earlier values.
        /// </summary>
        protected override void Down (MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn (
                name: "AutoResetSecs",
                table: "Floors");
        }

        /// <summary>
        /// Declares the model as it is after this step, naming entity types by string rather than
        /// through the entity classes. Its Floor entry must therefore already contain
        /// AutoResetSecs, matching what Up adds. If the two disagree, the next model comparison
        /// sees a spurious add or drop.
        /// </summary>
        protected override void BuildTargetModel (ModelBuilder modelBuilder)
        {
            // Records the Entity Framework Core product version this model description was built
            // against.
            modelBuilder
                .HasAnnotation ("ProductVersion", "2.2.3-servicing-35854");

            // First pass for Area: its columns, key and index only. Its link to Site is set up in
            // the relationship pass further down.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Area", b =>
                {
                    // Unlike SyncHistory.Id, no value generation is declared for this key, so the
                    // model expects the caller to supply the Id on insert.
                    b.Property<int> ("Id");

                    b.Property<string> ("DeskFloorPlanUrl");

                    b.Property<int> ("DisplayOrder");

                    b.Property<string> ("Name");

                    b.Property<string> ("RoomFloorPlanUrl");

                    // Nullable, so an Area may exist without a Site. The index on this column
                    // backs the optional Site relationship declared later.
                    b.Property<int?> ("SiteId");

                    b.HasKey ("Id");

                    b.HasIndex ("SiteId");

                    b.ToTable ("Areas");
                });

            // Base of a table-per-hierarchy mapping. Booking and its three subtypes declared below
            // all share the Bookings table, and the ServiceType column tells them apart.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Booking", b =>
                {
                    b.Property<int> ("Id");

                    // Optional foreign keys to User and to Visitor. Both are nullable, and this
                    // model puts no constraint on which of them is set.
                    b.Property<int?> ("BookedOnBehalfOfUserId");

                    b.Property<int?> ("BookedOnBehalfOfVisitorId");

                    b.Property<int?> ("BookingTypeId");

                    b.Property<int?> ("ColorId");

                    b.Property<string> ("CostCode");

                    b.Property<int?> ("CreatedByUserId");

                    b.Property<DateTime> ("FromUtc");

                    b.Property<bool> ("IsPrivate");

                    b.Property<string> ("Notes");

                    b.Property<string> ("ProjectCode");

                    // Plain nullable column. No index or relationship is declared for it anywhere
                    // in this model, so the database enforces nothing about what it points at.
                    b.Property<int?> ("RepeatParentId");

                    // Serves as the discriminator set at the end of this block. Each subtype
                    // claims one value of it in its own entry.
                    b.Property<int> ("ServiceType");

                    b.Property<DateTime> ("ToUtc");

                    b.HasKey ("Id");

                    b.HasIndex ("BookedOnBehalfOfUserId");

                    b.HasIndex ("BookedOnBehalfOfVisitorId");

                    b.HasIndex ("BookingTypeId");

                    b.HasIndex ("ColorId");

                    b.HasIndex ("CreatedByUserId");

                    b.ToTable ("Bookings");

                    // Rows are materialized as the subtype whose HasValue matches their
                    // ServiceType. Worked example: a row with ServiceType 2 loads as DeskBooking,
                    // and one with 1 loads as RoomBooking.
                    b.HasDiscriminator<int> ("ServiceType");
                });

            // Per-site list of booking types. SiteId is optional, and the relationship at the end
            // declares no inverse collection on Site.
            modelBuilder.Entity ("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int> ("DisplayOrder");

                    b.Property<bool> ("IsDefault");

                    b.Property<string> ("Name");

                    b.Property<int?> ("SiteId");

                    b.HasKey ("Id");

                    b.HasIndex ("SiteId");

                    b.ToTable ("BookingTypes");
                });

            // Has no SiteId, so colors are not tied to any site in this model.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Color", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("Description");

                    b.Property<int> ("DisplayOrder");

                    b.Property<string> ("Value");

                    b.HasKey ("Id");

                    b.ToTable ("Colors");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.Currency", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("Code");

                    b.Property<string> ("Name");

                    b.Property<string> ("Symbol");

                    b.HasKey ("Id");

                    b.ToTable ("Currencies");
                });

            // The three FloorplanPos fields are non-nullable ints, so every desk carries a
            // position and size even when it is not placed on a plan.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int?> ("AreaId");

                    b.Property<string> ("Description");

                    b.Property<int> ("DisplayOrder");

                    b.Property<int> ("FloorplanPosSize");

                    b.Property<int> ("FloorplanPosX");

                    b.Property<int> ("FloorplanPosY");

                    b.Property<bool> ("HasDisabledAccess");

                    b.Property<bool> ("HasNetwork");

                    b.Property<bool> ("HasPC");

                    b.Property<string> ("ImageUrl");

                    b.Property<string> ("Name");

                    b.HasKey ("Id");

                    b.HasIndex ("AreaId");

                    b.ToTable ("Desks");
                });

            // DeskId is a non-nullable int, so each resource must belong to a desk. The
            // relationship pass makes that link cascade on delete.
            modelBuilder.Entity ("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int> ("DeskId");

                    b.Property<string> ("Detail");

                    b.Property<int?> ("ResourceTypeId");

                    b.HasKey ("Id");

                    b.HasIndex ("DeskId");

                    b.HasIndex ("ResourceTypeId");

                    b.ToTable ("DeskResources");
                });

            // Keyed by the Entity string itself, so the table holds at most one Value per entity
            // name. Inserting a second row with the same name breaks the primary key.
            modelBuilder.Entity ("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string> ("Entity");

                    b.Property<string> ("Value");

                    b.HasKey ("Entity");

                    b.ToTable ("ETags");
                });

            // Floor has a string key, unlike the int keys of most entities here. This is the table
            // Up and Down alter.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Floor", b =>
                {
                    b.Property<string> ("Id");

                    // The column Up adds. Its non-nullable int type here matches nullable: false
                    // in Up.
                    b.Property<int> ("AutoResetSecs");

                    b.Property<bool> ("CanChangeArea");

                    // A required int, but no relationship to Area is declared for it, so the
                    // database does not check that the Area exists.
                    b.Property<int> ("DefaultAreaId");

                    b.Property<int> ("DeskFloorplanPosSize");

                    b.Property<int> ("DeskFloorplanPosX");

                    b.Property<int> ("DeskFloorplanPosY");

                    b.Property<string> ("ETag");

                    b.Property<string> ("LogoFileName");

                    b.Property<bool> ("NfcEnabled");

                    b.Property<bool> ("NfcOnly");

                    b.Property<int> ("PollingRateSecs");

                    b.Property<int> ("RoomFloorplanPosSize");

                    b.Property<int> ("RoomFloorplanPosX");

                    b.Property<int> ("RoomFloorplanPosY");

                    b.Property<bool> ("ShowDesks");

                    b.Property<bool> ("ShowRooms");

                    b.HasKey ("Id");

                    b.ToTable ("Floors");
                });

            // Id is both the primary key and the foreign key to User; see the relationship pass. A
            // Myself row can only use an Id that already exists in Users.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Myself", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("Company");

                    b.Property<string> ("DefaultCostCode");

                    b.Property<string> ("DefaultProjectCode");

                    b.Property<string> ("Department");

                    b.Property<string> ("ETag");

                    b.HasKey ("Id");

                    b.ToTable ("Myself");
                });

            // Keyed by a string Id rather than an int.
            modelBuilder.Entity ("DalnoZa.Data.Sql.NfcUser", b =>
                {
                    b.Property<string> ("Id");

                    b.Property<string> ("FirstName");

                    b.Property<string> ("LastName");

                    b.Property<DateTime> ("ValidatedAtUtc");

                    b.HasKey ("Id");

                    b.ToTable ("NfcUsers");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int> ("DisplayOrder");

                    b.Property<string> ("Name");

                    b.Property<int?> ("SiteId");

                    b.HasKey ("Id");

                    b.HasIndex ("SiteId");

                    b.ToTable ("ParkingAreas");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.ParkingSpace", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int> ("DisplayOrder");

                    b.Property<bool> ("HasDisabledAccess");

                    b.Property<bool> ("HasElectricCharging");

                    b.Property<string> ("Name");

                    b.Property<int?> ("ParkingAreaId");

                    b.HasKey ("Id");

                    b.HasIndex ("ParkingAreaId");

                    b.ToTable ("ParkingSpaces");
                });

            // DefaultSiteId is a required int with no declared relationship, so the database does
            // not enforce it.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Portal", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int> ("DefaultSiteId");

                    b.Property<string> ("Name");

                    b.Property<string> ("Style");

                    b.HasKey ("Id");

                    b.ToTable ("Portals");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int> ("DisplayOrder");

                    b.Property<string> ("Name");

                    b.Property<int?> ("SiteId");

                    b.HasKey ("Id");

                    b.HasIndex ("SiteId");

                    b.ToTable ("ResourceTypes");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.Room", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int?> ("AreaId");

                    b.Property<int> ("Capacity");

                    b.Property<string> ("Description");

                    b.Property<int> ("DisplayOrder");

                    b.Property<int> ("FloorplanPosSize");

                    b.Property<int> ("FloorplanPosX");

                    b.Property<int> ("FloorplanPosY");

                    b.Property<bool> ("HasDisabledAccess");

                    b.Property<bool> ("HasProjector");

                    b.Property<bool> ("HasVideoConference");

                    b.Property<string> ("ImageUrl");

                    b.Property<string> ("Name");

                    b.HasKey ("Id");

                    b.HasIndex ("AreaId");

                    b.ToTable ("Rooms");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.RoomResource", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("Detail");

                    b.Property<int?> ("ResourceTypeId");

                    b.Property<int> ("RoomId");

                    b.HasKey ("Id");

                    b.HasIndex ("ResourceTypeId");

                    b.HasIndex ("RoomId");

                    b.ToTable ("RoomResources");
                });

            // The primary key is the pair SiteId and ServiceType, so a site has at most one row
            // per service type. A second row for the same pair is rejected by the key. Each day
            // has a non-null on/off flag plus non-null start and end times. Only the notice
            // settings are nullable.
            modelBuilder.Entity ("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.Property<int> ("SiteId");

                    b.Property<int> ("ServiceType");

                    b.Property<int?> ("CustomMaxNoticePeriodMonths");

                    b.Property<bool> ("Friday");

                    b.Property<TimeSpan> ("FridayEnd");

                    b.Property<TimeSpan> ("FridayStart");

                    b.Property<int?> ("MaxNoticePeriod");

                    b.Property<int?> ("MaxNoticeValue");

                    b.Property<int?> ("MinNoticeDays");

                    // The only nullable TimeSpan in this entity. The per-day start and end times
                    // are all required.
                    b.Property<TimeSpan?> ("MinNoticeTime");

                    b.Property<bool> ("Monday");

                    b.Property<TimeSpan> ("MondayEnd");

                    b.Property<TimeSpan> ("MondayStart");

                    b.Property<bool> ("Saturday");

                    b.Property<TimeSpan> ("SaturdayEnd");

                    b.Property<TimeSpan> ("SaturdayStart");

                    b.Property<bool> ("Sunday");

                    b.Property<TimeSpan> ("SundayEnd");

                    b.Property<TimeSpan> ("SundayStart");

                    b.Property<bool> ("Thursday");

                    b.Property<TimeSpan> ("ThursdayEnd");

                    b.Property<TimeSpan> ("ThursdayStart");

                    b.Property<bool> ("Tuesday");

                    b.Property<TimeSpan> ("TuesdayEnd");

                    b.Property<TimeSpan> ("TuesdayStart");

                    b.Property<bool> ("UseCustomMaxNoticePeriod");

                    b.Property<bool> ("Wednesday");

                    b.Property<TimeSpan> ("WednesdayEnd");

                    b.Property<TimeSpan> ("WednesdayStart");

                    // Declared order of the composite key: SiteId first, then ServiceType. With
                    // SiteId leading, the key can also serve lookups by site, which is why no
                    // separate SiteId index is declared.
                    b.HasKey ("SiteId", "ServiceType");

                    b.ToTable ("ServiceInfos");
                });

            // Central entity for most of the relationships below. Areas, ParkingAreas,
            // ResourceTypes, ServiceInfos, UnavailabilityItems and SiteDetail all point back to
            // it.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Site", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("Name");

                    b.Property<bool> ("ServiceDesk");

                    b.Property<bool> ("ServiceParking");

                    b.Property<bool> ("ServiceRoom");

                    b.Property<int?> ("SiteGroupId");

                    b.Property<bool> ("SyncDetails");

                    b.HasKey ("Id");

                    b.HasIndex ("SiteGroupId");

                    b.ToTable ("Sites");
                });

            // Id is also the foreign key to Site in a one-to-one link, so a SiteDetail row shares
            // its key with its Site.
            modelBuilder.Entity ("DalnoZa.Data.Sql.SiteDetail", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int?> ("CurrencyId");

                    b.Property<string> ("ETag");

                    b.Property<bool> ("SettingBookingTypeDisplay");

                    b.Property<bool> ("SettingBookingTypeMandatory");

                    b.Property<bool> ("SettingCostCodeDisplay");

                    b.Property<bool> ("SettingCostCodeMandatory");

                    b.Property<string> ("SettingCostCodeText");

                    b.Property<bool> ("SettingHidePrivate");

                    b.Property<bool> ("SettingManualColorBands");

                    b.Property<bool> ("SettingMeetingTitleMandatory");

                    b.Property<bool> ("SettingProjectCodeDisplay");

                    b.Property<bool> ("SettingProjectCodeMandatory");

                    b.Property<bool> ("SettingRoomAttendeesDefaultToOne");

                    b.Property<bool> ("SettingShowDisabledDesks");

                    b.Property<bool> ("SettingShowDisabledParkingSpaces");

                    b.Property<bool> ("SettingShowDisabledRooms");

                    b.Property<bool> ("SettingShowElectricCharging");

                    b.Property<bool> ("SettingVehicleRegMandatory");

                    b.Property<int?> ("TimeZoneId");

                    b.HasKey ("Id");

                    b.HasIndex ("CurrencyId");

                    b.HasIndex ("TimeZoneId");

                    b.ToTable ("SiteDetails");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("Name");

                    b.Property<int> ("PortalId");

                    b.HasKey ("Id");

                    b.HasIndex ("PortalId");

                    b.ToTable ("SiteGroups");
                });

            // Its Id is declared ValueGeneratedOnAdd, so the database assigns it on insert. That
            // makes this history table the one entity here whose key the caller need not supply.
            modelBuilder.Entity ("DalnoZa.Data.Sql.SyncHistory", b =>
                {
                    b.Property<int> ("Id")
                        .ValueGeneratedOnAdd ();

                    b.Property<DateTime> ("At");

                    b.Property<string> ("SyncResult");

                    b.HasKey ("Id");

                    b.ToTable ("SyncHistories");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("IanaName");

                    b.HasKey ("Id");

                    b.ToTable ("TimeZones");
                });

            // EntityId and ServiceType are plain ints with no declared relationship. Only SiteId
            // is a real foreign key, and it cascades.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<int> ("EntityId");

                    // Stored as DateTime despite the suffix in its name. Nothing in this model
                    // strips the time part.
                    b.Property<DateTime> ("From_DateOnly");

                    b.Property<int> ("ServiceType");

                    b.Property<int> ("SiteId");

                    b.Property<DateTime> ("To_DateOnly");

                    b.HasKey ("Id");

                    b.HasIndex ("SiteId");

                    b.ToTable ("UnavailabilityItems");
                });

            // Referenced from Booking twice and from Myself once. None of those relationships
            // declares a collection on User.
            modelBuilder.Entity ("DalnoZa.Data.Sql.User", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("ETag");

                    b.Property<string> ("Email");

                    b.Property<string> ("FirstName");

                    b.Property<string> ("ImageCacheLocation");

                    b.Property<string> ("ImageETag");

                    b.Property<string> ("ImageSourceUri");

                    b.Property<bool> ("IsImageDownloaded");

                    b.Property<string> ("LastName");

                    b.HasKey ("Id");

                    b.ToTable ("Users");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.Visitor", b =>
                {
                    b.Property<int> ("Id");

                    b.Property<string> ("ETag");

                    b.Property<string> ("FirstName");

                    b.Property<string> ("LastName");

                    b.HasKey ("Id");

                    b.ToTable ("Visitors");
                });

            // Subtype stored in the Bookings table. Its DeskId and DisplayName columns sit
            // alongside the base columns and stay empty for rows of other subtypes.
            modelBuilder.Entity ("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType ("DalnoZa.Data.Sql.Booking");

                    b.Property<int?> ("DeskId");

                    b.Property<string> ("DisplayName");

                    b.HasIndex ("DeskId");

                    // Rows whose ServiceType is 2 are read back as DeskBooking, and new
                    // DeskBooking rows are written with 2.
                    b.HasDiscriminator ().HasValue (2);
                });

            // Adds vehicle details and an optional ParkingSpace link to the shared Bookings table.
            modelBuilder.Entity ("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasBaseType ("DalnoZa.Data.Sql.Booking");

                    b.Property<int?> ("ParkingSpaceId");

                    b.Property<string> ("VehicleMake");

                    b.Property<string> ("VehicleModel");

                    b.Property<string> ("VehicleReg");

                    b.HasIndex ("ParkingSpaceId");

                    // ServiceType value 6 selects this subtype.
                    b.HasDiscriminator ().HasValue (6);
                });

            // Attendees is the only non-nullable int among the three subtypes' own properties.
            modelBuilder.Entity ("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType ("DalnoZa.Data.Sql.Booking");

                    b.Property<int> ("Attendees");

                    b.Property<int?> ("RoomId");

                    b.Property<string> ("Title");

                    b.HasIndex ("RoomId");

                    // ServiceType value 1 selects this subtype.
                    b.HasDiscriminator ().HasValue (1);
                });

            // Start of the relationship pass. Each block reopens an entity declared above and adds
            // only its navigations and foreign keys. SiteId is nullable, so an Area's Site is
            // optional.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany ("Areas")
                        .HasForeignKey ("SiteId");
                });

            // All five relationships are optional and declare no inverse collection. The two User
            // links use different foreign key columns, so one booking can name a creator and an
            // on-behalf-of user independently.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Booking", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.User", "BookedOnBehalfOfUser")
                        .WithMany ()
                        .HasForeignKey ("BookedOnBehalfOfUserId");

                    b.HasOne ("DalnoZa.Data.Sql.Visitor", "BookedOnBehalfOfVisitor")
                        .WithMany ()
                        .HasForeignKey ("BookedOnBehalfOfVisitorId");

                    b.HasOne ("DalnoZa.Data.Sql.BookingType", "BookingType")
                        .WithMany ()
                        .HasForeignKey ("BookingTypeId");

                    b.HasOne ("DalnoZa.Data.Sql.Color", "Color")
                        .WithMany ()
                        .HasForeignKey ("ColorId");

                    b.HasOne ("DalnoZa.Data.Sql.User", "CreatedByUser")
                        .WithMany ()
                        .HasForeignKey ("CreatedByUserId");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany ()
                        .HasForeignKey ("SiteId");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany ("Desks")
                        .HasForeignKey ("AreaId");
                });

            // Deleting a Desk also deletes its DeskResources. The ResourceType link is optional
            // and declares no delete behavior.
            modelBuilder.Entity ("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany ("DeskResources")
                        .HasForeignKey ("DeskId")
                        .OnDelete (DeleteBehavior.Cascade);

                    b.HasOne ("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany ()
                        .HasForeignKey ("ResourceTypeId");
                });

            // The foreign key is the primary key itself, so each Myself row matches the User with
            // the same Id. Deleting that User deletes the Myself row, for example User 12 and
            // Myself 12.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Myself", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.User", "User")
                        .WithMany ()
                        .HasForeignKey ("Id")
                        .OnDelete (DeleteBehavior.Cascade);
                });

            // Optional link with no declared delete behavior. Removing a Site does not delete its
            // ParkingAreas by cascade in this model.
            modelBuilder.Entity ("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany ("ParkingAreas")
                        .HasForeignKey ("SiteId");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.ParkingSpace", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.ParkingArea", "ParkingArea")
                        .WithMany ("ParkingSpaces")
                        .HasForeignKey ("ParkingAreaId");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany ("ResourceTypes")
                        .HasForeignKey ("SiteId");
                });

            // Room to Area is optional, the same shape as Desk to Area above.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Room", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany ("Rooms")
                        .HasForeignKey ("AreaId");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.RoomResource", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany ()
                        .HasForeignKey ("ResourceTypeId");

                    // Deleting a Room deletes its RoomResources, mirroring the Desk and
                    // DeskResource cascade.
                    b.HasOne ("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany ("RoomResources")
                        .HasForeignKey ("RoomId")
                        .OnDelete (DeleteBehavior.Cascade);
                });

            // Deleting a Site deletes every ServiceInfo row for it, whatever its ServiceType.
            modelBuilder.Entity ("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany ("ServiceInfos")
                        .HasForeignKey ("SiteId")
                        .OnDelete (DeleteBehavior.Cascade);
                });

            // SiteGroupId is optional, and no cascade is declared from SiteGroup to Site.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Site", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.SiteGroup", "SiteGroup")
                        .WithMany ("Sites")
                        .HasForeignKey ("SiteGroupId");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.SiteDetail", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Currency", "Currency")
                        .WithMany ()
                        .HasForeignKey ("CurrencyId");

                    // One-to-one on a shared key: SiteDetail.Id must equal an existing Site.Id, so
                    // Site 7 has at most one SiteDetail, with Id 7. Deleting the Site deletes its
                    // detail row.
                    b.HasOne ("DalnoZa.Data.Sql.Site", "Site")
                        .WithOne ("SiteDetail")
                        .HasForeignKey ("DalnoZa.Data.Sql.SiteDetail", "Id")
                        .OnDelete (DeleteBehavior.Cascade);

                    b.HasOne ("DalnoZa.Data.Sql.TimeZone", "TimeZone")
                        .WithMany ()
                        .HasForeignKey ("TimeZoneId");
                });

            // PortalId is a required int and the link cascades, so deleting a Portal deletes its
            // SiteGroups. The Sites in those groups are not deleted by any cascade in this model.
            modelBuilder.Entity ("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany ("SiteGroups")
                        .HasForeignKey ("PortalId")
                        .OnDelete (DeleteBehavior.Cascade);
                });

            // Deleting a Site deletes its unavailability rows as well.
            modelBuilder.Entity ("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany ("UnavailabilityItems")
                        .HasForeignKey ("SiteId")
                        .OnDelete (DeleteBehavior.Cascade);
                });

            // Desk to DeskBooking is optional and declares no cascade, so removing a Desk does not
            // remove its bookings through this relationship.
            modelBuilder.Entity ("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany ("DeskBookings")
                        .HasForeignKey ("DeskId");
                });

            modelBuilder.Entity ("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany ("ParkingSpaceBookings")
                        .HasForeignKey ("ParkingSpaceId");
                });

            // Room to RoomBooking is optional, like Desk to DeskBooking and ParkingSpace to
            // ParkingSpaceBooking above.
            modelBuilder.Entity ("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasOne ("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany ("RoomBookings")
                        .HasForeignKey ("RoomId");
                });
#pragma warning restore 612, 618
        }
    }
}
