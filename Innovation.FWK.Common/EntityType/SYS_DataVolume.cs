/*
 * Models a volume with an automatic VolumeId key, a name, an Int32 Type and an Int64 Flags value,
 * plus a Chapters list of SYS_DataChapter objects whose VolumeId and Parent refer back to a
 * volume. Chapters is serialized but carries no DBField, and the volume itself has no parent
 * field.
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
    public class SYS_DataVolume : EntityBase
    {
        #region 构造函数

        public SYS_DataVolume()
        {
        }

        #endregion

        #region 私有变量


        private Int32 m_VolumeId;
        private String m_VolumeName;
        private Int32 m_Type;
        private Int64 m_Flags;
        /// <summary>
        /// The constructor does not create m_Chapters, so Chapters is null on a new volume until a
        /// list is assigned.
        /// </summary>
        private List<SYS_DataChapter> m_Chapters;

        #endregion

        #region 实体字段


        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public Int32 VolumeId
        {
            get { return m_VolumeId; }
            set { m_VolumeId = value; }
        }

        [DataMember]
        [DBField]
        public String VolumeName
        {
            get { return m_VolumeName; }
            set { m_VolumeName = value; }
        }

        [DataMember]
        [DBField]
        public Int32 Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Flags is a 64-bit value stored as given, and this class interprets none of its bits.
        /// </summary>
        [DataMember]
        [DBField]
        public Int64 Flags
        {
            get { return m_Flags; }
            set { m_Flags = value; }
        }
        [DataMember]
        public List<SYS_DataChapter> Chapters
        {
            get { return m_Chapters; }
            set { m_Chapters = value; }
        }
        #endregion

    }
}
