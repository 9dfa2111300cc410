/*
 * Gives the tide record page its default filter range, running from one month ago through the last
 * second of today.
 */
using System;
using AutoMapper;
using Zalvotia.Ics.Weather.Records.WeatherNowRecords;
using Zalvotia.Ics.Weather.Records.WeatherTideRecordItems;
using Zalvotia.Ics.Weather.Records.WeatherTideRecords;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Records.WeatherTideRecord;

[Authorize]
public class IndexModel : WeatherPageModel
{
    public DateTime FilterStartTime { get; set; }
    
    public DateTime FilterEndTime { get; set; }

    public virtual async Task OnGetAsync()
    {
        // Start is local midnight one month back, clamped to the month's last day if needed. End
        // is tomorrow's midnight minus one second.
        FilterStartTime = DateTime.Today.AddMonths(-1);
        FilterEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);
        
        await Task.CompletedTask;
    }
}
