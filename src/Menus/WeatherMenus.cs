/*
 * Holds the menu item names that WeatherMenuContributor uses, each built by prefixing "Weather."
 * to a page key.
 */
namespace Zalvotia.Ics.Weather.Web.Menus;

public class WeatherMenus
{
    public const string Prefix = "Weather";
    public const string Home = Prefix + ".Home";
    public const string WeatherArea = Prefix + ".WeatherArea";
    public const string WeatherNowRecord = Prefix + ".WeatherNowRecord";
    public const string WeatherTideRecord = Prefix + ".WeatherTideRecord";
    public const string WeatherWarningRecord = Prefix + ".WeatherWarningRecord";
    public const string WeatherTyphoonRecord = Prefix + ".WeatherTyphoonRecord";
    /// <summary>
    /// Prefix + ".WeatherTyphoonRealTime" evaluates at compile time to
    /// "Weather.WeatherTyphoonRealTime".
    /// </summary>
    public const string WeatherTyphoonRealTime = Prefix + ".WeatherTyphoonRealTime";
}
