/*
 * A typhoon with its code, name, active flag, start time and owned track points. The DTO mirrors
 * it member for member, so AutoMapper needs no configuration.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecordItems;

namespace Zalvotia.Ics.Weather.Records.WeatherTyphoonRecords;

public class WeatherTyphoonRecord
{
    public Guid Id { get; set; }
    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
    /// <summary>
    /// Only this flag, not StartTime or the track times, decides membership in the active list.
    /// </summary>
    public bool IsActive { get; set; }
    public DateTime StartTime { get; set; }
    public List<WeatherTyphoonRecordItem> Items { get; set; } = [];
}

public class WeatherTyphoonRecordDto
{
    public Guid Id { get; set; }
    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
    public bool IsActive { get; set; }
    public DateTime StartTime { get; set; }
    public List<WeatherTyphoonRecordItemDto> Items { get; set; } = [];
}
