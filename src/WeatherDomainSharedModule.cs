/*
 * Module that embeds this assembly's files, registers the Weather localization resource on top of
 * validation texts, and maps "Weather" error codes to it.
 */
using Volo.Abp.Modularity;
using Volo.Abp.Localization;
using Volo.Abp.Validation;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.Weather.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.Validation.Localization;

namespace Zalvotia.Ics.Weather
{
    [DependsOn(
        typeof(AbpValidationModule)
    )]
    public class WeatherDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                // The embedded files must be registered so the "/Localization/Weather" JSON added
                // below can be found.
                options.FileSets.AddEmbedded<WeatherDomainSharedModule>();
            });

            Configure<AbpLocalizationOptions>(options =>
            {
                // English is the default culture, and validation messages are inherited as base
                // texts.
                options.Resources
                    .Add<WeatherResource>("en")
                    .AddBaseTypes(typeof(AbpValidationResource))
                    .AddVirtualJson("/Localization/Weather");
            });

            Configure<AbpExceptionLocalizationOptions>(options =>
            {
                // Error codes prefixed with "Weather:" are localized from WeatherResource.
                options.MapCodeNamespace("Weather", typeof(WeatherResource));
            });
        }
    }
}
