/*
 * Models a chapter that sits between a volume and its sections: VolumeId and the Parent object
 * point up to a SYS_DataVolume, and Sections lists the SYS_DataSection objects below it. Only
 * ChapterId, ChapterName and VolumeId carry DBField, while Sections and Parent are data members
 * only.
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
    public class SYS_DataChapter : EntityBase
    {
        #region 构造函数

        public SYS_DataChapter()
        {
        }

        #endregion

        #region 私有变量


        private Int32 m_ChapterId;
        private String m_ChapterName;
        private Int32 m_VolumeId;
        /// <summary>
        /// The constructor creates neither the list nor the parent, so both start null and must be
        /// assigned before items are added.
        /// </summary>
        private List<SYS_DataSection> m_Sections;
        private SYS_DataVolume m_Parent;

        #endregion

        #region 实体字段


        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public Int32 ChapterId
        {
            get { return m_ChapterId; }
            set { m_ChapterId = value; }
        }

        [DataMember]
        [DBField]
        public String ChapterName
        {
            get { return m_ChapterName; }
            set { m_ChapterName = value; }
        }

        /// <summary>
        /// VolumeId and Parent are kept as separate fields, and setting one does not update the
        /// other.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 VolumeId
        {
            get { return m_VolumeId; }
            set { m_VolumeId = value; }
        }

        [DataMember]
        public List<SYS_DataSection> Sections
        {
            get { return m_Sections; }
            set { m_Sections = value; }
        }
        [DataMember]
        public SYS_DataVolume Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }
        #endregion

    }
}
