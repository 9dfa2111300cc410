/*
 * Starts the host for one test against its own temporary SQLite file. The constructor's key/value
 * pairs are layered over the app's configuration. The helpers seed rows through the app's
 * DbContext, read JSON with a fresh client, and post forms with the antiforgery token scraped from
 * the page. Parallel test runs are disabled for the whole assembly.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalvotia.Ics.Weather.Tests;

/// <summary>The example host on a new temporary SQLite file, with the given settings over appsettings.json.</summary>
public class WeatherFactory(params (string Key, string Value)[] settings) : WebApplicationFactory<Program>
{
    /// <summary>
    /// A new GUID per factory gives every test an empty database file.
    /// </summary>
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"weather-test-{Guid.NewGuid()}.db");

    /// <summary>
    /// The connection string is always appended, so every host points at this factory's file.
    /// </summary>
    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.ConfigureAppConfiguration(configuration => configuration.AddInMemoryCollection(
            settings.Select(s => KeyValuePair.Create(s.Key, (string?)s.Value))
                .Append(KeyValuePair.Create("ConnectionStrings:Default", (string?)$"Data Source={_database}"))));

    public async Task SeedAsync(params object[] rows)
    {
        // A new scope is needed because the DbContext is resolved from a scope, not the root
        // provider. All rows are saved in one SaveChanges.
        using var scope = Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<WeatherDbContext>();
        db.AddRange(rows);
        await db.SaveChangesAsync();
    }

    /// <summary>
    /// Uses a new client on each call, separate from the test's own client.
    /// </summary>
    public async Task<JsonElement> GetJsonAsync(string url) => await CreateClient().GetFromJsonAsync<JsonElement>(url);

    /// <summary>Opens a form page (signing in on the way) and posts its form with the antiforgery token.</summary>
    public static async Task<HttpResponseMessage> PostFormAsync(HttpClient client, string url, Dictionary<string, string> fields)
    {
        var html = await client.GetStringAsync(url);
        // The token is added to the caller's dictionary itself. The captured group is the hidden
        // input's value.
        fields["__RequestVerificationToken"] = Regex.Match(html, "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        return await client.PostAsync(url, new FormUrlEncodedContent(fields));
    }
}
