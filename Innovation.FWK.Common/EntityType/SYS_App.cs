using Innovation.FWK.Common.Attributes;
using Innovation.FWK.Common.CoreType;
using System.Runtime.Serialization;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.EntityType
{
    /// <summary>
    /// 应用程序
    /// </summary>
    /// <create>2014-11-03</create>
    /// <log date="2014-11-03">创建类</log>
    /// <seealso cref="System.Object" />
    [DataContract]
    [System.Serializable]
    public class SYS_App : EntityBase
    {
        #region 属性

        /// <summary>
        /// 获取或设置应用程序ID
        /// </summary>
        /// <value>
        /// 应用程序ID
        /// </value>
        [DataMember]
        [DBField(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
        public int AppId { get; set; }
        /// <summary>
        /// 获取或设置应用程序名称
        /// </summary>
        /// <value>
        /// 应用程序名称
        /// </value>
        [DBField]
        [DataMember]
        public string AppName { get; set; }
        /// <summary>
        /// 获取或设置应用程序代码
        /// </summary>
        /// <value>
        /// 应用程序代码
        /// </value>
        [DBField]
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// 获取或设置标志
        /// </summary>
        /// <value>
        /// 标志
        /// </value>
        [DataMember]
        [DBField]
        public int Flags { get; set; }
        #endregion
    }
}
