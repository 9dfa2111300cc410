/*
 * Lists warnings published within a time range, newest first. It also finds the single newest
 * warning, either for one area or across all areas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Weather.Records.WeatherWarningRecords;

public interface IWeatherWarningRecordAppService
{
    Task<ListResultDto<WeatherWarningRecordDto>> GetListAsync(GetWeatherRecordListInput input);
    Task<WeatherWarningRecordDto?> GetLatestAsync(Guid? areaId);
}

public class WeatherWarningRecordAppService(WeatherDbContext db, IObjectMapper objectMapper) : IWeatherWarningRecordAppService, ITransientDependency
{
    public async Task<ListResultDto<WeatherWarningRecordDto>> GetListAsync(GetWeatherRecordListInput input)
    {
        var records = await db.WeatherWarningRecords
            .Where(r => r.PubTime >= input.StartTime && r.PubTime <= input.EndTime)
            .OrderByDescending(r => r.PubTime).ToListAsync();
        return new(objectMapper.Map<List<WeatherWarningRecord>, List<WeatherWarningRecordDto>>(records));
    }

    public async Task<WeatherWarningRecordDto?> GetLatestAsync(Guid? areaId)
    {
        // A null areaId turns the filter off. With Fog in area X on Dec 1, Old in X on Nov 30 and
        // Gale in Y on Dec 10, asking for X gives Fog and null gives Gale.
        var record = await db.WeatherWarningRecords
            .Where(r => areaId == null || r.AreaId == areaId)
            .OrderByDescending(r => r.PubTime).FirstOrDefaultAsync();
        // When nothing matches, record is null and AutoMapper maps it to null, so the caller
        // receives no warning rather than an exception.
        return objectMapper.Map<WeatherWarningRecord?, WeatherWarningRecordDto?>(record);
    }
}
