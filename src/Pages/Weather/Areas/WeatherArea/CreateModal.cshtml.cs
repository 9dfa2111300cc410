/*
 * Backs the create-area modal. The posted form binds to ViewModel, is mapped to a
 * CreateUpdateWeatherAreaDto and is sent to the area application service.
 */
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

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Areas.WeatherArea;

[Authorize]
public class CreateModalModel : WeatherPageModel
{
    private readonly IWeatherAreaAppService _service;

    [BindProperty]
    public CreateEditWeatherAreaViewModel ViewModel { get; set; }

    public CreateModalModel(IWeatherAreaAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The mapping comes from WeatherWebAutoMapperProfile. ObjectMapper finds it through the
        // ObjectMapperContext that WeatherPageModel sets.
        var createInput = ObjectMapper.Map<CreateEditWeatherAreaViewModel, CreateUpdateWeatherAreaDto>(ViewModel); 
        await _service.CreateAsync(createInput);
        // A 204 response carries no body.
        return NoContent();
    }
}
