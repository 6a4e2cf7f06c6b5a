using Innovation.FWK.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 模板基础
    /// </summary>
    [Serializable]
    [DataContract]
    public class TemplateBase : EntityBase
    {
        /// <summary>
        /// 模板编号
        /// </summary>
        [DataMember]
        [DBField(Enums.DBFieldType.PrimaryKey, Enums.DBKeyType.Automatic)]
        public int TemplateId { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        [DataMember]
        [DBField]
        public string TemplateName { get; set; }
    }
}
