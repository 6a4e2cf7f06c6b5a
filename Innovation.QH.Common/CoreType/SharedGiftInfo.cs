using System;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 礼物分享信息
    /// </summary>
    public class SharedGiftInfo
    {
        /// <summary>
        /// Gets or Sets 分享类型
        /// 100--添加好友
        /// 200--挑战成功
        /// 300--好友升级
        /// 400--挑战成功
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether 是否领取
        /// </summary>
        public bool IsReceived { get; set; }

        /// <summary>
        /// Gets or Sets 好友Id
        /// </summary>
        public string FriendId { get; set; }

        /// <summary>
        /// Gets or Sets 魔币
        /// </summary>
        public int Money { get; set; }

        /// <summary>
        /// Gets or Sets 时间戳
        /// </summary>
        public string Timestamp { get; set; }

        /// <summary>
        /// Gets or Sets 好友ID/卡牌ID等
        /// </summary>
        public int Data { get; set; }

        /// <summary>
        /// Gets or Sets 'roomId/gameType'
        /// </summary>
        public int Record { get; set; }
    }
}
