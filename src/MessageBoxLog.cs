/*
 * Shows an error dialog built from an exception. Each constructor turns the message into a short
 * label, fills a details box from the stack trace and sets the title. The first two constructors
 * shorten Oracle "ORA" messages or swap some known messages for fixed text, and log the stack
 * trace through LogHelper at once. The third constructor shortens text only under a system
 * parameter and picks the icon. On load the details box is hidden and the details button toggles
 * it; a mouse click on OK records excep and remark through SystemUtil.LogError, and Click sets
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Common
{
    /// <summary>
    /// 显示详细错误代码
    /// </summary>
    public partial class MessageBoxLog : Form
    {
        /// <summary>
        /// Kept for btnTrue_MouseClick, which logs this exception and remark; the parameterless
        /// constructor leaves both null.
        /// </summary>
        Exception excep;    //异常对象
        string remark;      //备注

        private string sql = "";

        /// <summary>
        /// Builds only the designer layout, so the label, title and details box keep their designer
        /// text.
        /// </summary>
        public MessageBoxLog()
        {
            InitializeComponent();
        }

        //XP style错误提示
        public MessageBoxLog(string text, string title, Exception ex, string note)
        {
            InitializeComponent();
            excep = ex;
            remark = note;

            // This lowercase test is broader than IndexOf("ORA") below: text holding only a
            // lowercase "ora" makes IndexOf return -1, Substring throws, and the catch shows the
            // text unchanged.
            if (text.ToLower().Contains("ora"))
            {
                try
                {
                    // Example: "Error ORA-12170: TNS: 连接超时！ more" becomes "ORA-12170: TNS: 连接超时！
                    // more", is then cut after the full-width "！" to "ORA-12170: TNS: 连接超时！", and
                    // finally keeps what follows the last colon, " 连接超时！", with its leading space.
                    text = text.Substring(text.IndexOf("ORA"));
                    if (text.Contains("！"))
                    {
                        text = text.Substring(0, text.IndexOf("！") + 1);
                    }
                    else if (text.Contains("!"))
                    {
                        text = text.Substring(0, text.IndexOf("!") + 1);
                    }
                    if (text.Contains(":"))
                    {
                        // If there is a ':' but no ": ", LastIndexOf returns -1 and the +1 turns
                        // it into 0, which keeps the whole text.
                        text = text.Substring(text.LastIndexOf(": ") + 1);
                    }
                    lblMsg.Text = text;
                }
                catch (Exception)
                {
                    lblMsg.Text = text;
                }
            }
            else
            {
                string errorShow = "";
                string errorTypeName = ex.GetType().Name;
                string errorSource = ex.Source;
                errorShow = ex.Message;
                // The rules run in order and the later ones win: an inner exception whose message
                // contains "超时" restores ex.Message even after the FileNotFound replacement, and a
                // message containing "SQL Server 的连接" overrides both.
                if (errorTypeName.ToLower() == "filenotfoundexception")
                {
                    errorShow = "系统缺失“" + ex.Source + "”控件,请联系信息科！";
                }
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains("超时"))
                    {
                        errorShow = ex.Message;
                    }
                }
                if (ex.Message.Contains("SQL Server 的连接"))
                {
                    errorShow = "调用外部接口失败，请联系信息科！";
                }
                lblMsg.Text = errorShow;
            }
            // This runs on both branches and dereferences ex, so every constructor needs a
            // non-null exception; the raw stack trace is logged here straight away, separately
            // from the log written on the OK click.
            string codeStr = OtherTool.GetVsCodeStr(ex.StackTrace);
            this.Text = title;
            txtInfo.Text = codeStr;
            LogHelper.Error(ex.StackTrace);
        }
        //带模块的error
        public MessageBoxLog(string text, string title, Exception ex, string note,string model)
        {
            InitializeComponent();
            excep = ex;
            remark = note;
            if (text.ToLower().Contains("ora"))
            {
                try
                {
                    text = text.Substring(text.IndexOf("ORA"));
                    if (text.Contains("！"))
                    {
                        text = text.Substring(0, text.IndexOf("！") + 1);
                    }
                    else if (text.Contains("!"))
                    {
                        text = text.Substring(0, text.IndexOf("!") + 1);
                    }
                    if (text.Contains(":"))
                    {
                        text = text.Substring(text.LastIndexOf(": ") + 1);
                    }
                    lblMsg.Text = text;
                }
                catch (Exception)
                {
                    lblMsg.Text = text;
                }
            }
            else
            {
                string errorShow = "";
                string errorTypeName = ex.GetType().Name;
                string errorSource = ex.Source;
                errorShow = ex.Message;
                if (errorTypeName.ToLower() == "filenotfoundexception")
                {
                    errorShow = "缺少模块“" + ex.Source + "”请联系信息科！";
                }
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.Message.Contains("超时"))
                    {
                        errorShow = ex.Message;
                    }
                }
                if (ex.Message.Contains("SQL Server 的连接"))
                {
                    // The only difference from the first constructor is these fixed texts, which
                    // say a module is missing or name the model argument.
                    errorShow = model + "系统异常，请联系信息科！";
                }
                lblMsg.Text = errorShow;
            }
            string codeStr = OtherTool.GetVsCodeStr(ex.StackTrace);
            this.Text = title;
            txtInfo.Text = codeStr;
            LogHelper.Error(ex.StackTrace);
        }
        //XP style提示对话框
        public MessageBoxLog(string text, string title, Exception ex, string note, MessageBoxIconX icon)
        {
            InitializeComponent();
            excep = ex;
            remark = note;
            // ORA shortening happens only when system parameter XT_HISXTDBB equals "9.0";
            // otherwise the text is shown unchanged. This branch has no try/catch, so the check
            // is case-sensitive like IndexOf("ORA") below, and text with only lowercase "ora"
            // is shown unchanged.
            if (SystemUtil.GetSystemParameter("XT_HISXTDBB") == "9.0")
            {
                if (text.Contains("ORA"))
                {
                    text = text.Substring(text.IndexOf("ORA"));
                    if (text.Contains("！"))
                    {
                        text = text.Substring(0, text.IndexOf("！") + 1);
                    }
                    else if (text.Contains("!"))
                    {
                        text = text.Substring(0, text.IndexOf("!") + 1);
                    }
                    if (text.Contains(":"))
                    {
                        text = text.Substring(text.LastIndexOf(": ") + 1);
                    }
                }
            }


            // This constructor makes no LogHelper call; the details box gets the full
            // ex.ToString() followed by the GetVsCodeStr output.
            string codeStr = OtherTool.GetVsCodeStr(ex.StackTrace);
            this.Text = title;
            lblMsg.Text = text;
            txtInfo.Text = ex.ToString() + codeStr;

            // An icon value not listed here keeps the Error image set by the designer.
            switch (icon)
            {
                case MessageBoxIconX.Error:
                    pic.Image = Properties.Resources.Error;
                    break;
                case MessageBoxIconX.Find:
                    pic.Image = Properties.Resources.Find;
                    break;
                case MessageBoxIconX.Forbidden:
                    pic.Image = Properties.Resources.Forbidden;
                    break;
                case MessageBoxIconX.Help:
                    pic.Image = Properties.Resources.Help;
                    break;
                case MessageBoxIconX.Info:
                    pic.Image = Properties.Resources.Info;
                    break;
                case MessageBoxIconX.Tips:
                    pic.Image = Properties.Resources.Tips;
                    break;
                case MessageBoxIconX.Warning:
                    pic.Image = Properties.Resources.Warning;
                    break;
            }

        }

        /// <summary>
        /// 记录错误信息
        /// </summary>
        private void btnTrue_MouseClick(object sender, MouseEventArgs e)
        {
            // The check uses the label as shown, so it sees the shortened ORA text rather than the
            // original message.
            if (lblMsg.Text.IndexOf("TNS: 操作超时") < 0)
            {
                SystemUtil.LogError(excep, remark);
            }
        }

        /// <summary>
        /// 显示错误详细信息
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            txtInfo.Visible = !txtInfo.Visible;
            if (txtInfo.Visible)
            {
                // Showing the box sets an absolute height of 311; hiding it subtracts the box's
                // height, which is 146 at design size.
                this.Height = 220 + 91;
            }
            else
            {
                this.Height -= txtInfo.Height;
            }
        }

        private void MessageBoxLog_Load(object sender, EventArgs e)
        {
            // txtInfo is visible as designed, so this call on load hides it and shrinks the form;
            // the first click on the details button shows it again.
            btnInfo_Click(null, null);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
