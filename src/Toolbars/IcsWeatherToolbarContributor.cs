/*
 * Puts the weather toolbar component first on the main toolbar. This happens only for signed-in
 * users and only when the "Ics.Weather.ShowToolbar" feature is enabled.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Weather.Web.Components.IcsWeatherToolbar;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Toolbars;
using Volo.Abp.Features;
using Volo.Abp.Users;

        namespace Zalvotia.Ics.Weather.Web.Toolbars;

public class IcsWeatherToolbarContributor : IToolbarContributor
{
    public virtual async Task ConfigureToolbarAsync(IToolbarConfigurationContext context)
    {
        if (context.Toolbar.Name != "Main")
        {
            return;
        }

        // The feature check runs only after authentication passes, so anonymous requests never
        // query the feature checker.
        if (context.ServiceProvider.GetRequiredService<ICurrentUser>().IsAuthenticated)
        {
            var featureChecker = context.ServiceProvider.GetRequiredService<IFeatureChecker>();

            var isEnabled = await featureChecker.IsEnabledAsync("Ics.Weather.ShowToolbar");
            if (isEnabled)
            {
                // Inserting at index 0 places the weather item ahead of items already on the
                // toolbar.
                context.Toolbar.Items.Insert(0, new ToolbarItem(typeof(IcsWeatherToolbarViewComponent)));
            }
        }
    }
}
