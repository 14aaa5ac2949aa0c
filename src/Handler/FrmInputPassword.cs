/*
 * Builds a dialog that lists certificate users and asks for the chosen user's password. The
 * constructor fills the user list from one user-list string and maps each user name to its unique
 * ID in dic. OK needs a non-empty password; it then sets Password and strUniqueID and closes the
 * form, and those values stay readable afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Medical.Common.Handler
{
    public partial class FrmInputPassword : Form
    {
        private BJCA_SVS_CLIENTCOMLib.BJCASVSEngineClass bjca;

        public FrmInputPassword()
        {
            InitializeComponent();
            bjca = new BJCA_SVS_CLIENTCOMLib.BJCASVSEngineClass();
            this.txt_Password.KeyPress += txt_Password_KeyPress;
            this.btn_Cancel.Click += btn_Cancel_Click;
            this.btn_OK.Click += btn_OK_Click;
            // GetUserList must run after InitializeComponent, because it fills cbbUserList.
            GetUserList();
        }

        private string password = "";
        public string Password
        {
            get { return password; }
            private set { password = value; }
        }
        public string strUniqueID = string.Empty;
        public string infoUniqueID = string.Empty;
        private Dictionary<string, string> dic = new Dictionary<string, string>();
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (this.cbbUserList.Items.Count > 0)
            {
                if (string.IsNullOrEmpty(this.txt_Password.Text.Trim()))
                {
                    MessageBox.Show("密码不能为空!");
                    return;
                }
                Password = this.txt_Password.Text;
                // The combo box is a DropDownList, so its text is always one of the keys
                // GetUserList added to dic.
                strUniqueID = this.dic[this.cbbUserList.Text];
                this.Close();
            }
            else
            {
                MessageBox.Show("没有检测到证书，请检查您是否插入。");
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txt_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) sends Tab to move focus on to btn_OK, then Enter to press it.
            if (e.KeyChar == 13)
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
                System.Windows.Forms.SendKeys.Send("{Enter}");
            }
        }
        private void GetUserList()
        {
            this.cbbUserList.Text = "";
            string strUserList = CALibrary.XTXInvoke("SOF_GetUserList", null).ToString();
            if(strUserList == ""|| strUserList == null)
            {
                cbbUserList.Items.Clear(); 
            }
            else
            {
                // The string holds name and ID pairs: "userA||ID1&&&userB||ID2&&&" splits into
                // [userA, ID1, userB, ID2], so even indexes are names and odd indexes are IDs.
                var arr = strUserList.Split(new String[] { "||", "&&&" }, StringSplitOptions.RemoveEmptyEntries);
                int count = arr.Length;
                cbbUserList.Items.Clear(); 
                dic.Clear();

                for (int i = 0; i < count; i += 2)
                {
                    cbbUserList.Items.Add(arr[i]);
                    dic.Add(arr[i], arr[i + 1]);
                }
                cbbUserList.Text = arr[0];
                // infoUniqueID takes the first user's ID at load time, while strUniqueID is set
                // only when OK succeeds.
                infoUniqueID = this.dic[this.cbbUserList.Text];
            }              
        }
    }
}
