/*
 * Creates a weather area from a posted form by mapping the bound view model to a DTO and passing
 * it to the injected area service.
 */
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Areas.Dtos;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Weather.Web.Pages.Areas.WeatherArea.ViewModels;

namespace Zalvotia.Ics.Weather.Web.Pages.Areas.WeatherArea
{
    [Authorize]
    public class CreateModalModel : WeatherPageModel
    {
        [BindProperty]
        public CreateEditWeatherAreaViewModel ViewModel { get; set; }

        private readonly IWeatherAreaAppService _service;

        public CreateModalModel(IWeatherAreaAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // ViewModel is filled from the posted form by model binding, because it carries
            // BindProperty.
            var dto = ObjectMapper.Map<CreateEditWeatherAreaViewModel, CreateUpdateWeatherAreaDto>(ViewModel);
            await _service.CreateAsync(dto);
            // Answers 204 with no body, so the page is not rendered again after a create.
            return NoContent();
        }
    }
}
