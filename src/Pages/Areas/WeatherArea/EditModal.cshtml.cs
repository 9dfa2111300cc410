/*
 * Edits one weather area: a GET loads it by Id into the view model, and a POST maps the edited
 * view model to a DTO and updates that Id through the area service.
 */
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Areas.Dtos;
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Weather.Web.Pages.Areas.WeatherArea.ViewModels;

namespace Zalvotia.Ics.Weather.Web.Pages.Areas.WeatherArea
{
    [Authorize]
    public class EditModalModel : WeatherPageModel
    {
        /// <summary>
        /// SupportsGet lets Id bind on GET requests as well as posts, so OnGetAsync can load the
        /// area, and HiddenInput carries the same Id back in the form for the post.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditWeatherAreaViewModel ViewModel { get; set; }

        private readonly IWeatherAreaAppService _service;

        public EditModalModel(IWeatherAreaAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<WeatherAreaDto, CreateEditWeatherAreaViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditWeatherAreaViewModel, CreateUpdateWeatherAreaDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
