/*
 * The module the host loads. It depends on the MVC module so that module's services are set up
 * first. It adds the weather menu and toolbar contributors and points data-annotation messages at
 * the WeatherResource localizer.
 */
using Microsoft.AspNetCore.Mvc.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Toolbars;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Weather.Localization;
using Zalvotia.Ics.Weather.Web.Menus;
using Zalvotia.Ics.Weather.Web.Toolbars;

namespace Zalvotia.Ics.Weather.Web;

[DependsOn(typeof(AbpAspNetCoreMvcModule))]
public class WeatherWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options => options.MenuContributors.Add(new WeatherMenuContributor()));
        Configure<AbpToolbarOptions>(options => options.Contributors.Add(new IcsWeatherToolbarContributor()));
        // Every model type gets the same localizer, whatever type it is asked for.
        Configure<MvcDataAnnotationsLocalizationOptions>(options =>
            options.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(WeatherResource)));
    }
}
