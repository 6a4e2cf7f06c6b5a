namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 文件名称常量
    /// </summary>
    /// <create>2014-09-10</create>
    /// <log date="2014-09-10">创建类</log>
    public class FILE_NAME
    {
        /// <summary>
        /// 默认头像
        /// </summary>
        public const string DEFAULT_AVATAR = "default_avatar.png";

        /// <summary>
        /// 头像名称
        /// </summary>
        public const string AVATAR = "avatar.png";

        /// <summary>
        /// 系统配置文件名
        /// </summary>
        public const string SYSTEM_CONFIG = "SystemConfig.dat";

        /// <summary>
        /// 用户配置文件名
        /// </summary>
        public const string USER_CONFIG = "UserConfig.dat";

        /// <summary>
        /// D-Frm数据库语句备份文件
        /// </summary>
        public const string INFW_DB_STMT_FILE = "stmt.dat";

        /// <summary>
        /// DB文件名
        /// </summary>
        public const string DB_FILE = "data.db";
    }
}
