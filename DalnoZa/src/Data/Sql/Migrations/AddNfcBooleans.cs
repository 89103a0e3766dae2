/*
 * Adds two required boolean columns, NfcEnabled and NfcOnly, to the Floors table and clears every
 * stored floor ETag. Down drops the two columns again. EF Core runs Up or Down when the database
 * moves across this step. BuildTargetModel issues no SQL; it only describes the whole entity model
 * as it stands once Up has run. That model declares each entity by its full type name with its
 * properties and keys, then wires up foreign keys and navigations in a second run of Entity calls.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace DalnoZa.Data.Sql.Migrations
{
	/// <summary>
	/// Ties this migration to DaldeVik; EF Core uses the attribute and the Migration id to
	/// decide whether the step has already been applied to a device's local database.
	/// </summary>
	[DbContext(typeof(DaldeVik))]
	[Migration("20190328170558_AddNfcBooleans")]
	public class AddNfcBooleans : Migration
	{
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// nullable: false together with defaultValue: false is what lets a required column be
			// added to a table that already has rows. Each existing floor gets false instead of a
			// null the column would reject. For example, a table holding three floors ends up with
			// NfcEnabled = false on all three.
			migrationBuilder.AddColumn<bool>(
				name: "NfcEnabled",
				table: "Floors",
				nullable: false,
				defaultValue: false);

			// Same rule as NfcEnabled: existing floors start with NfcOnly = false, so no floor is
			// left NFC-only by the upgrade itself.
			migrationBuilder.AddColumn<bool>(
				name: "NfcOnly",
				table: "Floors",
				nullable: false,
				defaultValue: false);

			// Raw SQL with no WHERE clause, so it sets ETag to NULL on every row of Floors, not
			// only on some of them. After this, no floor keeps the ETag it was stored with before
			// the two columns existed.
			migrationBuilder.Sql("UPDATE Floors SET ETag = NULL;");
		}

		/// <summary>
		/// Reverses only the schema part of Up: both columns and their values are removed. The
		/// ETags that Up set to NULL stay NULL, because nothing here restores them.
		/// </summary>
		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// The two drops are independent of each other, so either order gives the same
			// resulting schema.
			migrationBuilder.DropColumn(
				name: "NfcEnabled",
				table: "Floors");

			migrationBuilder.DropColumn(
				name: "NfcOnly",
				table: "Floors");
		}

		/// <summary>
		/// Describes the complete model after this migration. It is the target model EF Core
		/// attaches to the migration and issues no SQL of its own, so editing it changes no
		/// database.
		/// </summary>
		protected override void BuildTargetModel(ModelBuilder modelBuilder)
		{
			// Records the EF Core version the model was produced with, as metadata on the model
			// only.
			modelBuilder
				.HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

			// Entities are named by string rather than by CLR type, so this description does not
			// depend on the current shape of the Area class.
			modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
				{
					// There is no ValueGeneratedOnAdd here, unlike SyncHistory.Id, so the database
					// does not generate Area ids and each Area must be given its Id before it is
					// saved. The same holds for every other single-column int Id in this model.
					b.Property<int>("Id");

					b.Property<string>("DeskFloorPlanUrl");

					b.Property<int>("DisplayOrder");

					b.Property<string>("Name");

					b.Property<string>("RoomFloorPlanUrl");

					// Nullable foreign key: an Area may exist without a Site, and the relationship
					// configured further down treats SiteId as optional.
					b.Property<int?>("SiteId");

					b.HasKey("Id");

					b.HasIndex("SiteId");

					b.ToTable("Areas");
				});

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

					b.Property<int>("ServiceType");

					b.Property<DateTime>("ToUtc");

					b.HasKey("Id");

					b.HasIndex("BookedOnBehalfOfUserId");

					b.HasIndex("BookedOnBehalfOfVisitorId");

					b.HasIndex("BookingTypeId");

					b.HasIndex("ColorId");

					b.HasIndex("CreatedByUserId");

					b.ToTable("Bookings");

					// ServiceType is both a stored column and the discriminator. All booking kinds
					// share the Bookings table, and the int in ServiceType picks the CLR type when
					// a row is read.
					b.HasDiscriminator<int>("ServiceType");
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

					b.Property<int>("DeskId");

					b.Property<string>("Detail");

					b.Property<int?>("ResourceTypeId");

					b.HasKey("Id");

					b.HasIndex("DeskId");

					b.HasIndex("ResourceTypeId");

					b.ToTable("DeskResources");
				});

			// Keyed by the Entity string, so there is at most one ETags row per entity name.
			// Storing a second value for the same name must update that row rather than insert
			// another.
			modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
				{
					b.Property<string>("Entity");

					b.Property<string>("Value");

					b.HasKey("Entity");

					b.ToTable("ETags");
				});

			modelBuilder.Entity("DalnoZa.Data.Sql.Floor", b =>
				{
					// Floor is the only entity here whose Id is a string. It keeps its own ETag
					// column, which is the column Up clears.
					b.Property<string>("Id");

					b.Property<bool>("CanChangeArea");

					b.Property<int>("DefaultAreaId");

					b.Property<int>("DeskFloorplanPosSize");

					b.Property<int>("DeskFloorplanPosX");

					b.Property<int>("DeskFloorplanPosY");

					b.Property<string>("ETag");

					b.Property<string>("LogoFileName");

					// These two properties mirror what Up adds to Floors, so the target model
					// matches the schema Up produces.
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

			modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
				{
					b.Property<int>("SiteId");

					b.Property<int>("ServiceType");

					b.Property<int?>("CustomMaxNoticePeriodMonths");

					// Each weekday has a bool flag plus separate Start and End TimeSpan columns.
					// The times are non-nullable, so they hold a value even for a day whose flag
					// is false.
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

					// Composite key: a site has at most one ServiceInfo row per service type. For
					// example, SiteId 4 can hold rows (4, 1) and (4, 2) but not two rows (4, 1).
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

			modelBuilder.Entity("DalnoZa.Data.Sql.SyncHistory", b =>
				{
					// SyncHistory is the one entity whose Id is generated by the database on
					// insert, so new history rows are saved without setting Id.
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

			modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
				{
					// Derived from Booking, so it has no table or key of its own; DeskId and
					// DisplayName become extra columns of Bookings.
					b.HasBaseType("DalnoZa.Data.Sql.Booking");

					b.Property<int?>("DeskId");

					b.Property<string>("DisplayName");

					b.HasIndex("DeskId");

					// Rows with ServiceType 2 load as DeskBooking. Together with 6 for parking and
					// 1 for rooms, these are the three discriminator values mapped to a subtype
					// here.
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

					// ParkingSpaceBooking adds the vehicle and parking space columns to Bookings;
					// a row is read as this type only when ServiceType is 6.
					b.HasDiscriminator().HasValue(6);
				});

			modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
				{
					b.HasBaseType("DalnoZa.Data.Sql.Booking");

					b.Property<int>("Attendees");

					b.Property<int?>("RoomId");

					b.Property<string>("Title");

					b.HasIndex("RoomId");

					// A Booking row whose ServiceType is none of 1, 2 or 6 has no subtype mapped
					// to it in this model.
					b.HasDiscriminator().HasValue(1);
				});

			// A second Entity call on an already declared name adds to that entity instead of
			// creating another. Relationships are attached here, after every entity and key
			// property exists.
			modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
				{
					b.HasOne("DalnoZa.Data.Sql.Site", "Site")
						.WithMany("Areas")
						.HasForeignKey("SiteId");
				});

			modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
				{
					// Two separate foreign keys point at Users: BookedOnBehalfOfUserId and
					// CreatedByUserId. Each uses WithMany() with no inverse, so User has no
					// collection of bookings in this model.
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
					// Cascade delete: removing a Desk also removes its DeskResources, which fits
					// the non-nullable DeskId. The nullable ResourceTypeId below has no OnDelete,
					// so EF Core's default for optional relationships applies.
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
					// Myself uses its own primary key Id as the foreign key to Users. A Myself row
					// must therefore share the Id of an existing User and is deleted when that
					// User is deleted.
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

					b.HasOne("DalnoZa.Data.Sql.Room", "Room")
						.WithMany("RoomResources")
						.HasForeignKey("RoomId")
						.OnDelete(DeleteBehavior.Cascade);
				});

			modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
				{
					// Deleting a Site cascades to its ServiceInfos; SiteId is part of their key
					// and so could not be set to null instead.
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

					// One-to-one: SiteDetail.Id is both its key and the foreign key to Site. Each
					// Site has at most one SiteDetail, and that detail is removed along with the
					// Site.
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
					// Deleting a Portal cascades to its SiteGroups. Sites under those groups hold
					// a nullable SiteGroupId with no cascade configured on it.
					b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
						.WithMany("SiteGroups")
						.HasForeignKey("PortalId")
						.OnDelete(DeleteBehavior.Cascade);
				});

			modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
				{
					// Unavailability items have a required SiteId and are removed with their Site.
					// Their EntityId is a plain int with no relationship configured here.
					b.HasOne("DalnoZa.Data.Sql.Site", "Site")
						.WithMany("UnavailabilityItems")
						.HasForeignKey("SiteId")
						.OnDelete(DeleteBehavior.Cascade);
				});

			modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
				{
					// The relationship is declared on the derived type, so only desk bookings use
					// DeskId. The Desk side exposes them as its DeskBookings collection.
					b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
						.WithMany("DeskBookings")
						.HasForeignKey("DeskId");
				});

			modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
				{
					b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
						.WithMany("ParkingSpaceBookings")
						.HasForeignKey("ParkingSpaceId");
				});

			modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
				{
					// Same pattern as desks and parking spaces: RoomId is nullable and has no
					// cascade configured, so a room booking row can exist without a Room.
					b.HasOne("DalnoZa.Data.Sql.Room", "Room")
						.WithMany("RoomBookings")
						.HasForeignKey("RoomId");
				});
		}
	}
}
