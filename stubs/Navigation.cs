// Stand-in for Volo.Abp.UI.Navigation and the theme's toolbars, which no registry here serves: menus and
// toolbars built by the contributors listed in their options; a permission is granted when the signed-in
// principal holds a "Permission" claim of that name.
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation
{
    public static class StandardMenus
    {
        public const string Main = "Main";
    }

    public class ApplicationMenu(string name)
    {
        public string Name => name;
        public List<ApplicationMenuItem> Items { get; } = [];
        public void AddItem(ApplicationMenuItem item) => Items.Add(item);
    }

    /// <summary>
    /// Derives from ApplicationMenu here so it can hold child items. In ABP the two are separate
    /// classes.
    /// </summary>
    public class ApplicationMenuItem(string name, string displayName, string? url = null, string? icon = null, int order = 1000)
        : ApplicationMenu(name)
    {
        public string DisplayName => displayName;
        public string? Url => url;
        public string? Icon => icon;
        public int Order => order;
    }

    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        public ApplicationMenu Menu => menu;

        public IStringLocalizer GetLocalizer<T>() => serviceProvider.GetRequiredService<IStringLocalizer<T>>();

        public Task<bool> IsGrantedAsync(string name) => Task.FromResult(
            serviceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext?.User.HasClaim("Permission", name) == true);
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = [];
    }

    public interface IMenuManager
    {
        Task<ApplicationMenu> GetAsync(string name);
    }

    public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : IMenuManager, ITransientDependency
    {
        /// <summary>
        /// Items come back in the order the contributors added them. ABP's MenuManager also sorts
        /// menu items by Order, which this stub ignores.
        /// </summary>
        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            foreach (var contributor in options.Value.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(new MenuConfigurationContext(menu, serviceProvider));
            }
            return menu;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared.Toolbars
{
    public interface IToolbarContributor
    {
        Task ConfigureToolbarAsync(IToolbarConfigurationContext context);
    }

    public interface IToolbarConfigurationContext
    {
        Toolbar Toolbar { get; }
        IServiceProvider ServiceProvider { get; }
    }

    public record ToolbarConfigurationContext(Toolbar Toolbar, IServiceProvider ServiceProvider) : IToolbarConfigurationContext;

    public class Toolbar(string name)
    {
        public string Name => name;
        public List<ToolbarItem> Items { get; } = [];
    }

    public class ToolbarItem(Type componentType)
    {
        public Type ComponentType => componentType;
    }

    public class AbpToolbarOptions
    {
        public List<IToolbarContributor> Contributors { get; } = [];
    }

    public interface IToolbarManager
    {
        Task<Toolbar> GetAsync(string name);
    }

    public class ToolbarManager(IOptions<AbpToolbarOptions> options, IServiceProvider serviceProvider) : IToolbarManager, ITransientDependency
    {
        public async Task<Toolbar> GetAsync(string name)
        {
            var toolbar = new Toolbar(name);
            foreach (var contributor in options.Value.Contributors)
            {
                await contributor.ConfigureToolbarAsync(new ToolbarConfigurationContext(toolbar, serviceProvider));
            }
            return toolbar;
        }
    }
}
