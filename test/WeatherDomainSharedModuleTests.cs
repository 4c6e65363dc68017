/*
 * Builds an ABP application from the Weather shared module for each test and checks its wiring
 * through the resolved services. The tests cover three things: the Weather localization resource
 * is embedded as JSON and falls back on the validation resource, the "Weather" error-code
 * namespace maps to that resource, and the tide event record survives System.Text.Json
 * serialization.
 */
using System;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.VirtualFileSystem;
using Xunit;
using Zalvotia.Ics.Weather.Localization;
using Zalvotia.Ics.Weather.Records.Dtos;

namespace Zalvotia.Ics.Weather
{
    public class WeatherDomainSharedModuleTests
    {
        private readonly IServiceProvider _services;

        public WeatherDomainSharedModuleTests()
        {
            // xUnit creates a new class instance per test, so each test gets its own initialized
            // application and service provider.
            var application = AbpApplicationFactory.Create<WeatherDomainSharedModule>();
            application.Initialize();
            _services = application.ServiceProvider;
        }

        [Fact]
        public void Weather_resource_is_embedded_and_falls_back_on_the_validation_resource()
        {
            var localizer = _services.GetRequiredService<IStringLocalizer<WeatherResource>>();
            // The argument goes through string.Format, so {0} in the found text becomes Name.
            Assert.Equal("The Name field is required.", localizer["The {0} field is required.", "Name"].Value);
            Assert.True(localizer["Unknown"].ResourceNotFound);
            var fileSets = _services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
            Assert.Contains(fileSets, fileSet => fileSet.GetFileInfo("/Localization/Weather/en.json").Exists);
        }

        [Fact]
        public void Weather_error_codes_resolve_through_the_weather_resource()
        {
            var options = _services.GetRequiredService<IOptions<AbpExceptionLocalizationOptions>>().Value;
            var resourceType = options.ErrorCodeNamespaceMappings["Weather"];
            Assert.Equal(typeof(WeatherResource), resourceType);
            var localizer = _services.GetRequiredService<IStringLocalizerFactory>().Create(resourceType);
            Assert.False(localizer["The {0} field is required."].ResourceNotFound);
        }

        [Fact]
        public void Tide_record_survives_a_json_round_trip()
        {
            var record = new WeatherTideRecordEto { AreaId = Guid.NewGuid(), TideTable = [["03:12", "4.1"]], TideHourly = [2.5, 3.1] };
            // Assert.Equivalent compares by members, so the nested tide table and the hourly array
            // pass when their contents match, even though deserialization creates new instances.
            Assert.Equivalent(record, JsonSerializer.Deserialize<WeatherTideRecordEto>(JsonSerializer.Serialize(record)));
        }
    }
}
