/*
 * Shows modal WPF message boxes whose button, icon and caption follow an AlertType. The private
 * constructor forces callers through the static ShowDialog methods. These create a fresh Alert,
 * run Initialize to set the three fields, and then call MessageBox.Show. Each call has its own
 * instance, so no settings carry over between dialogs.
 */
using System.Windows;

using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// 消息提示
    /// </summary>
    public sealed class Alert
    {
        /// <summary>
        /// These defaults apply only until Initialize runs, and every branch of Initialize
        /// overwrites all three fields.
        /// </summary>
        MessageBoxButton m_button = MessageBoxButton.OK;

        MessageBoxImage m_icon = MessageBoxImage.None;

        string m_caption = "提示";

        private Alert() { }

        /// <summary>
        /// 显示消息提示
        /// </summary>
        /// <param name="alertType"></param>
        /// <param name="message"></param>
        public static MessageBoxResult ShowDialog(AlertType alertType, string message)
        {
            Alert alert = new Alert();
            alert.Initialize(alertType);
            return alert.ShowDialog(message);
        }

        /// <summary>
        /// 显示消息提示
        /// </summary>
        /// <param name="alertType"></param>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public static MessageBoxResult ShowDialog(AlertType alertType, string format, params object[] args)
        {
            // The message is formatted first, so the placeholders in format must match args or
            // string.Format throws.
            return ShowDialog(alertType, string.Format(format, args));
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="alertType"></param>
        void Initialize(AlertType alertType)
        {
            switch (alertType)
            {
                case AlertType.Notification:
                    m_button = MessageBoxButton.OK;
                    m_icon = MessageBoxImage.Asterisk;
                    m_caption = "提示";
                    break;
                case AlertType.Warning:
                    m_button = MessageBoxButton.OK;
                    m_icon = MessageBoxImage.Exclamation;
                    m_caption = "警告";
                    break;
                case AlertType.Question:
                    // Question is the only type whose result can be Yes or No; the other types
                    // show a single OK button.
                    m_button = MessageBoxButton.YesNo;
                    m_icon = MessageBoxImage.Question;
                    m_caption = "确认";
                    break;
                case AlertType.Error:
                    m_button = MessageBoxButton.OK;
                    m_icon = MessageBoxImage.Hand;
                    m_caption = "错误";
                    break;
                // Unlisted AlertType values are treated as None, which clears the caption instead
                // of keeping the field's default text.
                case AlertType.None:
                default:
                    m_button = MessageBoxButton.OK;
                    m_icon = MessageBoxImage.None;
                    m_caption = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="message"></param>
        MessageBoxResult ShowDialog(string message)
        {
            return MessageBox.Show(message, m_caption, m_button, m_icon);
        }
    }
}
