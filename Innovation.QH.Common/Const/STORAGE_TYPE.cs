namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 存储区类型
    /// </summary>
    public class STORAGE_TYPE
    {
        /// <summary>
        /// 购物箱
        /// </summary>
        public const int CHANGE_BOX = 1;
        /// <summary>
        /// 存放箱
        /// </summary>
        public const int COFFER_BOX = 2;
    }
}
