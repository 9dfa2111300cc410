/*
 * Declares the AutoMapper maps used by the area modals: DTO to form for edit loading, and form to
 * DTO for create and update.
 */
using AutoMapper;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Zalvotia.Ics.Weather.Web.Pages.Weather.Areas.WeatherArea.ViewModels;

namespace Zalvotia.Ics.Weather.Web;

public class WeatherWebAutoMapperProfile : Profile
{
    public WeatherWebAutoMapperProfile()
    {
        CreateMap<WeatherAreaDto,CreateEditWeatherAreaViewModel>();
        // AutoMapper copies members by matching names, such as Name to Name and Code to Code.
        CreateMap<CreateEditWeatherAreaViewModel,CreateUpdateWeatherAreaDto>();
    }
}
