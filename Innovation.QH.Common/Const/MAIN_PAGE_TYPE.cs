namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 首页分类
    /// </summary>
    public class MAIN_PAGE_TYPE
    {
        /// <summary>
        /// 自己
        /// </summary>
        public const int MINE = 0;
        /// <summary>
        /// 自己（为了爬屋要经常刷新一下自己的首页）
        /// </summary>
        public const int MINE_ADD = 1;
        /// <summary>
        /// 他人
        /// </summary>
        public const int OTHERS = 2;
    }
}
