/*
 * Drives the HTTP API end to end through WeatherFactory. Rows are seeded with SeedAsync, and
 * responses are read with GetJsonAsync or the client, looking up camel-case JSON names. Each test
 * creates and disposes its own factory. The seeded times sit around an inclusive window from Start
 * to End.
 */
using System.Net.Http.Json;
using Zalvotia.Ics.Weather.Records.WeatherNowRecords;
using Zalvotia.Ics.Weather.Records.WeatherTideRecords;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecords;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecordItems;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecords;

namespace Zalvotia.Ics.Weather.Tests;

public class ApplicationTests
{
    /// <summary>
    /// End is the last second of Dec 10, so the window runs from Dec 1 00:00:00 to Dec 10 23:59:59
    /// inclusive.
    /// </summary>
    private static readonly DateTime Start = new(2026, 12, 1), End = new(2026, 12, 10, 23, 59, 59);

    [Fact]
    public async Task Area_is_created_read_listed_and_updated()
    {
        using var factory = new WeatherFactory();
        var client = factory.CreateClient();
        // The body leaves out code, tideCode and remark, so they bind as null. The response
        // carries the generated id that the later calls use.
        var created = await (await client.PostAsJsonAsync("/api/weather/weather-area", new { name = "Xiamen", location = "101230201" }))
            .Content.ReadFromJsonAsync<System.Text.Json.JsonElement>();
        var id = created.GetProperty("id").GetString();

        Assert.Equal("101230201", (await factory.GetJsonAsync($"/api/weather/weather-area/{id}")).GetProperty("location").GetString());
        // This update sends no location, so the stored location becomes null. The test checks only
        // name, code and id.
        await client.PutAsJsonAsync($"/api/weather/weather-area/{id}", new { name = "Amoy", code = "XM" });

        // Single also shows that the update changed the row in place rather than adding a second
        // one.
        var area = Assert.Single((await factory.GetJsonAsync("/api/weather/weather-area")).GetProperty("items").EnumerateArray());
        Assert.Equal(("Amoy", "XM", id), (area.GetProperty("name").GetString(), area.GetProperty("code").GetString(), area.GetProperty("id").GetString()));
    }

    [Fact]
    public async Task Record_lists_include_their_bounds_and_leave_out_what_lies_outside()
    {
        using var factory = new WeatherFactory();
        // Seeds one record of each kind one second before Start, at Start, at End and one second
        // after End. Only the two on the bounds should come back.
        foreach (var time in new[] { Start.AddSeconds(-1), Start, End, End.AddSeconds(1) })
        {
            await factory.SeedAsync(
                new WeatherNowRecord { Location = "L", ObsTime = time },
                new WeatherTideRecord { Date = time },
                new WeatherWarningRecord { PubTime = time },
                new WeatherTyphoonRecord { StartTime = time });
        }

        foreach (var (api, timeName) in new[] { ("now", "obsTime"), ("tide", "date"), ("warning", "pubTime"), ("typhoon", "startTime") })
        {
            // The s format writes 2026-12-01T00:00:00, which binds to the query's StartTime and
            // EndTime.
            var list = await factory.GetJsonAsync($"/api/weather/weather-{api}-record?StartTime={Start:s}&EndTime={End:s}");
            // Newest first, so the End record precedes the Start record.
            Assert.Equal([End, Start], list.GetProperty("items").EnumerateArray().Select(r => r.GetProperty(timeName).GetDateTime()));
        }
    }

    [Fact]
    public async Task Daily_rows_hold_max_min_and_latest_text_newest_day_first_for_one_location_or_all()
    {
        using var factory = new WeatherFactory();
        await factory.SeedAsync(
            new WeatherNowRecord { Location = "A", ObsTime = Start.AddHours(14), Temp = 24, Text = "Sunny" },
            new WeatherNowRecord { Location = "A", ObsTime = Start.AddHours(8), Temp = 18, Text = "Cloudy" },
            new WeatherNowRecord { Location = "A", ObsTime = Start.AddDays(1).AddHours(9), Temp = 30, Text = "Rain" },
            new WeatherNowRecord { Location = "B", ObsTime = Start.AddDays(1).AddHours(10), Temp = 40, Text = "Hot" });

        // Renders each day as "MM-dd max/min text", for example "12-01 24/18 Sunny".
        string Rows(System.Text.Json.JsonElement list) => string.Join("; ", list.GetProperty("items").EnumerateArray().Select(d =>
            $"{d.GetProperty("day").GetDateTime():MM-dd} {d.GetProperty("tempMax")}/{d.GetProperty("tempMin")} {d.GetProperty("text")}"));
        // For A, Dec 2 holds only the 30 reading. Without a location, B's 40 at 10:00 raises Dec
        // 2's maximum and, being later than A's 09:00, supplies the text Hot.
        Assert.Equal("12-02 30/30 Rain; 12-01 24/18 Sunny", Rows(await factory.GetJsonAsync("/api/weather/weather-now-record/daily?location=A")));
        Assert.Equal("12-02 40/30 Hot; 12-01 24/18 Sunny", Rows(await factory.GetJsonAsync("/api/weather/weather-now-record/daily")));
    }

    [Fact]
    public async Task Latest_warning_is_the_newest_of_the_area_or_of_any_area()
    {
        using var factory = new WeatherFactory();
        Guid older = Guid.NewGuid(), newer = Guid.NewGuid();
        await factory.SeedAsync(
            new WeatherWarningRecord { AreaId = older, PubTime = Start, Items = [new WeatherWarningRecordItem { Title = "Fog" }] },
            new WeatherWarningRecord { AreaId = older, PubTime = Start.AddDays(-1), Items = [new WeatherWarningRecordItem { Title = "Old" }] },
            new WeatherWarningRecord { AreaId = newer, PubTime = End, Items = [new WeatherWarningRecordItem { Title = "Gale" }] });

        // Within area older, Fog at Start beats Old published a day earlier.
        var ofArea = await factory.GetJsonAsync($"/api/weather/weather-warning-record/latest?areaId={older}");
        // An empty areaId binds as null, so the newest warning of any area, Gale at End, is
        // returned.
        var ofAny = await factory.GetJsonAsync("/api/weather/weather-warning-record/latest?areaId=");
        Assert.Equal("Fog", ofArea.GetProperty("items")[0].GetProperty("title").GetString());
        Assert.Equal("Gale", ofAny.GetProperty("items")[0].GetProperty("title").GetString());
    }

    [Fact]
    public async Task Only_active_typhoons_are_listed()
    {
        using var factory = new WeatherFactory();
        await factory.SeedAsync(
            new WeatherTyphoonRecord { Code = "2630", IsActive = true, StartTime = Start },
            new WeatherTyphoonRecord { Code = "2629", IsActive = false, StartTime = End });

        var list = await factory.GetJsonAsync("/api/weather/weather-typhoon-record/active");
        Assert.Equal(["2630"], list.GetProperty("items").EnumerateArray().Select(t => t.GetProperty("code").GetString()));
    }
}
