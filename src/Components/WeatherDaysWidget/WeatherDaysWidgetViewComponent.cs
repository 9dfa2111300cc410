/*
 * Renders a multi-day weather widget by copying height and location into a view model for a fixed
 * Razor view. Unlike the home-page days widget, its Widget attribute also loads an icon font
 * stylesheet from the libs folder.
 */
using Zalvotia.Ics.Weather.Localization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherDaysWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = ["/Components/Weather/WeatherDaysWidget/index.js"],
    StyleFiles = ["/Components/Weather/WeatherDaysWidget/index.css", "/libs/qweather-icons/font/qweather-icons.css"])]
public class WeatherDaysWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "14rem";

    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, string location = "")
    {
        WeatherDaysWidgetViewModel viewModel = new()
        {
            Height = height,
            Location = location
        };
        // The rooted path means the view must stay at this exact location.
        return View("~/Components/Weather/WeatherDaysWidget/Default.cshtml", viewModel);
    }
}

public class WeatherDaysWidgetViewModel
{
    public string Height { get; set; }
    public string Location { get; set; }

}
