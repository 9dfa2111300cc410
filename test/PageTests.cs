/*
 * Drives the weather host over HTTP and checks the rendered HTML and the JSON API. Each test
 * builds a fresh WeatherFactory, sometimes overriding one setting, and asserts on markup
 * fragments. Those settings cover the granted permissions, the toolbar and module feature flags.
 * The modal test is the only one that depends on a sequence of requests: it posts a create form,
 * reads the new id back from the list API, then posts an edit form against that id.
 */
using System.Net;
using System.Text.RegularExpressions;
using Zalvotia.Ics.Weather.Areas;

namespace Zalvotia.Ics.Weather.Tests;

public class PageTests
{
    /// <summary>
    /// The seven menu links, matched as exact href attributes.
    /// </summary>
    private static readonly string[] MenuUrls =
    [
        "/Weather/Home", "/Weather/Records/WeatherNowRecord", "/Weather/Records/WeatherTideRecord", "/Weather/Records/WeatherWarningRecord",
        "/Weather/Records/WeatherTyphoonRecord", "/Weather/Typhoon/RealTime", "/Weather/Areas/WeatherArea"
    ];

    [Fact]
    public async Task Menu_shows_each_granted_item_and_no_group_when_nothing_is_granted()
    {
        // With no setting overrides, every link in MenuUrls must appear on the home page.
        using var all = new WeatherFactory();
        var html = await all.CreateClient().GetStringAsync("/Weather/Home");
        Assert.All(MenuUrls, url => Assert.Contains($"href=\"{url}\"", html));

        // Granting only Weather.WeatherArea must leave exactly one link. Filtering MenuUrls keeps
        // its order, so any extra link breaks the equality.
        using var one = new WeatherFactory(("SignIn:Permissions", "Weather.WeatherArea"));
        html = await one.CreateClient().GetStringAsync("/Weather/Home");
        Assert.Equal(["/Weather/Areas/WeatherArea"], MenuUrls.Where(url => html.Contains($"href=\"{url}\"")));

        // An empty permission list must remove the whole dropdown group, not just its items.
        using var none = new WeatherFactory(("SignIn:Permissions", ""));
        Assert.DoesNotContain("nav-item dropdown", await none.CreateClient().GetStringAsync("/Weather/Home"));
    }

    [Fact]
    public async Task Toolbar_item_shows_only_for_a_signed_in_user_with_the_feature_on()
    {
        using var factory = new WeatherFactory();
        var client = factory.CreateClient();
        // The same client requests both pages, so the difference comes from the page itself.
        // RealTime answers without sign-in and shows no toolbar item, while Home does.
        Assert.DoesNotContain("dropdown-menu-end", await client.GetStringAsync("/Weather/Typhoon/RealTime"));
        Assert.Contains("dropdown-menu-end", await client.GetStringAsync("/Weather/Home"));

        // Switching the feature flag off hides the item even on Home.
        using var off = new WeatherFactory(("Features:Ics.Weather.ShowToolbar", "false"));
        Assert.DoesNotContain("dropdown-menu-end", await off.CreateClient().GetStringAsync("/Weather/Home"));
    }

    [Fact]
    public async Task Create_modal_stores_an_area_and_edit_modal_changes_it()
    {
        using var factory = new WeatherFactory();
        var client = factory.CreateClient();
        // PostFormAsync first GETs the modal to pick up its antiforgery token. A 204 means the
        // handler accepted the form.
        var created = await WeatherFactory.PostFormAsync(client, "/Weather/Areas/WeatherArea/CreateModal",
            new() { ["ViewModel.Name"] = "Fuzhou", ["ViewModel.TideCode"] = "T01" });
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        // Each factory has its own new database, so the area just created is the only item and
        // index 0 is safe.
        var id = (await factory.GetJsonAsync("/api/weather/weather-area")).GetProperty("items")[0].GetProperty("id").GetString()!;

        // The edit keeps the name and changes TideCode from T01 to T02. Reading the single area
        // back proves the change was stored.
        var edited = await WeatherFactory.PostFormAsync(client, $"/Weather/Areas/WeatherArea/EditModal?id={id}",
            new() { ["Id"] = id, ["ViewModel.Name"] = "Fuzhou", ["ViewModel.TideCode"] = "T02" });
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        Assert.Equal("T02", (await factory.GetJsonAsync($"/api/weather/weather-area/{id}")).GetProperty("tideCode").GetString());
    }

    [Theory]
    [InlineData("WeatherNowRecord"), InlineData("WeatherTideRecord"), InlineData("WeatherWarningRecord"), InlineData("WeatherTyphoonRecord")]
    public async Task Record_page_filter_inputs_hold_the_default_range(string page)
    {
        using var factory = new WeatherFactory();
        var html = await factory.CreateClient().GetStringAsync("/Weather/Records/" + page);
        // The start filter is midnight one month before today, and the end filter is the last
        // second of today. Both are formatted with milliseconds as the inputs render them.
        Assert.Contains($"id=\"FilterStartTime\" value=\"{DateTime.Today.AddMonths(-1):yyyy-MM-dd}T00:00:00.000\"", html);
        Assert.Contains($"id=\"FilterEndTime\" value=\"{DateTime.Today:yyyy-MM-dd}T23:59:59.000\"", html);
    }

    [Fact]
    public async Task Real_time_typhoon_page_answers_without_sign_in()
    {
        using var factory = new WeatherFactory();
        // With redirects off, a redirect to sign-in would surface as its own status instead of
        // being followed to an OK page.
        var response = await factory.CreateClient(new() { AllowAutoRedirect = false }).GetAsync("/Weather/Typhoon/RealTime");
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
    }

    [Fact]
    public async Task Home_offers_the_stored_areas()
    {
        using var factory = new WeatherFactory();
        // Fixed ids let the test predict each option's value attribute.
        WeatherArea fuzhou = new() { Id = Guid.NewGuid(), Name = "Fuzhou" }, xiamen = new() { Id = Guid.NewGuid(), Name = "Xiamen" };
        await factory.SeedAsync(fuzhou, xiamen);
        var html = await factory.CreateClient().GetStringAsync("/Weather/Home");
        Assert.Contains($"<option value=\"{fuzhou.Id}\">Fuzhou</option>", html);
        Assert.Contains($"<option value=\"{xiamen.Id}\">Xiamen</option>", html);
    }

    [Fact]
    public async Task Dashboard_renders_its_five_widgets_with_defaults_or_the_values_filled_in()
    {
        using var factory = new WeatherFactory();
        var client = factory.CreateClient();
        var html = await client.GetStringAsync("/Dashboard");
        // Each widget renders one h5 heading, so the count equals the number of widgets.
        Assert.Equal(5, Regex.Matches(html, "<h5>").Count);
        // Default values expected when the query string sets nothing.
        foreach (var part in new[] { "height:14rem", "data-count=\"10\"", "data-filter-temp=\"35\"", "data-bs-interval=\"5000\"", "weather-data-group\" style=\"height:20rem\"" })
        {
            Assert.Contains(part, html);
        }

        // Keys carry the widget index as a prefix, so widget 1 gets "1.count=3&1.filterTemp=28&…".
        // The empty itemHeight is sent deliberately.
        var filled = string.Join("&", Enumerable.Range(1, 5).Select(i =>
            $"{i}.count=3&{i}.filterTemp=28&{i}.interval=1234&{i}.areaId=A9&{i}.location=L9&{i}.height=7rem&{i}.itemHeight="));
        html = await client.GetStringAsync("/Dashboard?" + filled);
        foreach (var part in new[] { "data-count=\"3\"", "data-filter-temp=\"28\"", "data-bs-interval=\"1234\"", "data-interval=\"1234\"", "data-area-id=\"A9\"", "data-location=\"L9\"", "height:18rem" })
        {
            Assert.Contains(part, html);
        }
        // The default item height must be gone once values are filled in.
        Assert.DoesNotContain("height:14rem", html);
    }

    [Fact]
    public async Task Module_feature_off_leaves_only_the_data_group_widget()
    {
        // With the module off, only the data group widget keeps its heading.
        using var factory = new WeatherFactory(("Features:Ics.Weather.EnableModule", "false"));
        var html = await factory.CreateClient().GetStringAsync("/Dashboard");
        Assert.Single(Regex.Matches(html, "<h5>"));
        Assert.Contains("weather-data-group", html);
    }
}
