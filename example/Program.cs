/*
 * Starts the Weather shared module and prints each command-line argument's text from the Weather
 * localization resource.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Zalvotia.Ics.Weather;
using Zalvotia.Ics.Weather.Localization;

using var application = AbpApplicationFactory.Create<WeatherDomainSharedModule>();
application.Initialize();
var localizer = application.ServiceProvider.GetRequiredService<IStringLocalizer<WeatherResource>>();
foreach (var name in args)
{
    var text = localizer[name];
    // A missing key gives ResourceNotFound rather than null.
    Console.WriteLine(text.ResourceNotFound ? $"{name} -> not held by the Weather resource" : $"{name} -> {text.Value}");
}
