/*
 * Describes an element keyed by a string ElementId, with a name, description and format text, an
 * Int32 GroupId, a DomainId and an Int32 TypeId. ElementId is marked PrimaryKey without a key
 * type, unlike the integer keys of the other entities. All seven properties are DBField data
 * members whose accessors do no checking.
 */
using System;
using System.Runtime.Serialization;
using Innovation.FWK.Common.Attributes;
using Innovation.FWK.Common.Enums;
using Innovation.FWK.Common.CoreType;
namespace Innovation.FWK.Common.EntityType
{
    [Serializable]
    [DataContract]
    public class SYS_Element : EntityBase
    {
        #region 构造函数

        public SYS_Element()
        {
        }

        #endregion

        #region 私有变量


        private String m_ElementId;
        private String m_ElementName;
        private String m_Description;
        private String m_Format;
        private Int32 m_GroupId;
        /// <summary>
        /// m_DomainId is a string here, while SYS_Domain.DomainId is an Int32, so relating the two
        /// needs a conversion. This class does not reject an empty or non-numeric value.
        /// </summary>
        private String m_DomainId;
        private Int32 m_TypeId;


        #endregion

        #region 实体字段


        [DataMember]
        [DBField(DBFieldType.PrimaryKey)]
        public String ElementId
        {
            get { return m_ElementId; }
            set { m_ElementId = value; }
        }

        [DataMember]
        [DBField]
        public String ElementName
        {
            get { return m_ElementName; }
            set { m_ElementName = value; }
        }

        [DataMember]
        [DBField]
        public String Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        [DataMember]
        [DBField]
        public String Format
        {
            get { return m_Format; }
            set { m_Format = value; }
        }

        [DataMember]
        [DBField]
        public Int32 GroupId
        {
            get { return m_GroupId; }
            set { m_GroupId = value; }
        }

        [DataMember]
        [DBField]
        public String DomainId
        {
            get { return m_DomainId; }
            set { m_DomainId = value; }
        }

        /// <summary>
        /// TypeId shares its name and Int32 type with SYS_DataType.TypeId.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 TypeId
        {
            get { return m_TypeId; }
            set { m_TypeId = value; }
        }

        #endregion

    }
}
