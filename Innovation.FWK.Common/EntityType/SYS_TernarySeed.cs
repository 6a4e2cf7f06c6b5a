using Innovation.FWK.Common.Attributes;
using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.Enums;
using System;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.EntityType
{
    /// <summary>
    /// 三元耗材编号种子
    /// </summary>
    [Serializable]
    [DataContract]
    public class SYS_TernarySeed : EntityBase
    {
        /// <summary>
        /// 参数一
        /// </summary>
        [DataMember]
        [DBField]
        public string Arg1 { get; set; }

        /// <summary>
        /// 参数二
        /// </summary>
        [DataMember]
        [DBField]
        public string Arg2 { get; set; }

        /// <summary>
        /// 参数三
        /// </summary>
        [DataMember]
        [DBField]
        public string Arg3 { get; set; }

        /// <summary>
        /// 种子值
        /// </summary>
        [DataMember]
        [DBField]
        public int Seed { get; set; }
    }
}
