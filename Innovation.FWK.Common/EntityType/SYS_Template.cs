/*
 * Data-contract entity for a template row; its DBField attributes mark each property as a column
 * and TemplateId as the primary key.
 */
using Innovation.FWK.Common.Attributes;
using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.Enums;
using System;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.EntityType
{
    /// <summary>
    /// The key here is a string with no Automatic key type, unlike the int keys of TemplateBase and
    /// SYS_TemplateItem; SYS_TemplateItem.TemplateId is also a string, matching this key.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SYS_Template : EntityBase
    {
        /// <summary>
        /// 模板编号
        /// </summary>
        [DataMember]
        [DBField(DBFieldType.PrimaryKey)]
        public string TemplateId { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        [DataMember]
        [DBField]
        public string TemplateName { get; set; }

        /// <summary>
        /// 模板描述
        /// </summary>
        [DataMember]
        [DBField]
        public string Description { get; set; }

        /// <summary>
        /// 数据表名称
        /// </summary>
        [DataMember]
        [DBField]
        public string TableName { get; set; }
        
        /// <summary>
        /// 模板分组
        /// </summary>
        [DataMember]
        [DBField]
        public int GroupId { get; set; }
    }
}
