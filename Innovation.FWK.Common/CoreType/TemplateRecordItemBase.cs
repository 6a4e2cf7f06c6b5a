using Innovation.FWK.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 模板项记录项
    /// </summary>
    [Serializable]
    [DataContract]
    public class TemplateRecordItemBase : EntityBase
    {
        /// <summary>
        /// 记录项编号
        /// </summary>
        [DataMember]
        [DBField(Enums.DBFieldType.PrimaryKey,Enums.DBKeyType.Automatic)]
        public Int32 ItemId { get; set; }

        /// <summary>
        /// 记录编号
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 RecordId { get; set; }

        /// <summary>
        /// 记录项值
        /// </summary>
        [DataMember]
        [DBField]
        public string Value { get; set; }
    }
}
