/*
 * EF Core model for the module. It has five sets, each exposed through Set<T>(), so no backing
 * field holds them. Tide, warning and typhoon records keep their items as owned collections.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Records.WeatherNowRecords;
using Zalvotia.Ics.Weather.Records.WeatherTideRecords;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecords;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecords;

namespace Zalvotia.Ics.Weather;

public class WeatherDbContext(DbContextOptions<WeatherDbContext> options) : DbContext(options)
{
    public DbSet<WeatherArea> WeatherAreas => Set<WeatherArea>();
    public DbSet<WeatherNowRecord> WeatherNowRecords => Set<WeatherNowRecord>();
    public DbSet<WeatherTideRecord> WeatherTideRecords => Set<WeatherTideRecord>();
    public DbSet<WeatherWarningRecord> WeatherWarningRecords => Set<WeatherWarningRecord>();
    public DbSet<WeatherTyphoonRecord> WeatherTyphoonRecords => Set<WeatherTyphoonRecord>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The item classes declare no key, so each owned collection gets a shadow key named Id.
        // Items live in their own table tied to the parent and are saved and loaded with it.
        modelBuilder.Entity<WeatherTideRecord>().OwnsMany(r => r.Items, items => items.HasKey("Id"));
        modelBuilder.Entity<WeatherWarningRecord>().OwnsMany(r => r.Items, items => items.HasKey("Id"));
        modelBuilder.Entity<WeatherTyphoonRecord>().OwnsMany(r => r.Items, items => items.HasKey("Id"));
    }
}
