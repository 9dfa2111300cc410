/*
 * Builds the Weather entry of the main menu. ConfigureMenuAsync is called for every menu, but only
 * the main menu gets handled. A "Weather" group is created and each child page is added only when
 * the current user holds its own permission. The group is attached only if at least one child made
 * it in. Every item shares order 1000, and the group icon is a globe.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.Weather.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.Weather.Web.Menus;

public class WeatherMenuContributor : IMenuContributor
{
    public virtual async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Other menus, such as the user menu, pass through untouched.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        // The localizer resolves "Menu:*" keys against WeatherResource, so labels follow the
        // current UI culture.
        var l = context.GetLocalizer<WeatherResource>();
        
        var group = new ApplicationMenuItem(
            WeatherMenus.Prefix,
            l["Menu:Weather"],
            "~/Weather",
            icon: "fa fa-globe",
            order:1000
        );
        // Each IsGrantedAsync call is awaited in sequence. A user with only "Weather.Home" gets a
        // group with one child.
        if (await context.IsGrantedAsync("Weather.Home"))
        {
            group.AddItem(new ApplicationMenuItem(
                    WeatherMenus.Home,
                    l["Menu:Home"],
                    url: "/Weather/Home",
                    icon: null,
                    order: 1000
                ));
        }
        if (await context.IsGrantedAsync("Weather.WeatherNowRecord"))
        {
            group.AddItem(new ApplicationMenuItem(
                WeatherMenus.WeatherNowRecord,
                l["Menu:WeatherNowRecord"],
                url: "/Weather/Records/WeatherNowRecord",
                icon: null,
                order:1000
                ));
        }
        if (await context.IsGrantedAsync("Weather.WeatherTideRecord"))
        {

            group.AddItem(new ApplicationMenuItem(
                WeatherMenus.WeatherTideRecord,
                l["Menu:WeatherTideRecord"],
                url: "/Weather/Records/WeatherTideRecord",
                icon: null,
                order:1000
            ));
        }
        if (await context.IsGrantedAsync("Weather.WeatherWarningRecord"))
        {
            group.AddItem(new ApplicationMenuItem(
                WeatherMenus.WeatherWarningRecord,
                l["Menu:WeatherWarningRecord"],
                url: "/Weather/Records/WeatherWarningRecord",
                icon: null,
                order:1000
            ));
        }
        if (await context.IsGrantedAsync("Weather.WeatherTyphoonRecord"))
        {
            group.AddItem(new ApplicationMenuItem(
                WeatherMenus.WeatherTyphoonRecord,
                l["Menu:WeatherTyphoonRecord"],
                url: "/Weather/Records/WeatherTyphoonRecord",
                icon: null,
                order:1000
            ));
        }
        // The permission name here is "Weather.WeatherTyphoonRecord.RealTime", while the item name
        // from WeatherMenus is "Weather.WeatherTyphoonRealTime". The two strings are not
        // interchangeable.
        if (await context.IsGrantedAsync("Weather.WeatherTyphoonRecord.RealTime"))
        {
            group.AddItem(new ApplicationMenuItem(
                WeatherMenus.WeatherTyphoonRealTime,
                l["Menu:WeatherTyphoonRealTime"],
                url: "/Weather/Typhoon/RealTime",
                icon: null,
                order:1000
            ));
        }
        
        if (await context.IsGrantedAsync("Weather.WeatherArea"))
        {
            group.AddItem(new ApplicationMenuItem(
                WeatherMenus.WeatherArea,
                l["Menu:WeatherArea"],
                url: "/Weather/Areas/WeatherArea",
                icon: null,
                order:1000
            ));
        }

        // This check hides the group from users with none of the seven permissions, instead of
        // showing an empty "Weather" entry.
        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}
