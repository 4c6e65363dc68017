/*
 * Serializable record of one weather warning for an area and tenant, holding the issuer, time
 * window, severity, type and text of the warning.
 */
using System;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Weather.Records.Etos
{
	[Serializable]
	public class WeatherWarningRecordEto : IMultiTenant
	{
        /// <summary>
        /// Id is this record's own Guid, while SrcId holds the warning's identifier as a string, so
        /// several records can carry the same warning.
        /// </summary>
        public Guid Id { get; set; }
        public Guid? TenantId { get; set; }
        public Guid AreaId { get; set; }
        /// <summary>
        /// ServerTime is separate from UpdateTime and PubTime, which come with the warning itself.
        /// </summary>
        public DateTime ServerTime { get; set; }
        //更新时间
        public DateTime UpdateTime { get; set; }
        //当前预警唯一ID
        public string SrcId { get; set; }
        //预警发布单位
        public string Sender { get; set; }
        //预警发布时间
        public DateTime PubTime { get; set; }
        //预警标题
        public string Title { get; set; }
        //预警生效时间
        public DateTime StartTime { get; set; }
        //预警失效时间
        public DateTime EndTime { get; set; }
        //预警状态
        public string Status { get; set; }
        //预警等级
        public string Severity { get; set; }
        //预警等级颜色
        public string SeverityColor { get; set; }
        //预警类型ID
        public string Type { get; set; }
        //预警类型名称
        public string TypeName { get; set; }
        //预警影响程度
        public string Urgency { get; set; }
        //预警确定性
        public string Certainty { get; set; }
        //预警详细文字描述
        public string Text { get; set; }
        //相关预警ID列表
        public string Related { get; set; }
    }
}
