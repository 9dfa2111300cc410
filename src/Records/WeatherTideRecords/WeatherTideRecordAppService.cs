/*
 * Lists tide records whose Date lies in the inclusive range, newest first. The owned items load
 * with their parent without an Include.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Weather.Records.WeatherTideRecords;

public interface IWeatherTideRecordAppService
{
    Task<ListResultDto<WeatherTideRecordDto>> GetListAsync(GetWeatherRecordListInput input);
}

public class WeatherTideRecordAppService(WeatherDbContext db, IObjectMapper objectMapper) : IWeatherTideRecordAppService, ITransientDependency
{
    public async Task<ListResultDto<WeatherTideRecordDto>> GetListAsync(GetWeatherRecordListInput input)
    {
        // Date is compared with its time part. A record dated Dec 10 00:00 matches an EndTime of
        // Dec 10 23:59:59, but a StartTime of Dec 10 06:00 leaves it out.
        var records = await db.WeatherTideRecords
            .Where(r => r.Date >= input.StartTime && r.Date <= input.EndTime)
            .OrderByDescending(r => r.Date).ToListAsync();
        return new(objectMapper.Map<List<WeatherTideRecord>, List<WeatherTideRecordDto>>(records));
    }
}
