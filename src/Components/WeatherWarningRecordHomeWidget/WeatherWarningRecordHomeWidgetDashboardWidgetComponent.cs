/*
 * Registers the warning-record home widget with the dashboard and turns its saved settings into
 * arguments for WeatherWarningRecordHomeWidgetViewComponent. The constructor declares the editable
 * parameters with their defaults and gates the widget behind a feature flag.
 * BuildComponentParamsObject later reads the stored values back, falling back to the same
 * defaults.
 */
using System;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Weather.Localization;
using System.Collections.Generic;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Weather.Web.Components.WeatherWarningRecordHomeWidget;

public class WeatherWarningRecordHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<WeatherResource,WeatherWarningRecordHomeWidgetViewComponent>
{
    public WeatherWarningRecordHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L["WeatherWarningRecordHomeWidgetDashboardWidgetComponent"];
        // These entries seed the widget settings, and their keys must equal the keys read in
        // BuildComponentParamsObject. Interval is turned into a string here, so the stored default
        // is the text "5000", not an int.
        ParamItems = new List<DashboardWidgetComponentParamItemDto>()
        {
            new DashboardWidgetComponentParamItemDto("height",WeatherWarningRecordHomeWidgetViewComponent.DefaultHeight),
            new DashboardWidgetComponentParamItemDto("interval",WeatherWarningRecordHomeWidgetViewComponent.DefaultInterval.ToString()),
            new DashboardWidgetComponentParamItemDto("areaId",""),
        };
        FeatureName = "Ics.Weather.EnableModule";
    }


    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        // GetProperty returns the second argument when the key is absent. A widget saved without
        // "height" therefore renders at "20rem".
        var height = data.GetProperty("height", WeatherWarningRecordHomeWidgetViewComponent.DefaultHeight);
        var interval = data.GetProperty("interval",WeatherWarningRecordHomeWidgetViewComponent.DefaultInterval);
        var areaId = data.GetProperty("areaId","");
        // The anonymous object's property names (height, interval, areaId) match the parameter
        // names of the view component's InvokeAsync.
        return new{ height,interval,areaId};
    }
}
