/*
 * Form model shared by the create and edit area modals, mapped in both directions by
 * WeatherWebAutoMapperProfile.
 */
using System.ComponentModel.DataAnnotations;

        namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Areas.WeatherArea.ViewModels;

public class CreateEditWeatherAreaViewModel
{
        /// <summary>
        /// Name is declared without "?", unlike the other four strings, which are declared
        /// nullable.
        /// </summary>
        [Display(Name = "WeatherAreaName")]
        public string Name { get; set; }

        [Display(Name = "WeatherAreaCode")] 
        public string? Code { get; set; }

        [Display(Name = "WeatherAreaTideCode")]
        public string? TideCode { get; set; }

        [Display(Name = "WeatherAreaLocation")]
        public string? Location { get; set; }

        [Display(Name = "WeatherAreaRemark")] 
        public string? Remark { get; set; }
}
