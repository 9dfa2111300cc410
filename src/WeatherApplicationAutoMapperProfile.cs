/*
 * Declares the AutoMapper maps used by the object mapper. Each map pairs classes whose members
 * share names, so none needs member rules. The item maps are needed for the nested Items lists to
 * convert, and a new DTO without a CreateMap makes Map throw.
 */
using AutoMapper;
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Zalvotia.Ics.Weather.Records.WeatherNowRecords;
using Zalvotia.Ics.Weather.Records.WeatherTideRecordItems;
using Zalvotia.Ics.Weather.Records.WeatherTideRecords;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecordItems;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecords;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecordItems;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecords;

namespace Zalvotia.Ics.Weather;

public class WeatherApplicationAutoMapperProfile : Profile
{
    public WeatherApplicationAutoMapperProfile()
    {
        CreateMap<WeatherArea, WeatherAreaDto>();
        // This is the only map from a DTO to an entity. It serves both creating a new area and
        // overwriting a tracked one in place.
        CreateMap<CreateUpdateWeatherAreaDto, WeatherArea>();
        CreateMap<WeatherNowRecord, WeatherNowRecordDto>();
        CreateMap<WeatherTideRecord, WeatherTideRecordDto>();
        CreateMap<WeatherTideRecordItem, WeatherTideRecordItemDto>();
        CreateMap<WeatherWarningRecord, WeatherWarningRecordDto>();
        CreateMap<WeatherWarningRecordItem, WeatherWarningRecordItemDto>();
        CreateMap<WeatherTyphoonRecord, WeatherTyphoonRecordDto>();
        CreateMap<WeatherTyphoonRecordItem, WeatherTyphoonRecordItemDto>();
    }
}
