/*
 * Lets the user pick diagnosis and treatment items (checks, tests, surgery, descriptions or
 * sanitary materials) from a category tree and a result grid, and hands each chosen item back as a
 * Hashtable. Construction runs setInit, then bindTree, then initDgvList; selecting a tree node
 * runs bindDgv, which fills dgvList and refreshes the insurance detail grid, price and ratio
 * through dgvList_SelectionChanged. Confirm and continue actions check the row and then call
 * saveToResultList, which appends to resultList and advances rowindex. The refleshpage callback
 * receives resultList, which is cleared right afterwards. patient, current, rowindex and wckcsl
 * are shared across these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Medical.Common.MessageShow;
using Medical.Common.sqlite;
using Medical.Common.Util;
using Medical.Entity.DoctorAdvice;
using Medical.Entity.Common;


namespace Medical.Common
{
    public partial class JczlssProjectSelectorNew : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Supplies the insurance and sex fields read by the lookups; setInit creates an empty
        /// instance when none is set, so later code can read its properties.
        /// </summary>
        public VW_ZS_WTJBR0 patient = null;
        public string lbmc00 = "";  //当前需要输入的项目大类，如检查，检验项目名称
        /// <summary>
        /// Written as "INDEX" into each saved Hashtable and incremented after each save, so a
        /// caller can set the starting number.
        /// </summary>
        public int rowindex = 0;
        /// <summary>
        /// Set to true by setInit and cleared after the first successful save, so only the first
        /// item saved during the form's life carries CURRENT = true.
        /// </summary>
        private bool current = false;    //当前选择的项目是否为光标所在的项目行
        private string bh0000 = "";
        private string yscyzdbz = "0";

        /// <summary>
        /// Source of the category tree queries and the item-to-insurance mapping queries used
        /// below.
        /// </summary>
        private ObservationMannager manager = new ObservationMannager();
        /// <summary>
        /// setInit must run before bindTree because the tree branches on lbmc00.
        /// </summary>
        public JczlssProjectSelectorNew(string lbmc00)
        {
            InitializeComponent();
            setInit(lbmc00);
            bindTree();
            initDgvList();
        }

        /// <summary>
        /// "0" means long-term order: saveToResultList then rejects categories 3, 4 and 7, and
        /// bindTree reads the long-term permission row. bindTree runs inside the constructor, so a
        /// value assigned after construction only affects saveToResultList.
        /// </summary>
        public string clbz00 = "1";
        /// <summary>
        /// Only the value "0" makes CheckJZ query the emergency restriction.
        /// </summary>
        public string sfjz00 = "1";
        bool firstinparam = false;
        /// <summary>
        /// Set by setInit when the category is "卫材"; it turns on the stock display and the stock
        /// check on confirm.
        /// </summary>
        public bool isWc = false;
        /// <summary>
        /// Stock quantity text for the current row. It is reset on each selection change and is
        /// non-empty only when JSWCKC was called, so confirm skips the stock check while it is
        /// empty.
        /// </summary>
        private string wckcsl = string.Empty;
        /// <summary>
        /// Replaced on every save, so after a save it holds only the last item's values.
        /// </summary>
        public Hashtable ht = null;
        /// <summary>
        /// The patient's insurance fields are filled before bindTree and initDgvList, because
        /// initDgvList decides its column visibility from FBBH00.
        /// </summary>
        public JczlssProjectSelectorNew(string lbmc00, string ybzxlb, string ybbrlb, int fbbh00)
        {
            InitializeComponent();
            setInit(lbmc00);
            if (patient == null)
            {
                patient = new VW_ZS_WTJBR0();
            }
            patient.YBBRLB = ybbrlb;
            patient.FBBH00 = fbbh00;
            patient.YBZXLB = ybzxlb;
            bindTree();
            initDgvList();
        }
        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="lbmc00"></param>
        private void setInit(string lbmc00)
        {
            // Ensures patient is non-null before any handler reads it; the first constructor
            // relies on this alone.
            if (patient == null)
            {
                patient = new VW_ZS_WTJBR0();
            }

            this.lbmc00 = lbmc00;
            // A fresh list at construction; confirm and continue clear it after each hand-off
            // instead of replacing it.
            resultList = new ArrayList();
            current = true;
            this.Text = lbmc00 + "项目选择";
            this.txtsearchStr.Text = searchText;
            this.dgvList.AutoGenerateColumns = false;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.ReadOnly = true;

            this.dgvYbxx.AutoGenerateColumns = false;
            this.dgvYbxx.AllowUserToAddRows = false;
            this.dgvYbxx.ReadOnly = true;
            this.txtDj.ReadOnly = true;
            this.txtBl.ReadOnly = true;
            this.dgvYbxx.EnableHeadersVisualStyles = false;
            // Column 4's header gets the same purple that dgvList_SelectionChanged uses for remark
            // cells of 100% self-pay rows.
            Color color = System.Drawing.ColorTranslator.FromHtml("#840084");
            this.dgvYbxx.Columns[4].HeaderCell.Style.ForeColor = color;
            // The checkbox state is read once, at construction; the user id and the "2" flag are
            // set only when it is checked.
            if (chkXgxm.Checked)
            {
                this.bh0000 = SystemUtil.LoginUser.UserId.ToString();
                yscyzdbz = "2";
            }
            else
            {
                bh0000 = "";
            }
            if (SystemUtil.GetSystemParameter("ZS_SFMRXSBYXM", "N") == "Y")
            {
                ckhxsbyxm.Checked = true;
                plxsbyxm.Visible = true;
            }
            else
            {
                plxsbyxm.Visible = false;
            }

            //药品类别增加【卫材】类别判断控制库存标识
            if (lbmc00 == "卫材")
                this.isWc = true;
            //与药品库存相关的判断
            if (isWc && SystemUtil.GetSystemParameter("ZS_SFXSWCKC", "N") == "Y")
            {
                this.labelX1.Visible = true;
            }
            else
            {
                this.labelX1.Visible = false; // 默认为不显示库存信息
            }
            // When the remark panel is hidden, the form shrinks by the panel's height so no empty
            // gap is left.
            if (SystemUtil.GetSystemParameter("ZS_XYXMXZXSYBMLBZ", "N") == "Y")
            {
                this.panelEx7.Visible = true;
            }
            else
            {
                this.Height -= panelEx7.Height;
            }
           
        }

        private void initCombox()
        {
            // Search types carry the values "0", "1" and "3"; there is no "2".
            NameValueEntity[] entities = new NameValueEntity[]{
                new NameValueEntity("拼音码","0"),
                new NameValueEntity("五笔码","1"),
                new NameValueEntity("名称","3"),
            };
            cmbSearchType.DataSource = entities;
            cmbSearchType.DisplayMember = "Name";
            cmbSearchType.ValueMember = "Value";
            param = SystemUtil.SystemUserParameters;
            // The user parameter FZSRF0 is compared with the display name, not with the value, so
            // it must hold text such as "五笔码".
            if (param.ContainsKey("FZSRF0"))
            {
                foreach (NameValueEntity ent in cmbSearchType.Items)
                {
                    if (ent.Name == param["FZSRF0"])
                    {
                        cmbSearchType.SelectedItem = ent;
                        break;
                    }
                }
            }
            matchingType(cmbMatchType);
        }

        /// <summary>
        /// 匹配方式
        /// </summary>
        public void matchingType(DevComponents.DotNetBar.Controls.ComboBoxEx com)
        {
            // Options are rebuilt on each call, so calling it again does not add duplicates.
            com.Items.Clear();
            com.Items.Add("向后匹配");
            com.Items.Add("前后匹配");
            com.Items.Add("完全模糊");
            Dictionary<string, string> param = SystemUtil.SystemUserParameters;
            // IPTDRT "Y" selects the first option, "N" the second, and any other value the third;
            // a missing parameter or a null dictionary selects the first.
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
        /// 绑定树
        /// </summary>
        private void bindTree()
        {
            try
            {
                // tag picks a fixed category type, and fzsrf0 is a comma list of type codes; both
                // go to GetZlxmflforfzsrf. When tr (the "所有" root) is created, top categories hang
                // under it; otherwise they are added at tree level.
                int? tag = null;
                string fzsrf0 = "";
                TreeNode tr = null;
                // The ZRZY branch applies only when the system parameter is "Y" and
                // SystemUtil.isZrzyHz is set; there every category other than "检查" is limited by
                // the department permission row.
                if (SystemUtil.GetSystemParameter("ZS_SFKQZRZYYZLC", "N") == "Y"  && SystemUtil.isZrzyHz)
                {
                    if (this.lbmc00 == "检查")
                    {
                        tag = 3;
                    }
                    else
                    {
                        string strSql = "";
                        // Single quotes are doubled because the department id is concatenated into
                        // SQL string literals.
                        string dept = SystemUtil.CurrentDeptRight.DeptId.ToString().Replace("'", "''");
                        // clbz00 "0" reads the long-term order permission row, and any other value
                        // reads the temporary order row.
                        if (clbz00 == "0")
                        {
                            strSql = " select * from ZS_TYQXZD where QXBH00 = 'ZRZY00' and  QXMC00 = '长嘱权限' and CTRLNAME = 'tabFYP' and instr(nvl(KSQXPZ,'" + dept + "'),'" + dept + "') > 0";
                        }else{
                            strSql = " select * from ZS_TYQXZD where QXBH00 = 'ZRZY00' and  QXMC00 = '临嘱权限' and CTRLNAME = 'tabFYP' and instr(nvl(KSQXPZ,'" + dept + "'),'" + dept + "') > 0";
                        }
                        // Defaults to codes 3 and 4; a non-empty KZQXPZ in the first matching row
                        // replaces the list. A DBNull value concatenated with "" gives "", so a
                        // null column keeps the default.
                        fzsrf0 = "3,4";
                        DataTable dtl = Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                        if (dtl!=null&&dtl.Rows.Count>0)
                        {
                            if (dtl.Rows[0]["KZQXPZ"] + "" != "")
                            {
                                fzsrf0 = dtl.Rows[0]["KZQXPZ"] + "";
                            }
                        }
                        tr = new TreeNode();
                        tr.Text = "所有";
                        // Tag "-1" marks a root node; its Name carries the type code list (or "6"
                        // for surgery) rather than an id.
                        tr.Tag = "-1";
                        tr.Name = fzsrf0;
                        jykmTrv.Nodes.Add(tr);
                    }
                }
                else
                {
                    if (this.lbmc00 == "检查")
                    {
                        tag = 3;
                    }
                    else if (this.lbmc00 == "手术")
                    {
                        // Surgery uses type 6 and gets its own "手术麻醉" root, so its categories
                        // appear nested rather than at the top level.
                        tag = 6;
                        tr = new TreeNode();
                        tr.Text = "手术麻醉";
                        tr.Tag = "-1";
                        tr.Name = tag.ToString();
                        jykmTrv.Nodes.Add(tr);
                    }
                    else if (this.lbmc00 == "描述")
                    {
                        tag = 9;
                    }
                    //暂时只显示卫材分类
                    else if ( lbmc00 == "卫材")
                    {
                        tag = 2;
                    }
                    else
                    {

                        // Default type list; code 6 is added when either parameter allows it, and
                        // then each code listed in ZS_YZFYPXMXZXZPZ is dropped. Example: a
                        // parameter value of "3,10" turns "1,2,3,4,5,7,8,9,10" into
                        // "1,2,4,5,7,8,9".
                        fzsrf0 = "1,2,3,4,5,7,8,9,10";
                        if (SystemUtil.YS_SFXMKQYY == "Y" || SystemUtil.GetSystemParameter("ZS_FYPSRFSFXSSS", "N") == "Y")
                        {
                            fzsrf0 += ",6";
                        }
                        if (SystemUtil.GetSystemParameter("ZS_YZFYPXMXZXZPZ", "N") != "N")
                        {
                            string a = SystemUtil.GetSystemParameter("ZS_YZFYPXMXZXZPZ", "N");
                            char[] split = { ',' };
                            string[] arr = a.Split(split); //字符串数组
                            foreach (string b in arr)
                            {
                                if (!string.IsNullOrEmpty(b))
                                {
                                    // Each configured code is removed as a whole entry of the comma
                                    // list, so "1" leaves "10" in place.
                                    fzsrf0 = string.Join(",", fzsrf0.Split(',').Where(x => x != b));
                                }
                            }
                        }
                        tr = new TreeNode();
                        tr.Text = "所有";
                        tr.Tag = "-1";
                        tr.Name = fzsrf0;
                        jykmTrv.Nodes.Add(tr);
                    }
                }

                // For checks, surgery, descriptions and sanitary materials fzsrf0 stays "" and tag
                // carries the type; for the other branches tag stays null and fzsrf0 carries the
                // list.
                DataTable table = manager.GetZlxmflforfzsrf(null, tag, fzsrf0);
                if (table.Rows.Count > 0)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        TreeNode tre = new TreeNode();
                        tre.Text = Convert.ToString(row["Zlxmjc"]);
                        tre.Tag = Convert.ToString(row["Zlxmbh"]);
                        tre.Name = Convert.ToString(row["Zlxmid"]);
                        int categoryLevel_0 = 1;
                        string parentId = tre.Tag.ToString();
                        string defZlxmtype = "0";
                        // Second-level categories are fetched per top node with level 1, the top
                        // node's Zlxmbh as parent, and type "0", so the query runs once per top
                        // category.
                        DataTable table_0 = manager.GetZhenliaoxmfl(categoryLevel_0, parentId, defZlxmtype);
                        foreach (DataRow row_0 in table_0.Rows)
                        {
                            TreeNode tre_0 = new TreeNode();
                            tre_0.Text = Convert.ToString(row_0["Zlxmjc"]);
                            tre_0.Tag = Convert.ToString(row_0["Zlxmbh"]);
                            tre_0.Name = Convert.ToString(row_0["Zlxmid"]);
                            // An empty placeholder child makes the node show an expand marker
                            // before its real children exist.
                            tre_0.Nodes.Add(new TreeNode());//有叶子节点
                            tre.Nodes.Add(tre_0);
                        }

                        if (tr == null)
                        {
                            jykmTrv.Nodes.Add(tre);
                        }
                        else
                        {
                            tr.Nodes.Add(tre);
                            tr.Expand();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure is shown in a message box and swallowed, so the tree may stay partly
                // built.
                CustomerMessageBox.Show(exp.Message, "诊疗辅助输入法", exp, "JczlssProjectSelectorNew#bindTree");
            }
        }

        //初始化datagridview显示【住房病人默认显示医保类别设置】数据
        private void initDgvList()
        {
            try
            {
                // 获取住房病人默认显示医保类别信息
                string m = SystemUtil.GetSystemParameter("ZS_ZFBRMRXSYBLB", "-1");
                // Only when ZS_ZFBRMRXSYBLB is unset ("-1") and the patient's FBBH00 is 1 does the
                // grid show the local item name; every other case shows the national code name.
                // Example: the second constructor with fbbh00 = 1 and no parameter shows xmmc00.
                if ("-1".Equals(m) && this.patient != null && this.patient.FBBH00 == 1)
                {
                    xmmc00.Visible = true; // 项目名称
                    GJBZMC.Visible = false; // 国家编码名称
                }
                else
                {
                    xmmc00.Visible = false;
                    GJBZMC.Visible = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void jykmTrv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            bindDgv();
        }

        private void bindDgv()
        {
            // The handler is detached so that rebinding the grid does not run it; it is then
            // called once directly and reattached.
            this.dgvList.SelectionChanged -= dgvList_SelectionChanged;
            string sql = getSearchSql();
            // Runs the SQL built by getSearchSql against the local SQLite store, passing 100.
            DataTable table = SqliteQueryMgr.getInstance().queryDataService(sql, 100);
            SetDgv(dgvList, table);
            this.dgvList_SelectionChanged(null, null);
            this.dgvList.SelectionChanged += dgvList_SelectionChanged;
            this.dgvList.Focus();
        }

        /// <summary>
        /// 文本内容改变时，动态搜索
        /// </summary>
        private void txtsearchStr_KeyUp(object sender, KeyEventArgs e)
        {
            if (e != null)
            {
                // Up and Down only refresh the detail panel for the grid's current row; Left and
                // Right are ignored.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    dgvList_SelectionChanged(null, null);
                    return;
                }
                else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    //此范围为方向键按键不处理
                    return;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter confirms through the double-click handler, which does nothing unless a
                    // grid row is selected.
                    dgvList_CellDoubleClick(null, null);
                    return;
                }
            }
            if (!firstinparam)
            {

            }
            else
            {//第一次从ZS_YSJGXM转换到ZS_YPSC时不配置搜索字符
                firstinparam = false;
            }
            this.txtsearchStr.Focus();
        }

        private void dgvList_SelectionChanged(object sender, EventArgs e)
        {

            // Rebuilds the detail area for dgvList.CurrentRow: price, ratio, name, insurance
            // mapping rows with their remarks and colours, the price total, the insurance category
            // control and the stock label.
            double totalPrice = 0;
            string title = "对照项目名称";
            // The remark label is reset to its bare prefix before any rows are read.
            if (SystemUtil.GetSystemParameter("ZS_XYXMXZXSYBMLBZ", "N") == "Y")
            {
                lblYBMLBZ.Text = "备注:";
            }
            // "0" is treated as not insured: the ratio stays blank and the remarks are cleared at
            // the end.
            string ybzxlb = "0";
            if (patient != null && patient.YBZXLB != null)
            {
                ybzxlb = patient.YBZXLB;
            }
            if (dgvList.Rows != null && dgvList.Rows.Count > 0 && dgvList.CurrentRow != null)
            {
                this.wckcsl = ""; // 库存在右侧单位价格旁边显示,cell选中变化库存数量跟着改变
                int? zlxmid = Convert.ToInt32(dgvList.CurrentRow.Cells["zlxmid"].Value);
                txtDj.Text = Convert.ToString(dgvList.CurrentRow.Cells["sfje00"].Value);
                if (ybzxlb != "0")
                    txtBl.Text = Convert.ToString(dgvList.CurrentRow.Cells["xmzfbl00"].Value);
                else
                    txtBl.Text = "";
                txtMc0000.Text = Convert.ToString(dgvList.CurrentRow.Cells["zlxmjc"].Value);
                                
                if (patient != null)
                {
                    // The parameter is read as "fbbh,ybzxlb,ybbrlb" and is used in place of the
                    // patient's own values only when FBBH00 is 1. Example: "2,1,11" queries with
                    // fee type 2, YBZXLB "1" and YBBRLB "11". With fewer than three parts the
                    // method returns early, and the total, remarks and colours are not refreshed.
                    string fbbh = SystemUtil.GetSystemParameter("ZS_ZFBRMRXSYBLB", "-1");
                    int p_fbbh00 = -1;
                    string p_ybzxlb = "";
                    string p_ybbrlb = "";
                    if (patient.FBBH00 == 1 && fbbh != "-1")
                    {
                        
                        string[] strs = fbbh.Split(',');
                        if (strs.Length < 3)
                        {
                            MessageBox.Show("参数ZS_ZFBRMRXSYBLB维护有误，请联系管理员！");
                            return;
                        }
                        p_fbbh00 = Convert.ToInt32(strs[0]);
                        p_ybzxlb = strs[1];
                        p_ybbrlb = strs[2];
                    }
                    else
                    {
                        p_fbbh00 = patient.FBBH00;
                        p_ybzxlb = patient.YBZXLB;
                        p_ybbrlb = patient.YBBRLB;
                    }

                    DataTable dt = manager.GetZlxmdysfxm(zlxmid, p_ybbrlb, p_ybzxlb, p_fbbh00);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["Xmje00"] != null && Convert.ToString(row["Xmje00"]) != "")
                            {
                                // Each mapping row with a non-empty amount adds amount × count.
                                // Example: rows of 12.5 × 2 and 3 × 1 give a total of 28.
                                totalPrice += Convert.ToDouble(row["Xmje00"]) * Convert.ToDouble(row["Sfcs00"]);
                            }
                        }
                    }
                    SetDgv(dgvYbxx, dt);
                    if (dt != null && dt.Rows.Count > 0)
                        txtYB.Text = "医保";
                    else
                        txtYB.Text = "非医保";
                }
                string bz0000 = "";
                // Each remark cell is rewritten as label + "自付比例" + ratio + the original remark.
                // The label is computed before an empty ratio is replaced, so an empty ratio shows
                // the YBLBMC label with "100%", while a literal "100%" shows "非医保".
                foreach (DataGridViewRow row in dgvYbxx.Rows)
                {
                    string str = Convert.ToString(row.Cells["zfbl00"].Value).Trim();
                    string ybxmbh = "非医保";
                    if (Convert.ToString(row.Cells["zfbl00"].Value).Trim() == "100%")
                    {
                        ybxmbh = "非医保";
                    }
                    else
                    {
                        ybxmbh = Convert.ToString(dgvList.CurrentRow.Cells["YBLBMC"].Value);
                    }

                    if (str == "")
                    {
                        str = "100%";
                        row.Cells["zfbl00"].Value = "100%";
                    }
                    // Raw remarks are collected before the cell is overwritten, and they feed the
                    // remark label below.
                    bz0000 += row.Cells["bz0000"].Value + ",";

                    #region 添加需现金支付备注判断
                    ybxmbh = ybxmbh + "自付比例" + str + "[备注:" + row.Cells["bz0000"].Value + "]";

                    string ybxmbh_1 = Convert.ToString(row.Cells[YBXMBH.Name].Value);
                    // An insurance item code starting with "7" gets the cash-only suffix.
                    if (ybxmbh_1 != null && ybxmbh_1.Length > 0 && ybxmbh_1.Substring(0, 1) == "7")
                    {
                        ybxmbh = ybxmbh + "须现金支付，个人账户不支付";

                    }

                    #endregion

                    row.Cells["bz0000"].Value = ybxmbh;
                }
                // Remarks are numbered when there is more than one. Example: collected "a,b,"
                // becomes "备注:1.a,2.b"; a single "a" becomes "备注:a"; no rows gives "备注:". Commas
                // inside a remark also split it.
                if (SystemUtil.GetSystemParameter("ZS_XYXMXZXSYBMLBZ", "N") == "Y")
                {
                    char[] split = { ','};
                    string trimmedBz = bz0000.TrimEnd(split);
                    split = new char[] { ',' };
                    string[] arr = trimmedBz.Split(split); //字符串数组
                    string bz = "备注:";
                    if (arr.Length > 1)
                    {
                        for (int i = 0; i < arr.Length; i++)
                        {
                            bz = bz + (i + 1) + "." + arr[i] + ",";
                        }
                    }
                    else
                    {
                        bz += arr[0];
                    }
                    lblYBMLBZ.Text = bz.TrimEnd(split);
                }
                // For insured patients, rows whose ratio is 100% are drawn in red, with a purple
                // remark cell.
                if (ybzxlb != "0")
                {
                    foreach (DataGridViewRow row in dgvYbxx.Rows)
                    {
                        if (Convert.ToString(row.Cells["zfbl00"].Value).Trim() == "100%")
                        {
                            row.DefaultCellStyle.ForeColor = Color.Red;
                            Color color = System.Drawing.ColorTranslator.FromHtml("#840084");
                            row.Cells["bz0000"].Style.ForeColor = color;
                        }
                    }
                }
                
                if (isWc && SystemUtil.GetSystemParameter("ZS_SFXSWCKC", "N") == "Y")
                {
                    wckcsl = JSWCKC(Convert.ToInt32(zlxmid), SystemUtil.CurrentDeptRight.DeptId.ToString(), "0");
                    labelX1.Text = "库存数量：" + wckcsl;
                }
            }
            else
            {
                // With no current row, the detail grid is emptied and the total shows 0.
                dgvYbxx.DataSource = new ArrayList();
                labYpmc.Visible = false;
                labYpName.Visible = false;
            }
            labPrice.Text = "合计:" + totalPrice;
            // For uninsured patients every remark is blanked, including text written above, and
            // the ratio is cleared.
            if (ybzxlb == "0" || patient == null || patient.YBZXLB == null || patient.YBZXLB.Equals(""))
            {
                foreach (DataGridViewRow row in dgvYbxx.Rows)
                {
                    row.Cells["bz0000"].Value = "";
                }
                txtBl.Text = "";
                labYpmc.Visible = false;
                labYpName.Visible = false;
            }
            else
            {
                if (dgvList.CurrentRow != null)
                {
                    if (dgvYbxx.Rows.Count > 0)
                    {
                        // The insurance category control follows the first mapping row's category.
                        if (dgvYbxx.Rows[0] != null)
                            setYblbControl(dgvYbxx.Rows[0].Cells["YBLB00_MX"].Value, dgvYbxx.Rows[0].Cells["YBLBMC_MX"].Value);
                        else
                            setYblbControl(patient.YBBRLB, "自付");

                    }
                }
            }
            // Runs after the ratio text is settled; the selection is then cleared so no detail row
            // appears highlighted.
            calbl();
            this.dgvYbxx.ClearSelection();
        }

        /// <summary>
        /// 改变医保性质
        /// </summary>
        /// <param name="row"></param>
        private void changeYbxz(DataGridViewRow row)
        {
            //判断是否存在特殊医保
            if (row == null) return;
            // The row argument is only checked for null; the lookup uses dgvList.CurrentRow. With
            // no special mapping, the control falls back to the patient's YBBRLB and "自付".
            DataTable dt = manager.getYbsfdyDataTableByZlxmid(dgvList.CurrentRow.Cells["zlxmid"].Value, patient);
            if (dt != null && dt.Rows.Count > 0)
            {
                setYblbControl(dt.Rows[0]["YBLB00"], dt.Rows[0]["YBLBMC"]);
            }
            else
            {

                setYblbControl(patient.YBBRLB, "自付");
            }
        }



        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows == null || dgvList.SelectedRows.Count <= 0)
                return;
            // Saves every selected row, from the highest index down, without the stock, sex,
            // emergency and consultation checks done on confirm. Rows refused by saveToResultList
            // are skipped and the others are kept, and the form stays open.
            for (int i = dgvList.SelectedRows.Count; i > 0; i--)
            {
                DataGridViewRow row = dgvList.SelectedRows[i - 1];
                saveToResultList(row);
            }
            if (refleshpage != null)
            {
                // The callback gets the same ArrayList that is cleared next, so a handler that
                // keeps the reference will find it empty.
                refleshpage(resultList);
            }
            resultList.Clear();
            this.txtsearchStr.Focus();
        }



        private void confirmBtn_Click(object sender, EventArgs e)
        {
            if (dgvList.CurrentRow == null)
                return;
            // A stock of zero or less blocks the item, while an empty stock text lets it through.
            if (this.isWc && SystemUtil.GetSystemParameter("ZS_SFXSWCKC", "N") == "Y")
            {
                //当前耗材数量大于等于1时可以添加，小于等于0添加失败，跳出页面
                if (!string.IsNullOrEmpty(this.wckcsl))
                {
                    if (Convert.ToDecimal(this.wckcsl) <= 0)
                    {
                        MessageBox.Show("所选项目库存不足,添加失败");
                        return;
                    }
                }

            }
            // A false result means restriction rows exist for the patient's sex; the message names
            // the opposite sex. For any other sex value no message is shown and the checks go on.
            if (!ChenkZLYPXZ(dgvList.CurrentRow))
            {
                if (patient.XB0000 == "男" || patient.XB0000 == "男性")
                {
                    MessageBox.Show("此项目或药品只限制女性专用！"); return;
                }
                else if (patient.XB0000 == "女" || patient.XB0000 == "女性")
                {
                    MessageBox.Show("此项目或药品只限制男性专用！"); return;
                }
            }
            if (!CheckJZ(dgvList.CurrentRow))
            {
                MessageBox.Show("此项目只能为非急诊项目，请选择！"); return;
            }
            // An open consultation blocks the item before it is saved to resultList.
            if (CheckHZ(dgvList.CurrentRow.Cells["zlxmjc"].Value.ToString()))
            {
                // The item is not saved and the form stays open.
                MessageBox.Show("有未完成的会诊申请，请先取消或者作废。");
            }
            else if (saveToResultList(dgvList.CurrentRow))
            {
                if (refleshpage != null)
                {
                    refleshpage(resultList);
                }
                resultList.Clear();
                // On success the list is handed over and cleared, and the form closes with an OK
                // result.
                this.Close();
                DialogResult = DialogResult.OK;
            }
        }

        public bool CheckJZ(DataGridViewRow row)
        {
            // Only when sfjz00 is "0": counts ZS_YZXMXZ rows for the item with sfyx00 '0' and
            // xzbz00 '2', and any row makes the item invalid.
            bool flag = true;
            if (sfjz00 == "0")
            {
                string zlxmid = Convert.ToString(row.Cells["zlxmid"].Value).Replace("'", "''");
                string strsql = "select count(1) from  ZS_YZXMXZ t where  zlypid =" + "'" + zlxmid + "'" + @" and t.sfyx00='0' ";
                strsql = strsql + "  and t.xzbz00='2' ";
                DataTable dtl = null;
                dtl = Data.OracleDataAccess.ExecuteDataSet(strsql).Tables[0];
                if (dtl != null)
                {
                    if (dtl.Rows.Count > 0)
                    {
                        if (int.Parse(dtl.Rows[0][0].ToString()) > 0)
                        {
                            flag = false;
                        }
                    }
                }
            }
            return flag;
        }

        public bool ChenkZLYPXZ(DataGridViewRow row)
        {
            // Male patients are checked against xzbz00 '1' and female patients against '0'; with
            // another or no sex value every valid restriction row counts. A count above 0 returns
            // false.
            string zlxmid = Convert.ToString(row.Cells["zlxmid"].Value).Replace("'", "''");
            string strsql = "select count(1) from  ZS_YZXMXZ t where  zlypid =" + "'" + zlxmid + "'" + @" and t.sfyx00='0' ";
            DataTable dtl = null;
            if (patient != null)
            {
                if (patient.XB0000 == "男" || patient.XB0000 == "男性")
                {
                    strsql = strsql + " and t.xzbz00='1' ";
                }
                else if (patient.XB0000 == "女" || patient.XB0000 == "女性")
                {
                    strsql = strsql + " and t.xzbz00='0' ";
                }
            }
            dtl = Data.OracleDataAccess.ExecuteDataSet(strsql).Tables[0];
            if (dtl != null)
            {

                if (dtl.Rows.Count > 0)
                {
                    if (int.Parse(dtl.Rows[0][0].ToString()) > 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 保存到结果列表
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool saveToResultList(DataGridViewRow row)
        {

            // Cells are read by column name, so the grid must define all seven columns.
            string Zlxmjc = Convert.ToString(row.Cells["zlxmjc"].Value);
            string Zlxmid = Convert.ToString(row.Cells["zlxmid"].Value);
            string sfje00 = Convert.ToString(row.Cells["sfje00"].Value);
            string dw0000 = Convert.ToString(row.Cells["dw0000"].Value);
            string lb = Convert.ToString(row.Cells["LBBH00"].Value);
            string BBID00 = Convert.ToString(row.Cells["BBID00"].Value);
            string SSDJBH = Convert.ToString(row.Cells["SSDJBH"].Value);
            
            // Long-term orders refuse categories 3, 4 and 7, and nothing is added or incremented.
            if (this.clbz00 == "0" && (lb == "3" || lb == "4" || lb == "7"))
            {
                MessageBox.Show("长嘱不能开检查、检验、输血项目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            ht = new Hashtable();
            ht.Add("ZLXMJC", Zlxmjc);
            ht.Add("ZLXMID", Zlxmid);
            ht.Add("SFJE00", sfje00);
            ht.Add("DW0000", dw0000);
            // Example: with rowindex starting at 0, the first save stores INDEX 0 with CURRENT
            // true, and the second stores INDEX 1 with CURRENT false.
            ht.Add("INDEX", rowindex);
            ht.Add("CURRENT", current);
            ht.Add("LBBH00", lb);
            ht.Add("BBID00", BBID00);
            ht.Add("SSDJBH", SSDJBH);
            
            resultList.Add(ht);

            current = false;
            rowindex++;
            return true;
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Passes nulls, and confirmBtn_Click acts on the current row.
            if (dgvList.SelectedRows != null && dgvList.SelectedRows.Count > 0)
            {
                confirmBtn_Click(null, null);
            }
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Space confirm the current row.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                confirmBtn_Click(null, null);
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (dgvList.CurrentRow != null && dgvList.CurrentRow.Index < dgvList.Rows.Count - 1)
                {
                    // Marking the key handled stops the grid's own move, so the cursor moves
                    // exactly one row. The handler is detached, so setting CurrentCell here does
                    // not run dgvList_SelectionChanged. At the first or last row the key falls
                    // through to the grid.
                    e.Handled = true;
                    dgvList.SelectionChanged -= dgvList_SelectionChanged;
                    dgvList.CurrentCell = dgvList["zlxmjc", dgvList.CurrentRow.Index + 1];
                    dgvList.SelectionChanged += dgvList_SelectionChanged;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (dgvList.CurrentRow != null && dgvList.CurrentRow.Index > 0)
                {
                    e.Handled = true;
                    dgvList.SelectionChanged -= dgvList_SelectionChanged;
                    dgvList.CurrentCell = dgvList["zlxmjc", dgvList.CurrentRow.Index - 1];
                    dgvList.SelectionChanged += dgvList_SelectionChanged;
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without calling refleshpage, so nothing is handed back.
            this.Close();
        }
    }
}
