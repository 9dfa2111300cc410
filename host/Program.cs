// The example host that loads the weather module. Sign-in is a stand-in: /Account/Login signs the visitor
// in at once as the user named under "SignIn" in the settings, with a Permission claim for each permission
// listed there, and sends them back.
using System.Diagnostics;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using Zalvotia.Ics.Weather;
using Zalvotia.Ics.Weather.Web;

// Builds and runs the host in a fixed order. It installs client packages if missing, registers the
// SQLite-backed WeatherDbContext, cookie sign-in and the weather web module, and then builds the
// app. Module initialization has to come after Build because it runs against the built service
// provider. Schema creation, static /libs files, authentication and the routes follow, and then
// the app starts serving.
var builder = WebApplication.CreateBuilder(args);
var libs = Path.Combine(builder.Environment.ContentRootPath, "node_modules");
if (!Directory.Exists(libs))
{
    // Start-up waits for npm to exit. Only the folder's existence is checked, so later starts skip
    // the install once node_modules is there.
    Process.Start(new ProcessStartInfo("npm", "install") { WorkingDirectory = builder.Environment.ContentRootPath })!.WaitForExit();
}

builder.Services.AddDbContext<WeatherDbContext>((services, options) =>
    options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
    .AddCookie(options => options.LoginPath = "/Account/Login");
var abpApplication = await builder.Services.AddApplicationAsync<WeatherWebModule>();

var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds the schema from the model only when the database has none. It does not
    // alter a schema that already exists, so model changes need a fresh database file.
    scope.ServiceProvider.GetRequiredService<WeatherDbContext>().Database.EnsureCreated();
}

// Exposes the npm packages under /libs, so a request for /libs/x is served from node_modules/x.
app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(libs), RequestPath = "/libs" });
app.UseAuthentication();
app.UseAuthorization();
app.MapGet("/", () => Results.Redirect("/Weather/Home"));
app.MapGet("/Account/Login", async (HttpContext http, string? returnUrl) =>
{
    var signIn = app.Configuration.GetSection("SignIn");
    // An absent or empty Permissions setting yields no Permission claims, and "a,,b" yields two,
    // because empty entries are dropped.
    var claims = (signIn["Permissions"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)
        .Select(permission => new Claim("Permission", permission))
        .Append(new Claim(ClaimTypes.Name, signIn["UserName"]!));
    await http.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme)));
    // LocalRedirect throws for a returnUrl that is not a local path, so only targets within this
    // site are followed. With no returnUrl the visitor goes to the root, which redirects to
    // /Weather/Home.
    return Results.LocalRedirect(returnUrl ?? "/");
});
app.MapRazorPages();
app.MapControllers();
await app.RunAsync();

public partial class Program;
