/*
 * Registers the grouped weather-data widget with the dashboard. The constructor sets a localized
 * display name and the list of editable parameters with their defaults. BuildComponentParamsObject
 * reads a widget instance's saved extra properties back into an argument object for
 * WeatherDataGroupHomeWidgetViewComponent. The defaults come from constants on that view
 * component, and the filterTemp default is shared with the temperature-list widget.
 */
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Weather.Localization;
using Zalvotia.Ics.Weather.Web.Components.WeatherTempListHomeWidget;
using System;
using System.Collections.Generic;
using Volo.Abp.Data;
using Volo.Abp.Features;

namespace Zalvotia.Ics.Weather.Web.Components.Weather.WeatherDataGroupHomeWidget;


public class WeatherDataGroupHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<WeatherResource, WeatherDataGroupHomeWidgetViewComponent>
{
    public WeatherDataGroupHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
        DisplayName = L["WeatherDataGroupHomeWidgetDashboardWidgetComponent"];

        // The defaults are held as strings here, so numeric ones go through ToString: interval
        // becomes "5000" and filterTemp becomes "35". areaId and location start empty.
        ParamItems = new List<DashboardWidgetComponentParamItemDto>
        {
            new DashboardWidgetComponentParamItemDto("height",WeatherDataGroupHomeWidgetViewComponent.DefaultHeight),
            new DashboardWidgetComponentParamItemDto("itemHeight",WeatherDataGroupHomeWidgetViewComponent.DefaultItemHeight),
            new DashboardWidgetComponentParamItemDto("interval", WeatherDataGroupHomeWidgetViewComponent.DefaultInterval.ToString()),
            new DashboardWidgetComponentParamItemDto("areaId", ""),
            new DashboardWidgetComponentParamItemDto("location", ""),
            new DashboardWidgetComponentParamItemDto("filterTemp", WeatherTempListHomeWidgetViewComponent.DefaultFilterTemp.ToString())
        };
    }
    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        var height = data.GetProperty("height", WeatherDataGroupHomeWidgetViewComponent.DefaultHeight);
        var itemHeight = data.GetProperty("itemHeight", WeatherDataGroupHomeWidgetViewComponent.DefaultItemHeight);
        // The type of the default decides the result type. So interval is read as an int, 5000
        // when the key is absent, even though ParamItems offers it as text.
        var interval = data.GetProperty("interval", WeatherDataGroupHomeWidgetViewComponent.DefaultInterval);
        var areaId = data.GetProperty("areaId", "");
        var location = data.GetProperty("location", "");
        var filterTemp = data.GetProperty("filterTemp", WeatherTempListHomeWidgetViewComponent.DefaultFilterTemp);
        // These property names mirror the parameter names of the view component's InvokeAsync. A
        // renamed parameter must be renamed here too.
        return new { height = height, itemHeight = itemHeight, interval = interval, areaId = areaId, location = location, filterTemp = filterTemp };
    }
}
