/*
 * Saves a DataGridView's column layout to one XML file per form and grid, and restores it. The
 * constructor attaches to the grid and builds a string-typed DataTable holding header text, name,
 * width, display index and visibility. It then restores from the file at once, writing the current
 * layout first when no file exists. After that, every width or column-order change rewrites the
 * whole file, except while a restore is running, which the isBindColumnStyle flag suppresses. A
 * failed restore deletes the file, so the next construction starts again from the grid's own
 * layout.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
namespace Medical.Common.Util
{
    /// <summary>
    /// DataGridView表格参数自动保存、恢复
    /// </summary>
    public class DataGridViewColumnStyle
    {
        /// <summary>
        /// Set only by the grid constructor, to StartupPath\Accounts\&lt;form name&gt;_&lt;grid
        /// name&gt;.xml, so two grids share a file only when both names match.
        /// </summary>
        private string path;

        /// <summary>
        /// 要保存恢复的DataGridView
        /// </summary>
        public DataGridView DataGridView
        {
            get
            {
                return dgvTarget;
            }
            set
            {
                // The old grid is unhooked before the new one is hooked, so only the current
                // grid's changes are saved, and reassigning the same grid leaves a single
                // subscription.
                if (dgvTarget != null)
                {
                    dgvTarget.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView_ColumnWidthChanged);
                    dgvTarget.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(DataGridView_ColumnDisplayIndexChanged);
                }
                dgvTarget = value;
                if (dgvTarget != null)
                {
                    dgvTarget.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGridView_ColumnWidthChanged);
                    dgvTarget.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(DataGridView_ColumnDisplayIndexChanged);
                }
            }
        }
        DataGridView dgvTarget = null;
        DataTable dtColumnStyle = null;
        /// <summary>
        /// True only while BindColumnStyle runs. The change handlers test it so that the width and
        /// DisplayIndex assignments made during a restore do not rewrite the file being read.
        /// </summary>
        private bool isBindColumnStyle = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewColumnStyle()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataGridView">要保存、恢复的DataGridView</param>
        public DataGridViewColumnStyle(DataGridView dataGridView)
            : this()
        {
            DataGridView = dataGridView;

            // FindForm needs the grid to be on a form already; the form name and the grid name
            // together make up the file name.
            string fileName = dgvTarget.FindForm().Name;
            //路径名称
            path = Application.StartupPath + @"\Accounts\" + fileName + "_" + dgvTarget.Name + ".xml";

            dtColumnStyle = new DataTable();
            dtColumnStyle.TableName = dgvTarget.Name;

            // All five columns hold strings. A restore converts them back with int.Parse and
            // Convert.ToBoolean, so a value that cannot be parsed ends in the restore's catch.
            dtColumnStyle.Columns.Add("HeaderText");
            dtColumnStyle.Columns.Add("Name");
            dtColumnStyle.Columns.Add("Width");
            dtColumnStyle.Columns.Add("DisplayIndex");
            dtColumnStyle.Columns.Add("Visible");


            // Because the restore happens here, the grid's columns must exist before this object
            // is created; columns added later are not restored.
            BindColumnStyle();
        }
        /// <summary>
        /// 恢复
        /// </summary>
        private void BindColumnStyle()
        {
            try
            {
                isBindColumnStyle = true;
                if (!File.Exists(path))
                {
                    // On a first run the current layout is written, so the ReadXml below always
                    // finds a file.
                    SaveColumnStyle();
                }

                dtColumnStyle.ReadXml(path);
                foreach (DataRow dr in dtColumnStyle.Rows)
                {
                    // Only columns that still exist by name and are currently visible are changed;
                    // rows for removed or hidden columns are ignored.
                    if (dgvTarget.Columns.Contains(dr["Name"].ToString().Trim()) && dgvTarget.Columns[dr["Name"].ToString().Trim()].Visible == true) 
                    {
                        dgvTarget.Columns[dr["Name"].ToString().Trim()].Width = int.Parse(dr["Width"].ToString().Trim());


                        dgvTarget.Columns[dr["Name"].ToString().Trim()].DisplayIndex = int.Parse(dr["DisplayIndex"].ToString().Trim());



                        dgvTarget.Columns[dr["Name"].ToString().Trim()].Visible = Convert.ToBoolean(dr["Visible"].ToString().Trim());

                        dgvTarget.Columns[dr["Name"].ToString().Trim()].HeaderText= dr["HeaderText"].ToString().Trim();
                    }
                }
            }
            catch (Exception err)
            {
                // On any failure the stored file is deleted, so the next construction rewrites it
                // from the grid's current layout instead of failing again.
                DeleteColumnStyle();
                MessageBox.Show(err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                isBindColumnStyle = false;
            }
        }

        /// <summary>
        /// DataGridView列重排序时，保存表格参数
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void DataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!isBindColumnStyle)
            {
                SaveColumnStyle();
            }
        }

        /// <summary>
        /// DataGridView列宽发生了变化时，保存表格参数
        /// </summary>
        /// <param name="sender">事件发起对象</param>
        /// <param name="e">事件参数</param>
        private void DataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!isBindColumnStyle)
            {
                SaveColumnStyle();
            }
        }

        /// <summary>
        /// 保存列样式
        /// </summary>
        private void SaveColumnStyle()
        {
            try
            {
                //如果当前表格的栏位参数所存储的路径不存在，则创建
                string p = path.Substring(0, path.LastIndexOf('\\'));
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }
                // Slots are indexed by DisplayIndex, so rows come out in on-screen order and
                // hidden columns leave null slots. Example: A at 0 with width 100, B hidden at 1,
                // and C at 2 with width 80 give "A|A|100|0|True", null, "C|C|80|2|True".
                string[] info = new string[dgvTarget.Columns.Count];

                foreach (DataGridViewColumn col in dgvTarget.Columns)
                {
                    if (col.Visible)
                    {
                        info[col.DisplayIndex] = col.HeaderText + '|' + col.Name + '|' + col.Width + '|' + col.DisplayIndex + '|' + col.Visible ;
                    }
                }
                int count = info.Length;

                // Clearing first makes the file a snapshot of the current layout rather than a
                // pile-up of earlier saves.
                dtColumnStyle.Rows.Clear();

                for (int i = 0; i < count; i++)
                {
                    string[] columnProperty = new string[3];
                    // A null slot throws on ToString and this empty catch skips it, so hidden
                    // columns produce no row.
                    try
                    {
                        DataRow row = dtColumnStyle.NewRow();
                        columnProperty = info.GetValue(i).ToString().Split('|');
                        row["HeaderText"] = columnProperty[0];
                        row["Name"] = columnProperty[1];
                        row["Width"] = columnProperty[2];
                        row["DisplayIndex"] = columnProperty[3];
                        row["Visible"] = columnProperty[4];

                        dtColumnStyle.Rows.Add(row);
                    }
                    catch { }
                }


                dtColumnStyle.WriteXml(path);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 删除列样式
        /// </summary>
        private void DeleteColumnStyle()
        {
            try
            {
                //若存储当前表格栏位参数的文件存在，则删除
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }
}
