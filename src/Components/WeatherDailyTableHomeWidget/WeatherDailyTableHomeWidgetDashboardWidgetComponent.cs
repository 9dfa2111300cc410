/*
 * Registers the daily weather table widget with the dashboard. It lists height, location and count
 * as parameters with their defaults, gates the widget on the module's enable feature, and turns a
 * saved widget's extra properties into the argument object for
 * WeatherDailyTableHomeWidgetViewComponent.
 */
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Weather.Localization;
using System;
using System.Collections.Generic;
using Volo.Abp.Data;
using Volo.Abp.Features;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherDailyTableHomeWidget;

public class WeatherDailyTableHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<WeatherResource, WeatherDailyTableHomeWidgetViewComponent>
{
    public WeatherDailyTableHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
        DisplayName = L["WeatherDailyTableHomeWidgetDashboardWidgetComponent"];

        ParamItems = new List<DashboardWidgetComponentParamItemDto>
        {
            new DashboardWidgetComponentParamItemDto("height",WeatherDailyTableHomeWidgetViewComponent.DefaultHeight),
            new DashboardWidgetComponentParamItemDto("location", ""),
            new DashboardWidgetComponentParamItemDto("count", WeatherDailyTableHomeWidgetViewComponent.DefaultCount.ToString())
        };

        // This is the same feature string that the days and temperature-list registrations set.
        FeatureName = "Ics.Weather.EnableModule";
    }

    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        var height = data.GetProperty("height", WeatherDailyTableHomeWidgetViewComponent.DefaultHeight);
        var location = data.GetProperty("location", "");
        // count is read as an int because its default is one. It falls back to 10 when absent,
        // while ParamItems offers it as the text "10". The names in the returned object match the
        // parameters of InvokeAsync.
        var count = data.GetProperty("count", WeatherDailyTableHomeWidgetViewComponent.DefaultCount);
        return new { height = height, location = location,count = count };
    }
}
