/*
 * Friend record that adds nothing to the members inherited from UserInfo.
 */
namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 好友信息对象
    /// </summary>
    public class FriendInfo : UserInfo
    {
        public FriendInfo() : base()
        { }
    }
}
