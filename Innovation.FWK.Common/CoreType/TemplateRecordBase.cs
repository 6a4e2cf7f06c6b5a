using Innovation.FWK.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 模板项记录
    /// </summary>
    [Serializable]
    [DataContract]
    public class TemplateRecordBase : EntityBase
    {
        /// <summary>
        /// 记录编号
        /// </summary>
        [DataMember]
        [DBField(Enums.DBFieldType.PrimaryKey,Enums.DBKeyType.Automatic)]
        public Int32 RecordId { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [DataMember]
        [DBField]
        public DateTime RecordDate { get; set; }

        /// <summary>
        /// 模板编号
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 TemplateId { get; set; }
    }
}
