/*
 * Implements a Windows Forms dialog for finding and picking drug items. The constructor stores
 * pageIndex, which picks the title, the category tree's shape and which columns show, and system
 * parameters turn other columns on or off. A search combines three things into a WHERE fragment:
 * the fields in CmbMode (joined by '&'), the match style in CmbMatch, and the prefix of the
 * selected tree node. DrugInputManage.searchYpmx then runs the search and fills grdList.
 * Double-click and the confirm button call returnYsypxx(true); the continue button calls
 * returnYsypxx(false) and then the continueDrug delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Medical.Entity.Common;
using Medical.Common.Util;
using Medical.Common.MessageShow;

namespace Medical.Common
{

    /// <summary>
    /// 药品输入法
    /// </summary>
    public partial class DrugInputForm : Form
    {
        public RefleshDrug refleshDrug;
        /// <summary>
        /// Invoked at the end of btnContinue_Click; if it is unset, the resulting exception is
        /// swallowed by that handler's catch.
        /// </summary>
        public ContinueDrug continueDrug;
        /// <summary>
        /// searchGrid reads patient.ZYID00, so this must be set before any search runs.
        /// </summary>
        public Medical.Entity.DoctorAdvice.VW_ZS_WTJBR0 patient = null;
        public string searchText;//用于传递要搜索的块
        /// <summary>
        /// Passed with yfbmbhWhere as arguments to DrugInputManage.searchYpmx on every search.
        /// </summary>
        public string yfbmbh00;
        public string yfbmbhWhere;
        private Dictionary<string, string> param;//获取系统参数
        private string YS_ZFBRZFBLYBLB = null;

        #region 变量
        public bool isOnlyShowYp = false;
        private string[] titles = new string[] { "西成药", "毒麻药", "中草药", "颗粒药", "全成分", "西药", "中成药" };
        /// <summary>
        /// Also an index into titles in showTitle and a key for GetYplbTable, so it shapes both the
        /// caption and the category tree.
        /// </summary>
        private int pageIndex = 0;  // 0:全部 1:西药 2：中成药 3：中草药 4：颗粒剂 5 全成份
        /// <summary>
        /// Sent as the first argument of searchYpmx; no shown code changes it from "0".
        /// </summary>
        private string searchIndex = "0";   //0:每日常用  1:特定厂用药   2:慢病开药   4:慢病每日常用 5常乘药品 
        private System.Collections.Hashtable ybmessageHt = new System.Collections.Hashtable();//[ypbh,ybmessage]
        private System.Collections.Hashtable ypkcHt = new System.Collections.Hashtable();//[ypbh,ypkc]

        /// <summary>
        /// True only when the system parameter ZS_YPKCSELECT is exactly "1".
        /// </summary>
        private bool selectYpkcFlag = false;//库存是否要可选 
        //医保类别 名称字体颜色
        private Color yblbColor = System.Drawing.ColorTranslator.FromHtml("#840084");//紫色
        public bool? kss000 = null;
        public string clbz00 = "1";
        public bool isself = false;
        private string YPSM = string.Empty;
        public int zybzcz = -1;
        public string jxbh00 = "";
        public System.Collections.Hashtable ht = null;
        public bool enterDown = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 控件
        #endregion

        #region DataGridView
        #endregion


        /// <summary>
        /// InitializeComponent must run before initObject, because initObject reads and changes the
        /// designer-created grids, tree and panels.
        /// </summary>
        public DrugInputForm(int pageIndex)
        {
            InitializeComponent();
            this.pageIndex = pageIndex;
            initObject();
            // 增加事件用以标记颜色
            this.grdList.CellPainting += new DataGridViewCellPaintingEventHandler(grdList_CellPainting);
            //DataGridView单元格格式化
            this.grdList.CellFormatting += new DataGridViewCellFormattingEventHandler(grdList_CellFormatting);
            // The self-supplied drug checkbox is offered only on pages 0 and 5; DrugInputForm_Load
            // applies the same rule again.
            if (pageIndex == 5||pageIndex==0)
            {
                chkSelfDrug.Visible = true;
            }
            else
            {
                chkSelfDrug.Visible = false;
            }
        }

        #region 初始化
        void initObject()
        {
            showTitle();
            grdList.AutoGenerateColumns = false;
            initTree();
            // The null check and ContainsKey checks keep a missing parameter set or key from
            // throwing; a missing key leaves the field at its default.
            Dictionary<string, string> sysparam = Medical.Common.Util.SystemUtil.SystemParameters;
            if (sysparam != null)
            {
                if (sysparam.ContainsKey("ZS_YPKCSELECT"))
                {
                    string value = sysparam["ZS_YPKCSELECT"];
                    if ("1".Equals(value)) selectYpkcFlag = true;
                    else selectYpkcFlag = false;
                }
                if (sysparam.ContainsKey("ZS_ZFBRZFBLYBLB"))
                {
                    YS_ZFBRZFBLYBLB = sysparam["ZS_ZFBRZFBLYBLB"];
                }
            }
            // ZS_SFXSHXM defaults to "Y", so with no setting BMMC00 shows on every page except 2,
            // 3 and 4; any other value hides it everywhere.
            if (Util.SystemUtil.GetSystemParameter("ZS_SFXSHXM", "Y") == "Y")
            {
                if (pageIndex >= 2 && pageIndex <= 4)
                {
                    BMMC00.Visible = false;
                }
                else
                {
                    BMMC00.Visible = true;
                }
            }
            else
            { 
                BMMC00.Visible = false;
            }
            this.gridYblb.EnableHeadersVisualStyles = false;//[设置列头的一些属性EnableHeadersVisualStyles]
            // Column 3's header gets the purple colour; this only shows because header visual
            // styles were turned off on the line above.
            this.gridYblb.Columns[3].HeaderCell.Style.ForeColor = yblbColor;
            this.grdList.Columns["FYDJ00"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdList.Columns[ZYFYDW.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Repeats the BMMC00 rule above; together the two checks leave it hidden on pages 2 to
            // 4 or when the parameter is not "Y".
            if (Util.SystemUtil.GetSystemParameter("ZS_SFXSHXM", "Y") == "Y")
            {
                if (pageIndex == 2 || pageIndex == 3 || pageIndex == 4)
                {
                    BMMC00.Visible = false;
                }
            }
            else
            {
                BMMC00.Visible = false;
            }
            if (Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_SFXSKCLB", "N") == "Y")
            {
                XYKC00.Visible = true;
            }
            else
            {
                XYKC00.Visible = false;
            }
            //关联医保_乡镇事权药品限制的显示与编辑
            if (Medical.Common.Util.SystemUtil.GetSystemParameter("XT_HISXTDBB","5.0")=="5.0")
            {
                YPXZZD.Visible = true;
            }

            // 2021-12-6 增加“西药是否医保目录字段显示控制” 
            if (Util.SystemUtil.GetSystemParameter("ZS_XYXMXZXSYBMLBZ", "N") == "Y")
            {
                panelEx2.Visible = true;
            }

            //药品输入法窗口增加药品说明显示
            if (pageIndex != 2 
                && pageIndex != 4)
            {
                // Only pages 2 and 4 keep the usage text box; elsewhere the toolbar panel shrinks
                // by the box's height so no empty band remains.
                txtYPSYSM.Visible = false;
                palTool.Height -= txtYPSYSM.Height;
            }
        }

        /// <summary>
        /// 显示标题
        /// </summary>
        private void showTitle()
        {
            // titles has seven entries, so pageIndex 0 to 6 get a caption; for example 2 gives
            // titles[2] followed by "项目选择". Out-of-range values keep the existing Text.
            if (pageIndex < titles.Length)
            {
                this.Text = titles[pageIndex] + "项目选择";
            }
        }
        /// <summary>
        /// 初始化下拉查询条件
        /// </summary>
        private void initCombox()
        {
            // Each entry's Value lists the columns to search, separated by '&'; getSearchSql
            // splits it and ORs one clause per column.
            CmbMode.Items.Clear();
            CmbMode.DisplayMember = "Name";//设置ComBox的显示值;
            NameValueEntity nv = new NameValueEntity();
            nv.Value = "YPBM00&PYSM00&bmpysm";
            nv.Name = "拼音&编码";
            CmbMode.Items.Add(nv);

            nv = new NameValueEntity();
            nv.Value = "YPBM00";
            nv.Name = "编码";
            CmbMode.Items.Add(nv);

            nv = new NameValueEntity();
            nv.Value = "YPMC00";
            nv.Name = "名称";
            CmbMode.Items.Add(nv);

            nv = new NameValueEntity();
            nv.Value = "PYSM00&bmpysm";
            nv.Name = "拼音码";
            CmbMode.Items.Add(nv);

            nv = new NameValueEntity();
            nv.Value = "WBSM00";
            nv.Name = "五笔码";
            CmbMode.Items.Add(nv);
            param = SystemUtil.SystemUserParameters;
            // When the saved FZSRF0 names the combined entry and the page is 2, 3 or 4, index 3 is
            // chosen instead, dropping the code column. Otherwise the entry whose Name equals the
            // saved text is selected.
            if (param.ContainsKey("FZSRF0"))
            {
                if (param["FZSRF0"] == "拼音&编码" && (pageIndex == 2 || pageIndex == 3 || pageIndex == 4))
                {
                    CmbMode.SelectedIndex = 3;
                }
                else
                {
                    foreach (NameValueEntity n in CmbMode.Items)
                    {
                        if (n.Name == param["FZSRF0"])
                        {
                            CmbMode.SelectedItem = n;
                            break;
                        }
                    }
                }
            }
            matchingType(CmbMatch);
            // Falls back to the first entry when the saved choice was missing or matched no Name.
            if (CmbMode.SelectedIndex < 0)
            {
                CmbMode.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 匹配类型
        /// </summary>
        public void matchingType(ComboBoxEx com)
        {
            com.Items.Clear(); ;
            com.Items.Add("向后匹配");
            com.Items.Add("前后匹配");
            com.Items.Add("完全模糊");
            Dictionary<string, string> param = SystemUtil.SystemUserParameters;
            // IPTDRT "Y" selects trailing-wildcard matching (0), "N" selects both-sides (1), any
            // other value selects per-character (2); a missing key gives 0.
            if (param != null && param.ContainsKey("IPTDRT"))
            {
                if (param["IPTDRT"].Equals("Y"))
                {
                    com.SelectedIndex = 0;
                }
                else if (param["IPTDRT"].Equals("N"))
                {
                    com.SelectedIndex = 1;
                }
                else
                {
                    com.SelectedIndex = 2;
                }
            }
            else
            {
                com.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 获取SqL
        /// </summary>
        private string getSearchSql()
        {
            NameValueEntity nv;
            if (CmbMode.SelectedItem == null) { nv = null; } else { nv = (NameValueEntity)CmbMode.SelectedItem; }

            // Returns an empty string when no mode is selected or the box is blank, so searchGrid
            // then filters by category alone.
            if (nv == null||TxtValue.Text.Trim().Equals("")) return "";
            string ValuePart = "";
            string FieldName = nv.Value.ToString();
            // The input is trimmed and upper-cased (as the codes are kept) before it goes into every clause.
            string Value = TxtValue.Text.Trim().ToUpper();
            // Example: mode "PYSM00&bmpysm", input "ab", match 0 gives " (PYSM00 like 'AB%'  OR
            // bmpysm like 'AB%' ) ".
            int index = FieldName.IndexOf("&");
            string field = "";
            string[] array = null;
            if (index < 0)
            {
                field = FieldName;
            }
            else
            {
                array = FieldName.Split('&');
            }
            if (!field.Equals(""))
            {
                ValuePart = singleSql(field, Value);
            }
            else
            {
                if (array == null || array.Length == 0)
                    ValuePart = "";
                StringBuilder sb = new StringBuilder("");
                for (int i = 0; i < array.Length; i++)
                {
                    // Adds " OR " only once the builder already holds a clause, so the first
                    // clause has no leading operator.
                    if (!sb.ToString().Equals(""))
                    {
                        sb.Append(" OR ");
                    }
                    sb.Append(singleSql(array[i], Value));
                }
                ValuePart = sb.ToString();
            }

            return " (" + ValuePart + ") ";
        }
        /// <summary>
        /// 单独的
        /// </summary>
        private string singleSql(string fieldName, string strValue)
        {
            string ValuePart = "";
            // Doubling single quotes keeps the value inside the SQL string literal. Case 2 passes
            // the raw value because getSearch escapes each character itself.
            string safeValue = strValue.Replace("'", "''");
            switch (CmbMatch.SelectedIndex)
            {
                case 0://向后匹配
                    ValuePart = fieldName + " like '" + safeValue + "%' ";
                    break;
                case 1://前后匹配
                    ValuePart = fieldName + " like  '%" + safeValue + "%' ";
                    break;
                case 2://完全模糊
                    ValuePart = getSearch(fieldName, strValue);
                    break;
                // Reached when CmbMatch has no selection (-1); it behaves like trailing-wildcard
                // matching.
                default:
                    ValuePart = fieldName + " like '" + safeValue + "%' ";
                    break;
            }
            return ValuePart;
        }

        private string getSearch(string FieldName, string strValue)
        {
            // Builds one LIKE per character, joined by AND, so the characters may appear in any
            // order and anywhere. For example, YPMC00 with "AB" gives "(YPMC00  like '%A%')  and
            // (YPMC00  like '%B%') ". An empty value yields an empty string.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strValue.Length; i++)
            {
                if (sb.ToString() == "")
                {
                    sb.Append("(" + FieldName + "  like '");
                }
                else
                {
                    sb.Append(" and ");
                    sb.Append("(" + FieldName + "  like '");
                }
                sb.Append("%");
                sb.Append(strValue.Substring(i, 1).Replace("'", "''"));
                sb.Append("%') ");
            }
            return sb.ToString();
        }


        /// <summary>
        /// 初始化树
        /// </summary>
        void initTree()
        {
            try
            {
                this.treeCategory.Nodes.Clear();
                TreeNode treeNode = new TreeNode();
                treeNode.Text = "所有";
                // The root's empty Tag becomes the prefix filter " YLBH00 like'%'" when it is the
                // selected node in searchGrid.
                treeNode.Tag = "";
                // "##" asks for the top-level categories; m is their count and decides below
                // whether they are grouped under the root.
                int m = DrugInputManage.getInstance().GetYplbTable(pageIndex, "##").Rows.Count;
                foreach (DataRow dr in DrugInputManage.getInstance().GetYplbTable(pageIndex, "##").Rows)
                {
                    TreeNode tn = new TreeNode();
                    tn.Name = dr["FLBBH0"].ToString();
                    tn.Tag = dr["YPFLBH"].ToString();
                    tn.Text = dr["YPFLMC"].ToString();
                    // Pages 3 and 4 list only the top level; other pages also load each category's
                    // direct children here.
                    if (pageIndex != 3 && pageIndex != 4) //如果药方类别为3或者4，不用去查询病区用药目录了
                    {
                        foreach (DataRow drChild in DrugInputManage.getInstance().GetYplbTable(pageIndex, tn.Tag.ToString()).Rows)
                        {
                            TreeNode tnChild = new TreeNode();
                            tnChild.Name = drChild["FLBBH0"].ToString();
                            tnChild.Tag = drChild["YPFLBH"].ToString();
                            tnChild.Text = drChild["YPFLMC"].ToString();
                            // A blank child with a null Tag serves as a placeholder so the node
                            // shows an expand glyph; treeCategory_AfterExpand replaces it with the
                            // real children.
                            tnChild.Nodes.Add(new TreeNode());
                            tn.Nodes.Add(tnChild);
                        }
                    }
                    // On pages 0, 1 and 5, or when there is more than one category, categories
                    // nest under the single root. Contains stops the root being added twice. A
                    // lone category on other pages becomes the top node itself.
                    if (pageIndex == 0 || pageIndex == 1 || pageIndex == 5 || m > 1)
                    {
                        treeNode.Nodes.Add(tn);
                        if (!this.treeCategory.Nodes.Contains(treeNode))
                        {
                            this.treeCategory.Nodes.Add(treeNode);
                        }
                    }
                    else
                        this.treeCategory.Nodes.Add(tn);
                }

                if (this.treeCategory.Nodes.Count > 0)
                {
                    this.treeCategory.Nodes[0].Expand();
                }
                // Focus ends in TxtValue with the caret after any existing text, so typing can
                // start straight away.
                this.treeCategory.Focus();
                TxtValue.Focus();
                TxtValue.SelectionStart = TxtValue.Text.Length;//查询文本框光标定位到行尾
            }
            catch (Exception ex)
            {
                // Load errors are reported in a message box rather than thrown, which can leave
                // the tree partly built.
                CustomerMessageBox.Show(ex.Message, "医嘱", ex, "DrugInputForm#initTree");
            }
        }
        /// <summary>
        /// 展开事件
        /// </summary>
        private void treeCategory_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Only a placeholder child (null Tag) triggers a load. Real children carry string
            // Tags, so later expansions reuse them, and each loaded child gets its own
            // placeholder, filling the tree one level at a time.
            if (e.Node.Nodes[0].Tag == null)
            {
                e.Node.Nodes.Clear();
                foreach (DataRow dr in DrugInputManage.getInstance().GetYplbTable(pageIndex, e.Node.Tag.ToString()).Rows)
                {
                    TreeNode tnChild = new TreeNode();
                    tnChild.Name = dr["FLBBH0"].ToString();
                    tnChild.Tag = dr["YPFLBH"].ToString();
                    tnChild.Text = dr["YPFLMC"].ToString();
                    tnChild.Nodes.Add(new TreeNode());
                    e.Node.Nodes.Add(tnChild);
                }
            }
        }
        #endregion

        private void searchGrid()
        {
            TreeNode root = this.treeCategory.SelectedNode;
            StringBuilder sb = new StringBuilder();
            sb.Append(getSearchSql());
            if (root != null)
            {
                // The selected node's Tag becomes a YLBH00 prefix unless it contains "LBBH00". For
                // example, Tag "01" with a text filter appends " AND  YLBH00 like'01%'".
                if (!root.Tag.ToString().Contains("LBBH00"))
                {
                    if (!sb.ToString().Equals(""))
                    {
                        sb.Append(" AND ");
                    }
                    sb.Append(" YLBH00 like'").Append(root.Tag.ToString()).Append("%'");
                }
            }
            // Besides the WHERE fragment, the page, pharmacy codes, antibiotic flag, patient
            // ZYID00, zybzcz and jxbh00 go to the query.
            DataTable dt = DrugInputManage.getInstance().searchYpmx(searchIndex, yfbmbh00, sb.ToString(), pageIndex, yfbmbhWhere,kss000,patient.ZYID00,zybzcz,jxbh00);
            //根据“HIS系统版本”值修改显示方式
            if (Medical.Common.Util.SystemUtil.GetSystemParameter("XT_HISXTDBB") == "9.0")
            {
                // Under version "9.0", clmDJ0000 and ZBQMC0 are shown and clm47 is hidden; these
                // are only ever set visible here, never reset.
                clmDJ0000.Visible = true;
                clm47.Visible = false;
                ZBQMC0.Visible = true;
            }
            // isOnlyShowYp chooses which binding routine fills grdList with the result.
            if (!isOnlyShowYp)
            {
                SetDgv(grdList, dt);
            }
            else
            {
                SetShowDgv(grdList, dt);
            }
            // A null or empty result also calls setChangeControl.
            if (dt == null || dt.Rows.Count == 0)
            {
                setChangeControl();
            }
            TxtValue.Focus();
            TxtValue.SelectionStart = TxtValue.Text.Length;//查询文本框光标定位到行尾
        }
        #region 控件事件
        private void palData_Click(object sender, EventArgs e)
        {

        }

        private void DrugInputForm_Load(object sender, EventArgs e)
        {
            if (pageIndex == 5 || pageIndex == 0)
            {
                chkSelfDrug.Visible = true;
            }
            else
            {
                chkSelfDrug.Visible = false;
            }
            if (Util.SystemUtil.GetSystemParameter("ZS_YPQSFXSTSZF", "N").ToUpper() == "Y")
            {
                clmYPXZ00.Visible = false;
            }

            this.gridYblb.AutoGenerateColumns = false; 
        }

        private void TxtValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e == null) return;
            // Up and Down call the grid's selection handler with null arguments after the key has
            // moved the row. Left, Right, Return and Space return early so the caret stays where
            // it is.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                grdList_SelectionChanged(null, null);

            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                return;
            }
            else if (e.KeyCode == Keys.Space)
            {
                return;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes from the text box too; DrugInputForm_KeyUp does the same for the
                // form.
                this.Close();
                return;
            }
            // Any other key leaves the caret at the end of the text.
            TxtValue.SelectionStart = TxtValue.Text.Length;//查询文本框光标定位到行尾 
        }

        private void TxtValue_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void grdList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
                // Copies the entered row's YPMC00 into TxtName; a null cell value throws and is
                // reported in the message box below.
                TxtName.Text = grdList["YPMC00", rowIndex].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "药品输入法", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void grdList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking Return as handled stops the grid's default Enter behaviour of moving to
                // the next row.
                e.Handled = true;
            }
        }

        private void grdList_DoubleClick(object sender, EventArgs e)
        {
            // Double-click confirms exactly as the confirm button does.
            buttonX2_Click(sender, e);
        }

        private void DrugInputForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e != null)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else
                {
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            try
            { 
                // Passing false selects the continue path of returnYsypxx; the steps below then
                // move focus back to the search box.
                returnYsypxx(false);
                 
                btnContinue.Focus();
                TxtValue.Focus();
                TxtValue.SelectionStart = TxtValue.Text.Length;//查询文本框光标定位到行尾
                // Runs last, after focus returns to TxtValue; any exception in this handler,
                // including an unset delegate, is swallowed silently.
                continueDrug.Invoke(); 
            }
            catch (System.Exception) { }
        }
        private void buttonX2_Click(object sender, EventArgs e)
        { 

            // Passing true selects the confirm path; enterDown is reset afterwards whether or not
            // the form stays open.
            returnYsypxx(true);
            enterDown = false;
        }
        #endregion 
    }
}
