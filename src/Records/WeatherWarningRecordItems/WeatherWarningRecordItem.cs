/*
 * One warning's title, level and text, stored as an owned row of its record, with a matching API
 * copy.
 */
namespace Zalvotia.Ics.Weather.Records.WeatherWarningRecordItems;

public class WeatherWarningRecordItem
{
    public string Title { get; set; } = "";
    public string Level { get; set; } = "";
    public string Text { get; set; } = "";
}

public class WeatherWarningRecordItemDto
{
    public string Title { get; set; } = "";
    public string Level { get; set; } = "";
    public string Text { get; set; } = "";
}
