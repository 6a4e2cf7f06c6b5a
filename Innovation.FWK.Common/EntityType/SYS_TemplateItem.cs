using Innovation.FWK.Common.Attributes;
using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.Enums;
using System;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.EntityType
{
    /// <summary>
    /// 系统模板项
    /// </summary>
    [Serializable]
    [DataContract]
    public class SYS_TemplateItem : EntityBase
    {
        /// <summary>
        /// 项编号
        /// </summary>
        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public int ItemId { get; set; }
        /// <summary>
        /// 模板编号
        /// </summary>
        [DataMember]
        [DBField]
        public string TemplateId { get; set; }

        /// <summary>
        /// 元素编号
        /// </summary>
        [DataMember]
        [DBField]
        public string ElementId { get; set; }

        /// <summary>
        /// 列名称
        /// </summary>
        [DataMember]
        [DBField]
        public string ColumnName { get; set; }
    }
}
