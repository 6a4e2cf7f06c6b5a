/*
 * Describes a data type with an integer TypeId, a name, a notation string and a description, all
 * plain DBField data members with no logic in the accessors. Unlike most entities here, TypeId is
 * not marked as a primary key.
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
    public class SYS_DataType : EntityBase
    {
        #region 构造函数

        public SYS_DataType()
        {
        }

        #endregion

        #region 私有变量


        private Int32 m_TypeId;
        private String m_TypeName;
        private String m_Notation;
        private String m_Desription;

        #endregion

        #region 实体字段


        /// <summary>
        /// SYS_Element.TypeId has the same name and Int32 type as this property.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 TypeId
        {
            get { return m_TypeId; }
            set { m_TypeId = value; }
        }

        [DataMember]
        [DBField]
        public String TypeName
        {
            get { return m_TypeName; }
            set { m_TypeName = value; }
        }

        [DataMember]
        [DBField]
        public String Notation
        {
            get { return m_Notation; }
            set { m_Notation = value; }
        }

        /// <summary>
        /// The data member name defaults to the property name, so it is spelled Desription in
        /// serialized data as well.
        /// </summary>
        [DataMember]
        [DBField]
        public String Desription
        {
            get { return m_Desription; }
            set { m_Desription = value; }
        }
        #endregion

    }
}
