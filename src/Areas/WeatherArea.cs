/*
 * The stored area, field for field like its DTOs, so AutoMapper needs no configuration.
 */
using System;

namespace Zalvotia.Ics.Weather.Areas;

public class WeatherArea
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string? Code { get; set; }
    public string? TideCode { get; set; }
    public string? Location { get; set; }
    public string? Remark { get; set; }
}
