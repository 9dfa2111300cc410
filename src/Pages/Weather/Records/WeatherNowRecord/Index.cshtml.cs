/*
 * Sets the default filter range for the current-weather record page: from one month before today
 * to the end of today.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AutoMapper;
using Zalvotia.Ics.Weather.Records.WeatherNowRecords;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weather.Web.Pages.Weather.Records.WeatherNowRecord;

[Authorize]
public class IndexModel : WeatherPageModel
{
    [Display(Name = "FilterStartTime")]
    public DateTime FilterStartTime { get; set; } 
    
    [Display(Name = "FilterEndTime")]
    public DateTime FilterEndTime { get; set; } 

    public virtual async Task OnGetAsync()
    {
        FilterStartTime = DateTime.Today.AddMonths(-1);
        // Today is local midnight, so adding a day and taking one second gives 23:59:59 today.
        // AddMonths(-1) clamps to the previous month's last day when that month is shorter.
        FilterEndTime = DateTime.Today.AddDays(1).AddSeconds(-1);
        
        await Task.CompletedTask;
    }
}
