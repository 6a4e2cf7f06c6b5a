/*
 * Holds a domain with an automatic DomainId key, a Code, a DomainName and the SectionId of its
 * owning SYS_DataSection. It also has an Items list of SYS_DomainItem entries that carry a
 * DomainId. Items is a data member without DBField, and the accessors only read and write the
 * backing fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Innovation.FWK.Common.Attributes;
using Innovation.FWK.Common.Enums;
using Innovation.FWK.Common.CoreType;

namespace Innovation.FWK.Common.EntityType
{
    [Serializable]
    [DataContract]
    public class SYS_Domain : EntityBase
    {
        #region 构造函数

        public SYS_Domain()
        {
        }

        #endregion

        #region 私有变量

        private Int32 m_DomainId;
        private String m_Code;
        private String m_DomainName;
        private Int32 m_SectionId;
        /// <summary>
        /// m_Items starts null because the constructor builds no list, so callers can add items
        /// only after assigning one.
        /// </summary>
        private List<SYS_DomainItem> m_Items;
        #endregion

        #region 实体字段

        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public Int32 DomainId
        {
            get { return m_DomainId; }
            set { m_DomainId = value; }
        }

        [DataMember]
        [DBField]
        public String Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }

        [DataMember]
        [DBField]
        public String DomainName
        {
            get { return m_DomainName; }
            set { m_DomainName = value; }
        }

        /// <summary>
        /// SectionId is an Int32, so a domain created without it reads 0.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 SectionId
        {
            get { return m_SectionId; }
            set { m_SectionId = value; }
        }

        [DataMember]
        public List<SYS_DomainItem> Items
        {
            get { return m_Items; }
            set { m_Items = value; }
        }

        #endregion

    }
}
