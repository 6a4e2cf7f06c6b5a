namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 登录数据类
    /// </summary>
    public class LoginData
    {
        /// <summary>
        /// Gets and Sets 返回码(成功或失败账户密码对应错误码)
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// Gets or Sets message
        /// </summary>
        public string Message { get; set; }
    }
}
