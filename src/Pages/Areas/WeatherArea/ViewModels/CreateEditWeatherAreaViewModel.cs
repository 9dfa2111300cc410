/*
 * Holds the name, code and remark fields of the weather area create and edit forms, and the
 * Display names label those fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Weather.Web.Pages.Areas.WeatherArea.ViewModels
{
    public class CreateEditWeatherAreaViewModel
    {
        [Display(Name = "WeatherAreaName")]
        public string Name { get; set; }

        [Display(Name = "WeatherAreaCode")]
        public string Code { get; set; }

        [Display(Name = "WeatherAreaRemark")]
        public string Remark { get; set; }
    }
}
