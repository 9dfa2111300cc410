/*
 * Prepares the weather home page by loading every area into a select list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Zalvotia.Ics.Weather.Web.Pages.Weather.Areas.WeatherArea.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Home;

[Authorize]
public class IndexModel : WeatherPageModel
{
    private readonly IWeatherAreaAppService _areaService;

    [BindProperty]
    public List<SelectListItem> AreaList { get; set; }

    /// <summary>
    /// It has no handler assignment, so unless bound from a request it holds Guid.Empty.
    /// </summary>
    [BindProperty]
    public Guid FilterAreaId { get; set; }

    public IndexModel(IWeatherAreaAppService areaService)
    {
        _areaService = areaService;
    }

    public virtual async Task OnGetAsync()
    {
        var areaList = await _areaService.GetAllListAsync();
        // Each option shows the area name and carries its Id as a string. Two areas "A" and "B"
        // become two options, with text "A" or "B" and their Guid text as the value.
        AreaList = areaList.Items
            .Select(item =>
                new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
    }
}
