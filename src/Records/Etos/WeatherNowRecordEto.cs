/*
 * Serializable record of one current-weather observation for an area, carrying tenant, area and
 * server time alongside the observed readings.
 */
using System;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Weather.Records.Etos
{
	/// <summary>
	/// Implementing IMultiTenant exposes TenantId, where null stands for the host side under ABP's
	/// multi-tenancy convention.
	/// </summary>
	[Serializable]
	public class WeatherNowRecordEto : IMultiTenant
	{
        public Guid Id { get; set; }
        public Guid? TenantId { get; set; }
        public Guid AreaId { get; set; }
        /// <summary>
        /// ServerTime is kept apart from ObsTime, so the time the record was taken on the server
        /// can differ from the time the observation was made.
        /// </summary>
        public DateTime ServerTime { get; set; }
        //实况观测时间
        public DateTime ObsTime { get; set; }
        //温度
        public double Temp { get; set; }
        //体感温度
        public double FeelsLike { get; set; }
        //图标ID
        public int Icon { get; set; }
        //天气状况的文字描述，包括阴晴雨雪等天气状态的描述
        public string Text { get; set; }
        //风向360角度
        public int Wind360 { get; set; }
        //风向
        public string WindDir { get; set; }
        //风力等级
        public int WindScale { get; set; }
        //风速，公里/小时
        public double WindSpeed { get; set; }
        //相对湿度，百分比数值
        public double Humidity { get; set; }
        //过去1小时降水量
        public double Precip { get; set; }
        //当前大气压强
        public double Pressure { get; set; }
        //能见度，默认单位：公里
        public double Vis { get; set; }
        //云量，百分比数值。可能为空
        public double Cloud { get; set; }
        //露点温度。可能为空
        public double Dew { get; set; }
    }
}
