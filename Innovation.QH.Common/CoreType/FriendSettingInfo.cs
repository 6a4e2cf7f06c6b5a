namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 剧情模式中好友配置类
    /// </summary>
    public class FriendSettingInfo
    {
        /// <summary>
        /// Gets or Sets friend id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether 是否已偷取
        /// </summary>
        public bool IsStolen { get; set; }
    }
}
