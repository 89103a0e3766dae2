/*
 * Rebuilds four SQLite tables (Bookings, Desks, ParkingSpaces and Rooms) so that their foreign
 * keys carry explicit ON DELETE actions, then records the entity model as it stands afterwards. Up
 * runs one raw SQL script outside a transaction. The script copies each table to a _TEMP twin,
 * drops the original, recreates it with the new constraints, copies the rows back by naming every
 * column in order, and drops the twins. Down refuses to run, so the change is one-way.
 * BuildTargetModel declares every entity, key, index, booking subtype and relationship, with
 * delete behaviours for the rebuilt tables that agree with the script's SET NULL, RESTRICT and
 * CASCADE clauses.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DalnoZa.Data.Sql.Migrations
{
    /// <summary>
    /// EF Core finds this migration through these attributes. DbContext binds it to the DaldeVik
    /// context. The Migration id sorts it among that context's migrations and is the value written
    /// to the migrations history table once Up has run, so changing the id makes an already
    /// migrated database treat it as a new, unapplied migration.
    /// </summary>
    [DbContext(typeof(DaldeVik))]
    [Migration("20191017152358_FixForeignKeys")]
    public class FixForeignKeys : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // allow deletes without errors
            // delete and recreate the FK with specific clause (because this is only possible in table definition if the table isn't renamed)
            // legacy_alter_table to prevent renaming
            migrationBuilder.Sql(@"PRAGMA foreign_keys=off; 
PRAGMA legacy_alter_table=on;

CREATE TABLE Bookings_TEMP AS SELECT * FROM Bookings;
CREATE TABLE Desks_TEMP AS SELECT * FROM Desks;
CREATE TABLE ParkingSpaces_TEMP AS SELECT * FROM ParkingSpaces;
CREATE TABLE Rooms_TEMP AS SELECT * FROM Rooms;

DROP TABLE Bookings;
DROP TABLE Desks;
DROP TABLE ParkingSpaces;
DROP TABLE Rooms;

CREATE TABLE Bookings (Id INTEGER NOT NULL CONSTRAINT PK_Bookings PRIMARY KEY, ServiceType INTEGER NOT NULL, BookingTypeId INTEGER NULL, CostCode TEXT NULL, ProjectCode TEXT NULL, FromUtc TEXT NOT NULL, ToUtc TEXT NOT NULL, ColorId INTEGER NULL, Notes TEXT NULL, IsPrivate INTEGER NOT NULL, RepeatParentId INTEGER NULL, CreatedByUserId INTEGER NULL, BookedOnBehalfOfUserId INTEGER NULL, BookedOnBehalfOfVisitorId INTEGER NULL, DeskId INTEGER NULL, DisplayName TEXT NULL, VehicleMake TEXT NULL, VehicleModel TEXT NULL, VehicleReg TEXT NULL, ParkingSpaceId INTEGER NULL, Title TEXT NULL, RoomId INTEGER NULL, Attendees INTEGER NULL, DivisionId INTEGER NULL CONSTRAINT FK_Bookings_Divisions_DivisionId REFERENCES Divisions(Id) ON DELETE SET NULL, CheckedIn INTEGER NOT NULL DEFAULT 0, CheckedOut INTEGER NOT NULL DEFAULT 0, CONSTRAINT FK_Bookings_Users_BookedOnBehalfOfUserId FOREIGN KEY (BookedOnBehalfOfUserId) REFERENCES Users (Id) ON DELETE RESTRICT, CONSTRAINT FK_Bookings_Visitors_BookedOnBehalfOfVisitorId FOREIGN KEY (BookedOnBehalfOfVisitorId) REFERENCES Visitors (Id) ON DELETE RESTRICT, CONSTRAINT FK_Bookings_BookingTypes_BookingTypeId FOREIGN KEY (BookingTypeId) REFERENCES BookingTypes (Id) ON DELETE SET NULL, CONSTRAINT FK_Bookings_Colors_ColorId FOREIGN KEY (ColorId) REFERENCES Colors (Id) ON DELETE SET NULL, CONSTRAINT FK_Bookings_Users_CreatedByUserId FOREIGN KEY (CreatedByUserId) REFERENCES Users (Id) ON DELETE RESTRICT, CONSTRAINT FK_Bookings_Desks_DeskId FOREIGN KEY (DeskId) REFERENCES Desks (Id) ON DELETE SET NULL, CONSTRAINT FK_Bookings_ParkingSpaces_ParkingSpaceId FOREIGN KEY (ParkingSpaceId) REFERENCES ParkingSpaces (Id) ON DELETE SET NULL, CONSTRAINT FK_Bookings_Rooms_RoomId FOREIGN KEY (RoomId) REFERENCES Rooms (Id) ON DELETE SET NULL);
CREATE TABLE Desks (Id INTEGER NOT NULL CONSTRAINT PK_Desks PRIMARY KEY, Name TEXT NULL, DisplayOrder INTEGER NOT NULL, AreaId INTEGER NULL, ImageUrl TEXT NULL, Description TEXT NULL, HasDisabledAccess INTEGER NOT NULL, HasPC INTEGER NOT NULL, HasNetwork INTEGER NOT NULL, FloorplanPosX INTEGER NOT NULL, FloorplanPosY INTEGER NOT NULL, FloorplanPosSize INTEGER NOT NULL, RestrictedForUser INTEGER NOT NULL DEFAULT 0, EarlyCheckInMins INTEGER NULL, CONSTRAINT FK_Desks_Areas_AreaId FOREIGN KEY (AreaId) REFERENCES Areas (Id) ON DELETE CASCADE);
CREATE TABLE ParkingSpaces (Id INTEGER NOT NULL CONSTRAINT PK_ParkingSpaces PRIMARY KEY, Name TEXT NULL, HasDisabledAccess INTEGER NOT NULL, HasElectricCharging INTEGER NOT NULL, DisplayOrder INTEGER NOT NULL, ParkingAreaId INTEGER NULL, RestrictedForUser INTEGER NOT NULL DEFAULT 0, CONSTRAINT FK_ParkingSpaces_ParkingAreas_ParkingAreaId FOREIGN KEY (ParkingAreaId) REFERENCES ParkingAreas (Id) ON DELETE CASCADE);
CREATE TABLE Rooms (Id INTEGER NOT NULL CONSTRAINT PK_Rooms PRIMARY KEY, Name TEXT NULL, DisplayOrder INTEGER NOT NULL, AreaId INTEGER NULL, HasDisabledAccess INTEGER NOT NULL, HasProjector INTEGER NOT NULL, HasVideoConference INTEGER NOT NULL, Capacity INTEGER NOT NULL, ImageUrl TEXT NULL, Description TEXT NULL, FloorplanPosX INTEGER NOT NULL, FloorplanPosY INTEGER NOT NULL, FloorplanPosSize INTEGER NOT NULL, RestrictedForUser INTEGER NOT NULL DEFAULT 0, EarlyCheckInMins INTEGER NULL, CONSTRAINT FK_Rooms_Areas_AreaId FOREIGN KEY (AreaId) REFERENCES Areas (Id) ON DELETE CASCADE);

INSERT INTO Bookings SELECT Id, ServiceType, BookingTypeId, CostCode, ProjectCode, FromUtc, ToUtc, ColorId, Notes, IsPrivate, RepeatParentId, CreatedByUserId, BookedOnBehalfOfUserId, BookedOnBehalfOfVisitorId, DeskId, DisplayName, VehicleMake, VehicleModel, VehicleReg, ParkingSpaceId, Title, RoomId, Attendees, DivisionId, CheckedIn, CheckedOut FROM Bookings_TEMP;
INSERT INTO Desks SELECT Id, Name, DisplayOrder, AreaId, ImageUrl, Description, HasDisabledAccess, HasPC, HasNetwork, FloorplanPosX, FloorplanPosY, FloorplanPosSize, RestrictedForUser, EarlyCheckInMins FROM Desks_TEMP;
INSERT INTO ParkingSpaces SELECT Id, Name, HasDisabledAccess, HasElectricCharging, DisplayOrder, ParkingAreaId, RestrictedForUser FROM ParkingSpaces_TEMP;
INSERT INTO Rooms SELECT Id, Name, DisplayOrder, AreaId, HasDisabledAccess, HasProjector, HasVideoConference, Capacity, ImageUrl, Description, FloorplanPosX, FloorplanPosY, FloorplanPosSize, RestrictedForUser, EarlyCheckInMins FROM Rooms_TEMP;

DROP TABLE Bookings_TEMP;
DROP TABLE Desks_TEMP;
DROP TABLE ParkingSpaces_TEMP;
DROP TABLE Rooms_TEMP;

PRAGMA foreign_keys=on;
PRAGMA legacy_alter_table=off;", true);
        }

        /// <summary>
        /// Down throws instead of reversing the rebuild. Any command that tries to migrate a
        /// database back past this migration stops with this exception, and the rebuilt tables keep
        /// their new constraints.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Describes the full model as it stands right after Up, and EF Core exposes it as this
        /// migration's TargetModel. Entities, properties and navigations are named by string rather
        /// than by CLR type, so this description does not depend on the entity classes compiling in
        /// their current shape.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records only which EF Core release built this model. It adds no table, column or
            // constraint.
            modelBuilder.HasAnnotation("ProductVersion", "2.2.6-servicing-10079");

            // Area hangs from a Site through the nullable, indexed SiteId, and is the parent of
            // both Desks and Rooms through their AreaId columns. The relationships themselves are
            // configured further down.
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

            // Booking is the root of a table-per-hierarchy mapping: it and the three subtypes
            // declared below all live in the Bookings table. Subtype columns such as DeskId,
            // VehicleReg or Title are therefore columns of Bookings too, and they are nullable in
            // the rebuilt table, because a row of one subtype leaves the other subtypes' columns
            // empty.
            modelBuilder.Entity("DalnoZa.Data.Sql.Booking", b =>
            {
                b.Property<int>("Id");
                b.Property<int?>("BookedOnBehalfOfUserId");
                b.Property<int?>("BookedOnBehalfOfVisitorId");
                b.Property<int?>("BookingTypeId");
                // CheckedIn and CheckedOut are stored as INTEGER NOT NULL DEFAULT 0 in the rebuilt
                // table, holding 0 or 1. The copy in Up passes existing values through, so the
                // default only fills later inserts that leave these columns out.
                b.Property<bool>("CheckedIn");
                b.Property<bool>("CheckedOut");
                b.Property<int?>("ColorId");
                b.Property<string>("CostCode");
                b.Property<int?>("CreatedByUserId");
                b.Property<int?>("DivisionId");
                // SQLite has no date type. The rebuilt table stores FromUtc and ToUtc as TEXT, and
                // the provider converts between that text and DateTime on read and write.
                b.Property<DateTime>("FromUtc");
                b.Property<bool>("IsPrivate");
                b.Property<string>("Notes");
                b.Property<string>("ProjectCode");
                // RepeatParentId has no relationship here and no constraint in the rebuilt table,
                // so the database never checks its value against any table.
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
                // The discriminator is the ServiceType column itself. Reading a row with
                // ServiceType 2 yields a DeskBooking, 6 yields a ParkingSpaceBooking and 1 yields
                // a RoomBooking. Saving one of those subtypes writes its value into ServiceType.
                b.HasDiscriminator<int>("ServiceType");
            });

            // BookingNfcUser holds only its key and maps to its own table, with no relationship to
            // Booking or to any other entity in this model.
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

            // CheckInAgreement has no single-column key. Its identity is the pair configured
            // below.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInAgreement", b =>
            {
                b.Property<int>("AgreementId");
                b.Property<byte>("AgreementType");
                b.Property<string>("AgreeText");
                b.Property<bool>("AgreeToContinue");
                b.Property<int>("DisplayOrder");
                b.Property<string>("Title");
                b.Property<string>("URL");
                // Because the key is composite, one AgreementId can appear once for each
                // AgreementType value. As a byte, AgreementType ranges from 0 to 255, so a single
                // AgreementId allows at most 256 rows.
                b.HasKey("AgreementId", "AgreementType");
                b.ToTable("CheckInAgreements");
            });

            // CheckInConfig is keyed by a string Id. Its agreement and question group ids are
            // plain nullable ints with no relationship in this model, so nothing ties them to
            // CheckInAgreements or CheckInQuestions rows.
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

            // CheckInQuestion is the parent of CheckInQuestionItem rows through their required
            // CheckInQuestionId. Deleting a question deletes its items, by the cascade configured
            // below.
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

            // The Only…IfPrevItemAnswerMatches and Mandatory…IfPrevItemAnswerMatches flags and
            // their _Value strings are plain columns, and Order is a plain int. No constraint in
            // this model ties one item to another.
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
                // The index on CheckInQuestionId serves the question-to-items relationship and the
                // cascade delete that runs through it.
                b.HasIndex("CheckInQuestionId");
                b.ToTable("CheckInQuestionItems");
            });

            // CheckInVisitorLocation and the CheckInVisitorType below are standalone tables keyed
            // by their own int ids, with no relationships in this model.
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

            // Bookings.ColorId points at this table with SET NULL. Deleting a Colors row leaves
            // its bookings in place with ColorId cleared.
            modelBuilder.Entity("DalnoZa.Data.Sql.Color", b =>
            {
                b.Property<int>("Id");
                b.Property<string>("Description");
                b.Property<int>("DisplayOrder");
                b.Property<string>("Value");
                b.HasKey("Id");
                b.ToTable("Colors");
            });

            // Company has no relationship to any other entity here. In particular, the Company
            // column on Myself is a plain string and not a link to this table.
            modelBuilder.Entity("DalnoZa.Data.Sql.Company", b =>
            {
                b.Property<int>("Id");
                b.Property<string>("LogoName");
                b.Property<string>("Name");
                b.HasKey("Id");
                b.ToTable("Companies");
            });

            // SiteDetail.CurrencyId points at this table. That link has no OnDelete setting, so it
            // uses EF Core's default for an optional relationship.
            modelBuilder.Entity("DalnoZa.Data.Sql.Currency", b =>
            {
                b.Property<int>("Id");
                b.Property<string>("Code");
                b.Property<string>("Name");
                b.Property<string>("Symbol");
                b.HasKey("Id");
                b.ToTable("Currencies");
            });

            // Desk matches the 14 columns of the rebuilt Desks table. Its bool flags are stored as
            // INTEGER, and its nullable AreaId is indexed for the Area relationship set further
            // down.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
            {
                b.Property<int>("Id");
                b.Property<int?>("AreaId");
                b.Property<string>("Description");
                b.Property<int>("DisplayOrder");
                b.Property<int?>("EarlyCheckInMins");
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

            // DeskNfcUser's Id is both its key and its foreign key to Desk, as configured below.
            // So there is at most one such row per desk, and it shares that desk's Id.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
            {
                b.Property<int>("Id");
                b.Property<bool>("RestrictedForUser");
                b.HasKey("Id");
                b.ToTable("DeskNfcUsers");
            });

            // DeskResource joins a desk to a resource type and adds a free-text Detail. Both ids
            // are required and indexed, and deleting either the desk or the resource type deletes
            // the row.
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

            // DeviceUpdate is keyed by its Build number itself, so two rows can never share a
            // build value.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeviceUpdate", b =>
            {
                b.Property<int>("Build");
                b.Property<string>("Description");
                b.Property<string>("Url");
                b.HasKey("Build");
                b.ToTable("DeviceUpdates");
            });

            // Bookings.DivisionId points at this table through an inline constraint with SET NULL.
            // Deleting a division clears the link in its bookings instead of failing or removing
            // them.
            modelBuilder.Entity("DalnoZa.Data.Sql.Division", b =>
            {
                b.Property<int>("Id");
                b.Property<string>("Name");
                b.HasKey("Id");
                b.ToTable("Divisions");
            });

            // ETags keeps one Value per Entity string, and that string is the key. The ETag
            // columns on other entities are separate plain strings with no link to this table.
            modelBuilder.Entity("DalnoZa.Data.Sql.ETag", b =>
            {
                b.Property<string>("Entity");
                b.Property<string>("Value");
                b.HasKey("Entity");
                b.ToTable("ETags");
            });

            // FloorConfig is keyed by a string Id. DefaultAreaId is a plain required int with no
            // relationship to Area, so the model does not check it against Areas.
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

            // Myself shares its Id with a User, through the relationship configured below.
            // DefaultSiteId is a plain int with no configured link to Site.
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

            // NfcUser is keyed by a string Id. ValidatedAtUtc is a DateTime, which SQLite keeps as
            // TEXT like the booking times.
            modelBuilder.Entity("DalnoZa.Data.Sql.NfcUser", b =>
            {
                b.Property<string>("Id");
                b.Property<string>("FirstName");
                b.Property<string>("LastName");
                b.Property<DateTime>("ValidatedAtUtc");
                b.HasKey("Id");
                b.ToTable("NfcUsers");
            });

            // ParkingArea plays the same role for parking that Area plays for desks and rooms. It
            // hangs from a Site through the nullable, indexed SiteId, and it is the parent of
            // ParkingSpaces.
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

            // ParkingSpace matches the 7 columns of the rebuilt ParkingSpaces table. Its
            // ParkingAreaId is nullable, so a space can exist without an area.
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

            // Portal is the top of the Portal → SiteGroup → Site chain. Its DefaultSiteId is a
            // plain int with no relationship to Site.
            modelBuilder.Entity("DalnoZa.Data.Sql.Portal", b =>
            {
                b.Property<int>("Id");
                b.Property<int>("DefaultSiteId");
                b.Property<string>("Name");
                b.Property<string>("Style");
                b.HasKey("Id");
                b.ToTable("Portals");
            });

            // Printer is keyed by the Uuid string, and it has no relationships in this model.
            modelBuilder.Entity("DalnoZa.Data.Sql.Printer", b =>
            {
                b.Property<string>("Uuid");
                b.Property<string>("Location");
                b.Property<string>("Model");
                b.Property<string>("PrintUrl");
                b.HasKey("Uuid");
                b.ToTable("Printers");
            });

            // ResourceType is referenced by both DeskResources and RoomResources with cascade.
            // Deleting one type deletes every desk and room resource row of that type.
            modelBuilder.Entity("DalnoZa.Data.Sql.ResourceType", b =>
            {
                b.Property<int>("Id");
                b.Property<int>("DisplayOrder");
                b.Property<string>("Name");
                b.HasKey("Id");
                b.ToTable("ResourceTypes");
            });

            // Room matches the 15 columns of the rebuilt Rooms table. It shares Desk's floor-plan
            // and check-in columns and adds Capacity, HasProjector and HasVideoConference.
            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
            {
                b.Property<int>("Id");
                b.Property<int?>("AreaId");
                b.Property<int>("Capacity");
                b.Property<string>("Description");
                b.Property<int>("DisplayOrder");
                b.Property<int?>("EarlyCheckInMins");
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

            // RoomNfcUser follows the same pattern as DeskNfcUser: its Id is also its foreign key
            // to Room, which allows at most one row per room.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
            {
                b.Property<int>("Id");
                b.Property<bool>("RestrictedForUser");
                b.HasKey("Id");
                b.ToTable("RoomNfcUsers");
            });

            // RoomResource mirrors DeskResource for rooms. Both ids are required and indexed, and
            // deleting the room or the resource type deletes the row.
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

            // ScreenConfig is keyed by a string Id. The amber, no-show and early check-in
            // thresholds are nullable ints, so null is stored as distinct from zero minutes.
            modelBuilder.Entity("DalnoZa.Data.Sql.ScreenConfig", b =>
            {
                b.Property<string>("Id");
                b.Property<int?>("AmberMinsBeforeMeetingFinish");
                b.Property<int?>("AmberMinsBeforeMeetingStart");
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

            // ServiceInfo holds one row of opening rules per site and service type. Each weekday
            // has an enabled flag plus start and end times.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
            {
                b.Property<int>("SiteId");
                b.Property<int>("ServiceType");
                b.Property<int?>("CustomMaxNoticePeriodMonths");
                b.Property<bool>("Friday");
                // TimeSpan values such as FridayEnd are stored as TEXT by the SQLite provider. No
                // rule in this model checks that a start time falls before its end time.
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
                // SlotMins has a database default of 15 and is generated on add. EF Core leaves a
                // property out of the INSERT when it holds the CLR default, so saving a
                // ServiceInfo with SlotMins 0 stores 15, while saving one with 30 stores 30.
                b.Property<int>("SlotMins").ValueGeneratedOnAdd().HasDefaultValue(15);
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
                // The composite key allows one ServiceInfo row per site and service type. For
                // example, site 4 can have one row for service type 1 and another for service type
                // 2, but never two rows for type 1.
                b.HasKey("SiteId", "ServiceType");
                b.ToTable("ServiceInfos");
            });

            // Site is the parent of Areas, ParkingAreas, BookingTypes, ServiceInfos and
            // UnavailabilityItems, and of at most one SiteDetail. Each of those links cascades in
            // the model, as configured below.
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

            // SiteDetail shares its Id with its Site in a one-to-one link. Its CurrencyId and
            // TimeZoneId are nullable and indexed for their own links.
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

            // SiteGroup requires a PortalId, so every group belongs to exactly one Portal. The
            // index on PortalId serves that relationship.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
            {
                b.Property<int>("Id");
                b.Property<string>("Name");
                b.Property<int>("PortalId");
                b.HasKey("Id");
                b.HasIndex("PortalId");
                b.ToTable("SiteGroups");
            });

            // TimeZone stores an IANA zone name, and SiteDetail.TimeZoneId points at it.
            modelBuilder.Entity("DalnoZa.Data.Sql.TimeZone", b =>
            {
                b.Property<int>("Id");
                b.Property<string>("IanaName");
                b.HasKey("Id");
                b.ToTable("TimeZones");
            });

            // Unavailability is tied to a Site by SiteId with cascade. EntityId together with
            // ServiceType is a plain pair of ints with no configured relationship, so the database
            // does not check EntityId against any table.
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

            // UnavailabilityNfcUser carries the same date range, EntityId and ServiceType as
            // Unavailability, but it has no SiteId, no Description and no relationships.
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

            // User is referenced twice from Bookings (CreatedByUserId and BookedOnBehalfOfUserId)
            // and once from Myself through its key.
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

            // Visitor is referenced from Bookings.BookedOnBehalfOfVisitorId. The rebuilt table
            // gives that link ON DELETE RESTRICT.
            modelBuilder.Entity("DalnoZa.Data.Sql.Visitor", b =>
            {
                b.Property<int>("Id");
                b.Property<string>("ETag");
                b.Property<string>("FirstName");
                b.Property<string>("LastName");
                b.HasKey("Id");
                b.ToTable("Visitors");
            });

            // DeskBooking has no table of its own. DeskId and DisplayName become nullable Bookings
            // columns, and the DeskId index is built on Bookings.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
            {
                b.HasBaseType("DalnoZa.Data.Sql.Booking");
                b.Property<int?>("DeskId");
                b.Property<string>("DisplayName");
                b.HasIndex("DeskId");
                // Rows whose ServiceType is 2 load as DeskBooking.
                b.HasDiscriminator().HasValue(2);
            });

            // ParkingSpaceBooking adds the parking space link and the vehicle details. Like the
            // other subtypes, these are nullable columns of Bookings, and rows with ServiceType 6
            // load as this type.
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

            // RoomBooking's Attendees is a non-nullable int in the model, but it is INTEGER NULL
            // in Bookings, because desk and parking rows have no attendee count. Rows with
            // ServiceType 1 load as this type.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
            {
                b.HasBaseType("DalnoZa.Data.Sql.Booking");
                b.Property<int>("Attendees");
                b.Property<int?>("RoomId");
                b.Property<string>("Title");
                b.HasIndex("RoomId");
                b.HasDiscriminator().HasValue(1);
            });

            // Deleting a Site deletes its Areas. That in turn reaches the desks and rooms under
            // those areas through their own cascades.
            modelBuilder.Entity("DalnoZa.Data.Sql.Area", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                    .WithMany("Areas")
                    .HasForeignKey("SiteId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // The user and visitor links have no OnDelete setting. The rebuilt Bookings table
            // gives them ON DELETE RESTRICT, so deleting a user or visitor that a booking still
            // references fails at the database. BookingType, Color and Division use SetNull
            // instead.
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
                    .HasForeignKey("BookingTypeId")
                    .OnDelete(DeleteBehavior.SetNull);
                b.HasOne("DalnoZa.Data.Sql.Color", "Color")
                    .WithMany()
                    .HasForeignKey("ColorId")
                    .OnDelete(DeleteBehavior.SetNull);
                b.HasOne("DalnoZa.Data.Sql.User", "CreatedByUser")
                    .WithMany()
                    .HasForeignKey("CreatedByUserId");
                b.HasOne("DalnoZa.Data.Sql.Division", "Division")
                    .WithMany()
                    .HasForeignKey("DivisionId")
                    .OnDelete(DeleteBehavior.SetNull);
            });

            // A BookingType belongs to a Site with cascade. Deleting a site removes its booking
            // types, and their bookings then keep their rows with BookingTypeId cleared.
            modelBuilder.Entity("DalnoZa.Data.Sql.BookingType", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                    .WithMany()
                    .HasForeignKey("SiteId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Items are deleted together with their question.
            modelBuilder.Entity("DalnoZa.Data.Sql.CheckInQuestionItem", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.CheckInQuestion", "CheckInQuestion")
                    .WithMany("CheckInQuestionItems")
                    .HasForeignKey("CheckInQuestionId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting an Area deletes its Desks, which matches the CASCADE clause on AreaId in
            // the rebuilt Desks table.
            modelBuilder.Entity("DalnoZa.Data.Sql.Desk", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                    .WithMany("Desks")
                    .HasForeignKey("AreaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // One-to-one on the shared Id: deleting a desk deletes its DeskNfcUser row.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskNfcUser", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                    .WithOne("NfcUser")
                    .HasForeignKey("DalnoZa.Data.Sql.DeskNfcUser", "Id")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // DeskResource has two required parents, and deleting either one deletes the resource
            // row.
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

            // Myself uses its own key as the foreign key to User. Deleting that user deletes the
            // Myself row.
            modelBuilder.Entity("DalnoZa.Data.Sql.Myself", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.User", "User")
                    .WithMany()
                    .HasForeignKey("Id")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting a Site deletes its ParkingAreas.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingArea", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                    .WithMany("ParkingAreas")
                    .HasForeignKey("SiteId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting a ParkingArea deletes its ParkingSpaces, which matches the CASCADE clause
            // in the rebuilt ParkingSpaces table.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpace", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.ParkingArea", "ParkingArea")
                    .WithMany("ParkingSpaces")
                    .HasForeignKey("ParkingAreaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting an Area deletes its Rooms, which matches the CASCADE clause in the rebuilt
            // Rooms table.
            modelBuilder.Entity("DalnoZa.Data.Sql.Room", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Area", "Area")
                    .WithMany("Rooms")
                    .HasForeignKey("AreaId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // One-to-one on the shared Id: deleting a room deletes its RoomNfcUser row.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomNfcUser", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                    .WithOne("NfcUser")
                    .HasForeignKey("DalnoZa.Data.Sql.RoomNfcUser", "Id")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // RoomResource has two required parents, and deleting either one deletes the resource
            // row.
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

            // Deleting a Site deletes all of its ServiceInfo rows, whatever their service types.
            modelBuilder.Entity("DalnoZa.Data.Sql.ServiceInfo", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                    .WithMany("ServiceInfos")
                    .HasForeignKey("SiteId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting a SiteGroup deletes its Sites. As modelled, a site delete then spreads to
            // its areas, parking areas, booking types, service infos, unavailability items and
            // site detail, and from there to desks, rooms and parking spaces.
            modelBuilder.Entity("DalnoZa.Data.Sql.Site", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.SiteGroup", "SiteGroup")
                    .WithMany("Sites")
                    .HasForeignKey("SiteGroupId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // SiteDetail has three links. Only the link to Site cascades, while Currency and
            // TimeZone have no OnDelete setting and use EF Core's default for optional
            // relationships.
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

            // Deleting a Portal deletes its SiteGroups. As modelled, that starts the whole
            // site-level cascade described above for each of their sites.
            modelBuilder.Entity("DalnoZa.Data.Sql.SiteGroup", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Portal", "Portal")
                    .WithMany("SiteGroups")
                    .HasForeignKey("PortalId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting a Site deletes its unavailability items.
            modelBuilder.Entity("DalnoZa.Data.Sql.Unavailability", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Site", "Site")
                    .WithMany("UnavailabilityItems")
                    .HasForeignKey("SiteId")
                    .OnDelete(DeleteBehavior.Cascade);
            });

            // Deleting a Desk keeps its bookings and clears their DeskId, matching ON DELETE SET
            // NULL in the rebuilt Bookings table. For example, removing desk 12 leaves each of its
            // DeskBooking rows with DeskId null.
            modelBuilder.Entity("DalnoZa.Data.Sql.DeskBooking", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Desk", "Desk")
                    .WithMany()
                    .HasForeignKey("DeskId")
                    .OnDelete(DeleteBehavior.SetNull);
            });

            // Deleting a ParkingSpace keeps its bookings and clears their ParkingSpaceId, matching
            // the SET NULL clause in the rebuilt table.
            modelBuilder.Entity("DalnoZa.Data.Sql.ParkingSpaceBooking", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.ParkingSpace", "ParkingSpace")
                    .WithMany()
                    .HasForeignKey("ParkingSpaceId")
                    .OnDelete(DeleteBehavior.SetNull);
            });

            // Deleting a Room keeps its bookings and clears their RoomId, matching the SET NULL
            // clause in the rebuilt table.
            modelBuilder.Entity("DalnoZa.Data.Sql.RoomBooking", b =>
            {
                b.HasOne("DalnoZa.Data.Sql.Room", "Room")
                    .WithMany()
                    .HasForeignKey("RoomId")
                    .OnDelete(DeleteBehavior.SetNull);
            });
        }
    }
}
