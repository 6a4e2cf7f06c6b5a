namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 接口动作名称
    /// </summary>
    public class ACTION
    {
        /// <summary>
        /// 获取首页数据
        /// </summary>
        public const string GET_MAIN_PAGE = "card_user_mainpage";
        /// <summary>
        /// 兑换黑市卡片
        /// </summary>
        public const string EXCHANGE_CARD_FROM_MARKET = "card_market_npc_exchange";
        /// <summary>
        /// 提交收藏卡片
        /// </summary>
        public const string SUBMIT_COMPLETED_THEME = "card_collection_add";
        /// <summary>
        /// 取得熔炉卡片
        /// </summary>
        public const string GET_REFINED_CARD = "card_stove_refinedcard_get";
        /// <summary>
        /// 取得爬屋
        /// </summary>
        public const string GET_STEAL_CARD = "card_stove_stealcard_get";
        /// <summary>
        /// 获取随机卡片
        /// </summary>
        public const string GET_RANDOM_CARD = "card_user_random_get";
        /// <summary>
        /// 熔炉合成
        /// </summary>
        public const string REFINE_CARD = "card_stove_refine";
        /// <summary>
        /// 偷取熔炉卡片
        /// </summary>
        public const string STEAL_REFINE_CARD = "card_stove_steal";
        /// <summary>
        /// 买卡
        /// </summary>
        public const string BUY_CARD = "card_market_npc_buy";
        /// <summary>
        /// 卖卡
        /// </summary>
        public const string SELL_CARD = "card_market_npc_sell";
        /// <summary>
        /// 兑换购物箱卡片
        /// </summary>
        public const string EXCHANGE_CARD_FROM_BOX = "card_user_storage_exchange";
        /// <summary>
        /// 取得全部任务列表
        /// </summary>
        public const string GET_ALL_MISSION_LIST = "card/mk/mission.js";
    }
}
