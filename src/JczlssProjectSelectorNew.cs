/*
 * Declares the fields and cleanup of a WinForms dialog built from DotNetBar panels, text boxes,
 * combo boxes, check boxes, buttons, a tree view and two grids. Besides the control references it
 * keeps four pieces of shared state: a public callback-style field, a result list, a public search
 * string and a string dictionary. It also imports the native SwitchToThisWindow call from user32,
 * which takes a window handle and a flag. Dispose releases the component container before handing
 * off to the Form's own cleanup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;

using Newtonsoft.Json;

using System.Data.SqlClient;

namespace Medical.Common
{
    /// <summary>
    /// 对应项目选择表格界面
    /// </summary>
    public partial class JczlssProjectSelectorNew : Form
    {
        /// <summary>
        /// Control fields start as null, so any code that reads them must run only after they have
        /// been assigned.
        /// </summary>
        private TreeView jykmTrv;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtsearchStr;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvYbxx;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX confirmBtn;
        private DevComponents.DotNetBar.ButtonX btnContinue;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMc0000;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSearchType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMatchType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkXgxm;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDj;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBl;
        private DevComponents.DotNetBar.LabelX labPrice;
        private DevComponents.DotNetBar.LabelX labYpName;
        private DevComponents.DotNetBar.LabelX labYpmc;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btnXmsm;
        private Panel plxsbyxm;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckhxsbyxm;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtYB;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Each column field holds one grid column object; its name is used as it stands.
        /// </summary>
        private DataGridViewTextBoxColumn zlxmid;
        private DataGridViewTextBoxColumn zlxmjc;
        private DataGridViewTextBoxColumn sfje00;
        private DataGridViewTextBoxColumn dw0000;
        private DataGridViewTextBoxColumn clmLBMC;
        private DataGridViewTextBoxColumn pysm00;
        private DataGridViewTextBoxColumn wbsm00;
        private DataGridViewTextBoxColumn xmzfbl00;
        private DataGridViewTextBoxColumn zlxmbh;
        private DataGridViewTextBoxColumn BBMC00;
        private DataGridViewTextBoxColumn BBID00;
        private DataGridViewTextBoxColumn YBBRLB;
        private DataGridViewTextBoxColumn YBLBMC;
        private DataGridViewTextBoxColumn LBBH00;
        private DataGridViewTextBoxColumn SSDJBH;
        private DevComponents.DotNetBar.LabelX lblYBMLBZ;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        private DataGridViewTextBoxColumn xmmc00;
        private DataGridViewTextBoxColumn GJBZMC;
        private DataGridViewTextBoxColumn BKEH83;
        private DataGridViewTextBoxColumn FPXMMC;
        private DataGridViewTextBoxColumn zfbl00;
        private DataGridViewTextBoxColumn sfcs00;
        private DataGridViewTextBoxColumn xmje00;
        private DataGridViewTextBoxColumn gjbm00;
        private DataGridViewTextBoxColumn bz0000;
        private DataGridViewTextBoxColumn GG0000;
        private DataGridViewTextBoxColumn YBLBMC_MX;
        private DataGridViewTextBoxColumn YBLB00_MX;
        private DataGridViewTextBoxColumn YBXMBH;

        /// <summary>
        /// Public and null by default, so outside callers may set it, and any code that uses it
        /// must allow for it never being assigned.
        /// </summary>
        public Refleshpage refleshpage = null;
        /// <summary>
        /// An untyped ArrayList stores items as object, so each read needs a cast; it is null until
        /// assigned.
        /// </summary>
        ArrayList resultList = null;
        /// <summary>
        /// Starts as an empty string rather than null, so string calls on it do not throw before a
        /// caller sets it.
        /// </summary>
        public string searchText = "";
        /// <summary>
        /// Null until assigned; reading a missing key from a Dictionary indexer throws
        /// KeyNotFoundException, so lookups need TryGetValue or ContainsKey.
        /// </summary>
        Dictionary<string, string> param = null;

        // 调整窗口到最前
        [DllImport("USER32.DLL")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and the null check
            // covers a form that has no component container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs on both paths, so the Form always frees its own handle and child
            // controls.
            base.Dispose(disposing);
        }
    }
}
