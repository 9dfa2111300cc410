/*
 * A dated set of tide readings for one tide code. The items are owned rows that are saved and
 * loaded with the record. AutoMapper copies them into the DTO's item list using the item map.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.Weather.Records.WeatherTideRecordItems;

namespace Zalvotia.Ics.Weather.Records.WeatherTideRecords;

public class WeatherTideRecord
{
    public Guid Id { get; set; }
    public string TideCode { get; set; } = "";
    public DateTime Date { get; set; }
    public List<WeatherTideRecordItem> Items { get; set; } = [];
}

public class WeatherTideRecordDto
{
    public Guid Id { get; set; }
    public string TideCode { get; set; } = "";
    public DateTime Date { get; set; }
    public List<WeatherTideRecordItemDto> Items { get; set; } = [];
}
