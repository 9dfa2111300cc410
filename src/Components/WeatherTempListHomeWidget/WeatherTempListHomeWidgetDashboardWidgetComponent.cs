/*
 * Registers the temperature-list widget with the dashboard. Height, location and filterTemp are
 * its editable parameters, and the module's enable feature gates it. Saved extra properties are
 * mapped back to the arguments of WeatherTempListHomeWidgetViewComponent.
 */
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Weather.Localization;
using System;
using System.Collections.Generic;
using Volo.Abp.Data;
using Volo.Abp.Features;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherTempListHomeWidget;

public class WeatherTempListHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<WeatherResource, WeatherTempListHomeWidgetViewComponent>
{
    public WeatherTempListHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
        DisplayName = L["WeatherTempListHomeWidgetDashboardWidgetComponent"];

        ParamItems = new List<DashboardWidgetComponentParamItemDto>
        {
            new DashboardWidgetComponentParamItemDto("height",WeatherTempListHomeWidgetViewComponent.DefaultHeight),
            new DashboardWidgetComponentParamItemDto("location", ""),
            new DashboardWidgetComponentParamItemDto("filterTemp", WeatherTempListHomeWidgetViewComponent.DefaultFilterTemp.ToString())
        };

        FeatureName = "Ics.Weather.EnableModule";
    }
    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        var height = data.GetProperty("height", WeatherTempListHomeWidgetViewComponent.DefaultHeight);
        var location = data.GetProperty("location", "");
        // filterTemp is read back as an int because the default is one, giving 35 when the key is
        // absent. The names in the anonymous object must stay in step with the parameter names of
        // InvokeAsync.
        var filterTemp = data.GetProperty("filterTemp", WeatherTempListHomeWidgetViewComponent.DefaultFilterTemp);
        return new { height = height, location = location, filterTemp = filterTemp };
    }
}
