/*
 * Registers the multi-day weather widget with the dashboard. It offers only height and location as
 * parameters, ties the widget to the module's enable feature, and maps a saved widget's extra
 * properties to the arguments of WeatherDaysHomeWidgetViewComponent.
 */
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Weather.Localization;
using System;
using System.Collections.Generic;
using Volo.Abp.Data;
using Volo.Abp.Features;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherDaysHomeWidget;

public class WeatherDaysHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<WeatherResource, WeatherDaysHomeWidgetViewComponent>
{
    public WeatherDaysHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider)
        : base(serviceProvider)
    {
        DisplayName = L["WeatherDaysHomeWidgetDashboardWidgetComponent"];

        ParamItems = new List<DashboardWidgetComponentParamItemDto>
        {
            new DashboardWidgetComponentParamItemDto("height",WeatherDaysHomeWidgetViewComponent.DefaultHeight),
            new DashboardWidgetComponentParamItemDto("location", "")
        };

        FeatureName = "Ics.Weather.EnableModule";
    }
    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // Missing keys fall back to the view component's defaults, a 14rem height and an empty
        // location. The returned names match the parameters of InvokeAsync.
        var height = data.GetProperty("height", WeatherDaysHomeWidgetViewComponent.DefaultHeight);
        var location = data.GetProperty("location", "");
        return new { height = height, location = location };
    }
}
