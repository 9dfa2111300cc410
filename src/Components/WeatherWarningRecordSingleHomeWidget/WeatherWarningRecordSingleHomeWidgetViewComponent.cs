/*
 * Renders the single warning-record widget. Its arguments and defaults mirror the other warning
 * widget, but it uses its own view and its own script and style folder. The Widget attribute has
 * ABP include those assets and auto-initialize the widget.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherWarningRecordSingleHomeWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] { "/Components/Weather/WeatherWarningRecordSingleHomeWidget/index.js" },
    StyleFiles = new[] { "/Components/Weather/WeatherWarningRecordSingleHomeWidget/index.css" }
)]
public class WeatherWarningRecordSingleHomeWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = "20rem";
    public const int DefaultInterval = 5000;
    
    // Without arguments the model gets "20rem", an empty areaId and 5000. The view is addressed by
    // an absolute "~/" path, so it doesn't depend on the component's own folder.
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight,string areaId="",int interval = DefaultInterval)
    {
        var model = new WeatherWarningRecordSingleHomeWidgetViewModel
        {
            Height = height ,
            AreaId = areaId,
            Interval = interval
        };
        return View("~/Components/Weather/WeatherWarningRecordSingleHomeWidget/Default.cshtml", model);
    }
}
