/*
 * One track point of a typhoon: its time, latitude, longitude and wind speed. It is owned by its
 * record and has an identical API copy.
 */
using System;

namespace Zalvotia.Ics.Weather.Records.WeatherTyphoonRecordItems;

public class WeatherTyphoonRecordItem
{
    public DateTime Time { get; set; }
    public double Lat { get; set; }
    public double Lon { get; set; }
    public double WindSpeed { get; set; }
}

public class WeatherTyphoonRecordItemDto
{
    public DateTime Time { get; set; }
    public double Lat { get; set; }
    public double Lon { get; set; }
    public double WindSpeed { get; set; }
}
