/*
 * Inclusive time range, both ends matched, used by every record list query.
 */
using System;

namespace Zalvotia.Ics.Weather.Records;

public class GetWeatherRecordListInput
{
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
}
