using Innovation.FWK.Common.Util;
using System;
using System.Collections.Generic;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 卡片信息对象
    /// </summary>
    public class CardInfo
    {
        /// <summary>
        /// Gets or Sets Card Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Card Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets belong theme Id
        /// </summary>
        public int ThemeId { get; set; }

        /// <summary>
        /// Gets or Sets belong theme name
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// Gets or Sets card type
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Gets or Sets card stars
        /// </summary>
        public int Stars { get; set; }

        /// <summary>
        /// Gets or Sets Storage/Stove/Box
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// Gets or Sets Card price
        /// </summary>
        public int Price { get; set; }

        /// <summary>
        /// Gets or Sets 铸造卡片需要秒数
        /// </summary>
        public int CostSeconds { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether 卡片是否已经开放
        /// </summary>
        public bool IsEnabled { get; set; }

        public int Mana { get; set; }

        /// <summary>
        /// Gets or Sets drop rate
        /// </summary>
        public int PickRate { get; set; }

        /// <summary>
        /// Gets or Sets card version
        /// 卡片版本，为3时表示为伸缩器友情占卜得到的卡片
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Gets or Sets publish time
        /// </summary>
        public DateTime PublishTime { get; set; }

        /// <summary>
        /// Gets or sets material cards list
        /// </summary>
        public List<int> MaterialCardIds { get; set; }

        /// <summary>
        /// Exchange values of two cards
        /// </summary>
        /// <param name="sourceCard">source card</param>
        /// <param name="targetCard">target card</param>
        public static void ExchangeCard(CardInfo sourceCard, CardInfo targetCard)
        {
            // store source
            CardInfo temp = new CardInfo();
            // The snapshot is required. Copying target into source first would lose source's
            // values. With source Id 5 and target Id 9, source ends with 9 and target with 5.
            ReflectionUtil.CopyTo(sourceCard, temp);

            // target => source
            ReflectionUtil.CopyTo(targetCard, sourceCard);

            // source => target
            ReflectionUtil.CopyTo(temp, targetCard);
        }

        /// <summary>
        /// MaterialCardIds starts as an empty list, so a new card never has it null.
        /// </summary>
        public CardInfo()
        {
            this.MaterialCardIds = new List<int>();
        }
    }
}
