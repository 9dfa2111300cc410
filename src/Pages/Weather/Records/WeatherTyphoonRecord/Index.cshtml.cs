/*
 * Sets the typhoon record page's default filter window. It runs from one month before today to the
 * end of today, and the Display names tag both fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AutoMapper;
using Zalvotia.Ics.Weather.Records.WeatherNowRecords;
using Zalvotia.Ics.Weather.Records.WeatherTideRecordItems;
using Zalvotia.Ics.Weather.Records.WeatherTideRecords;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecords;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecordItems;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Records.WeatherTyphoonRecord;

[Authorize]
public class IndexModel : WeatherPageModel
{
    [Display(Name = "FilterStartTime")]
    public DateTime FilterStartTime { get; set; } 
    
    [Display(Name = "FilterEndTime")]
    public DateTime FilterEndTime { get; set; } 

    public virtual async Task OnGetAsync()
    {

        // DateTime.Today carries no time part, so the start falls exactly at midnight.
        // AddMonths(-1) keeps the day number unless the earlier month is shorter.
        FilterStartTime = DateTime.Today.AddMonths(-1);
        // The end is inclusive of the whole current day: midnight tomorrow minus one second is
        // 23:59:59.
        FilterEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);
        
        await Task.CompletedTask;
    }
}
