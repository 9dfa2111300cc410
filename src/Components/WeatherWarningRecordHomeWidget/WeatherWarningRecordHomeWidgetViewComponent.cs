/*
 * Renders the warning-record home widget by copying its three arguments into a view model and
 * passing it to a fixed Razor view. The Widget attribute has the ABP widget system include the
 * listed index.js and index.css and auto-initialize the widget.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherWarningRecordHomeWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] { "/Components/Weather/WeatherWarningRecordHomeWidget/index.js" },
    StyleFiles = new[] { "/Components/Weather/WeatherWarningRecordHomeWidget/index.css" }
)]
public class WeatherWarningRecordHomeWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "20rem";
    public const int DefaultInterval = 5000;
    
    // Omitted arguments fall back to the constants above, so a bare invocation yields height
    // "20rem", interval 5000 and an empty areaId.
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight,string areaId="",int interval = DefaultInterval)
    {
        var model = new WeatherWarningRecordHomeWidgetViewModel
        {
            Height = height ,
            AreaId = areaId,
            Interval = interval
        };
        return View("~/Components/Weather/WeatherWarningRecordHomeWidget/Default.cshtml", model);
    }
}
