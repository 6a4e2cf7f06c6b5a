using System;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 中心精灵信息类
    /// </summary>
    public class ElfInfo
    {
        /// <summary>
        /// Gets or Sets 昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// Gets or Sets 精灵等级
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// Gets or Sets 饥饿时间
        /// </summary>
        public DateTime HungerTime { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether 是否处于饥饿状态
        /// </summary>
        public bool IsHunger { get; set; }
    }
}
