/*
 * Backs the real-time typhoon page with an empty GET handler. It derives from PageModel directly,
 * so it doesn't get WeatherPageModel's localization resource and mapper context.
 */
using AutoMapper;
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Zalvotia.Ics.Weather.Web.Pages.Weather.Areas.WeatherArea.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Typhoon.RealTime;

public class IndexModel : PageModel
{
    public void OnGet()
    {
    }
}
