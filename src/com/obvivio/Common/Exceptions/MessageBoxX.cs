using Medical.Common;

namespace Com.Obvivio.Common.Exceptions
{
    /// <summary>
    /// 提示消息
    /// </summary>
    public class MessageBoxX
    {
        /// <summary>
        /// 系统处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="info"></param>
        /// <param name="title"></param>
        public static void Show(string msg, string info, string title, MessageBoxIconX icon)
        {
            // ShowDialog blocks the caller until the dialog is closed, so this must run on a UI
            // thread.
            FrmMessageBox x = new FrmMessageBox(msg, info, title, icon);
            x.ShowDialog();
        }
    }
}
