namespace Innovation.FWK.Common.Enums
{
    /// <summary>
    /// Abstain is zero, so summing votes gives favour minus oppose.
    /// </summary>
    public enum VoteType
    {
        /// <summary>
        /// 赞对
        /// </summary>
        Favour = 1, 

        /// <summary>
        /// 弃权
        /// </summary>
        Abstain = 0, 

        /// <summary>
        /// 反对
        /// </summary>
        Oppose = -1
    }

}
