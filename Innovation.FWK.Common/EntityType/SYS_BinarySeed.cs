/*
 * Carries an Int32 Seed together with two string values, Arg1 and Arg2, as one serializable
 * record. Every property here is both a DataMember and a DBField, and none of them is marked as a
 * primary key.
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
    public class SYS_BinarySeed : EntityBase
    {
        #region 构造函数

        public SYS_BinarySeed()
        {
        }

        #endregion

        #region 私有变量


        private String m_Arg1;
        private String m_Arg2;
        private Int32 m_Seed;

        #endregion

        #region 实体字段

        [DataMember]
        [DBField]
        public String Arg1
        {
            get { return m_Arg1; }
            set { m_Arg1 = value; }
        }

        [DataMember]
        [DBField]
        public String Arg2
        {
            get { return m_Arg2; }
            set { m_Arg2 = value; }
        }

        /// <summary>
        /// Seed is a non-nullable Int32, so a new instance reports 0 until it is set.
        /// </summary>
        [DataMember]
        [DBField]
        public Int32 Seed
        {
            get { return m_Seed; }
            set { m_Seed = value; }
        }
        #endregion

    }
}
