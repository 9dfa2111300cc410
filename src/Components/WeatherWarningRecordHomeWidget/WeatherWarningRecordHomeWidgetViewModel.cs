/*
 * Carries height, area id and interval from the home widget view component into its Razor view.
 */
namespace Zalvotia.Ics.Weather.Web.Components.WeatherWarningRecordHomeWidget;

public class WeatherWarningRecordHomeWidgetViewModel
{
    public string Height { get; set; }
    
    public string AreaId { get; set; }
    
    public int Interval { get; set; }
    
}
