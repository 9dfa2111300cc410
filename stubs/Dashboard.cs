// Stand-in for the dashboard module (Zalvotia.Ics.Dashboard), which cannot be had: the widget component
// types its widgets derive from. Its /Dashboard page is Pages/Dashboard.cshtml.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos
{
    public class DashboardWidgetComponentParamItemDto(string name, string defaultValue)
    {
        public string Name => name;
        public string DefaultValue => defaultValue;
    }
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    public interface IDashboardWidgetComponent
    {
        string DisplayName { get; }
        List<DashboardWidgetComponentParamItemDto> ParamItems { get; }
        string? FeatureName { get; }
        Type ViewComponentType { get; }
        object BuildComponentParamsObject(IHasExtraProperties data);
    }

    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent>(IServiceProvider serviceProvider)
        : IDashboardWidgetComponent, ITransientDependency
    {
        protected IStringLocalizer<TResource> L { get; } = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
        public string DisplayName { get; protected set; } = "";
        public List<DashboardWidgetComponentParamItemDto> ParamItems { get; protected set; } = [];
        public string? FeatureName { get; protected set; }
        public Type ViewComponentType => typeof(TViewComponent);
        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }
}
