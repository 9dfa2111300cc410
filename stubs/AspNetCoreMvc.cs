// Stand-in for Volo.Abp.AspNetCore.Mvc and its UI packages, which no registry here serves: the base view
// component and page model, the Widget attribute, and a module that sets up MVC, localization, the
// stand-in services and the module assemblies' embedded scripts and styles.
using AutoMapper;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc
{
    /// <summary>
    /// Empty in this stub. ABP's AbpViewComponent also provides helpers such as an object mapper
    /// and localizer.
    /// </summary>
    public abstract class AbpViewComponent : ViewComponent { }

    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddHttpContextAccessor();
            context.Services.AddLocalization();
            context.Services.AddMvc().AddViewLocalization().AddDataAnnotationsLocalization();
            context.Services.AddTransient<IStartupFilter, ModuleFilesStartupFilter>();
        }
    }

    public class ModuleFilesStartupFilter(IModuleContainer modules) : IStartupFilter
    {
        public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next) => app =>
        {
            var providers = modules.Modules.Select(m => new EmbeddedFileProvider(m.Assembly)).ToArray();
            app.UseStaticFiles(new StaticFileOptions { FileProvider = new CompositeFileProvider(providers) });
            next(app);
        };
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public bool AutoInitialize { get; set; }
        public string[] ScriptFiles { get; set; } = [];
        public string[] StyleFiles { get; set; } = [];
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        /// <summary>
        /// Nothing in this stub reads these two. In ABP, LocalizationResourceType picks the
        /// resource behind L, and ObjectMapperContext picks the module's mapper.
        /// </summary>
        protected Type? LocalizationResourceType { get; set; }
        protected Type? ObjectMapperContext { get; set; }
        protected IObjectMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IObjectMapper>();
        protected NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }

    public class AutoMapperObjectMapper(IModuleContainer modules) : IObjectMapper, ISingletonDependency
    {
        private readonly IMapper _mapper = new MapperConfiguration(
            c => c.AddMaps(modules.Modules.Select(m => m.Assembly))).CreateMapper();

        public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TSource, TDestination>(source);

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) =>
            _mapper.Map(source, destination);
    }
}
