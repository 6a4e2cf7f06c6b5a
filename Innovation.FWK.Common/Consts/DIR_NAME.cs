namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 目录常量
    /// </summary>
    /// <create>2014-09-10</create>
    /// <log date="2014-09-10">创建类</log>
    public class DIR_NAME
    {
        /// <summary>
        /// 用户ID目录
        /// </summary>
        public const string PROFILES = @"Images\Profiles\";

        /// <summary>
        /// 头像目录
        /// </summary>
        public const string AVATARS = "Avatars";

        /// <summary>
        /// 用户数据目录
        /// </summary>
        public const string USER_DATA = "UserData";

        /// <summary>
        /// 配置目录
        /// </summary>
        public const string CONFIG = "Config";

        /// <summary>
        /// 图像目录
        /// </summary>
        public const string IMAGES = "Images";

        /// <summary>
        /// DB目录
        /// </summary>
        public const string DB = "DB";
    }
}
