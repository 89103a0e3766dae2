/*
 * Builds the whole relational schema for the DaldeVik context and removes it again, through the
 * two overrides the Entity Framework Core migrations runner calls: Up to apply and Down to revert.
 * Up creates all 25 tables with their keys and foreign keys. It orders them so each principal
 * table exists before any table that references it, then adds one index for each foreign key
 * column that is not also part of a primary key. Down drops the same 25 tables, each dependent
 * before its principal. The ServiceInfos table gets its composite key and foreign key from a
 * private method that builds column selectors as expression trees from property names, using two
 * small helper builders.
 */
using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

namespace DalnoZa.Data.Sql.Migrations
{
    [DbContext(typeof(DaldeVik))]
    [Migration("20190308121558_InitialMigration")]
    public partial class InitialMigration : Migration
    {
        /// <summary>
        /// Every ForeignKey below names a principalTable already created higher up in this method.
        /// SiteGroups follows Portals, Sites follows SiteGroups, Areas follows Sites, and so on
        /// down to Bookings. A new table belongs after every table it references. Colors,
        /// Currencies, ETags, Floors, Portals, SyncHistories, TimeZones, Users and Visitors
        /// reference nothing. Only the order relative to their dependents matters for them.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A lookup table with no outgoing references. Its only referrer is Bookings.ColorId,
            // with Restrict, so a colour cannot be deleted while any booking still points at it.
            migrationBuilder.CreateTable(
                name: "Colors",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    DisplayOrder = table.Column<int>(nullable: false),
                    Value = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Every constraint name in Up follows PK_<Table> or
                    // FK_<Dependent>_<Principal>_<Column>, and every index name follows
                    // IX_<Table>_<Column>. Down works with table names only.
                    table.PrimaryKey("PK_Colors", x => x.Id);
                });

            // Referenced only from SiteDetails.CurrencyId, with Restrict, so a currency cannot be
            // deleted while a site's details still use it.
            migrationBuilder.CreateTable(
                name: "Currencies",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Code = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    Symbol = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Currencies", x => x.Id);
                });

            // Keyed by the string column Entity rather than an int. Each distinct Entity value can
            // appear in one row only, holding one nullable Value.
            migrationBuilder.CreateTable(
                name: "ETags",
                columns: table => new
                {
                    Entity = table.Column<string>(nullable: false),
                    Value = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ETags", x => x.Entity);
                });

            // Floors has a string key and no foreign keys. DefaultAreaId is a plain required int
            // with no constraint to Areas, so the database does not check that it matches an
            // existing area.
            migrationBuilder.CreateTable(
                name: "Floors",
                columns: table => new
                {
                    Id = table.Column<string>(nullable: false),
                    CanChangeArea = table.Column<bool>(nullable: false),
                    DefaultAreaId = table.Column<int>(nullable: false),
                    DeskFloorplanPosSize = table.Column<int>(nullable: false),
                    DeskFloorplanPosX = table.Column<int>(nullable: false),
                    DeskFloorplanPosY = table.Column<int>(nullable: false),
                    ETag = table.Column<string>(nullable: true),
                    RoomFloorplanPosSize = table.Column<int>(nullable: false),
                    RoomFloorplanPosX = table.Column<int>(nullable: false),
                    RoomFloorplanPosY = table.Column<int>(nullable: false),
                    ShowDesks = table.Column<bool>(nullable: false),
                    ShowRooms = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Floors", x => x.Id);
                });

            // Root of the Portals → SiteGroups → Sites chain. DefaultSiteId is a plain int with no
            // constraint to Sites, so it is not checked against existing sites.
            migrationBuilder.CreateTable(
                name: "Portals",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    DefaultSiteId = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Style = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Portals", x => x.Id);
                });

            // Each group needs a PortalId, because the column is non-null.
            migrationBuilder.CreateTable(
                name: "SiteGroups",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    PortalId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SiteGroups", x => x.Id);
                    // Deleting a Portal cascades to its SiteGroups. That cascade meets the
                    // Restrict reference from Sites.SiteGroupId, so deleting a portal fails while
                    // any of its groups still holds a site.
                    table.ForeignKey(
                        name: "FK_SiteGroups_Portals_PortalId",
                        column: x => x.PortalId,
                        principalTable: "Portals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Sites is the table most referenced in this schema. Areas, BookingTypes,
            // ParkingAreas, ResourceTypes, ServiceInfos, SiteDetails and UnavailabilityItems all
            // reference Sites.Id.
            migrationBuilder.CreateTable(
                name: "Sites",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    ServiceDesk = table.Column<bool>(nullable: false),
                    ServiceParking = table.Column<bool>(nullable: false),
                    ServiceRoom = table.Column<bool>(nullable: false),
                    SiteGroupId = table.Column<int?>(nullable: true),
                    SyncDetails = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Sites", x => x.Id);
                    // SiteGroupId is nullable, so a site may belong to no group. Restrict means a
                    // group cannot be deleted while any site points at it.
                    table.ForeignKey(
                        name: "FK_Sites_SiteGroups_SiteGroupId",
                        column: x => x.SiteGroupId,
                        principalTable: "SiteGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // SiteId is nullable with Restrict, so an area may exist without a site. A site cannot
            // be deleted while areas reference it. Desks and Rooms reference this table in turn.
            migrationBuilder.CreateTable(
                name: "Areas",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    DeskFloorPlanUrl = table.Column<string>(nullable: true),
                    DisplayOrder = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    RoomFloorPlanUrl = table.Column<string>(nullable: true),
                    SiteId = table.Column<int?>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Areas", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Areas_Sites_SiteId",
                        column: x => x.SiteId,
                        principalTable: "Sites",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Referenced by Bookings.BookingTypeId with Restrict. Deleting a site is refused while
            // any booking type still names it.
            migrationBuilder.CreateTable(
                name: "BookingTypes",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    DisplayOrder = table.Column<int>(nullable: false),
                    IsDefault = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    SiteId = table.Column<int?>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BookingTypes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_BookingTypes_Sites_SiteId",
                        column: x => x.SiteId,
                        principalTable: "Sites",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Desks reference Areas through a nullable AreaId. Deleting a desk cascades to its
            // DeskResources rows. The delete fails while any booking's DeskId points at the desk.
            migrationBuilder.CreateTable(
                name: "Desks",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    AreaId = table.Column<int?>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    DisplayOrder = table.Column<int>(nullable: false),
                    FloorplanPosSize = table.Column<int>(nullable: false),
                    FloorplanPosX = table.Column<int>(nullable: false),
                    FloorplanPosY = table.Column<int>(nullable: false),
                    HasDisabledAccess = table.Column<bool>(nullable: false),
                    HasNetwork = table.Column<bool>(nullable: false),
                    HasPC = table.Column<bool>(nullable: false),
                    ImageUrl = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Desks", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Desks_Areas_AreaId",
                        column: x => x.AreaId,
                        principalTable: "Areas",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Same nullable Restrict link to Sites as Areas. ParkingSpaces hangs off this table.
            migrationBuilder.CreateTable(
                name: "ParkingAreas",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    DisplayOrder = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    SiteId = table.Column<int?>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ParkingAreas", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ParkingAreas_Sites_SiteId",
                        column: x => x.SiteId,
                        principalTable: "Sites",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // ParkingAreaId is nullable with Restrict. A parking area cannot be deleted while
            // spaces reference it, and a space cannot be deleted while a booking's ParkingSpaceId
            // references it.
            migrationBuilder.CreateTable(
                name: "ParkingSpaces",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    DisplayOrder = table.Column<int>(nullable: false),
                    HasDisabledAccess = table.Column<bool>(nullable: false),
                    HasElectricCharging = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    ParkingAreaId = table.Column<int?>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ParkingSpaces", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ParkingSpaces_ParkingAreas_ParkingAreaId",
                        column: x => x.ParkingAreaId,
                        principalTable: "ParkingAreas",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Shared by DeskResources and RoomResources, both through nullable Restrict columns. A
            // resource type in use by either cannot be deleted.
            migrationBuilder.CreateTable(
                name: "ResourceTypes",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    DisplayOrder = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    SiteId = table.Column<int?>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ResourceTypes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ResourceTypes_Sites_SiteId",
                        column: x => x.SiteId,
                        principalTable: "Sites",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Creation waits until both Desks and ResourceTypes exist, since this table references
            // both.
            migrationBuilder.CreateTable(
                name: "DeskResources",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    DeskId = table.Column<int>(nullable: false),
                    Detail = table.Column<string>(nullable: true),
                    ResourceTypeId = table.Column<int?>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeskResources", x => x.Id);
                    // DeskId is non-null and cascades, so a desk's resource rows disappear with
                    // the desk and none can exist without one.
                    table.ForeignKey(
                        name: "FK_DeskResources_Desks_DeskId",
                        column: x => x.DeskId,
                        principalTable: "Desks",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // The resource type is optional here. Unlike the desk link, deleting a
                    // referenced type is refused rather than cascaded.
                    table.ForeignKey(
                        name: "FK_DeskResources_ResourceTypes_ResourceTypeId",
                        column: x => x.ResourceTypeId,
                        principalTable: "ResourceTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Same shape as Desks, plus a required Capacity. Rooms reference Areas through a
            // nullable AreaId with Restrict.
            migrationBuilder.CreateTable(
                name: "Rooms",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    AreaId = table.Column<int?>(nullable: true),
                    Capacity = table.Column<int>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    DisplayOrder = table.Column<int>(nullable: false),
                    FloorplanPosSize = table.Column<int>(nullable: false),
                    FloorplanPosX = table.Column<int>(nullable: false),
                    FloorplanPosY = table.Column<int>(nullable: false),
                    HasDisabledAccess = table.Column<bool>(nullable: false),
                    HasProjector = table.Column<bool>(nullable: false),
                    HasVideoConference = table.Column<bool>(nullable: false),
                    ImageUrl = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rooms", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Rooms_Areas_AreaId",
                        column: x => x.AreaId,
                        principalTable: "Areas",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Mirrors DeskResources, with RoomId in place of DeskId. It must come after both Rooms
            // and ResourceTypes.
            migrationBuilder.CreateTable(
                name: "RoomResources",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Detail = table.Column<string>(nullable: true),
                    ResourceTypeId = table.Column<int?>(nullable: true),
                    RoomId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RoomResources", x => x.Id);
                    // Nullable and Restrict, like the matching constraint on DeskResources.
                    table.ForeignKey(
                        name: "FK_RoomResources_ResourceTypes_ResourceTypeId",
                        column: x => x.ResourceTypeId,
                        principalTable: "ResourceTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // RoomId is non-null and cascades, so deleting a room deletes its resource
                    // rows.
                    table.ForeignKey(
                        name: "FK_RoomResources_Rooms_RoomId",
                        column: x => x.RoomId,
                        principalTable: "Rooms",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ServiceInfos has no Id column. Its key is the pair (SiteId, ServiceType), so a site
            // holds at most one row per ServiceType value. For each weekday a bool flag comes with
            // non-null Start and End TimeSpan columns, so those times need values even when the
            // day's flag is false. All notice-period settings are nullable.
            migrationBuilder.CreateTable(
                name: "ServiceInfos",
                columns: table => new
                {
                    SiteId = table.Column<int>(nullable: false),
                    ServiceType = table.Column<int>(nullable: false),
                    CustomMaxNoticePeriodMonths = table.Column<int?>(nullable: true),
                    Friday = table.Column<bool>(nullable: false),
                    FridayEnd = table.Column<TimeSpan>(nullable: false),
                    FridayStart = table.Column<TimeSpan>(nullable: false),
                    MaxNoticePeriod = table.Column<int?>(nullable: true),
                    MaxNoticeValue = table.Column<int?>(nullable: true),
                    MinNoticeDays = table.Column<int?>(nullable: true),
                    MinNoticeTime = table.Column<TimeSpan?>(nullable: true),
                    Monday = table.Column<bool>(nullable: false),
                    MondayEnd = table.Column<TimeSpan>(nullable: false),
                    MondayStart = table.Column<TimeSpan>(nullable: false),
                    Saturday = table.Column<bool>(nullable: false),
                    SaturdayEnd = table.Column<TimeSpan>(nullable: false),
                    SaturdayStart = table.Column<TimeSpan>(nullable: false),
                    Sunday = table.Column<bool>(nullable: false),
                    SundayEnd = table.Column<TimeSpan>(nullable: false),
                    SundayStart = table.Column<TimeSpan>(nullable: false),
                    Thursday = table.Column<bool>(nullable: false),
                    ThursdayEnd = table.Column<TimeSpan>(nullable: false),
                    ThursdayStart = table.Column<TimeSpan>(nullable: false),
                    Tuesday = table.Column<bool>(nullable: false),
                    TuesdayEnd = table.Column<TimeSpan>(nullable: false),
                    TuesdayStart = table.Column<TimeSpan>(nullable: false),
                    UseCustomMaxNoticePeriod = table.Column<bool>(nullable: false),
                    Wednesday = table.Column<bool>(nullable: false),
                    WednesdayEnd = table.Column<TimeSpan>(nullable: false),
                    WednesdayStart = table.Column<TimeSpan>(nullable: false)
                },
                constraints: ConfigureServiceInfosConstraints);

            // Only this key carries the SQLite autoincrement annotation in this migration. No
            // other table references SyncHistories, and it references none.
            migrationBuilder.CreateTable(
                name: "SyncHistories",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    At = table.Column<DateTime>(nullable: false),
                    SyncResult = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SyncHistories", x => x.Id);
                });

            // Referenced by SiteDetails.TimeZoneId with Restrict. A time zone in use by a site
            // cannot be deleted.
            migrationBuilder.CreateTable(
                name: "TimeZones",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    IanaName = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TimeZones", x => x.Id);
                });

            // SiteDetails has no separate key. Its Id is both the primary key and a foreign key to
            // Sites.Id, so at most one details row exists per site, and only for a site that
            // exists. The many Setting columns are required bools, except the nullable
            // SettingCostCodeText.
            migrationBuilder.CreateTable(
                name: "SiteDetails",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    CurrencyId = table.Column<int?>(nullable: true),
                    ETag = table.Column<string>(nullable: true),
                    SettingBookingTypeDisplay = table.Column<bool>(nullable: false),
                    SettingBookingTypeMandatory = table.Column<bool>(nullable: false),
                    SettingCostCodeDisplay = table.Column<bool>(nullable: false),
                    SettingCostCodeMandatory = table.Column<bool>(nullable: false),
                    SettingCostCodeText = table.Column<string>(nullable: true),
                    SettingHidePrivate = table.Column<bool>(nullable: false),
                    SettingManualColorBands = table.Column<bool>(nullable: false),
                    SettingMeetingTitleMandatory = table.Column<bool>(nullable: false),
                    SettingProjectCodeDisplay = table.Column<bool>(nullable: false),
                    SettingProjectCodeMandatory = table.Column<bool>(nullable: false),
                    SettingRoomAttendeesDefaultToOne = table.Column<bool>(nullable: false),
                    SettingShowDisabledDesks = table.Column<bool>(nullable: false),
                    SettingShowDisabledParkingSpaces = table.Column<bool>(nullable: false),
                    SettingShowDisabledRooms = table.Column<bool>(nullable: false),
                    SettingShowElectricCharging = table.Column<bool>(nullable: false),
                    SettingVehicleRegMandatory = table.Column<bool>(nullable: false),
                    TimeZoneId = table.Column<int?>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SiteDetails", x => x.Id);
                    // Optional currency, guarded by Restrict.
                    table.ForeignKey(
                        name: "FK_SiteDetails_Currencies_CurrencyId",
                        column: x => x.CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Shared-key link to Sites. Deleting a site deletes its details row. Because
                    // Id is already the primary key, no extra index is created for it below.
                    table.ForeignKey(
                        name: "FK_SiteDetails_Sites_Id",
                        column: x => x.Id,
                        principalTable: "Sites",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Optional time zone, guarded by Restrict like the currency link.
                    table.ForeignKey(
                        name: "FK_SiteDetails_TimeZones_TimeZoneId",
                        column: x => x.TimeZoneId,
                        principalTable: "TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // SiteId is required and cascades, so a site's unavailability rows go with it.
            // EntityId is a plain int with no constraint, so the database does not tie it to any
            // desk, room or parking space. The From_DateOnly and To_DateOnly columns are both
            // required.
            migrationBuilder.CreateTable(
                name: "UnavailabilityItems",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    EntityId = table.Column<int>(nullable: false),
                    From_DateOnly = table.Column<DateTime>(nullable: false),
                    ServiceType = table.Column<int>(nullable: false),
                    SiteId = table.Column<int>(nullable: false),
                    To_DateOnly = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UnavailabilityItems", x => x.Id);
                    table.ForeignKey(
                        name: "FK_UnavailabilityItems_Sites_SiteId",
                        column: x => x.SiteId,
                        principalTable: "Sites",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Users has no outgoing references. Myself references it through a cascading shared
            // key, and Bookings references it twice with Restrict.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    ETag = table.Column<string>(nullable: true),
                    Email = table.Column<string>(nullable: true),
                    FirstName = table.Column<string>(nullable: true),
                    ImageCacheLocation = table.Column<string>(nullable: true),
                    ImageETag = table.Column<string>(nullable: true),
                    ImageSourceUri = table.Column<string>(nullable: true),
                    IsImageDownloaded = table.Column<bool>(nullable: false),
                    LastName = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users", x => x.Id);
                });

            // Like SiteDetails, Myself reuses Id as both primary key and foreign key, so there is
            // at most one Myself row per user. It must be created after Users.
            migrationBuilder.CreateTable(
                name: "Myself",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Company = table.Column<string>(nullable: true),
                    DefaultCostCode = table.Column<string>(nullable: true),
                    DefaultProjectCode = table.Column<string>(nullable: true),
                    Department = table.Column<string>(nullable: true),
                    ETag = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Myself", x => x.Id);
                    // Deleting a user row deletes its Myself row.
                    table.ForeignKey(
                        name: "FK_Myself_Users_Id",
                        column: x => x.Id,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Visitors",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    ETag = table.Column<string>(nullable: true),
                    FirstName = table.Column<string>(nullable: true),
                    LastName = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Visitors", x => x.Id);
                });

            // Bookings is created last because it references eight other tables. Every foreign key
            // column is nullable, so a booking can leave any reference empty. FromUtc, ToUtc and
            // ServiceType are required. RepeatParentId is a plain nullable int with no constraint,
            // even to Bookings itself. Every column after ToUtc is nullable.
            migrationBuilder.CreateTable(
                name: "Bookings",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    BookedOnBehalfOfUserId = table.Column<int?>(nullable: true),
                    BookedOnBehalfOfVisitorId = table.Column<int?>(nullable: true),
                    BookingTypeId = table.Column<int?>(nullable: true),
                    ColorId = table.Column<int?>(nullable: true),
                    CostCode = table.Column<string>(nullable: true),
                    CreatedByUserId = table.Column<int?>(nullable: true),
                    FromUtc = table.Column<DateTime>(nullable: false),
                    IsPrivate = table.Column<bool>(nullable: false),
                    Notes = table.Column<string>(nullable: true),
                    ProjectCode = table.Column<string>(nullable: true),
                    RepeatParentId = table.Column<int?>(nullable: true),
                    ServiceType = table.Column<int>(nullable: false),
                    ToUtc = table.Column<DateTime>(nullable: false),
                    DeskId = table.Column<int?>(nullable: true),
                    DisplayName = table.Column<string>(nullable: true),
                    ParkingSpaceId = table.Column<int?>(nullable: true),
                    VehicleMake = table.Column<string>(nullable: true),
                    VehicleModel = table.Column<string>(nullable: true),
                    VehicleReg = table.Column<string>(nullable: true),
                    Attendees = table.Column<int>(nullable: true),
                    RoomId = table.Column<int?>(nullable: true),
                    Title = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Bookings", x => x.Id);
                    // Users is referenced twice, through BookedOnBehalfOfUserId and through
                    // CreatedByUserId. The column name in each constraint name keeps the two names
                    // distinct.
                    table.ForeignKey(
                        name: "FK_Bookings_Users_BookedOnBehalfOfUserId",
                        column: x => x.BookedOnBehalfOfUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict here means a visitor cannot be deleted while any booking was made
                    // on their behalf.
                    table.ForeignKey(
                        name: "FK_Bookings_Visitors_BookedOnBehalfOfVisitorId",
                        column: x => x.BookedOnBehalfOfVisitorId,
                        principalTable: "Visitors",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting a BookingType is refused while bookings use it. Those bookings also
                    // keep Sites from being deleted, because BookingTypes.SiteId is Restrict too.
                    table.ForeignKey(
                        name: "FK_Bookings_BookingTypes_BookingTypeId",
                        column: x => x.BookingTypeId,
                        principalTable: "BookingTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Bookings_Colors_ColorId",
                        column: x => x.ColorId,
                        principalTable: "Colors",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Second reference to Users, also Restrict. A user who created bookings cannot
                    // be deleted until those bookings are gone or their reference is cleared.
                    table.ForeignKey(
                        name: "FK_Bookings_Users_CreatedByUserId",
                        column: x => x.CreatedByUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // DeskId, ParkingSpaceId and RoomId are three separate nullable references,
                    // each with its own constraint and its own index below.
                    table.ForeignKey(
                        name: "FK_Bookings_Desks_DeskId",
                        column: x => x.DeskId,
                        principalTable: "Desks",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Bookings_ParkingSpaces_ParkingSpaceId",
                        column: x => x.ParkingSpaceId,
                        principalTable: "ParkingSpaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Rooms, like Desks, cascade to their resource rows but not to bookings.
                    // Deleting a booked room fails on this constraint.
                    table.ForeignKey(
                        name: "FK_Bookings_Rooms_RoomId",
                        column: x => x.RoomId,
                        principalTable: "Rooms",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes are added only after every table exists. Each one covers a single foreign
            // key column and is non-unique, so many rows may share a value.
            migrationBuilder.CreateIndex(
                name: "IX_SiteGroups_PortalId",
                table: "SiteGroups",
                column: "PortalId");

            // Together with the SiteGroups index above, this covers both links of the Portals →
            // SiteGroups → Sites chain.
            migrationBuilder.CreateIndex(
                name: "IX_Sites_SiteGroupId",
                table: "Sites",
                column: "SiteGroupId");

            migrationBuilder.CreateIndex(
                name: "IX_Areas_SiteId",
                table: "Areas",
                column: "SiteId");

            migrationBuilder.CreateIndex(
                name: "IX_BookingTypes_SiteId",
                table: "BookingTypes",
                column: "SiteId");

            migrationBuilder.CreateIndex(
                name: "IX_Desks_AreaId",
                table: "Desks",
                column: "AreaId");

            migrationBuilder.CreateIndex(
                name: "IX_ParkingAreas_SiteId",
                table: "ParkingAreas",
                column: "SiteId");

            migrationBuilder.CreateIndex(
                name: "IX_ParkingSpaces_ParkingAreaId",
                table: "ParkingSpaces",
                column: "ParkingAreaId");

            migrationBuilder.CreateIndex(
                name: "IX_ResourceTypes_SiteId",
                table: "ResourceTypes",
                column: "SiteId");

            migrationBuilder.CreateIndex(
                name: "IX_DeskResources_DeskId",
                table: "DeskResources",
                column: "DeskId");

            migrationBuilder.CreateIndex(
                name: "IX_DeskResources_ResourceTypeId",
                table: "DeskResources",
                column: "ResourceTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Rooms_AreaId",
                table: "Rooms",
                column: "AreaId");

            migrationBuilder.CreateIndex(
                name: "IX_RoomResources_ResourceTypeId",
                table: "RoomResources",
                column: "ResourceTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_RoomResources_RoomId",
                table: "RoomResources",
                column: "RoomId");

            // SiteDetails gets indexes only for CurrencyId and TimeZoneId. Its third foreign key
            // column, Id, is the primary key.
            migrationBuilder.CreateIndex(
                name: "IX_SiteDetails_CurrencyId",
                table: "SiteDetails",
                column: "CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_SiteDetails_TimeZoneId",
                table: "SiteDetails",
                column: "TimeZoneId");

            // ServiceInfos gets no separate index on its SiteId foreign key. SiteId is already the
            // first column of its composite primary key.
            migrationBuilder.CreateIndex(
                name: "IX_UnavailabilityItems_SiteId",
                table: "UnavailabilityItems",
                column: "SiteId");

            // Bookings gets one index per foreign key column, eight in all, matching its eight
            // constraints.
            migrationBuilder.CreateIndex(
                name: "IX_Bookings_BookedOnBehalfOfUserId",
                table: "Bookings",
                column: "BookedOnBehalfOfUserId");

            migrationBuilder.CreateIndex(
                name: "IX_Bookings_BookedOnBehalfOfVisitorId",
                table: "Bookings",
                column: "BookedOnBehalfOfVisitorId");

            migrationBuilder.CreateIndex(
                name: "IX_Bookings_BookingTypeId",
                table: "Bookings",
                column: "BookingTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Bookings_ColorId",
                table: "Bookings",
                column: "ColorId");

            migrationBuilder.CreateIndex(
                name: "IX_Bookings_CreatedByUserId",
                table: "Bookings",
                column: "CreatedByUserId");

            migrationBuilder.CreateIndex(
                name: "IX_Bookings_DeskId",
                table: "Bookings",
                column: "DeskId");

            migrationBuilder.CreateIndex(
                name: "IX_Bookings_ParkingSpaceId",
                table: "Bookings",
                column: "ParkingSpaceId");

            migrationBuilder.CreateIndex(
                name: "IX_Bookings_RoomId",
                table: "Bookings",
                column: "RoomId");
        }

        /// <summary>
        /// Down drops all 25 tables that Up created. Their constraints and indexes are dropped with
        /// them, so none are removed one by one. The order puts every dependent table before each
        /// table it references.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Bookings goes first because it references eight tables. Nothing references Bookings,
            // so it can go at any time.
            migrationBuilder.DropTable(
                name: "Bookings");

            migrationBuilder.DropTable(
                name: "DeskResources");

            migrationBuilder.DropTable(
                name: "ETags");

            migrationBuilder.DropTable(
                name: "Floors");

            // Myself goes before Users, the only table it references.
            migrationBuilder.DropTable(
                name: "Myself");

            migrationBuilder.DropTable(
                name: "RoomResources");

            migrationBuilder.DropTable(
                name: "ServiceInfos");

            // SiteDetails is dropped before Currencies, TimeZones and Sites, the three tables it
            // points at.
            migrationBuilder.DropTable(
                name: "SiteDetails");

            migrationBuilder.DropTable(
                name: "SyncHistories");

            migrationBuilder.DropTable(
                name: "UnavailabilityItems");

            migrationBuilder.DropTable(
                name: "Visitors");

            // From here on each table dropped has already lost all its dependents. BookingTypes
            // and Colors were only referenced by Bookings. ParkingSpaces was referenced only by
            // Bookings, and Desks by Bookings and DeskResources.
            migrationBuilder.DropTable(
                name: "BookingTypes");

            migrationBuilder.DropTable(
                name: "Colors");

            migrationBuilder.DropTable(
                name: "ParkingSpaces");

            migrationBuilder.DropTable(
                name: "Desks");

            // Users can go now that Bookings and Myself, its only two dependents, are gone.
            migrationBuilder.DropTable(
                name: "Users");

            // ResourceTypes follows DeskResources and RoomResources, both dropped above.
            migrationBuilder.DropTable(
                name: "ResourceTypes");

            // Rooms follows RoomResources and Bookings.
            migrationBuilder.DropTable(
                name: "Rooms");

            migrationBuilder.DropTable(
                name: "Currencies");

            migrationBuilder.DropTable(
                name: "TimeZones");

            migrationBuilder.DropTable(
                name: "ParkingAreas");

            // Areas follows Desks and Rooms, the two tables that reference it.
            migrationBuilder.DropTable(
                name: "Areas");

            // Sites can go only after all seven of its referencing tables: Areas, BookingTypes,
            // ParkingAreas, ResourceTypes, ServiceInfos, SiteDetails and UnavailabilityItems.
            migrationBuilder.DropTable(
                name: "Sites");

            migrationBuilder.DropTable(
                name: "SiteGroups");

            // Portals is dropped last, after SiteGroups, its only referrer.
            migrationBuilder.DropTable(
                name: "Portals");
        }

        /// <summary>
        /// Does what an inline constraints lambda would do for ServiceInfos, but reads columns by
        /// name. The compiler infers TColumns as the anonymous column type of the CreateTable call
        /// when this method group is passed there. If a column in that call is renamed, the strings
        /// here must change too. Otherwise Expression.Property throws an ArgumentException when the
        /// migration runs, not when it compiles.
        /// </summary>
        private static void ConfigureServiceInfosConstraints<TColumns>(CreateTableBuilder<TColumns> table)
        {
            // Composite key in the order SiteId, ServiceType. Inserting a second row with the same
            // pair fails.
            table.PrimaryKey("PK_ServiceInfos", SelectColumns<TColumns>("SiteId", "ServiceType"));
            // SiteId is both the leading key column and a cascading reference, so deleting a site
            // deletes all its ServiceInfos rows.
            table.ForeignKey(
                name: "FK_ServiceInfos_Sites_SiteId",
                column: SelectColumn<TColumns>("SiteId"),
                principalTable: "Sites",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Builds x =&gt; x.&lt;propertyName&gt; over the anonymous column type. For example,
        /// "SiteId" yields the same selector as x =&gt; x.SiteId in the inline lambdas above.
        /// </summary>
        private static Expression<Func<TColumns, object>> SelectColumn<TColumns>(string propertyName)
        {
            // The parameter name only matches the inline lambdas for readability. It has no effect
            // on which column is selected.
            var parameter = Expression.Parameter(typeof(TColumns), "x");
            // Each column property on TColumns is an OperationBuilder<AddColumnOperation>, a
            // class, so the property read fits the object return type without a Convert node.
            return Expression.Lambda<Func<TColumns, object>>(Expression.Property(parameter, propertyName), parameter);
        }

        /// <summary>
        /// Builds x =&gt; new Tuple&lt;,&gt;(x.&lt;first&gt;, x.&lt;second&gt;), a two-column
        /// selector. It stands in for the anonymous-type selector new { x.SiteId, x.ServiceType },
        /// which cannot be written against a generic TColumns.
        /// </summary>
        private static Expression<Func<TColumns, object>> SelectColumns<TColumns>(string firstPropertyName, string secondPropertyName)
        {
            var parameter = Expression.Parameter(typeof(TColumns), "x");
            // Each Expression.Property call throws an ArgumentException if TColumns has no
            // property with the given name.
            var first = Expression.Property(parameter, firstPropertyName);
            var second = Expression.Property(parameter, secondPropertyName);
            // Tuple<,> is closed over the actual property types at run time. For SiteId and
            // ServiceType both are OperationBuilder<AddColumnOperation>, giving a Tuple of two of
            // them.
            var pairType = typeof(Tuple<,>).MakeGenericType(first.Type, second.Type);
            // GetConstructor with those two types finds Tuple's two-argument constructor. The
            // arguments keep the order passed in, first then second.
            var body = Expression.New(pairType.GetConstructor(new[] { first.Type, second.Type }), first, second);
            // A Tuple is a class, so the constructor call can be returned as object, just as the
            // single property read is in SelectColumn.
            return Expression.Lambda<Func<TColumns, object>>(body, parameter);
        }
    }
}
