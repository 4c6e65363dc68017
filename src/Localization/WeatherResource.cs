/*
 * Marker type naming the "Weather" localization resource; it has no members.
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.Weather.Localization
{
    [LocalizationResourceName("Weather")]
    public class WeatherResource
    {
    }
}
