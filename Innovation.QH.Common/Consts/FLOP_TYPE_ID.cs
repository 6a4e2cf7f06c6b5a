namespace Innovation.QH.Common.Consts
{
    /// <summary>
    /// Flop 编号
    /// </summary>
    public class FLOP_TYPE_ID
    {
        /// <summary>
        /// 翻開一張
        /// </summary>
        public const int ONE = 1;
        /// <summary>
        /// 翻開所有
        /// </summary>
        public const int ALL = 2;
    }
}
