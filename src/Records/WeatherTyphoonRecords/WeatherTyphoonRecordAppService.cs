/*
 * The two public queries differ only in their filter: one uses a StartTime range, the other the
 * active flag. Both pass an unexecuted query to ListAsync. ListAsync adds newest-first ordering,
 * runs the query and maps the rows, owned items included.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Weather.Records.WeatherTyphoonRecords;

public interface IWeatherTyphoonRecordAppService
{
    Task<ListResultDto<WeatherTyphoonRecordDto>> GetListAsync(GetWeatherRecordListInput input);
    Task<ListResultDto<WeatherTyphoonRecordDto>> GetActiveListAsync();
}

public class WeatherTyphoonRecordAppService(WeatherDbContext db, IObjectMapper objectMapper) : IWeatherTyphoonRecordAppService, ITransientDependency
{
    public Task<ListResultDto<WeatherTyphoonRecordDto>> GetListAsync(GetWeatherRecordListInput input) =>
        ListAsync(db.WeatherTyphoonRecords.Where(r => r.StartTime >= input.StartTime && r.StartTime <= input.EndTime));

    public Task<ListResultDto<WeatherTyphoonRecordDto>> GetActiveListAsync() =>
        ListAsync(db.WeatherTyphoonRecords.Where(r => r.IsActive));

    /// <summary>
    /// Taking an IQueryable keeps the caller's filter inside the database query. Both lists sort by
    /// StartTime, newest first.
    /// </summary>
    private async Task<ListResultDto<WeatherTyphoonRecordDto>> ListAsync(IQueryable<WeatherTyphoonRecord> query) =>
        new(objectMapper.Map<List<WeatherTyphoonRecord>, List<WeatherTyphoonRecordDto>>(
            await query.OrderByDescending(r => r.StartTime).ToListAsync()));
}
