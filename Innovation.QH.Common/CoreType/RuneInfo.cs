using System;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 符文对象
    /// </summary>
    public class RuneInfo
    {
        /// <summary>
        /// Gets or Sets 符文Id
        /// </summary>
        public int RuneId { get; set; }

        /// <summary>
        /// Gets or Sets 符文名称
        /// </summary>
        public string RuneName { get; set; }

        /// <summary>
        /// Gets or Sets 价格
        /// </summary>
        public int Price { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether 是否已过期
        /// </summary>
        public bool IsExpired { get; set; }

        /// <summary>
        /// Gets or Sets expire time
        /// </summary>
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// Gets or Sets 奖励值(折扣)
        /// </summary>
        public double Bonus { get; set; }
    }
}
