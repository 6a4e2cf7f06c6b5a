using System;
using System.Runtime.Serialization;

using Innovation.FWK.Common.CoreType;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 业务响应基类
    /// </summary>
    [Serializable]
    [DataContract]
    public class ServiceResponseBase : EntityBase
    {
        /// <summary>
        /// 服务操作结果
        /// </summary>
        [DataMember]
        public Int32 OptResult { get; set; }        
    }
}
