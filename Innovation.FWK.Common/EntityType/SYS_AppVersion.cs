using System;
using System.Runtime.Serialization;

using Innovation.FWK.Common.Attributes;
using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.EntityType
{
    /// <summary>
    /// 应用程序版本
    /// </summary>
    /// <create>2014-11-03</create>
    /// <log date="2014-11-03">创建类</log>
    /// <seealso cref="System.Object" />
    [DataContract]
    [System.Serializable]
    public class SYS_AppVersion : EntityBase
    {
        #region 属性

        /// <summary>
        /// 主键
        /// </summary>
        /// <value>
        /// 主键
        /// </value>
        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public int VersionId
        {
            // Marked as the primary key with key type Automatic. Its default before assignment is
            // 0.
            get;
            set;
        }

        /// <summary>
        /// 应用程序ID
        /// </summary>
        /// <value>
        /// 应用程序ID
        /// </value>
        [DataMember]
        [DBField]
        public int AppId
        {
            // Plain int with no default other than 0; nothing here ties it to an existing
            // SYS_App.AppId.
            get;
            set;
        }

        /// <summary>
        /// 大版本号
        /// </summary>
        /// <value>
        /// 大版本号
        /// </value>
        [DataMember]
        [DBField]
        public string MajorNum
        {
            // Version parts are strings, so comparing or sorting them as text puts "10" before
            // "9". Convert them to numbers before ordering versions. Null and "" are distinct
            // values.
            get;
            set;
        }

        /// <summary>
        /// 中版本号
        /// </summary>
        /// <value>
        /// 中版本号
        /// </value>
        [DataMember]
        [DBField]
        public string MinorNum
        {
            get;
            set;
        }

        /// <summary>
        /// 小版本号
        /// </summary>
        /// <value>
        /// 小版本号
        /// </value>
        [DataMember]
        [DBField]
        public string BuildNum
        {
            get;
            set;
        }


        /// <summary>
        /// 修订版本号
        /// </summary>
        /// <value>
        /// 修订版本号
        /// </value>
        [DataMember]
        [DBField]
        public string RevisionNum
        {
            get;
            set;
        }
        /// <summary>
        /// 获取或设置 描述
        /// </summary>
        /// <value>
        /// 描述
        /// </value>
        [DBField]
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// 获取或设置 语句目录名
        /// </summary>
        /// <value>
        /// 语句目录名
        /// </value>
        [DataMember]
        [DBField]
        public string PackPath { get; set; }
        /// <summary>
        /// 获取或设置 发布日期
        /// </summary>
        /// <value>
        /// 发布日期
        /// </value>
        [DataMember]
        [DBField]
        public DateTime ReleaseDate { get; set; }
        #endregion
    }
}
