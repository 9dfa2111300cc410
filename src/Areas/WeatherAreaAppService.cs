/*
 * Creates, reads, lists and updates areas; there is no delete. Reads go straight to the
 * WeatherAreas set. Writes map the input onto an entity and save it. Every result is mapped back
 * to WeatherAreaDto through the object mapper, which relies on the maps in the AutoMapper profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Weather.Areas.Dtos;

namespace Zalvotia.Ics.Weather.Areas;

public interface IWeatherAreaAppService
{
    Task<WeatherAreaDto> GetAsync(Guid id);
    Task<ListResultDto<WeatherAreaDto>> GetAllListAsync();
    Task<WeatherAreaDto> CreateAsync(CreateUpdateWeatherAreaDto input);
    Task<WeatherAreaDto> UpdateAsync(Guid id, CreateUpdateWeatherAreaDto input);
}

public class WeatherAreaAppService(WeatherDbContext db, IObjectMapper objectMapper) : IWeatherAreaAppService, ITransientDependency
{
    /// <summary>
    /// SingleAsync throws when no area has this id, so a missing id ends in an exception rather
    /// than null.
    /// </summary>
    public async Task<WeatherAreaDto> GetAsync(Guid id) =>
        objectMapper.Map<WeatherArea, WeatherAreaDto>(await db.WeatherAreas.SingleAsync(a => a.Id == id));

    public async Task<ListResultDto<WeatherAreaDto>> GetAllListAsync() =>
        new(objectMapper.Map<List<WeatherArea>, List<WeatherAreaDto>>(await db.WeatherAreas.OrderBy(a => a.Name).ToListAsync()));

    public async Task<WeatherAreaDto> CreateAsync(CreateUpdateWeatherAreaDto input)
    {
        // The input has no Id, so it is Guid.Empty until Add. At Add, EF Core's convention for
        // Guid keys generates one, and the returned DTO carries it.
        var area = objectMapper.Map<CreateUpdateWeatherAreaDto, WeatherArea>(input);
        db.WeatherAreas.Add(area);
        await db.SaveChangesAsync();
        return objectMapper.Map<WeatherArea, WeatherAreaDto>(area);
    }

    public async Task<WeatherAreaDto> UpdateAsync(Guid id, CreateUpdateWeatherAreaDto input)
    {
        // Copies the input onto the tracked entity in place, so SaveChanges writes the changed
        // columns. Members left null in the input overwrite stored values with null.
        var area = objectMapper.Map(input, await db.WeatherAreas.SingleAsync(a => a.Id == id));
        await db.SaveChangesAsync();
        return objectMapper.Map<WeatherArea, WeatherAreaDto>(area);
    }
}
