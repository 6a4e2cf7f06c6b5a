/*
 * Holds one person's record as a flat set of properties: identity and names, contact numbers,
 * addresses, and a run of integer ids for attributes such as country, education and marital
 * status. Each property is backed by a private field with no checks, and each is both a DataMember
 * and a DBField. Id is the only primary key. The optional ids and the birthday use nullable types,
 * so an unset value is null rather than 0, while GenderId is a plain Int32.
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
    public class SYS_Citizen : EntityBase
    {
        #region 构造函数

        public SYS_Citizen()
        {
        }

        #endregion

        #region 私有变量

        /// <summary>
        /// The setters below only assign, with no trimming or validation, so whatever is given,
        /// including null strings, is what gets serialized.
        /// </summary>
        private Int32 m_Id;
        private String m_UserName;
        private String m_FullName;
        private Int32 m_GenderId;
        private String m_AvatarPath;
        private DateTime? m_Birthday;
        private String m_Birthplace;
        private Int32? m_PidTypeId;
        private String m_PidNo;
        private String m_Mobilephone;
        private String m_Telephone;
        private String m_ContacterName;
        private String m_ContacterPhone;
        private String m_PermanentAddress;
        private String m_PresentAddress;
        private Int32? m_CountryId;
        private Int32? m_NationId;
        private Int32? m_EducationId;
        private Int32? m_DegreeId;
        private Int32? m_MajorId;
        private Int32? m_MaritalStatusId;
        private Int32? m_PoliticalAffiliationId;

        #endregion

        #region 实体字段


        /// <summary>
        /// Id is declared a primary key with DBKeyType.Manual, whereas the integer keys of the
        /// other entities here use DBKeyType.Automatic. Its value comes from whoever builds the
        /// object, and a new instance starts with 0.
        /// </summary>
        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Manual)]
        public Int32 Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        [DataMember]
        [DBField]
        public String UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }

        [DataMember]
        [DBField]
        public String FullName
        {
            get { return m_FullName; }
            set { m_FullName = value; }
        }

        /// <summary>
        /// GenderId is non-nullable, so a freshly constructed citizen reports 0, which cannot be
        /// told apart from an explicit 0. CountryId and the other nullable ids below read null
        /// until they are set.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 GenderId
        {
            get { return m_GenderId; }
            set { m_GenderId = value; }
        }

        [DataMember]
        [DBField]
        public String AvatarPath
        {
            get { return m_AvatarPath; }
            set { m_AvatarPath = value; }
        }

        /// <summary>
        /// Birthday is DateTime?, so an unknown date stays null instead of defaulting to
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        [DBField]
        public DateTime? Birthday
        {
            get { return m_Birthday; }
            set { m_Birthday = value; }
        }

        [DataMember]
        [DBField]
        public String Birthplace
        {
            get { return m_Birthplace; }
            set { m_Birthplace = value; }
        }

        /// <summary>
        /// PidTypeId is nullable while PidNo is a plain string. The setters do not require both to
        /// be set together, so either can be present without the other.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32? PidTypeId
        {
            get { return m_PidTypeId; }
            set { m_PidTypeId = value; }
        }

        [DataMember]
        [DBField]
        public String PidNo
        {
            get { return m_PidNo; }
            set { m_PidNo = value; }
        }

        [DataMember]
        [DBField]
        public String Mobilephone
        {
            get { return m_Mobilephone; }
            set { m_Mobilephone = value; }
        }

        [DataMember]
        [DBField]
        public String Telephone
        {
            get { return m_Telephone; }
            set { m_Telephone = value; }
        }

        [DataMember]
        [DBField]
        public String ContacterName
        {
            get { return m_ContacterName; }
            set { m_ContacterName = value; }
        }

        [DataMember]
        [DBField]
        public String ContacterPhone
        {
            get { return m_ContacterPhone; }
            set { m_ContacterPhone = value; }
        }

        [DataMember]
        [DBField]
        public String PermanentAddress
        {
            get { return m_PermanentAddress; }
            set { m_PermanentAddress = value; }
        }

        [DataMember]
        [DBField]
        public String PresentAddress
        {
            get { return m_PresentAddress; }
            set { m_PresentAddress = value; }
        }

        /// <summary>
        /// The ids from here to the end are all Int32?, where null means no value was given, and
        /// the code sets no range on non-null ones.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32? CountryId
        {
            get { return m_CountryId; }
            set { m_CountryId = value; }
        }

        [DataMember]
        [DBField]
        public Int32? NationId
        {
            get { return m_NationId; }
            set { m_NationId = value; }
        }

        [DataMember]
        [DBField]
        public Int32? EducationId
        {
            get { return m_EducationId; }
            set { m_EducationId = value; }
        }

        [DataMember]
        [DBField]
        public Int32? DegreeId
        {
            get { return m_DegreeId; }
            set { m_DegreeId = value; }
        }

        [DataMember]
        [DBField]
        public Int32? MajorId
        {
            get { return m_MajorId; }
            set { m_MajorId = value; }
        }

        [DataMember]
        [DBField]
        public Int32? MaritalStatusId
        {
            get { return m_MaritalStatusId; }
            set { m_MaritalStatusId = value; }
        }

        [DataMember]
        [DBField]
        public Int32? PoliticalAffiliationId
        {
            get { return m_PoliticalAffiliationId; }
            set { m_PoliticalAffiliationId = value; }
        }
        #endregion

    }
}
