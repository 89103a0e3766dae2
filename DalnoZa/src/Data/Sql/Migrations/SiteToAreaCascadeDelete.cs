/*
 * Rebuilds the SQLite Areas and ParkingAreas tables so that their SiteId foreign keys to Sites
 * cascade on delete, then records the complete EF Core model that results. Up runs a single raw
 * SQL script outside the migration transaction: it copies each table's rows into a temporary
 * table, drops and re-creates the table with the new constraint, copies the rows back with their
 * original Ids, and drops the copies. Down always throws. BuildTargetModel describes every entity,
 * key, index, inheritance mapping and relationship by string name, and its Area and ParkingArea
 * relationships carry the same cascade rule that the SQL writes into the database.
 */
using DalnoZa.Data.Sql;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// SQLite doesn't support changing the OnDelete() action of an existing foreign key, so each table
    /// that needs amending is rebuilt manually.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20191004164735_SiteToAreaCascadeDelete")]
    public partial class SiteToAreaCascadeDelete : Migration
    {
        /// <summary>
        /// Works entirely through raw SQL because the table has to be rebuilt rather than altered.
        /// For both tables the steps run in a fixed order: copy out, drop, re-create, copy back,
        /// drop the copy. Each later step depends on the one before it. If the script is changed to
        /// cover another table, that table needs all five steps, kept in the same order.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"PRAGMA foreign_keys=off; 
PRAGMA legacy_alter_table=on;

CREATE TABLE Areas_TEMP AS SELECT * FROM Areas;
CREATE TABLE ParkingAreas_TEMP AS SELECT * FROM ParkingAreas;

DROP TABLE Areas;
DROP TABLE ParkingAreas;

CREATE TABLE Areas (Id INTEGER NOT NULL CONSTRAINT PK_Areas PRIMARY KEY, Name TEXT NULL, DisplayOrder INTEGER NOT NULL, RoomFloorPlanUrl TEXT NULL, DeskFloorPlanUrl TEXT NULL, SiteId INTEGER NULL, RestrictedForUser INTEGER NOT NULL DEFAULT 0, CONSTRAINT FK_Areas_Sites_SiteId FOREIGN KEY(SiteId) REFERENCES Sites(Id) ON DELETE CASCADE);
CREATE TABLE ParkingAreas (Id INTEGER NOT NULL CONSTRAINT PK_ParkingAreas PRIMARY KEY, Name TEXT NULL, DisplayOrder INTEGER NOT NULL, SiteId INTEGER NULL, RestrictedForUser INTEGER NOT NULL DEFAULT 0, CONSTRAINT FK_ParkingAreas_Sites_SiteId FOREIGN KEY(SiteId) REFERENCES Sites(Id) ON DELETE CASCADE);

INSERT INTO Areas SELECT Id, Name, DisplayOrder, RoomFloorPlanUrl, DeskFloorPlanUrl, SiteId, RestrictedForUser FROM Areas_TEMP;
INSERT INTO ParkingAreas SELECT Id, Name, DisplayOrder, SiteId, RestrictedForUser FROM ParkingAreas_TEMP;

DROP TABLE Areas_TEMP;
DROP TABLE ParkingAreas_TEMP;

PRAGMA foreign_keys=on;
PRAGMA legacy_alter_table=off;", true);

           
        }

        /// <summary>
        /// Rolling the database back past this step through EF Core is not available. Undoing it
        /// would mean rebuilding both tables again without the cascade clause.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Throwing stops the rollback before any SQL runs, so a downgrade attempt fails here
            // instead of leaving the tables half rebuilt.
            throw new NotSupportedException();
        }
 #pragma warning disable 1591

        /// <summary>
        /// Describes the model as it stands once this migration has been applied. Entities are
        /// named by string, not by CLR type, so this description stays fixed when the model classes
        /// change later. The first group of blocks declares properties, keys, indexes and tables,
        /// and the second group declares the relationships between them.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Stores the tooling version as a model annotation. No table or column comes from this
            // call.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // SiteId is int?, so an area can exist without a site. The SiteId index sits under the
            // foreign key that the relationship block further down declares with cascade delete.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("DeskFloorPlanUrl");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.Property<bool>("RestrictedForUser");

                    b.Property<string>("RoomFloorPlanUrl");

                    // This nullable column matches the SiteId INTEGER NULL column in the Areas
                    // table that the SQL in Up re-creates.
                    b.Property<int?>("SiteId");

                    b.HasKey("Id");

                    b.HasIndex("SiteId");

                    b.ToTable("Areas");
                });

            // Booking is the root of a table-per-hierarchy mapping. DeskBooking,
            // ParkingSpaceBooking and RoomBooking further down store their own columns in this
            // same Bookings table, and the int ServiceType column decides which type a row loads
            // as.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
                {
                    b.Property<int>("Id");

                    // This column and BookedOnBehalfOfVisitorId are separate optional foreign
                    // keys, one to Users and one to Visitors. A row may fill in either one, both
                    // or neither.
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

                    // This property is the same column that the discriminator further down uses,
                    // not a second one. Writing a value here therefore also decides the row's
                    // entity type.
                    b.Property<int>("ServiceType");

                    b.Property<DateTime>("ToUtc");

                    b.HasKey("Id");

                    // Each of the six nullable reference columns gets its own index, matching the
                    // six optional relationships that the relationship block for Booking declares.
                    b.HasIndex("BookedOnBehalfOfUserId");

                    b.HasIndex("BookedOnBehalfOfVisitorId");

                    b.HasIndex("BookingTypeId");

                    b.HasIndex("ColorId");

                    b.HasIndex("CreatedByUserId");

                    b.HasIndex("DivisionId");

                    b.ToTable("Bookings");

                    // Uses the ServiceType property declared above as the discriminator. With the
                    // derived types' values, a row holding 1 loads as RoomBooking, 2 as
                    // DeskBooking and 6 as ParkingSpaceBooking.
                    b.HasDiscriminator<int>("ServiceType");
                });

            // BookingNfcUser declares only its key, and no relationship in this model refers to
            // it.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.HasKey("Id");

                    b.ToTable("BookingNfcUsers");
                });

            // SiteId is optional and cascades from Site. The Site side has no collection
            // navigation for booking types, so the relationship is reachable only from
            // BookingType.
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

            // The key is the pair of AgreementId and AgreementType. For example, AgreementId 4 may
            // appear once with AgreementType 1 and once with AgreementType 2, but the same pair
            // can't appear twice.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInAgreement", b =>
                {
                    b.Property<int>("AgreementId");

                    // AgreementType is a byte, so as a key part it can hold values from 0 through
                    // 255.
                    b.Property<byte>("AgreementType");

                    b.Property<string>("AgreeText");

                    b.Property<bool>("AgreeToContinue");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Title");

                    b.Property<string>("URL");

                    b.HasKey("AgreementId", "AgreementType");

                    b.ToTable("CheckInAgreements");
                });

            // Keyed by a string Id rather than an int. CheckInAgreementGroupID,
            // CheckInQuestionGroupID and CheckOutAgreementGroupID are plain nullable ints with no
            // relationship declared, so nothing in the model ties them to existing rows.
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

                    b.Property<string>("VisitorLocationsCustomText");

                    b.Property<bool>("VisitorLocationsEnabled");

                    b.Property<bool>("VisitorLocationsMandatory");

                    b.Property<bool>("VisitorTypesEnabled");

                    b.HasKey("Id");

                    b.ToTable("CheckInConfigs");
                });

            // CheckInQuestion has no foreign keys of its own. It is the parent in the cascading
            // relationship that CheckInQuestionItem declares.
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

            // CheckInQuestionId is a required int. Every item therefore belongs to exactly one
            // question and is deleted along with it, as the relationship further down declares.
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

            modelBuilder.Entity("DalnoZa.Data.Sql.Color", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Description");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Value");

                    b.HasKey("Id");

                    b.ToTable("Colors");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.Company", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("LogoName");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("Companies");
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

            // AreaId is optional, so a desk can exist outside any area. The three FloorplanPos
            // ints are non-nullable, so they default to 0 when no value is set.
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

            // The Id here is both the key and the foreign key to Desk, which makes this a
            // one-to-one row that shares its desk's Id.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("DeskNfcUsers");
                });

            // Both DeskId and ResourceTypeId are required, and both relationships cascade.
            // Deleting either the desk or the resource type removes the row.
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

            // The key is the Build value itself rather than a separate Id, so each build number
            // can have only one row.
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

            // Keyed by the Entity string, so the table holds one Value per distinct Entity name.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
                {
                    b.Property<string>("Entity");

                    b.Property<string>("Value");

                    b.HasKey("Entity");

                    b.ToTable("ETags");
                });

            // DefaultAreaId is a plain int with no relationship declared, so the model does not
            // require it to match an Areas row.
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

                    b.Property<bool>("ShowOccupancy");

                    b.Property<bool>("ShowRooms");

                    b.HasKey("Id");

                    b.ToTable("FloorConfigs");
                });

            // Id is both the key and the foreign key to Users. The relationship further down
            // cascades, so deleting that user removes this row too. DefaultSiteId has no
            // relationship.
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

            // Unlike User, NfcUser is keyed by a string Id, and no relationship in this model
            // refers to it.
            modelBuilder.Entity("DalnoZa.Data.Sql.NfcUser", b =>
                {
                    b.Property<string>("Id");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.Property<DateTime>("ValidatedAtUtc");

                    b.HasKey("Id");

                    b.ToTable("NfcUsers");
                });

            // Its columns are exactly the ones the SQL in Up re-creates for ParkingAreas: Id,
            // DisplayOrder, Name, RestrictedForUser and SiteId. A change on either side means
            // updating the other.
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

            // ParkingAreaId is optional, and its relationship further down gives no OnDelete,
            // unlike the Site-to-ParkingArea link above it.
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

            // DefaultSiteId is a plain int with no relationship declared. Portal is the top of the
            // cascade chain through SiteGroup and Site.
            modelBuilder.Entity("DalnoZa.Data.Sql.Portal", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DefaultSiteId");

                    b.Property<string>("Name");

                    b.Property<string>("Style");

                    b.HasKey("Id");

                    b.ToTable("Portals");
                });

            // Keyed by the Uuid string, with no relationships in or out.
            modelBuilder.Entity("DalnoZa.Data.Sql.Printer", b =>
                {
                    b.Property<string>("Uuid");

                    b.Property<string>("Location");

                    b.Property<string>("Model");

                    b.Property<string>("PrintUrl");

                    b.HasKey("Uuid");

                    b.ToTable("Printers");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.ResourceType", b =>
                {
                    b.Property<int>("Id");

                    b.Property<int>("DisplayOrder");

                    b.Property<string>("Name");

                    b.HasKey("Id");

                    b.ToTable("ResourceTypes");
                });

            // Room repeats Desk's pattern: an optional AreaId, three non-nullable floor-plan ints,
            // and a one-to-one NfcUser row that shares its Id.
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

            // Id is both the key and the foreign key to Room, as with DeskNfcUser.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.Property<int>("Id");

                    b.Property<bool>("RestrictedForUser");

                    b.HasKey("Id");

                    b.ToTable("RoomNfcUsers");
                });

            // Both required foreign keys cascade, so deleting either the room or the resource type
            // removes this row.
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

            // The nullable minute settings can be left unset, which is distinct from 0.
            // LedActiviationType and Service are plain ints with no relationship declared.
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

            // The composite key allows at most one row per site and service type. For example,
            // site 3 can have one row with ServiceType 1 and one with ServiceType 2, but never two
            // rows with ServiceType 1.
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

                    // Because this property has a database default and counts as generated on add,
                    // EF Core leaves the column out of an INSERT while the property still holds 0.
                    // The database then fills in 15, so an inserted 0 is stored as 15.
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

            // The Sites table is the target of the foreign keys that the SQL in Up re-creates on
            // Areas and ParkingAreas. SiteGroupId is optional and cascades from SiteGroup.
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

            // Id is both the key and the foreign key to Site, one-to-one. CurrencyId and
            // TimeZoneId are optional lookups, and their relationships give no OnDelete.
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

            // PortalId is a required int, so every group belongs to one portal and is deleted
            // along with it.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("Name");

                    b.Property<int>("PortalId");

                    b.HasKey("Id");

                    b.HasIndex("PortalId");

                    b.ToTable("SiteGroups");
                });

            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
                {
                    b.Property<int>("Id");

                    b.Property<string>("IanaName");

                    b.HasKey("Id");

                    b.ToTable("TimeZones");
                });

            // SiteId is required and cascades from Site. EntityId and ServiceType are plain ints
            // with no relationship declared.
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

            // Holds the same range fields as Unavailability but has no SiteId, and no relationship
            // in this model refers to it.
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

            // Users is the target of two separate Booking foreign keys and of the shared-key link
            // from Myself.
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

            // The derived type adds DeskId and DisplayName as columns of the Bookings table, and
            // rows of other booking types leave them empty.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("DeskId");

                    b.Property<string>("DisplayName");

                    b.HasIndex("DeskId");

                    // Rows whose ServiceType is 2 load as DeskBooking.
                    b.HasDiscriminator().HasValue(2);
                });

            // Adds the parking space link and the vehicle fields as Bookings columns that only
            // this type uses.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int?>("ParkingSpaceId");

                    b.Property<string>("VehicleMake");

                    b.Property<string>("VehicleModel");

                    b.Property<string>("VehicleReg");

                    b.HasIndex("ParkingSpaceId");

                    // Rows whose ServiceType is 6 load as ParkingSpaceBooking.
                    b.HasDiscriminator().HasValue(6);
                });

            // Attendees is a non-nullable int on this type, yet it lives in the shared Bookings
            // table next to rows of other types.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasBaseType("DalnoZa.Data.Sql.Booking");

                    b.Property<int>("Attendees");

                    b.Property<int?>("RoomId");

                    b.Property<string>("Title");

                    b.HasIndex("RoomId");

                    // Rows whose ServiceType is 1 load as RoomBooking.
                    b.HasDiscriminator().HasValue(1);
                });

            // This cascade from Site to Area is the rule that the SQL in Up writes into the Areas
            // table's FK_Areas_Sites_SiteId constraint.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("Areas")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // All six relationships are optional and give no OnDelete. Two of them point at User
            // and are told apart only by their navigation names and foreign key columns.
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

            // Cascades from Site, with WithMany() left empty because Site has no navigation back
            // to its booking types.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Deleting a CheckInQuestion removes every CheckInQuestionItem whose CheckInQuestionId
            // matches it.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.CheckInQuestion", "CheckInQuestion")
                        .WithMany("CheckInQuestionItems")
                        .HasForeignKey("CheckInQuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Unlike the Site-to-Area link, this relationship gives no OnDelete, so the model does
            // not cascade the deletion of an area to its desks.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Desks")
                        .HasForeignKey("AreaId");
                });

            // HasForeignKey names DeskNfcUser explicitly because a one-to-one relationship
            // otherwise leaves open which side holds the key. Here the dependent's own Id is the
            // foreign key.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.DeskNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Both parents of DeskResource cascade, so the row goes away when either its desk or
            // its resource type is deleted.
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

            // Uses Myself's Id as the foreign key, so each Myself row can only exist alongside a
            // User row with the same Id.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.User", "User")
                        .WithMany()
                        .HasForeignKey("Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // This matches the ON DELETE CASCADE clause that the SQL in Up writes into
            // FK_ParkingAreas_Sites_SiteId.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingArea", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ParkingAreas")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Gives no OnDelete, so the cascade from Site reaches ParkingAreas but the model does
            // not extend it to their ParkingSpaces.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpace", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingArea", "ParkingArea")
                        .WithMany("ParkingSpaces")
                        .HasForeignKey("ParkingAreaId");
                });

            // Like Desk, Room links to Area with no OnDelete given.
            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                        .WithMany("Rooms")
                        .HasForeignKey("AreaId");
                });

            // The dependent's Id serves as the foreign key to Room, one-to-one, and the row is
            // deleted along with its room.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithOne("NfcUser")
                        .HasForeignKey("DalnoZa.Data.Sql.RoomNfcUser", "Id")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Mirrors DeskResource: both required parents cascade.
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

            // SiteId is part of ServiceInfo's composite key, so a service row can't outlive its
            // site, and deleting the site cascades to it.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("ServiceInfos")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // With this link, the model declares cascade at each step from Portal to SiteGroup to
            // Site, and from Site on to Areas, ParkingAreas, BookingTypes, ServiceInfos,
            // UnavailabilityItems and SiteDetail.
            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.SiteGroup", "SiteGroup")
                        .WithMany("Sites")
                        .HasForeignKey("SiteGroupId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Only the Site link cascades. Currency and TimeZone are optional lookups, and their
            // relationships give no OnDelete.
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

            // Deleting a Portal cascades to its SiteGroups, and from there on to their Sites.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                        .WithMany("SiteGroups")
                        .HasForeignKey("PortalId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Unavailability rows are deleted along with their Site.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                        .WithMany("UnavailabilityItems")
                        .HasForeignKey("SiteId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // DeskId lives in the shared Bookings table, and this optional relationship to Desk
            // gives no OnDelete.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                        .WithMany()
                        .HasForeignKey("DeskId");
                });

            // An optional link from ParkingSpaceBooking rows to ParkingSpaces, with no OnDelete
            // given.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                        .WithMany()
                        .HasForeignKey("ParkingSpaceId");
                });

            // An optional link from RoomBooking rows to Rooms, with no OnDelete given, like the
            // other two derived booking types.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
                {
                    b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                        .WithMany()
                        .HasForeignKey("RoomId");
                });
#pragma warning restore 1591
        }
    }
}
