using System;
using DalnoZa.Data.Sql;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace DalnoZa.Data.Sql.Migrations
{
    [DbContext(typeof(DaldeVik))]
    [Migration("20190530164424_AddFloorCheckForUpdates")]
    partial class AddFloorCheckForUpdates
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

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

                    b.HasDiscriminator<int>("ServiceType");
                });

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

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.HasIndex("AreaId");

                    b.ToTable("Desks");
                });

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

            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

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

            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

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

                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    b.HasDiscriminator().HasValue(1);
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId");
                });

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
