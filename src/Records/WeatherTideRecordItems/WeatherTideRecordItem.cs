/*
 * One tide reading, a time and a height, owned by its record, plus its API copy.
 */
using System;

namespace Zalvotia.Ics.Weather.Records.WeatherTideRecordItems;

public class WeatherTideRecordItem
{
    public DateTime Time { get; set; }
    public double Height { get; set; }
}

public class WeatherTideRecordItemDto
{
    public DateTime Time { get; set; }
    public double Height { get; set; }
}
