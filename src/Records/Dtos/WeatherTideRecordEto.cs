/*
 * Serializable tide record for one area, tenant and server time, holding the daily tide table as
 * rows of strings and the hourly values as numbers.
 */
using System;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Weather.Records.Dtos
{
	[Serializable]
	public class WeatherTideRecordEto : IMultiTenant
	{
        public Guid Id { get; set; }
        public Guid? TenantId { get; set; }
        public Guid AreaId { get; set; }
        public DateTime ServerTime { get; set; }
        //逐日预报
        public string[][] TideTable { get; set; }
        //逐小时小时预报
        public double[] TideHourly { get; set; }
    }
}
