/*
 * Serves the WeatherNowRecord index page only to authenticated users, and its GET handler
 * completes at once.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;

namespace Zalvotia.Ics.Weather.Web.Pages.Records.WeatherNowRecord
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
