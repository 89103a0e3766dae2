/*
 * Adds a nullable text column Name to the Floors table when migrating forward and drops it again
 * when migrating back. EF Core calls Up to move the database past this migration and Down to
 * return it to the previous one, so Down must undo exactly what Up did. BuildTargetModel rebuilds
 * the whole entity model as it stands once Up has run, including the new Floor.Name property. It
 * works in two passes: it first declares every entity's properties, key, indexes and table, then
 * reopens the same entities by name to add their relationships. The column change and the model
 * description must agree, or the model and the database fall out of step.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
	/// <summary>
	/// The DbContext attribute binds this migration to DaldeVik. The timestamp at the start of
	/// the Migration id sets the order in which migrations are applied, so this one runs after
	/// every migration with an earlier prefix.
	/// </summary>
	[DbContext(typeof(DaldeVik))]
	[Migration("20190523133124_AddFloorName")]
	public class AddFloorName : Migration
	{
		/// <summary>
		/// Runs when the database moves forward past this migration. The column is nullable, so
		/// existing Floors rows simply get NULL in Name and no default value or data step is
		/// needed. A non-nullable column would need a default value for the rows already present.
		/// </summary>
		protected override void Up(MigrationBuilder migrationBuilder)
		{
            // The arguments are the column name and then the table name, so this adds Name to
            // Floors. The String type argument maps to the provider's text column type.
            migrationBuilder.AddColumn<String>("Name", "Floors", nullable: true);
        }

        /// <summary>
        /// Reverses Up when the database is rolled back to the previous migration. Dropping the
        /// column discards any floor names stored since Up ran, so the rollback loses that data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
		{
			// The name and table arguments must match the ones in Up exactly, or the rollback
			// targets a different column.
			migrationBuilder.DropColumn("Name", "Floors");
		}

        /// <summary>
        /// Describes the complete model as it stands after this migration, which EF Core exposes as
        /// the migration's TargetModel. The model builder used for it applies no conventions, so
        /// every key, index, table name and value-generation setting is spelled out here rather
        /// than inferred. Entity types are named by string, so this description does not depend on
        /// the current entity classes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // This is metadata on the model only and creates or changes no table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            // First pass: each Entity block declares one entity's scalar properties, key, indexes
            // and table. Relationships are added further down by calling Entity again with the
            // same name. That call returns the builder for the type already declared, not a new
            // one, so the two passes combine into one definition.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("DeskFloorPlanUrl");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.Property<string>("RoomFloorPlanUrl");

                    // SiteId is int?, so an Area can exist without a Site. The Site relationship
                    // is declared in the second pass, and the index below supports it.
                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    // Foreign key columns that are not also the leading column of a primary key
                    // each get an explicit index like this one. No convention adds them in this
                    // builder.
                    b.HasIndex("SiteId");

                    b.ToTable("Areas");
                });

            // Booking is the root of a table-per-hierarchy mapping. DeskBooking,
            // ParkingSpaceBooking and RoomBooking, declared further down, store their rows in this
            // same Bookings table. The six nullable ...Id columns are all optional references, so
            // a booking row can leave any of them empty.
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

                    b.Property<int?>("RepeatParentId");

                    // ServiceType is also the discriminator set at the end of this block. Its int
                    // value selects which booking subtype a row is materialized as: 1, 2 or 6 in
                    // the subtypes declared below.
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

                    // Names ServiceType as the int discriminator column. Each subtype supplies its
                    // own value with HasDiscriminator().HasValue.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // Like Area, ParkingArea and ResourceType, BookingType pairs a DisplayOrder with an
            // optional SiteId. Only BookingType's Site relationship has no collection back on
            // Site.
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

            // Color has no foreign keys of its own. Bookings point at it through the optional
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

            // FloorplanPosX, FloorplanPosY and FloorplanPosSize are plain ints, and the model
            // enforces no unit or range on them. Room carries the same three, and Floor has Desk
            // and Room variants of them.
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

            // DeskNfcUser has no separate column for its desk. Its Id is both its primary key and
            // the foreign key to Desk, set up in the second pass. Each desk therefore has at most
            // one such row, and that row shares the desk's Id.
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

                    b.Property<int>("DeskId");

                    b.Property<string>("Detail");

                    b.Property<int?>("ResourceTypeId");

                    b.HasKey("Id");

                    b.HasIndex("DeskId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("DeskResources");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Division", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("Divisions");
                });

            // ETag is keyed by the Entity string rather than an int, so the table holds one Value
            // per distinct Entity string. Inserting a second row with the same Entity violates the
            // key.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            // Floor's key is a string, unlike most entities in this model. Name appears in this
            // list so the model matches the schema that Up produces.
            modelBuilder.Entity("DalnoZa.Data.Sql.Floor", b =>
                {
                    b.Property<string>("Id");

                    b.Property<int>("AutoResetSecs");

                    b.Property<bool>("CanChangeArea");

                    // DefaultAreaId is a required int, but no relationship is declared for it
                    // anywhere in this model. It is therefore a plain column with no foreign key
                    // constraint to Areas.
                    b.Property<int>("DefaultAreaId");

                    b.Property<int>("DeskFloorplanPosSize");

                    b.Property<int>("DeskFloorplanPosX");

                    b.Property<int>("DeskFloorplanPosY");

                    b.Property<string>("ETag");

                    b.Property<string>("LogoFileName");

                    // This is the property this migration adds. It is a string with no length or
                    // required setting, which matches the nullable text column created in Up.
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

            // Myself's Id is also its foreign key to User, set up in the second pass. A row can
            // exist only for a User with the same Id, and deleting that User cascades to it.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Company");

                    b.Property<string>("DefaultCostCode");

                    b.Property<string>("DefaultProjectCode");

                    // Like Portal.DefaultSiteId, this column has no relationship declared, so the
                    // model does not constrain it to an existing Site.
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

            // NfcUser has a string key and no relationships in this model. It is a separate table
            // from DeskNfcUser and RoomNfcUser, which are keyed by int.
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

            // ParkingAreaId is optional, so a parking space can exist without an area. The
            // ParkingArea.ParkingSpaces collection is wired up in the second pass.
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

            // Portal sits at the top of the Portal, SiteGroup and Site chain. Its SiteGroups
            // collection is declared in the second pass.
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

            // Room mirrors Desk, with Capacity, projector and video conference flags in place of
            // the desk equipment flags. AreaId is optional here too.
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

                    b.Property<int?>("ResourceTypeId");

                    b.Property<int>("RoomId");

                    b.HasKey("Id");

                    b.HasIndex("ResourceTypeId");

                    b.HasIndex("RoomId");

                    b.ToTable("RoomResources");
                });

            // The composite key (SiteId, ServiceType) allows one row per site per service type.
            // Saving a second row with the same pair violates the key. Each weekday has a bool
            // plus a Start and End TimeSpan. MinNoticeTime is the only nullable TimeSpan in the
            // entity.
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

                    // SiteId is the leading key column, so the key itself covers lookups by SiteId
                    // and no separate index is listed for it.
                    b.HasKey("SiteId", "ServiceType");

                    b.ToTable("ServiceInfos");
                });

            // ServiceDesk, ServiceParking and ServiceRoom are independent bools, so a site can
            // have any combination of the three.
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

            // SiteDetail shares its Id with Site as a one-to-one dependent, configured in the
            // second pass. CurrencyId and TimeZoneId are optional references to the Currencies and
            // TimeZones tables.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            // SyncHistory's Id is the only key in this model marked ValueGeneratedOnAdd, so the
            // database supplies it on insert. The other keys carry no such marking here, so their
            // values come with the entity being inserted.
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

            // Only SiteId is a foreign key here. EntityId has no relationship declared, so nothing
            // in the model ties it to a row in another table. From_DateOnly and To_DateOnly are
            // DateTime in the model, so any time-of-day part is stored as given.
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

            // UnavailabilityNfcUser has the same shape as Unavailability without SiteId, and it
            // has no relationships at all. Its rows are therefore not touched by any cascade
            // delete in this model.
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

            // User is the principal for Booking's two user references and for Myself. It has no
            // navigation collection back to either.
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

            // HasBaseType puts DeskBooking into the Bookings table. Its own columns, DeskId and
            // DisplayName, are added there and stay empty on rows of the other subtypes. Rows
            // whose ServiceType is 2 are read as DeskBooking.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    b.HasDiscriminator().HasValue(2);
                });

            // Rows whose ServiceType is 6 are read as ParkingSpaceBooking. The vehicle columns
            // exist in Bookings for every row, but only this subtype maps them.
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

            // Rows whose ServiceType is 1 are read as RoomBooking. Attendees is a non-nullable int
            // on this type, but it lives in the shared Bookings table. Rows of the other subtypes
            // have no value for it, so the column itself must allow NULL.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    b.HasDiscriminator().HasValue(1);
                });

            // Second pass: relationships, each on an entity declared above. WithMany with a
            // navigation name gives the principal a collection back, here Site.Areas. WithMany()
            // with no name means the principal has no navigation to the dependents.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId");
                });

            // Booking references User twice, once for BookedOnBehalfOfUser and once for
            // CreatedByUser, through separate foreign key columns. Both are optional, and neither
            // gives User a navigation back to bookings. None of these six optional references sets
            // OnDelete.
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

            // Desk to Area is optional and fills Area.Desks. Room to Area below follows the same
            // pattern with Area.Rooms.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            // This is a one-to-one relationship whose foreign key is the dependent's own primary
            // key. DeskNfcUser.Id must equal an existing Desk.Id, and Cascade removes that row
            // when its Desk is deleted. With WithOne, HasForeignKey has to name the dependent
            // type, because either side could otherwise hold the key.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.DeskNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // DeskId is non-nullable, so every resource row needs a Desk and is deleted along with
            // it. ResourceTypeId is optional and sets no delete behavior.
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

            // HasForeignKey on Id makes Myself's primary key double as the User reference, so each
            // User has at most one Myself row. Cascade deletes that row with the User.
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

            // RoomNfcUser uses the same shared-key, cascading one-to-one pattern as DeskNfcUser,
            // against Room instead of Desk.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.RoomNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // RoomResource mirrors DeskResource. The Room link is required and cascades, while the
            // ResourceType link is optional.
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

            // SiteId is part of both the composite key and the foreign key. Deleting a Site
            // therefore deletes all of its ServiceInfo rows, one per service type.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ServiceInfos")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // A Site's SiteGroup is optional, and this link sets no OnDelete.
            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.SiteGroup", "SiteGroup")
                        .WithMany("Sites")
                        .HasForeignKey("SiteGroupId");
                });

            // SiteDetail has three relationships. Currency and TimeZone are optional lookups. Site
            // is a one-to-one where SiteDetail.Id is the Site's Id, and deleting the Site cascades
            // to its SiteDetail.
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

            // PortalId is required, and deleting a Portal cascades to its SiteGroups. The link
            // from Site to SiteGroup above sets no OnDelete, so this cascade declares nothing
            // further for Sites.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // SiteId is non-nullable and cascades, so deleting a Site deletes its Unavailability
            // rows. UnavailabilityNfcUser rows are unaffected.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Subtype relationships are declared on the subtype. DeskId is mapped only for rows
            // with discriminator 2, even though the column sits in Bookings.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany()
                        .HasForeignKey("DeskId");
                });

            // The ParkingSpace link is optional, and ParkingSpace has no collection of bookings
            // back.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany()
                        .HasForeignKey("ParkingSpaceId");
                });

            // The Room link is optional. Like the other booking subtypes, this gives no navigation
            // from Room to its bookings.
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
