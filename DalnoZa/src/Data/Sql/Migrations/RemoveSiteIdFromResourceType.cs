/*
 * Rebuilds the SQLite tables ResourceTypes, DeskResources and RoomResources so that ResourceTypes
 * keeps only Id, Name and DisplayOrder, carrying the rows across through temporary copies. It also
 * records the entity model the context should match once that is done. Up runs one raw SQL script
 * outside the migration transaction, and Down throws, so the step is one-way. BuildTargetModel
 * names every entity, key, index, inheritance mapping and relationship by string. Its
 * ResourceType, DeskResource and RoomResource entries describe the same three tables the script
 * creates, so a change to one side needs the matching change on the other.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// Ties the migration to the DaldeVik context, so it is only picked up for that context. The id
    /// string in the Migration attribute sets its place in the ordered sequence of migrations and
    /// is the value written to the history table once Up has run.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20190717122446_RemoveSiteIdFromResourceType")]
    public class RemoveSiteIdFromResourceType : Migration
    {
        /// <summary>
        /// The script keeps a strict order. It copies all three tables before anything is dropped.
        /// It drops the two resource tables before ResourceTypes, which they reference. It creates
        /// and fills ResourceTypes before the resource tables, so their foreign keys find matching
        /// rows. It drops the _TEMP copies only after every INSERT has read from them. Reordering
        /// these steps would either lose rows or insert resources that point at a ResourceTypes
        /// table that is empty or gone.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("PRAGMA foreign_keys=off; \nPRAGMA legacy_alter_table=on;\n\nCREATE TABLE DeskResources_TEMP AS SELECT * FROM DeskResources;\nCREATE TABLE RoomResources_TEMP AS SELECT * FROM RoomResources;\nCREATE TABLE ResourceTypes_TEMP AS SELECT * FROM ResourceTypes;\n\nDROP TABLE DeskResources;\nDROP TABLE RoomResources;\nDROP TABLE ResourceTypes;\n\nCREATE TABLE ResourceTypes (Id INTEGER NOT NULL CONSTRAINT PK_ResourceTypes PRIMARY KEY, Name TEXT NULL, DisplayOrder INTEGER NOT NULL);\nCREATE TABLE DeskResources (Id INTEGER NOT NULL CONSTRAINT PK_DeskResources PRIMARY KEY, ResourceTypeId INTEGER NULL, DeskId INTEGER NOT NULL, Detail TEXT NULL, CONSTRAINT FK_DeskResources_Desks_DeskId FOREIGN KEY (DeskId) REFERENCES Desks (Id) ON DELETE CASCADE, CONSTRAINT FK_DeskResources_ResourceTypes_ResourceTypeId FOREIGN KEY (ResourceTypeId) REFERENCES ResourceTypes (Id) ON DELETE CASCADE);\nCREATE TABLE RoomResources (Id INTEGER NOT NULL CONSTRAINT PK_RoomResources PRIMARY KEY, ResourceTypeId INTEGER NULL, RoomId INTEGER NOT NULL, Detail TEXT NULL, CONSTRAINT FK_RoomResources_Rooms_RoomId FOREIGN KEY (RoomId) REFERENCES Rooms (Id) ON DELETE CASCADE, CONSTRAINT FK_RoomResources_ResourceTypes_ResourceTypeId FOREIGN KEY (ResourceTypeId) REFERENCES ResourceTypes (Id) ON DELETE CASCADE);\n\nINSERT INTO ResourceTypes SELECT Id, Name, DisplayOrder FROM ResourceTypes_TEMP;\nINSERT INTO DeskResources SELECT Id, ResourceTypeId, DeskId, Detail FROM DeskResources_TEMP;\nINSERT INTO RoomResources SELECT Id, ResourceTypeId, RoomId, Detail FROM RoomResources_TEMP;\n\nDROP TABLE DeskResources_TEMP;\nDROP TABLE RoomResources_TEMP;\nDROP TABLE ResourceTypes_TEMP;\n\nPRAGMA foreign_keys=on;\nPRAGMA legacy_alter_table=off;", true);
        }

        /// <summary>
        /// Reverting is refused: asking for a target below this migration throws
        /// NotSupportedException, so a database that has applied it can only move forward.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Describes the whole model as it stands after Up. It names types, properties and
        /// navigations by string, so it does not depend on the current entity classes. EF Core's
        /// migrations machinery reads it; application queries do not use it.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The annotation only records which EF Core release described this model; it has no
            // effect on any table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // An Area optionally belongs to a Site through the nullable SiteId, and the
            // relationship block near the end makes Site.Areas its inverse. The Desks and Rooms
            // blocks in turn hang off an Area through their own nullable AreaId.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("DeskFloorPlanUrl");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.Property<string>("RoomFloorPlanUrl");

                    // Nullable, so an Area can exist with no Site, and no delete behaviour is set
                    // for the link.
                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("Areas");
                });

            // A single Bookings table holds the base Booking and the three derived booking types
            // declared further down. ServiceType is the discriminator column. The six nullable id
            // columns each back an optional many-to-one reference that is set up in the
            // relationship blocks.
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

                    // This int column doubles as the discriminator, so the value stored in a row
                    // decides which derived booking type EF Core materialises for it.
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

                    // The derived entries map rows by discriminator value: 2 to DeskBooking, 6 to
                    // ParkingSpaceBooking and 1 to RoomBooking. Their extra columns sit in this
                    // same Bookings table.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // Holds nothing but an Id, and no relationship in this model points to or from it.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.HasKey("Id");

                    b.ToTable("BookingNfcUsers");
                });

            // An optional Site link with no inverse collection on Site. Bookings point here
            // through BookingTypeId.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<bool>("IsDefault");

                    b.Property<string>("Name");

                    // Unlike Area and ParkingArea, this SiteId has no Site navigation collection
                    // on the other side; the relationship is declared with an empty WithMany.
                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("BookingTypes");
                });

            // The key is composite, so the same AgreementId can appear once for each distinct
            // AgreementType, which is stored as a byte.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInAgreement", b =>
                {
                    b.Property<int>("AgreementId");

                    b.Property<byte>("AgreementType");

                    b.Property<string>("AgreeText");

                    b.Property<bool>("AgreeToContinue");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Title");

                    b.Property<string>("URL");

                    // Both parts are needed to find a row; looking up by AgreementId alone can
                    // match several rows.
                    b.HasKey("AgreementId", "AgreementType");

                    b.ToTable("CheckInAgreements");
                });

            // Keyed by a string Id rather than an int. The config carries its own ETag column
            // alongside the many display flags and texts.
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

                    // The group ids here and for check-in questions and check-out agreements are
                    // plain nullable ints; no relationship in this model ties them to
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

            // Parent of CheckInQuestionItem. Its CheckInQuestionItems collection is the inverse of
            // the required, cascading link, so deleting a question deletes its items.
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

            // Each item needs a question through the non-nullable CheckInQuestionId. The paired
            // bool and _Value string properties hold a flag together with the answer text it
            // compares against.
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

                    // The index matches the required CheckInQuestionId foreign key declared in the
                    // relationship blocks.
                    b.HasIndex("CheckInQuestionId");

                    b.ToTable("CheckInQuestionItems");
                });

            // A lookup table referenced from Booking through ColorId, with no navigation back to
            // bookings.
            modelBuilder.Entity("DalnoZa.Data.Sql.Color", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Value");

                    b.HasKey("Id");

                    b.ToTable("Colors");
                });

            // Referenced from SiteDetail through the nullable CurrencyId, again with no inverse
            // navigation.
            modelBuilder.Entity("DalnoZa.Data.Sql.Currency", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Code");

                    b.Property<string>("Name");

                    b.Property<string>("Symbol");

                    b.HasKey("Id");

                    b.ToTable("Currencies");
                });

            // A Desk optionally sits in an Area. It is the principal for DeskNfcUser (one-to-one
            // on Id), DeskResource (cascading many) and DeskBooking (optional many).
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int?>("AreaId");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    // The three FloorplanPos values are plain ints with no constraint in the
                    // model, so any range check lives outside it.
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

            // Id is both primary key and foreign key to Desk, so a row exists only alongside the
            // Desk with the same Id.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("DeskNfcUsers");
                });

            // One of the three tables the Up script rebuilds, with the same four column names as
            // its DeskResources table. DeskId and ResourceTypeId are both required, and both links
            // cascade in the relationship blocks.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DeskId");

                    b.Property<string>("Detail");

                    // The int type makes this a required link to ResourceType in the model, so
                    // every DeskResource expects a ResourceType row with this Id.
                    b.Property<int>("ResourceTypeId");

                    b.HasKey("Id");

                    b.HasIndex("DeskId");

                    b.HasIndex("ResourceTypeId");

                    b.ToTable("DeskResources");
                });

            // The key is Build, an int, rather than an Id column, so each build number can appear
            // once.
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

            // Keyed by the Entity string, so at most one Value is stored per entity name.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            // String-keyed. DefaultAreaId is a non-nullable int with no relationship here, so
            // nothing in the model requires it to match an Area.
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

                    b.Property<bool>("ShowRooms");

                    b.HasKey("Id");

                    b.ToTable("FloorConfigs");
                });

            // The table name is set to the singular Myself. Id is also a foreign key to User, so
            // the row must share its Id with an existing User.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Company");

                    b.Property<string>("DefaultCostCode");

                    b.Property<string>("DefaultProjectCode");

                    // A plain int with no relationship declared, unlike the SiteId columns
                    // elsewhere that link to Site.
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

            // Keyed by a string Id, with no relationships in this model.
            modelBuilder.Entity("DalnoZa.Data.Sql.NfcUser", b =>
                {
                    b.Property<string>("Id");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.Property<DateTime>("ValidatedAtUtc");

                    b.HasKey("Id");

                    b.ToTable("NfcUsers");
                });

            // Optionally belongs to a Site, with Site.ParkingAreas as its inverse, and is the
            // parent of ParkingSpace through ParkingAreaId.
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

            // The nullable ParkingAreaId lets a space exist without an area. ParkingSpaceBooking
            // points here through its own optional ParkingSpaceId.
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

            // Parent of SiteGroup through a required, cascading link. DefaultSiteId is a plain int
            // with no Site relationship.
            modelBuilder.Entity("DalnoZa.Data.Sql.Portal", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DefaultSiteId");

                    b.Property<string>("Name");

                    b.Property<string>("Style");

                    b.HasKey("Id");

                    b.ToTable("Portals");
                });

            // Keyed by the Uuid string rather than an int.
            modelBuilder.Entity("DalnoZa.Data.Sql.Printer", b =>
                {
                    b.Property<string>("Uuid");

                    b.Property<string>("Location");

                    b.Property<string>("Model");

                    b.Property<string>("PrintUrl");

                    b.HasKey("Uuid");

                    b.ToTable("Printers");
                });

            // Only Id, DisplayOrder and Name, matching the ResourceTypes table the Up script
            // recreates. Both resource types depend on it with cascade, so deleting a ResourceType
            // removes the desk and room resources that use it.
            modelBuilder.Entity("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("ResourceTypes");
                });

            // Mirrors Desk: an optional Area, floor-plan position ints, and the principal for
            // RoomNfcUser, RoomResource and RoomBooking.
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

            // Id is shared with Room, making this a one-to-one dependent that is deleted with its
            // Room.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("RoomNfcUsers");
                });

            // The second resource table rebuilt by the Up script, with the same four column names.
            // ResourceTypeId and RoomId are required and cascade.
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

            // The composite key gives one row per site and service type. SiteId, part of that key,
            // is also the cascading foreign key to Site, so a site's rows go when the site is
            // deleted.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.Property<int>("SiteId");

                    b.Property<int>("ServiceType");

                    b.Property<int?>("CustomMaxNoticePeriodMonths");

                    // Each weekday pairs an on/off flag with TimeSpan start and end times; nothing
                    // in the model requires start to precede end.
                    b.Property<bool>("Friday");

                    b.Property<TimeSpan>("FridayEnd");

                    b.Property<TimeSpan>("FridayStart");

                    b.Property<int?>("MaxNoticePeriod");

                    b.Property<int?>("MaxNoticeValue");

                    b.Property<int?>("MinNoticeDays");

                    // The notice settings are all nullable, so an unset value is stored as NULL
                    // rather than zero.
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

            // A Site optionally belongs to a SiteGroup. It is the principal for Area, ParkingArea,
            // BookingType, ServiceInfo, SiteDetail and Unavailability.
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

            // Id is shared with Site as a one-to-one dependent. CurrencyId and TimeZoneId are
            // optional lookups with no inverse collections.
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

            // PortalId is a non-nullable int, so every group must belong to a Portal and is
            // removed with it.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            // Stores a single IanaName string per row and is referenced only from SiteDetail.
            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("IanaName");

                    b.HasKey("Id");

                    b.ToTable("TimeZones");
                });

            // SiteId is required and cascades from Site. EntityId and ServiceType are plain ints
            // with no relationship, so nothing in the model checks which desk, room or space they
            // refer to.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("EntityId");

                    // The From_DateOnly and To_DateOnly columns are DateTime in the model; the
                    // names alone do not strip a time part.
                    b.Property<DateTime>("From_DateOnly");

                    b.Property<int>("ServiceType");

                    b.Property<int>("SiteId");

                    b.Property<DateTime>("To_DateOnly");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("UnavailabilityItems");
                });

            // Has the same shape as Unavailability but without SiteId, and has no relationships at
            // all.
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

            // Referenced twice from Booking, as creator and as the person booked for, and once
            // from Myself through its shared Id.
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

            // Referenced only from Booking through BookedOnBehalfOfVisitorId.
            modelBuilder.Entity("DalnoZa.Data.Sql.Visitor", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("ETag");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.HasKey("Id");

                    b.ToTable("Visitors");
                });

            // Adds DeskId and DisplayName to the shared Bookings table; rows with ServiceType 2
            // load as this type.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    b.HasDiscriminator().HasValue(2);
                });

            // Adds the parking space link and vehicle details to Bookings; ServiceType 6 selects
            // this type.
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

            // Attendees, RoomId and Title live in Bookings as well; ServiceType 1 selects this
            // type.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    b.HasDiscriminator().HasValue(1);
                });

            // The remaining blocks add only relationships to the entities already declared. A link
            // without OnDelete falls back to EF Core's convention for that relationship, while an
            // explicit Cascade means deleting the principal deletes its dependents.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId");
                });

            // All six references are optional and have no inverse collection. The two User
            // references are told apart only by their foreign key columns and navigation names.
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

            // The empty WithMany leaves Site without a navigation back to its booking types.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteId");
                });

            // Required and cascading: deleting a CheckInQuestion deletes every CheckInQuestionItem
            // whose CheckInQuestionId matches.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.CheckInQuestion", "CheckInQuestion")
                        .WithMany("CheckInQuestionItems")
                        .HasForeignKey("CheckInQuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional and without a delete behaviour, so deleting an Area is not set to cascade
            // to its Desks.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            // For a one-to-one link, HasForeignKey names the dependent type explicitly. Here the
            // dependent's Id is the key, so a DeskNfcUser can only have the Id of an existing
            // Desk.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.DeskNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Two independent cascades: deleting either the Desk or the ResourceType removes the
            // DeskResource rows that reference it.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskResource", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany("DeskResources")
                        .HasForeignKey("DeskId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // This cascade matches the ON DELETE CASCADE on ResourceTypeId in the
                    // DeskResources table the Up script creates.
                    b.HasOne("DalnoZa.Data.Sql.ResourceType", "ResourceType")
                        .WithMany()
                        .HasForeignKey("ResourceTypeId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Many-to-one on the primary key: Myself.Id must equal a User Id, and deleting that
            // User deletes the Myself row.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.User", "User")
                        .WithMany()
                        .HasForeignKey("Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional Site link with ParkingAreas as the inverse collection on Site.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ParkingAreas")
                        .HasForeignKey("SiteId");
                });

            // Optional, so a ParkingSpace can exist with a null ParkingAreaId.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpace", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingArea", "ParkingArea")
                        .WithMany("ParkingSpaces")
                        .HasForeignKey("ParkingAreaId");
                });

            // Same shape as the Desk link: optional, with Area.Rooms as the inverse.
            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Rooms")
                        .HasForeignKey("AreaId");
                });

            // Shared-key one-to-one as for desks: RoomNfcUser.Id is the Room's Id and cascades
            // with it.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.RoomNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // As with desk resources, removing either the ResourceType or the Room deletes the
            // matching RoomResource rows.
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

            // SiteId here is part of ServiceInfo's composite key and also its cascading link to
            // Site.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ServiceInfos")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional, so a Site can stand outside any SiteGroup.
            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.SiteGroup", "SiteGroup")
                        .WithMany("Sites")
                        .HasForeignKey("SiteGroupId");
                });

            // Two optional lookups plus the one-to-one on Id that ties each SiteDetail to its Site
            // and deletes it with the Site.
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

            // Required and cascading, so deleting a Portal deletes its SiteGroups.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Cascades, so a Site's Unavailability rows go with it; UnavailabilityNfcUser has no
            // such link.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional reference from a desk booking to its Desk, with no collection of bookings
            // on Desk.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany()
                        .HasForeignKey("DeskId");
                });

            // Optional link to ParkingSpace with no inverse collection, set on the
            // ParkingSpaceBooking type only.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany()
                        .HasForeignKey("ParkingSpaceId");
                });

            // Optional link from a room booking to its Room; like the other booking links it
            // declares no delete behaviour.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany()
                        .HasForeignKey("RoomId");
                });
        }
    }
}
