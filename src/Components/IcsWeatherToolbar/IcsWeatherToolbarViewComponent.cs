/*
 * Renders the application's main menu as a toolbar. The view component asks the menu manager for
 * the menu named "Main" and passes the resulting ApplicationMenu to a Razor view.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Toolbars;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.Weather.Web.Components.IcsWeatherToolbar;

public class IcsWeatherToolbarViewComponent : AbpViewComponent
{
    private readonly IMenuManager _menuManager;

    public IcsWeatherToolbarViewComponent(IMenuManager menuManager)
    {
        _menuManager = menuManager;
    }

    public virtual async Task<IViewComponentResult> InvokeAsync()
    {
        ApplicationMenu menu = await _menuManager.GetAsync("Main");
        return View("~/Components/IcsWeatherToolbar/Default.cshtml", menu);
    }
}
