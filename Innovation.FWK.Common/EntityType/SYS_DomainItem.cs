/*
 * Stores one entry of a domain: ItemId is its automatic primary key, and DomainId is the Int32 id
 * of the SYS_Domain whose Items list can hold it. Value, Implication, SpellCode, Description and
 * four generic Option strings are all DBField data members with pass-through accessors, so any of
 * them may be null. Nothing in the class checks that Value is unique within its domain or that
 * DomainId matches an existing domain.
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
    public class SYS_DomainItem : EntityBase
    {
        #region 构造函数

        public SYS_DomainItem()
        {
        }

        #endregion

        #region 私有变量


        private Int32 m_ItemId;
        private Int32 m_DomainId;
        private String m_Value;
        private String m_Implication;
        private String m_SpellCode;
        private String m_Description;
        private String m_Option1;
        private String m_Option2;
        private String m_Option3;
        private String m_Option4;
        #endregion

        #region 实体字段


        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public Int32 ItemId
        {
            get { return m_ItemId; }
            set { m_ItemId = value; }
        }

        /// <summary>
        /// DomainId is a plain Int32, so an item built without it reads 0, and the class does not
        /// reject that.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 DomainId
        {
            get { return m_DomainId; }
            set { m_DomainId = value; }
        }

        /// <summary>
        /// Value and Implication are separate strings, and neither is derived from the other.
        /// </summary>
        [DataMember]
        [DBField]
        public String Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        [DataMember]
        [DBField]
        public String Implication
        {
            get { return m_Implication; }
            set { m_Implication = value; }
        }

        [DataMember]
        [DBField]
        public String SpellCode
        {
            get { return m_SpellCode; }
            set { m_SpellCode = value; }
        }

        [DataMember]
        [DBField]
        public String Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Option1 to Option4 are untyped strings whose meaning this class does not fix, so
        /// whatever reads them decides how they are used.
        /// </summary>
        [DataMember]
        [DBField]
        public String Option1
        {
            get { return m_Option1; }
            set { m_Option1 = value; }
        }

        [DataMember]
        [DBField]
        public String Option2
        {
            get { return m_Option2; }
            set { m_Option2 = value; }
        }

        [DataMember]
        [DBField]
        public String Option3
        {
            get { return m_Option3; }
            set { m_Option3 = value; }
        }

        [DataMember]
        [DBField]
        public String Option4
        {
            get { return m_Option4; }
            set { m_Option4 = value; }
        }

        #endregion

    }
}
