/*
 * Entity Framework Core context for the app's SQLite database, one file under the app-data folder,
 * with one DbSet per table. OnConfiguring points every new context at that file, so callers create
 * a context with new DaldeVik() and dispose it after use. OnModelCreating adds the keys, the
 * booking discriminator and the delete rules that the entity attributes do not express. The static
 * helpers manage the file itself: they create it from migrations when it is missing, rebuild it
 * from scratch, and remove files with older names.
 */
using System.IO;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xamarin.Essentials;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// The app's local SQLite database, kept in one file under the app-data folder. Its schema is
    /// built by the migrations in Data/Sql/Migrations.
    /// </summary>
    public class DaldeVik : DbContext
    {
        /// <summary>
        /// DeleteOldDatabases keeps the file with this name and deletes any other DaldeVik*.db file
        /// in the folder.
        /// </summary>
        private const string DatabaseFileName = "DaldeVik.db";

        /// <summary>
        /// Computed on each read from the platform app-data folder, so every context and helper
        /// names the same file.
        /// </summary>
        public static string DatabasePath => Path.Combine(FileSystem.AppDataDirectory, DatabaseFileName);

        public DbSet<Area> Areas { get; set; }
        public DbSet<Booking> Bookings { get; set; }
        public DbSet<BookingNfcUser> BookingNfcUsers { get; set; }
        public DbSet<BookingType> BookingTypes { get; set; }
        public DbSet<CheckInAgreement> CheckInAgreements { get; set; }
        public DbSet<CheckInConfig> CheckInConfigs { get; set; }
        public DbSet<CheckInNationality> CheckInNationalities { get; set; }
        public DbSet<CheckInQuestion> CheckInQuestions { get; set; }
        public DbSet<CheckInQuestionItem> CheckInQuestionItems { get; set; }
        public DbSet<CheckInVisitorLocation> CheckInVisitorLocations { get; set; }
        public DbSet<CheckInVisitorType> CheckInVisitorTypes { get; set; }
        public DbSet<Color> Colors { get; set; }
        public DbSet<Company> Companies { get; set; }
        public DbSet<Currency> Currencies { get; set; }
        public DbSet<DayAllocation> DayAllocations { get; set; }
        public DbSet<Desk> Desks { get; set; }
        public DbSet<DeskNfcUser> DeskNfcUsers { get; set; }
        public DbSet<DeskResource> DeskResources { get; set; }
        public DbSet<DeviceUpdate> DeviceUpdates { get; set; }
        public DbSet<Division> Divisions { get; set; }
        public DbSet<ETag> ETags { get; set; }
        public DbSet<FloorConfig> FloorConfigs { get; set; }
        public DbSet<Myself> Myself { get; set; }
        public DbSet<NfcUser> NfcUsers { get; set; }
        public DbSet<ParkingArea> ParkingAreas { get; set; }
        public DbSet<ParkingSpace> ParkingSpaces { get; set; }
        public DbSet<Portal> Portals { get; set; }
        public DbSet<Printer> Printers { get; set; }
        public DbSet<ResourceType> ResourceTypes { get; set; }
        public DbSet<Room> Rooms { get; set; }
        public DbSet<RoomNfcUser> RoomNfcUsers { get; set; }
        public DbSet<RoomResource> RoomResources { get; set; }
        public DbSet<ScreenConfig> ScreenConfigs { get; set; }
        public DbSet<ServiceInfo> ServiceInfos { get; set; }
        public DbSet<Site> Sites { get; set; }
        public DbSet<SiteDetail> SiteDetails { get; set; }
        public DbSet<SiteGroup> SiteGroups { get; set; }
        public DbSet<TimeZone> TimeZones { get; set; }
        public DbSet<Unavailability> UnavailabilityItems { get; set; }
        public DbSet<UnavailabilityNfcUser> UnavailabilityItemsNfcUsers { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Visitor> Visitors { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Configured here rather than through constructor options, which is why a context
            // needs no arguments.
            optionsBuilder.UseSqlite($"Data Source={DatabasePath}");
        }

        /// <summary>
        /// What the attributes and names of the entity classes do not say: composite keys, the
        /// booking kinds in one table, and the delete rules the migrations gave the foreign keys.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Room, desk and parking bookings share the Booking table, with ServiceType as the
            // discriminator. For example, a row with ServiceType.Desk (2) loads as a DeskBooking.
            // Adding a booking kind needs another HasValue line and a migration.
            modelBuilder.Entity<Booking>()
                .HasDiscriminator(b => b.ServiceType)
                .HasValue<RoomBooking>(ServiceType.Room)
                .HasValue<DeskBooking>(ServiceType.Desk)
                .HasValue<ParkingSpaceBooking>(ServiceType.ParkingSpace);
            // SetNull means that deleting a booking type, colour or division keeps its bookings
            // and clears their link, so these foreign keys must stay nullable.
            modelBuilder.Entity<Booking>().HasOne(b => b.BookingType).WithMany().OnDelete(DeleteBehavior.SetNull);
            modelBuilder.Entity<Booking>().HasOne(b => b.Color).WithMany().OnDelete(DeleteBehavior.SetNull);
            modelBuilder.Entity<Booking>().HasOne(b => b.Division).WithMany().OnDelete(DeleteBehavior.SetNull);
            // The same holds for the booked resource: deleting a room, desk or parking space
            // leaves its bookings with a null id, which is why DeskBooking.DeskId is int?.
            modelBuilder.Entity<RoomBooking>().HasOne(b => b.Room).WithMany().OnDelete(DeleteBehavior.SetNull);
            modelBuilder.Entity<DeskBooking>().HasOne(b => b.Desk).WithMany().OnDelete(DeleteBehavior.SetNull);
            modelBuilder.Entity<ParkingSpaceBooking>().HasOne(b => b.ParkingSpace).WithMany().OnDelete(DeleteBehavior.SetNull);

            // With this composite key, agreement id 5 can exist twice, once as CheckIn and once as
            // CheckOut.
            modelBuilder.Entity<CheckInAgreement>().HasKey(a => new { a.AgreementId, a.AgreementType });

            // One row per site and service; site 3 can have at most one Room row and one Desk row.
            modelBuilder.Entity<ServiceInfo>().HasKey(s => new { s.SiteId, s.ServiceType });
            // EF leaves this column out of an insert when SlotMins holds the CLR default 0, so a
            // row saved with 0 reads back as 15.
            modelBuilder.Entity<ServiceInfo>().Property(s => s.SlotMins).HasDefaultValue(15);

            // Optional links whose rows go with their parent.
            modelBuilder.Entity<Area>().HasOne(a => a.Site).WithMany(s => s.Areas).OnDelete(DeleteBehavior.Cascade);
            // Deleting a site removes its booking types with it.
            modelBuilder.Entity<BookingType>().HasOne(b => b.Site).WithMany().OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<Desk>().HasOne(d => d.Area).WithMany(a => a.Desks).OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<Room>().HasOne(r => r.Area).WithMany(a => a.Rooms).OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<ParkingArea>().HasOne(p => p.Site).WithMany(s => s.ParkingAreas).OnDelete(DeleteBehavior.Cascade);
            modelBuilder.Entity<ParkingSpace>().HasOne(p => p.ParkingArea).WithMany(a => a.ParkingSpaces).OnDelete(DeleteBehavior.Cascade);
            // Together with the cascade rules above, deleting a site group removes its sites,
            // their areas and parking areas, and then their desks, rooms and spaces. Bookings of
            // those resources stay, with null ids.
            modelBuilder.Entity<Site>().HasOne(s => s.SiteGroup).WithMany(g => g.Sites).OnDelete(DeleteBehavior.Cascade);

            // Shared-key one-to-one: a DeskNfcUser's Id is its desk's Id, so each desk has at most
            // one such row. RoomNfcUser and SiteDetail follow the same pattern.
            modelBuilder.Entity<DeskNfcUser>().HasOne(n => n.Desk).WithOne(d => d.NfcUser).HasForeignKey<DeskNfcUser>(n => n.Id);
            modelBuilder.Entity<RoomNfcUser>().HasOne(n => n.Room).WithOne(r => r.NfcUser).HasForeignKey<RoomNfcUser>(n => n.Id);
            modelBuilder.Entity<SiteDetail>().HasOne(d => d.Site).WithOne(s => s.SiteDetail).HasForeignKey<SiteDetail>(d => d.Id);
        }

        /// <summary>
        /// Builds the database file from the migrations when there is none yet.
        /// </summary>
        public static void CreateNewDatabaseIfNotExists()
        {
            // Only checks that the file exists; an existing file is not migrated here.
            if (!File.Exists(DatabasePath))
            {
                CreateNewDatabase();
            }
        }

        /// <summary>
        /// Throws away the database file, if any, and builds a new one from the migrations.
        /// </summary>
        public static void CreateNewDatabase()
        {
            // A pooled connection would keep the old file open.
            SqliteConnection.ClearAllPools();
            // File.Delete does not throw when the file is absent, so this also works when no
            // database exists yet.
            File.Delete(DatabasePath);

            using (var db = new DaldeVik())
            {
                // Migrate creates the file and applies the migrations in order, leaving empty
                // tables at the latest schema.
                db.Database.Migrate();
            }
        }

        /// <summary>
        /// Deletes database files in the app-data folder that carry an earlier name of this
        /// database.
        /// </summary>
        public static void DeleteOldDatabases()
        {
            // The pattern also matches the current file, hence the name check below. For example,
            // DaldeVik2.db is deleted and DaldeVik.db is kept.
            foreach (var path in Directory.GetFiles(FileSystem.AppDataDirectory, "DaldeVik*.db"))
            {
                if (Path.GetFileName(path) != DatabaseFileName)
                {
                    File.Delete(path);
                }
            }
        }
    }
}
