/*
 * Warnings published together at PubTime. AreaId is a plain Guid value that the latest-warning
 * query filters on, and the items are owned rows loaded with the record.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecordItems;

namespace Zalvotia.Ics.Weather.Records.WeatherWarningRecords;

public class WeatherWarningRecord
{
    public Guid Id { get; set; }
    public Guid AreaId { get; set; }
    public DateTime PubTime { get; set; }
    public List<WeatherWarningRecordItem> Items { get; set; } = [];
}

public class WeatherWarningRecordDto
{
    public Guid Id { get; set; }
    public Guid AreaId { get; set; }
    public DateTime PubTime { get; set; }
    public List<WeatherWarningRecordItemDto> Items { get; set; } = [];
}
