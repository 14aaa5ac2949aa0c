/*
 * Opens an embedded web page inside a tabbed window. A caller hands a code to Show(string), which
 * keeps only its first character; "1" sets the window title and stores the type. After the form is
 * shown, the Shown handler uses that type to call ShowKYViewNode. That method builds the page
 * address from the logged-in user and current department, creates the browser control and sizes it
 * to the tab area. AddTabPage then places the control in a tab, reusing a matching tab instead of
 * adding a second one.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using Medical.Common.Util;
using Medical.Common;
using System.Diagnostics;

namespace Medical.Common
{
    /// <summary>
    /// 内置浏览器
    /// </summary>
    public partial class FrmBrower : Form
    {
        /// <summary>
        /// Set only by Show(string) and read by FrmBrower_Shown; 0 means no page is opened when the
        /// form appears.
        /// </summary>
        private int _type = 0;
        public FrmBrower()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stays empty unless the code passed to Show starts with "1", so the window title is then
        /// blank.
        /// </summary>
        private string titleName = string.Empty;
        /// <summary>
        /// 内置浏览器
        /// </summary>
        /// <param name="para"></param>
        public void Show(string para)
        {
            // Only the first character is compared, so "1", "12" and "1abc" all select the same
            // mode; an empty string is kept as is and matches nothing.
            string _para = para.Length > 0 ? para.Substring(0, 1) : para;
            if (_para == "1")
            {
                titleName = "科研管理";
                _type = Convert.ToInt32(_para);
            }
            this.Text = titleName;
            this.Show();
        }

        private void FrmBrower_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 科研管理方法
        /// </summary>
        public void ShowKYViewNode()
        {
            // An empty result or the value "N" means no address, and then no tab is added.
            string url = OtherTool.SetKYUrl("", SystemUtil.LoginUser.UserId.ToString(), SystemUtil.LoginUser.UserName, SystemUtil.CurrentDeptRight.DeptId.ToString(), SystemUtil.CurrentDeptRight.DeptName);
            if (!string.IsNullOrEmpty(url) && url != "N")
            {
                // Rewrites the query part "MZZYBZ=1" to "MZZYBZ=" before the page is loaded.
                url = url.Replace("MZZYBZ=1", "MZZYBZ=");
                NbBlowserCon nbBlowserCon = new NbBlowserCon();
                int nWidth = 0;
                int nHeigth = 0;
                // The browser library is initialized with the handle of this process's main module
                // before the control is bound to an address.
                IntPtr hInstance = JallaliaBrowserSDK.GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName);
                JallaliaBrowserSDK.BrowserInitialize(hInstance);
                nbBlowserCon.Dock = DockStyle.Fill;
                nWidth = tabControl.Width;
                // The bound height is 30 pixels less than the tab control's height, while the
                // width is the full tab control width.
                nHeigth = tabControl.Height - 30;
                nbBlowserCon.Bind(url, nWidth, nHeigth);
                AddTabPage(nbBlowserCon, "科研管理", "");
            }
        }

        /// <summary>
        /// Uses the form's own tab control; see the overload for how tabs are matched and created.
        /// </summary>
        public bool AddTabPage(Control ctrl, string text, object tag)
        {
            bool bOk = AddTabPage(tabControl, ctrl, text, tag);
            return bOk;
        }

        /// <summary>
        /// 添加标签页
        /// </summary>
        /// <param name="ctrl">要显示的控件</param>
        /// <param name="text">标题名称</param>
        /// <param name="tag">标题tag</param>
        /// <returns></returns>
        public bool AddTabPage(SuperTabControl tabControl, Control ctrl, string text, object tag)
        {
            // Returns true only when a new tab is added; when a matching tab is just selected, the
            // result stays false.
            bool bOk = false;
            bool bFinded = false;

            // A null control gets a placeholder tab holding a centered label, titled with the
            // given text or a default when the text is empty.
            if (ctrl == null)
            {
                SuperTabControlPanel supertabcontrolpanel = new SuperTabControlPanel();
                SuperTabItem supertabitem = new SuperTabItem();
                if (text == null || text == "")
                {
                    supertabitem.Text = "空白页";
                }
                else
                {
                    supertabitem.Text = text;
                }
                LabelX lblx = new LabelX();
                lblx.Text = "无信息";
                lblx.TextAlignment = StringAlignment.Center;
                supertabcontrolpanel.Controls.Add(lblx);
                lblx.Dock = DockStyle.Fill;
                supertabcontrolpanel.Tag = tag;
                supertabitem.Tag = tag;
                supertabitem.AttachedControl = supertabcontrolpanel;
                supertabcontrolpanel.TabItem = supertabitem;

                tabControl.Controls.Add(supertabcontrolpanel);
                // Each new item goes in at index Count - 1, ahead of the tab that is currently
                // last, and is then selected.
                tabControl.Tabs.Insert(tabControl.Tabs.Count - 1, supertabitem);
                tabControl.SelectedTab = supertabcontrolpanel.TabItem;
                bOk = true;
                return bOk;
            }

            if (ctrl != null)
            {
                if (ctrl.Tag == null)
                {
                    // A null Tag becomes an empty string so the title fallback below can call
                    // ToString on it.
                    ctrl.Tag = "";
                }
            }
            // A tab matches when the first child of its panel has the same Name as the new control
            // and its title equals the text; a match is selected and no new tab is built.
            for (int i = 0; i < tabControl.Tabs.Count; i++)
            {
                BaseItem item1 = tabControl.Tabs[i];
                if (item1.GetType() == typeof(SuperTabItem))
                {
                    SuperTabItem item2 = item1 as SuperTabItem;
                    if (item2.AttachedControl == null) continue;
                    if (item2.AttachedControl.Controls.Count == 0) continue;
                    Control ctrl2 = item2.AttachedControl.Controls[0];
                    if (ctrl2.Name == ctrl.Name)
                    {
                        if (item2.Text == text)
                        {
                            tabControl.SelectedTab = item2;
                            bFinded = true;
                        }
                    }
                }
            }
            if (!bFinded)
            {
                SuperTabControlPanel supertabcontrolpanel = new SuperTabControlPanel();
                SuperTabItem supertabitem = new SuperTabItem();
                ctrl.Dock = DockStyle.Fill;
                if(supertabcontrolpanel.Controls.Count > 0) supertabcontrolpanel.Controls.Clear();
                supertabcontrolpanel.Controls.Add(ctrl);
                if (text == null || text == "")
                {
                    // With no text, the control's Tag supplies the title, which is empty when the
                    // Tag was null.
                    supertabitem.Text = ctrl.Tag.ToString();
                }
                else
                {
                    supertabitem.Text = text;
                }
                supertabcontrolpanel.Tag = tag;
                supertabitem.Tag = tag;
                supertabitem.AttachedControl = supertabcontrolpanel;
                supertabcontrolpanel.TabItem = supertabitem;

                tabControl.Controls.Add(supertabcontrolpanel);
                tabControl.Tabs.Insert(tabControl.Tabs.Count - 1, supertabitem);
                tabControl.SelectedTab = supertabcontrolpanel.TabItem;

                bOk = true;
            }
            return bOk;
        }

        private void FrmBrower_Shown(object sender, EventArgs e)
        {
          
            // Shown fires after Show(string) has set _type, so the page is loaded only for the
            // mode chosen there.
            if (_type == 1)
            {
                //科研管理
                ShowKYViewNode();
            }
        }
    }
}
