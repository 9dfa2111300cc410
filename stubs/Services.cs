// Stand-in for Volo.Abp.Features, Volo.Abp.Users, Volo.Abp.Data and Volo.Abp.Application.Dtos, which no
// registry here serves: features read from configuration "Features:<name>", the current user from the
// request's principal, extra properties as a dictionary, and the list result DTO.
using System.Globalization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Features
{
    public interface IFeatureChecker
    {
        Task<bool> IsEnabledAsync(string name);
    }

    public class ConfigurationFeatureChecker(IConfiguration configuration) : IFeatureChecker, ITransientDependency
    {
        public Task<bool> IsEnabledAsync(string name) => Task.FromResult(configuration.GetValue<bool>("Features:" + name));
    }
}

namespace Volo.Abp.Users
{
    public interface ICurrentUser
    {
        bool IsAuthenticated { get; }
    }

    public class CurrentUser(IHttpContextAccessor httpContextAccessor) : ICurrentUser, ITransientDependency
    {
        public bool IsAuthenticated => httpContextAccessor.HttpContext?.User.Identity?.IsAuthenticated == true;
    }
}

namespace Volo.Abp.Data
{
    public interface IHasExtraProperties
    {
        Dictionary<string, object?> ExtraProperties { get; }
    }

    public static class HasExtraPropertiesExtensions
    {
        public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue) =>
            source.ExtraProperties.TryGetValue(name, out var value) && value != null
                ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)
                : defaultValue;
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>(IReadOnlyList<T> items)
    {
        public IReadOnlyList<T> Items { get; } = items;
    }
}
