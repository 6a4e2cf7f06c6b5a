/*
 * Records a property with an automatic PropertyId key, a PropertyName and an Int32 Type, all
 * DBField data members with plain get and set accessors.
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
    public class SYS_EntityProperty : EntityBase
    {
        #region 构造函数

        public SYS_EntityProperty()
        {
        }

        #endregion

        #region 私有变量


        private Int32 m_PropertyId;
        private String m_PropertyName;
        private Int32 m_Type;

        #endregion

        #region 实体字段


        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public Int32 PropertyId
        {
            get { return m_PropertyId; }
            set { m_PropertyId = value; }
        }

        /// <summary>
        /// PropertyName is stored exactly as given, including null.
        /// </summary>
        [DataMember]
        [DBField]
        public String PropertyName
        {
            get { return m_PropertyName; }
            set { m_PropertyName = value; }
        }

        /// <summary>
        /// Type is a raw Int32 with no mapping defined in this class, so a new instance reads 0
        /// until it is set.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        #endregion

    }
}
