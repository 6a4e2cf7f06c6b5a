using Innovation.QH.Common.Enums;
using System;
using System.ComponentModel;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 任务信息
    /// </summary>
    public class MissionInfo
    {
        /// <summary>
        /// Gets or Sets core data id
        /// </summary>
        public int Id { get; set; }

        public int Category { get; set; }

        /// <summary>
        /// Gets or Sets name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets 奖励魔币
        /// </summary>
        public int Money { get; set; }

        /// <summary>
        /// Gets or Sets 奖励经验
        /// </summary>
        public int Exp { get; set; }

        /// <summary>
        /// Gets or Sets totals 
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Gets or Sets Mission price
        /// </summary>
        public int Price { get; set; }

        public MissionType Type { get; set; }

        /// <summary>
        /// Gets or Sets 奖励能量值
        /// </summary>
        public int Mana { get; set; }
    }

    /// <summary>
    /// 每月任务
    /// </summary>
    public class DailyMissionInfo : MissionInfo
    {
        /// <summary>
        /// The backing field starts false. DefaultValue only describes the default and sets
        /// nothing.
        /// </summary>
        private bool m_isCompleted;

        /// <summary>
        /// Gets or Sets a value indicating whether Completed
        /// </summary>
        [DefaultValue(false)]
        public bool IsCompleted
        {
            get { return this.m_isCompleted; }
            set { this.m_isCompleted = value; }
        }
    }
}
