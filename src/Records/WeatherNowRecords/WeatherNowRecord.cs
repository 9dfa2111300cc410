/*
 * Current-weather observations come in three shapes: the stored row, its identical API copy, and a
 * per-day summary. The service computes the summary rather than mapping it. Readings are grouped
 * into days by the date part of ObsTime.
 */
using System;

namespace Zalvotia.Ics.Weather.Records.WeatherNowRecords;

public class WeatherNowRecord
{
    public Guid Id { get; set; }
    public string Location { get; set; } = "";
    public DateTime ObsTime { get; set; }
    public double Temp { get; set; }
    public string Text { get; set; } = "";
    public string Icon { get; set; } = "";
}

public class WeatherNowRecordDto
{
    public Guid Id { get; set; }
    public string Location { get; set; } = "";
    public DateTime ObsTime { get; set; }
    public double Temp { get; set; }
    public string Text { get; set; } = "";
    public string Icon { get; set; } = "";
}

public class WeatherNowDailyDto
{
    public DateTime Day { get; set; }
    public double TempMax { get; set; }
    public double TempMin { get; set; }
    public string Icon { get; set; } = "";
    public string Text { get; set; } = "";
}
