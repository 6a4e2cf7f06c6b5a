using System;
using System.Runtime.Serialization;
using Innovation.FWK.Common.Attributes;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 模板项基类
    /// </summary>
    [Serializable]
    [DataContract]
    public class TemplateItemBase : EntityBase
    {
        /// <summary>
        /// 显示项编号
        /// </summary>
        [DataMember]
        [DBField(Enums.DBFieldType.PrimaryKey,Enums.DBKeyType.Automatic)]
        public Int32 ItemId { get; set; }

        /// <summary>
        /// 项名称
        /// </summary> 
        [DataMember]
        [DBField]
        public string ItemName { get; set; }

        /// <summary>
        /// 项格式
        /// </summary>
        [DataMember]
        [DBField]
        public string Format { get; set; }

        /// <summary>
        /// 项数据域
        /// </summary>
        [DataMember]
        [DBField]
        public string DomainId { get; set; }

        /// <summary>
        /// 模板编号
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 TemplateId { get; set; }        
    }
}
