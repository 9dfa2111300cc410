/*
 * Sets the warning record page's default filter window: local midnight one month back through
 * 23:59:59 today. The two fields carry Display names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AutoMapper;
using Zalvotia.Ics.Weather.Records.WeatherNowRecords;
using Zalvotia.Ics.Weather.Records.WeatherTideRecordItems;
using Zalvotia.Ics.Weather.Records.WeatherTideRecords;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecordItems;
using Zalvotia.Ics.Weather.Records.WeatherWarningRecords;
using Zalvotia.Ics.Weather.Records.WeatherTyphoonRecords;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Records.WeatherWarningRecord;

[Authorize]
public class IndexModel : WeatherPageModel
{
    [Display(Name = "FilterStartTime")]
    public DateTime FilterStartTime { get; set; } 
    
    [Display(Name = "FilterEndTime")]
    public DateTime FilterEndTime { get; set; } 

    public virtual async Task OnGetAsync()
    {

        // For a day number the previous month lacks, AddMonths(-1) returns that month's last day,
        // not an overflow into the next month.
        FilterStartTime = DateTime.Today.AddMonths(-1);
        // Subtracting one second from tomorrow's midnight yields the last whole second of today,
        // so records timestamped anywhere today fall inside the range.
        FilterEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);
        
        await Task.CompletedTask;
    }
}
