/*
 * Exposes the app services over HTTP under api/weather, with one controller per service and one
 * action per method, and no logic of their own. [ApiController] binds the POST and PUT DTOs from
 * the JSON body. Record lists take their time range from the query string through [FromQuery].
 * Results go out as camel-case JSON.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Zalvotia.Ics.Weather.Records;
using Zalvotia.Ics.Weather.Records.WeatherNowRecords;
using Zalvotia.Ics.Weather.Records.WeatherTideRecords;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecords;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecords;

namespace Zalvotia.Ics.Weather.Web.Controllers;

[ApiController, Route("api/weather/weather-area")]
public class WeatherAreaController(IWeatherAreaAppService service) : ControllerBase
{
    /// <summary>
    /// An unknown id makes the service's SingleAsync throw, so the request fails with an unhandled
    /// exception instead of a 404.
    /// </summary>
    [HttpGet("{id}")]
    public Task<WeatherAreaDto> GetAsync(Guid id) => service.GetAsync(id);

    [HttpGet]
    public Task<ListResultDto<WeatherAreaDto>> GetAllListAsync() => service.GetAllListAsync();

    [HttpPost]
    public Task<WeatherAreaDto> CreateAsync(CreateUpdateWeatherAreaDto input) => service.CreateAsync(input);

    [HttpPut("{id}")]
    public Task<WeatherAreaDto> UpdateAsync(Guid id, CreateUpdateWeatherAreaDto input) => service.UpdateAsync(id, input);
}

[ApiController, Route("api/weather/weather-now-record")]
public class WeatherNowRecordController(IWeatherNowRecordAppService service) : ControllerBase
{
    /// <summary>
    /// Expects ?StartTime=2026-12-01T00:00:00&amp;EndTime=2026-12-10T23:59:59. An omitted value
    /// stays DateTime.MinValue, so leaving out EndTime matches nothing later than that.
    /// </summary>
    [HttpGet]
    public Task<ListResultDto<WeatherNowRecordDto>> GetListAsync([FromQuery] GetWeatherRecordListInput input) => service.GetListAsync(input);

    /// <summary>
    /// A missing or empty location summarizes readings from all locations together.
    /// </summary>
    [HttpGet("daily")]
    public Task<ListResultDto<WeatherNowDailyDto>> GetDailyListAsync(string? location) => service.GetDailyListAsync(location);
}

[ApiController, Route("api/weather/weather-tide-record")]
public class WeatherTideRecordController(IWeatherTideRecordAppService service) : ControllerBase
{
    [HttpGet]
    public Task<ListResultDto<WeatherTideRecordDto>> GetListAsync([FromQuery] GetWeatherRecordListInput input) => service.GetListAsync(input);
}

[ApiController, Route("api/weather/weather-warning-record")]
public class WeatherWarningRecordController(IWeatherWarningRecordAppService service) : ControllerBase
{
    [HttpGet]
    public Task<ListResultDto<WeatherWarningRecordDto>> GetListAsync([FromQuery] GetWeatherRecordListInput input) => service.GetListAsync(input);

    /// <summary>
    /// An empty or absent areaId binds as null and asks for the newest warning of any area. When no
    /// warning matches, the null result is sent as a response with no body.
    /// </summary>
    [HttpGet("latest")]
    public Task<WeatherWarningRecordDto?> GetLatestAsync(Guid? areaId) => service.GetLatestAsync(areaId);
}

[ApiController, Route("api/weather/weather-typhoon-record")]
public class WeatherTyphoonRecordController(IWeatherTyphoonRecordAppService service) : ControllerBase
{
    [HttpGet]
    public Task<ListResultDto<WeatherTyphoonRecordDto>> GetListAsync([FromQuery] GetWeatherRecordListInput input) => service.GetListAsync(input);

    /// <summary>
    /// Takes no time range: every typhoon flagged active is listed.
    /// </summary>
    [HttpGet("active")]
    public Task<ListResultDto<WeatherTyphoonRecordDto>> GetActiveListAsync() => service.GetActiveListAsync();
}
