/*
 * Renders the temperature-list widget by copying height, location and filterTemp into a view model
 * for a fixed Razor view. The Widget attribute attaches its script and stylesheet and marks it for
 * automatic initialization.
 */
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Weather.Localization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherTempListHomeWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = ["/Components/Weather/WeatherTempListHomeWidget/index.js"],
    StyleFiles = ["/Components/Weather/WeatherTempListHomeWidget/index.css"])]
public class WeatherTempListHomeWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "20rem";
    /// <summary>
    /// This shared default, 35, is also used by the grouped weather-data widget and by both
    /// dashboard registrations that offer filterTemp.
    /// </summary>
    public const int DefaultFilterTemp = 35;

    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, string location = "", int filterTemp = DefaultFilterTemp)
    {
        WeatherTempListHomeWidgetViewModel viewModel = new()
        {
            Height = height,
            Location = location,
            FilterTemp = filterTemp
        };
        return View("~/Components/Weather/WeatherTempListHomeWidget/Default.cshtml", viewModel);
    }
}

public class WeatherTempListHomeWidgetViewModel
{
    public string Height { get; set; }
    public string Location { get; set; }
    public int FilterTemp { get; set; }

}
