/*
 * Renders the daily weather table widget. InvokeAsync copies height, location and count into a
 * view model for a fixed Razor view. The Widget attribute attaches the widget's script and
 * stylesheet and marks it for automatic initialization.
 */
using Zalvotia.Ics.Weather.Localization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherDailyTableHomeWidget;


[Widget(
    AutoInitialize = true,
    ScriptFiles = ["/Components/Weather/WeatherDailyTableHomeWidget/index.js"],
    StyleFiles = ["/Components/Weather/WeatherDailyTableHomeWidget/index.css"])]
public class WeatherDailyTableHomeWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "20rem";
    /// <summary>
    /// The default count, 10, is also what the dashboard registration stores and falls back to.
    /// </summary>
    public const int DefaultCount = 10;

    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, string location = "",int count = DefaultCount)
    {
        WeatherDailyTableHomeWidgetViewModel viewModel = new()
        {
            Height = height,
            Location = location,
            Count = count
        };
        // The rooted path means the view must stay at this exact location.
        return View("~/Components/Weather/WeatherDailyTableHomeWidget/Default.cshtml", viewModel);
    }
}

public class WeatherDailyTableHomeWidgetViewModel
{
    public string Height { get; set; }
    public string Location { get; set; }
    public int Count { get; set; }
}
