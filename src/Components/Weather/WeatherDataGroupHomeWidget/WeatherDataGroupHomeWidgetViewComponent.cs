/*
 * Renders the grouped weather-data widget. InvokeAsync copies its six arguments unchanged into a
 * view model and hands it to a fixed Razor view. The Widget attribute adds the widget's own script
 * and stylesheet and marks it for automatic initialization. The default arguments are the same
 * constants the dashboard registration stores.
 */
using Zalvotia.Ics.Weather.Localization;
using Zalvotia.Ics.Weather.Web.Components.WeatherTempListHomeWidget;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Weather.Web.Components.Weather.WeatherDataGroupHomeWidget;


[Widget(
    AutoInitialize = true,
    ScriptFiles = ["/Components/Weather/WeatherDataGroupHomeWidget/index.js"],
    StyleFiles = ["/Components/Weather/WeatherDataGroupHomeWidget/index.css"])]
public class WeatherDataGroupHomeWidgetViewComponent : AbpViewComponent
{
    /// <summary>
    /// Height and item height are CSS length strings passed through as is. These constants double
    /// as the dashboard's fallback values.
    /// </summary>
    public const string DefaultHeight = "20rem";
    public const string DefaultItemHeight = "18rem";
    public const int DefaultInterval = 5000;

    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, string itemHeight = DefaultItemHeight, int interval = DefaultInterval, string areaId = "", string location = "", int filterTemp = WeatherTempListHomeWidgetViewComponent.DefaultFilterTemp)
    {
        WeatherDataGroupHomeWidgetViewModel viewModel = new()
        {
            Height = height,
            ItemHeight = itemHeight,
            Interval = interval,
            AreaId = areaId,
            Location = location,
            FilterTemp = filterTemp
        };
        // The rooted path skips the usual view-lookup convention, so the view file must stay at
        // exactly this location.
        return View("~/Components/Weather/WeatherDataGroupHomeWidget/Default.cshtml", viewModel);
    }
}

public class WeatherDataGroupHomeWidgetViewModel
{
    public string Height { get; set; }
    public string ItemHeight { get; set; }
    public int Interval { get; set; }

    public string AreaId { get; set; }
    public string Location { get; set; }

    public int FilterTemp { get; set; }
}
