/*
 * Holds the height, area id and interval that the single warning widget's view receives from its
 * view component.
 */
namespace Zalvotia.Ics.Weather.Web.Components.WeatherWarningRecordSingleHomeWidget;

public class WeatherWarningRecordSingleHomeWidgetViewModel
{
    public string Height { get; set; }
    
    public string AreaId { get; set; }
    
    public int Interval { get; set; }
    
}
