/*
 * The area shape for input, and the output shape, which adds the generated Id.
 */
using System;

namespace Zalvotia.Ics.Weather.Areas.Dtos;

public class WeatherAreaDto : CreateUpdateWeatherAreaDto
{
    public Guid Id { get; set; }
}

public class CreateUpdateWeatherAreaDto
{
    public string Name { get; set; } = "";
    public string? Code { get; set; }
    public string? TideCode { get; set; }
    public string? Location { get; set; }
    public string? Remark { get; set; }
}
