/*
 * Base for this module's Razor page models. It points L at WeatherResource and ObjectMapper at the
 * WeatherWebModule mapping context.
 */
using Zalvotia.Ics.Weather.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weather.Web.Pages;

/* Inherit your PageModel classes from this class.
 */
public abstract class WeatherPageModel : AbpPageModel
{
    protected WeatherPageModel()
    {
        LocalizationResourceType = typeof(WeatherResource);
        // Without this, ObjectMapper.Map calls in derived pages would not use the mappings tied to
        // WeatherWebModule.
        ObjectMapperContext = typeof(WeatherWebModule);
    }
}
