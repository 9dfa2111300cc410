/*
 * Serves the area list page, and its GET handler loads no data and returns at once.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Areas.WeatherArea;

[Authorize]
public class IndexModel : WeatherPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
