using System;

namespace Zalvotia.Ics.Gas.Clients
{
    /// <summary>
    /// Client payload; AlarmSettingId is null when no alarm setting is linked, and TenantId is null
    /// for the host.
    /// </summary>
    public class GasClientEto
    {
        /// <summary>
        /// Client标识
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 租户标识
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 客户端编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 客户端名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 报警项配置标识
        /// 引用:AlarmSettingEto.Id
        /// </summary>
        public Guid? AlarmSettingId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
