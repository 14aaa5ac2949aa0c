/*
 * Runs the drug search and list-grid events for this form. When it is shown, it fills the combo
 * boxes, seeds the text box with searchText, attaches the search handlers and searches once.
 * Hiding the form detaches those handlers again. Text, mode, match and category changes all end in
 * searchGrid. In the text box, keys either confirm through buttonX2_Click or move the list's
 * current row. Row colours come from the COLOUR cell through getRowColour, and SetDgv binds a grid
 * and builds its column style the first time it sees that grid.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Common
{
    public partial class DrugInputForm : Form
    {
        /// <summary>已恢复列样式的表格（每个表格只建一次 DataGridViewColumnStyle）</summary>
        private Hashtable columnStyles = new Hashtable();

        /// <summary>
        /// 显示后：初始化查询条件，带入 searchText，挂上查询事件，再查一次
        /// </summary>
        private void DrugInputForm_Shown(object sender, EventArgs e)
        {
            initCombox();
            TxtValue.Text = searchText;
            TxtValue.SelectionStart = TxtValue.Text.Length;
            // The handlers are attached only after the text is seeded and the combos are filled,
            // so neither step fires its own search. The one explicit searchGrid call below does
            // the search.
            attachSearch(true);
            searchGrid();
        }

        /// <summary>
        /// 隐藏时摘掉查询事件（再次 ShowDialog 时 Shown 重新挂上）
        /// </summary>
        private void DrugInputForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                attachSearch(false);
            }
        }

        private void attachSearch(bool attach)
        {
            // Every handler is removed before any is added, and removing one that is not attached
            // does nothing. So repeated calls with true never subscribe a handler twice.
            CmbMode.SelectedIndexChanged -= new EventHandler(TxtValue_TextChanged);
            CmbMatch.SelectedIndexChanged -= new EventHandler(TxtValue_TextChanged);
            TxtValue.TextChanged -= new EventHandler(TxtValue_TextChanged);
            treeCategory.AfterSelect -= new TreeViewEventHandler(treeCategory_AfterSelect);
            if (attach)
            {
                CmbMode.SelectedIndexChanged += new EventHandler(TxtValue_TextChanged);
                CmbMatch.SelectedIndexChanged += new EventHandler(TxtValue_TextChanged);
                TxtValue.TextChanged += new EventHandler(TxtValue_TextChanged);
                treeCategory.AfterSelect += new TreeViewEventHandler(treeCategory_AfterSelect);
            }
        }

        /// <summary>
        /// 文本或查询方式改变时，动态搜索；按名称查询时打开输入法
        /// </summary>
        private void TxtValue_TextChanged(object sender, EventArgs e)
        {
            if (sender == CmbMode)
            {
                NameValueEntity nv = CmbMode.SelectedItem as NameValueEntity;
                // Only mode value "YPMC00" turns the input method on. Any other value, or an item
                // that is not a NameValueEntity, disables it.
                TxtValue.ImeMode = nv != null && "YPMC00".Equals(nv.Value) ? ImeMode.On : ImeMode.Disable;
            }
            searchGrid();
        }

        /// <summary>
        /// 回车、空格确定当前药品；上下键移动药品列表（KeyUp 再刷新明细）
        /// </summary>
        private void TxtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                buttonX2_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                DataGridViewRow row = grdList.CurrentRow;
                // With no current row the index is -1 and nothing moves. For example, Down on row
                // 3 gives index 4, which is used only if the grid has at least 5 rows.
                int index = row == null ? -1 : row.Index + (e.KeyCode == Keys.Down ? 1 : -1);
                if (index >= 0 && index < grdList.Rows.Count)
                {
                    // SelectionChanged is detached around the move, so grdList_SelectionChanged
                    // does not run for it. The detail panel is not refreshed here.
                    grdList.SelectionChanged -= new EventHandler(grdList_SelectionChanged);
                    grdList.CurrentCell = grdList["YPMC00", index];
                    grdList.SelectionChanged += new EventHandler(grdList_SelectionChanged);
                }
            }
        }

        private void TxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 单引号不能输入
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 列表中回车确定（KeyDown 已阻止换行）
        /// </summary>
        private void grdList_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                buttonX2_Click(sender, e);
            }
        }

        /// <summary>
        /// 按 COLOUR 标记药品颜色：自付比例为 1 的红色，有医保备注的紫红色
        /// </summary>
        private void grdList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            Color color = getRowColour(e.RowIndex);
            // A row whose colour is empty keeps whatever ForeColor it already had. It is not
            // reset.
            if (!color.IsEmpty)
            {
                grdList.Rows[e.RowIndex].DefaultCellStyle.ForeColor = color;
            }
        }

        /// <summary>
        /// 行头用 COLOUR 着色，选中行也能看到标记
        /// </summary>
        private void grdList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row-header cells are painted here. A negative row index is the column-header
            // row, and column -1 is the row header.
            if (e.RowIndex < 0 || e.ColumnIndex >= 0) return;
            Color color = getRowColour(e.RowIndex);
            if (color.IsEmpty) return;
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, e.CellBounds);
            }
            // Handled replaces the default header drawing, so a coloured header shows only the
            // fill.
            e.Handled = true;
        }

        /// <summary>
        /// 选中行保持行的字体颜色
        /// </summary>
        private void grdList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        /// <summary>
        /// COLOUR 是 Win32 颜色值：'$0000FF'（十六进制，红）或 '16711935'（十进制，紫红）；'0' 或空不标记
        /// </summary>
        private Color getRowColour(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= grdList.Rows.Count) return Color.Empty;
            // Convert.ToString turns a null cell into an empty string, so a null value fails both
            // parses below and gives Color.Empty.
            string colour = Convert.ToString(grdList.Rows[rowIndex].Cells[COLOUR.Name].Value).Trim();
            int value;
            // A leading "$" means hex, otherwise the text is read as decimal. For example,
            // "$0000FF" parses to 255, and FromWin32 takes the low byte as red. Unparsable text or
            // a zero gives Color.Empty.
            bool ok = colour.StartsWith("$")
                ? int.TryParse(colour.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value)
                : int.TryParse(colour, out value);
            return ok && value != 0 ? ColorTranslator.FromWin32(value) : Color.Empty;
        }

        /// <summary>
        /// 习惯用药：勾选时只查医生常用药品（YS_CYYMX0）
        /// </summary>
        private void chkXgyg_CheckedChanged(object sender, EventArgs e)
        {
            // The mode code is set before searching, so the new query already uses it.
            searchIndex = chkXgyg.Checked ? "2" : "0";
            searchGrid();
        }

        /// <summary>
        /// 自备药：不检查库存
        /// </summary>
        private void chkSelfDrug_CheckedChanged(object sender, EventArgs e)
        {
            // Only the flag is set and no search is re-run. returnYsypxx reads the box again when
            // a drug is picked.
            isself = chkSelfDrug.Checked;
        }

        /// <summary>
        /// 查看药物手册（药品使用说明）
        /// </summary>
        private void btnYpsysm_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = grdList.CurrentRow;
            // With no current row, no dialog opens.
            if (row == null) return;
            new DruginstructionsForm(Convert.ToString(row.Cells["YPMC00"].Value), Convert.ToString(row.Cells["YPSYSM"].Value)).ShowDialog(this);
        }

        /// <summary>
        /// 药品限定支付说明（对照医保信息提示）
        /// </summary>
        private void btnYPYBSM_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = grdList.CurrentRow;
            if (row == null) return;
            // YPSM is the note text that grdList_SelectionChanged last built for the selected row.
            // The button caption is passed along with it.
            new DruginstructionsForm(Convert.ToString(row.Cells["YPMC00"].Value), YPSM, btnYPYBSM.Text).ShowDialog(this);
        }

        private void gridYblb_DoubleClick(object sender, EventArgs e)
        {
            btnYPYBSM_Click(sender, e);
        }

        /// <summary>
        /// 绑定数据，并恢复、保存用户调整过的列样式（Accounts\窗体_表格.xml）
        /// </summary>
        private void SetDgv(DataGridView dgv, DataTable table)
        {
            dgv.DataSource = table;
            // The style object is built only the first time a grid name is seen. Later binds to
            // the same grid reuse it, and two grids sharing a name would share one entry.
            if (!columnStyles.ContainsKey(dgv.Name))
            {
                columnStyles[dgv.Name] = new DataGridViewColumnStyle(dgv);
            }
        }

        /// <summary>
        /// 只显示药品：绑定数据，不动列样式
        /// </summary>
        private void SetShowDgv(DataGridView dgv, DataTable table)
        {
            // Unlike SetDgv, this never adds an entry to columnStyles.
            dgv.DataSource = table;
        }
    }
}
