/*
 * Reads current-weather observations in two ways, and both return the newest first. One query
 * filters by an inclusive time range. The other folds every reading of a location, or of all
 * locations, into one row per calendar day.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Weather.Records.WeatherNowRecords;

public interface IWeatherNowRecordAppService
{
    Task<ListResultDto<WeatherNowRecordDto>> GetListAsync(GetWeatherRecordListInput input);
    Task<ListResultDto<WeatherNowDailyDto>> GetDailyListAsync(string? location);
}

public class WeatherNowRecordAppService(WeatherDbContext db, IObjectMapper objectMapper) : IWeatherNowRecordAppService, ITransientDependency
{
    public async Task<ListResultDto<WeatherNowRecordDto>> GetListAsync(GetWeatherRecordListInput input)
    {
        var records = await db.WeatherNowRecords
            .Where(r => r.ObsTime >= input.StartTime && r.ObsTime <= input.EndTime)
            .OrderByDescending(r => r.ObsTime).ToListAsync();
        return new(objectMapper.Map<List<WeatherNowRecord>, List<WeatherNowRecordDto>>(records));
    }

    public async Task<ListResultDto<WeatherNowDailyDto>> GetDailyListAsync(string? location)
    {
        // The location filter runs in the database, with no date bound, so every reading for that
        // location is loaded. Grouping by day then happens in memory.
        var records = await db.WeatherNowRecords
            .Where(r => string.IsNullOrEmpty(location) || r.Location == location).ToListAsync();
        // For location A on Dec 1, readings of 18 at 08:00 and 24 at 14:00 give 24/18 with the
        // 14:00 text. Days are ordered newest first.
        return new(records.GroupBy(r => r.ObsTime.Date).OrderByDescending(day => day.Key).Select(day =>
        {
            // Every group holds at least one reading, so MaxBy never yields null here. The latest
            // reading supplies the icon and text.
            var latest = day.MaxBy(r => r.ObsTime)!;
            return new WeatherNowDailyDto
            {
                Day = day.Key, TempMax = day.Max(r => r.Temp), TempMin = day.Min(r => r.Temp), Icon = latest.Icon, Text = latest.Text
            };
        }).ToList());
    }
}
