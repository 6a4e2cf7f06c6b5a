/*
 * Defines integer result codes for operations and turns them into Chinese user messages. Each
 * group repeats 1 for success, 0 for default and -1 for failure. Each group's specific errors sit
 * in their own negative range: -1000xx login, -1001xx registration, -1002xx password change,
 * -2000xx data service and -3000xx transfer. GetMessage is a single switch over these constants,
 * and codes it does not list fall back to a generic text that carries the number.
 */
using System;

namespace Innovation.FWK.Common.Consts
{
    public class ERROR_CODE
    {
        /// <summary>
        /// These three values are reused by every group below, so a returned 1, 0 or -1 does not
        /// tell which group produced it.
        /// </summary>
        public const Int32 SUCCESS = 1;
        public const Int32 DEFAULT = 0;
        public const Int32 FAILURE = -1;

        /// <summary>
        /// 系统
        /// </summary>
        public const Int32 SYS_CERTIFICATE_SUCCESS = 1;
        /// <summary>
        /// SYS_CERTIFICATE_FAILURE has the same value as FAILURE, ACC_LOGIN_FAILURE and the other
        /// -1 constants, so they are interchangeable in comparisons.
        /// </summary>
        public const Int32 SYS_CERTIFICATE_FAILURE = -1;
        public const Int32 SYS_CERTIFICATE_EXPIRED = -2;

        /// <summary>
        /// 账户-登录
        /// </summary>
        public const Int32 ACC_LOGIN_DEFAULT = 0;
        public const Int32 ACC_LOGIN_SUCCESS = 1;
        public const Int32 ACC_LOGIN_FAILURE = -1;

        /// <summary>
        /// Specific login errors start at -100001 and count down by one per code.
        /// </summary>
        public const Int32 ACC_LOGIN_NOT_EXISTED = -100001;
        public const Int32 ACC_LOGIN_NOT_MATCHED = -100002;
        public const Int32 ACC_LOGIN_DISABLED = -100003;
        public const Int32 ACC_LOGIN_DELETED = -100004;
        /// <summary>
        /// 账户-注册
        /// </summary>
        public const Int32 ACC_REG_DEFAULT = 0;
        public const Int32 ACC_REG_SUCCESS = 1;
        public const Int32 ACC_REG_FAILURE = -1;

        public const Int32 ACC_REG_USERNAME_EXISTED = -100101;
        public const Int32 ACC_REG_TELEPHONE_EXISTED = -100102;
        public const Int32 ACC_REG_EMAIL_EXISTED = -100103;
        public const Int32 ACC_REG_WECHAT_EXISTED = -100104;
        /// <summary>
        /// 账户-密码
        /// </summary>
        public const Int32 ACC_CHANGE_PWD_DEFAULT = 0;
        public const Int32 ACC_CHANGE_PWD_SUCCESS = 1;
        public const Int32 ACC_CHANGE_PWD_FAILURE = -1;

        public const Int32 ACC_CHANGE_PWD_NOT_MATCHED = -100201;
        /// <summary>
        /// 数据服务
        /// </summary>
        public const Int32 DB_SUCCESS = 1;
        public const Int32 DB_DEFAULT = 0;
        public const Int32 DB_FAILURE = -1;
        /// <summary>
        /// Data-service errors use -2000xx; DB_FAILURE has no case in GetMessage and gets the
        /// default text.
        /// </summary>
        public const Int32 DB_INVALID_SERIAL_NUM = -200001;
        public const Int32 DB_INSERT_FAILURE = -200002;
        public const Int32 DB_SELECT_FAILURE = -200003;
        public const Int32 DB_UPDATE_FAILURE = -200004;
        public const Int32 DB_DELETE_FAILURE = -200005;
        public const Int32 DB_INSERT_ITEM_FAILURE = -200006;
        /// <summary>
        /// 传输服务
        /// </summary>
        public const Int32 TF_DEFAULT = 0;
        public const Int32 TF_SUCCESS = 1;
        /// <summary>
        /// Transfer codes have no -1 failure value; UPLOAD, DOWNLOAD and GET_FILE_SIZE are not in
        /// GetMessage and get the default text.
        /// </summary>
        public const Int32 TF_SOURCE_READ_ERROR = -300001;
        public const Int32 TF_TARGET_WRITE_ERROR = -300002;
        public const Int32 TF_UPLOAD_FAILURE = -300003;
        public const Int32 TF_DOWNLOAD_FAILURE = -300004;
        public const Int32 TF_GET_FILE_SIZE_FAILURE = -300005;

        /// <summary>
        /// Returns the text for a known specific code. Case labels must be distinct constant
        /// values, so only one of the constants worth -1 (or 1, or 0) can appear in the switch;
        /// adding a second one with the same value fails to compile.
        /// </summary>
        public static string GetMessage(int code)
        { 
            string message = string.Empty;
            switch (code)
            { 
                case ACC_CHANGE_PWD_NOT_MATCHED:
                    message = "原密码输入错误";
                    break;
                case DB_INVALID_SERIAL_NUM:
                    message = "无效流水号";
                    break;
                case DB_INSERT_FAILURE:
                    message = "插入数据失败";
                    break;
                case DB_INSERT_ITEM_FAILURE:
                    message = "插入子项数据失败";
                    break;
                case DB_SELECT_FAILURE:
                    message = "读取数据失败";
                    break;
                case DB_UPDATE_FAILURE:
                    message = "更新数据失败";
                    break;
                case DB_DELETE_FAILURE:
                    message = "删除数据失败";
                    break;
                case TF_SOURCE_READ_ERROR:
                    message = "源文件读取错误";
                    break;
                case TF_TARGET_WRITE_ERROR:
                    message = "目标文件写入错误";
                    break;
                // This is the only case for -1, so GetMessage(-1) returns the certificate-read
                // text even when the -1 came from login, registration or the database.
                case SYS_CERTIFICATE_FAILURE:
                    message = "读取数字证书失败";
                    break;
                case SYS_CERTIFICATE_EXPIRED:
                    message = "数字证书过期";
                    break;
                // A deleted account reports the same text as an account that does not exist.
                case ACC_LOGIN_NOT_EXISTED:
                case ACC_LOGIN_DELETED:
                    message = "用户不存在";
                    break;
                case ACC_LOGIN_NOT_MATCHED:
                    message = "密码输入错误";
                    break;
                case ACC_LOGIN_DISABLED:
                    message = "用户未激活";
                    break;                
                case ACC_REG_USERNAME_EXISTED:
                    message = "用户名已经注册";
                    break;
                case ACC_REG_TELEPHONE_EXISTED:
                    message = "电话号码已经注册";
                    break;                
                case ACC_REG_EMAIL_EXISTED:
                    message = "邮箱已经注册";
                    break;                
                case ACC_REG_WECHAT_EXISTED:
                    message = "微信账号已经注册";
                    break;                
                // Example: GetMessage(-300003) has no case and returns the generic text with
                // -300003 inside full-width parentheses; 1 and 0 also land here.
                default:
                    message = string.Format("未处理错误（{0}）", code);
                    break;
            }
            return message;
        }
    }
}
