/*
 * Backs the edit-area modal. GET loads the area by Id and maps it into the form's view model. POST
 * maps the edited form back to a DTO and updates the same Id.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Zalvotia.Ics.Weather.Web.Pages.Weather.Areas.WeatherArea.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Areas.WeatherArea;

[Authorize]
public class EditModalModel : WeatherPageModel
{
    private readonly IWeatherAreaAppService _service;

    /// <summary>
    /// SupportsGet lets Id bind from the GET request that opens the modal. HiddenInput renders it
    /// into the form, so the POST sends the same Id back.
    /// </summary>
    [BindProperty(SupportsGet = true), HiddenInput]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditWeatherAreaViewModel ViewModel { get; set; }

    public EditModalModel(IWeatherAreaAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var data = await _service.GetAsync(Id);
        // This uses the WeatherAreaDto to view-model map from WeatherWebAutoMapperProfile to
        // prefill the form.
        ViewModel = ObjectMapper.Map<WeatherAreaDto, CreateEditWeatherAreaViewModel>(data);
    }
    
    public virtual async Task<IActionResult> OnPostAsync()
    {
        var updateInput = ObjectMapper.Map<CreateEditWeatherAreaViewModel, CreateUpdateWeatherAreaDto>(ViewModel);
        // If Id failed to bind it stays Guid.Empty, and that empty Guid is what UpdateAsync
        // receives.
        await _service.UpdateAsync(Id,updateInput);
        return NoContent();
    }
}
