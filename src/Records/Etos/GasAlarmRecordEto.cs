using Zalvotia.Ics.Gas.Enums;
using System;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Gas.Records.Etos;

/// <summary>
/// Payload for a reading that crossed its alarm threshold; same fields as GasRecordEto plus
/// AlertValue.
/// </summary>
[Serializable]
public class GasAlarmRecordEto : IMultiTenant
{
    /// <summary>
    /// 记录id
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// 租户id    
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 服务器时间
    /// </summary>
    public DateTime ServerTime { get; set; }

    /// <summary>
    /// 表计采集时间
    /// </summary>
    public DateTime RecordTime { get; set; }

    /// <summary>
    /// 客户端Id
    /// </summary>
    public Guid ClientId { get; set; }

    /// <summary>
    /// 表计号
    /// </summary>
    public string DeviceNo { get; set; }

    /// <summary>
    /// 数据类型
    /// </summary>
    public GasDataType DataType { get; set; }

    /// <summary>
    /// 数据
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// 告警值
    /// </summary>
    public double AlertValue { get; set; }
}
