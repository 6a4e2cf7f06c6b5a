/*
 * Represents a section under a chapter and above a list of domains: ChapterId and the Chapter
 * object refer up to a SYS_DataChapter, and Domains holds SYS_Domain entries whose own SectionId
 * refers back to a section. SectionId is an automatic primary key, and Code, SectionName,
 * Description and ChapterId are the other DBField columns. Chapter and Domains are serialized but
 * carry no DBField.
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
    public class SYS_DataSection : EntityBase
    {
        #region 构造函数

        public SYS_DataSection()
        {
        }

        #endregion

        #region 私有变量


        private Int32 m_SectionId;
        private String m_Code;
        private String m_SectionName;
        private String m_Description;
        private Int32 m_ChapterId;
        /// <summary>
        /// m_Chapter and m_Domains start null because the constructor creates neither. Nothing
        /// keeps ChapterId in step with Chapter.ChapterId.
        /// </summary>
        private SYS_DataChapter m_Chapter;
        private List<SYS_Domain> m_Domains;


        #endregion

        #region 实体字段


        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public Int32 SectionId
        {
            get { return m_SectionId; }
            set { m_SectionId = value; }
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
        public String SectionName
        {
            get { return m_SectionName; }
            set { m_SectionName = value; }
        }

        [DataMember]
        [DBField]
        public String Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// ChapterId is a plain Int32, so a section built without one reads 0.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 ChapterId
        {
            get { return m_ChapterId; }
            set { m_ChapterId = value; }
        }

        [DataMember]
        public SYS_DataChapter Chapter
        {
            get { return m_Chapter; }
            set { m_Chapter = value; }
        }

        [DataMember]
        public List<SYS_Domain> Domains
        {
            get { return m_Domains; }
            set { m_Domains = value; }
        }


        #endregion

    }
}
