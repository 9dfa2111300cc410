/*
 * Renders the multi-day weather widget on the home page by copying height and location into a view
 * model for a fixed Razor view. The Widget attribute adds its script and stylesheet and marks it
 * for automatic initialization.
 */
using Zalvotia.Ics.Weather.Localization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherDaysHomeWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = ["/Components/Weather/WeatherDaysHomeWidget/index.js"],
    StyleFiles = ["/Components/Weather/WeatherDaysHomeWidget/index.css"])]
public class WeatherDaysHomeWidgetViewComponent : AbpViewComponent
{
    /// <summary>
    /// The dashboard registration also uses this as its stored default.
    /// </summary>
    public const string DefaultHeight = "14rem";

    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, string location = "")
    {
        WeatherDaysHomeWidgetViewModel viewModel = new()
        {
            Height = height,
            Location = location
        };
        return View("~/Components/Weather/WeatherDaysHomeWidget/Default.cshtml", viewModel);
    }
}

public class WeatherDaysHomeWidgetViewModel
{
    public string Height { get; set; }
    public string Location { get; set; }
}
