/*
 * Serves the weather area index page only to authenticated users, and its GET handler does no work
 * of its own.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;

namespace Zalvotia.Ics.Weather.Web.Pages.Areas.WeatherArea
{
    [Authorize]
    public class IndexModel : WeatherPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
