/*
 * Lists local record files from the Templet\Writ folder under the application's startup path and
 * lets the user pick one of them. The constructors only store the ids and flags. The Load handler
 * builds a search key from InHospitalId plus an item code or the WSHBID string, then collects the
 * file names that contain that key. It wraps each match as a WriteFile, sorts them newest first
 * and binds them to the grid. The confirm button copies the chosen row's hidden full path into
 * WritePath and closes with DialogResult.OK, while a row's view button opens that file in a
 * separate window instead.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Medical.Entity.Resident;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Medical.Common
{
    public class FrmSelectWriteFile : Form
    {
        /// <summary>
        /// Search key, matched as a substring of file names. The caller passes it in, but Load
        /// replaces it for single-page records and for the NEW state.
        /// </summary>
        private string writerId;
        private string EditerState;
        private string WriteName;
        private string IsSinglePage;
        private string itemCode;
        private string InHospitalId;
        private string WSHBID;     // vsersioncode加密串

        /// <summary>
        /// The dialog's output: the full path of the confirmed file. Only btnSel_Click sets it, so
        /// it stays null if nothing was confirmed.
        /// </summary>
        public string WritePath { get; set; }

        private MedicalRecordItemEntity Item { get; set; }

        private DataGridViewX dgvFile;
        private PanelEx panelEx1;
        private ButtonX btnSel;
        private DataGridViewTextBoxColumn FileName;
        private DataGridViewTextBoxColumn txtCreateTime;
        private DataGridViewTextBoxColumn LastTime;
        private DataGridViewButtonColumn btnOper;
        private DataGridViewTextBoxColumn FullName;
        private IContainer components = null;

        public FrmSelectWriteFile()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// EditerState stays null here, so Load takes the non-CHANGE branch and lists only the .odt
        /// files whose names contain wId.
        /// </summary>
        public FrmSelectWriteFile(string wId)
        {
            this.InitializeComponent();
            this.writerId = wId;
            this.dgvFile.AutoGenerateColumns = false;
        }

        /// <summary>
        /// IsSinglePage and WSHBID stay null here. In the NEW state with an item code other than
        /// "31", the key therefore becomes InHospitalId followed by "_" alone, which matches any
        /// file of that stay.
        /// </summary>
        public FrmSelectWriteFile(string wId, string _editerState, string _writeName, string _InHospitalId,string _itemCode)
        {
            this.InitializeComponent();
            this.dgvFile.AutoGenerateColumns = false;
            this.writerId = wId;
            this.EditerState = _editerState;
            this.WriteName = _writeName;
            this.InHospitalId = _InHospitalId;
            this.itemCode = _itemCode;

        }

        public FrmSelectWriteFile(string _IsSinglePage,string _itemCode,string _InHospitalId,string _WSHBID,string wId, string _editerState, string _writeName)
        {
            this.InitializeComponent();
            this.dgvFile.AutoGenerateColumns = false;
            this.writerId = wId;
            this.EditerState = _editerState;
            this.WriteName = _writeName;
            IsSinglePage = _IsSinglePage;
            this.itemCode = _itemCode;
            this.InHospitalId = _InHospitalId;
            this.WSHBID = _WSHBID;

        }

        private void FrmSelectWriteFile_Load(object sender, EventArgs e)
        {
            // Chooses the search key before anything is listed. For example, InHospitalId "A1" and
            // itemCode "07" give "A1_07", which is later used as the pattern "*A1_07*".
            if (this.IsSinglePage == "1")   //单页文书
            {
                this.writerId = this.InHospitalId + "_" + this.itemCode;
            }
            else
            {
                if (this.EditerState == "NEW")
                {
                    if (this.itemCode == "31")   //时间记录单，按文书ID查询
                    {
                        this.writerId = this.InHospitalId + "_" + this.itemCode;
                    }
                    else
                    {
                        this.writerId = this.InHospitalId + "_" + this.WSHBID; //按照模板加密串
                                                                               
                                                                              // 再查询是否存在，不存在按照文书ID（5位）查询。（一些模板录入病历的病历清单没保存，该类病历，模板的加密串找不到） 
                        string paths = Application.StartupPath + "\\Templet\\Writ\\";
                        // GetFiles throws DirectoryNotFoundException if Templet\Writ is missing
                        // under the startup folder; the same holds for the later searches.
                        DirectoryInfo fileDir = new DirectoryInfo(paths);
                        FileInfo[] fileInfos = fileDir.GetFiles("*" + this.writerId + "*");
                        // Falls back to stay id plus this record's own item code.
                        if (fileInfos.Length == 0)
                        {
                            this.writerId = this.InHospitalId + "_" + this.itemCode;
                        }

                    } 
                }
            }

            // Display prefix, taken from the text after the last underscore of WriteName: "X_Y_Z"
            // gives "Z". A null or empty WriteName leaves it empty, so the listed names then start
            // with "_".
            string fileName = "";
            if (!string.IsNullOrEmpty(this.WriteName))
            {
                if (this.WriteName.LastIndexOf("_") > -1)
                {
                    fileName = this.WriteName.Substring(this.WriteName.LastIndexOf("_") + 1);
                }
                else
                {
                    fileName = this.WriteName;
                }
            }
            // CHANGE lists every matching file, whatever its extension, and retries once with
            // InHospitalId plus itemCode when the first key finds nothing. Every other state, NEW
            // included, lists only .odt matches and does not retry.
            if (this.EditerState == "CHANGE")
            {
                if (!String.IsNullOrEmpty(this.writerId))
                {
                    //文件目录
                    String paths = Application.StartupPath + @"\Templet\Writ\";

                    DirectoryInfo fileDir = new DirectoryInfo(paths);

                    FileInfo[] fileInfos = fileDir.GetFiles("*" + this.writerId + "*");
                    if (fileInfos.Length == 0)
                    {
                        this.writerId = this.InHospitalId + "_" + this.itemCode;
                        fileInfos = fileDir.GetFiles("*" + this.writerId + "*");
                    }

                    // When nothing matches, DataSource is never set and the grid stays empty.
                    if (fileInfos.Length > 0)
                    {
                        List<WriteFile> lstWriteFiles = new List<WriteFile>();

                        foreach (FileInfo fileInfo in fileInfos)
                        {
                            WriteFile writeFile = new WriteFile();
                            writeFile.FileName = fileName + "_" + fileInfo.Name;
                            writeFile.LastTime = fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                            writeFile.FullName = fileInfo.FullName;
                            writeFile.CreateTime = fileInfo.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                            writeFile.SelBtnText = "查看";

                            lstWriteFiles.Add(writeFile);
                        }
                        // Uses WriteFile.CompareTo, which puts the newest modification time first.
                        lstWriteFiles.Sort();
                        this.dgvFile.DataSource = lstWriteFiles;
                    }
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(this.writerId))
                {
                    //文件目录
                    String paths = Application.StartupPath + @"\Templet\Writ\";

                    DirectoryInfo fileDir = new DirectoryInfo(paths);

                    FileInfo[] fileInfos = fileDir.GetFiles("*" + this.writerId + "*");

                    if (fileInfos.Length > 0)
                    {
                        List<WriteFile> lstWriteFiles = new List<WriteFile>();

                        foreach (FileInfo fileInfo in fileInfos)
                        {
                            // This is an exact, case-sensitive comparison, so a file ending in
                            // ".ODT" is skipped.
                            if (fileInfo.Extension == ".odt")   // 后缀为odt
                            {
                                WriteFile writeFile = new WriteFile();
                                writeFile.FileName = fileName + "_" + fileInfo.Name;
                                writeFile.LastTime = fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                                writeFile.FullName = fileInfo.FullName;
                                writeFile.CreateTime = fileInfo.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                                writeFile.SelBtnText = "查看";

                                lstWriteFiles.Add(writeFile);
                            }
                        }
                        lstWriteFiles.Sort();
                        this.dgvFile.DataSource = lstWriteFiles;
                    }
                }
            }


        }

        private void btnSel_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, no path is returned and the dialog stays open.
                if (this.dgvFile.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请选择要打开的病历");
                    return;
                }
                // Reads the hidden column by its Name. If its value is null, WritePath keeps its
                // earlier value but the dialog still reports OK.
                if (this.dgvFile.SelectedRows[0].Cells["FullName"].Value != null)
                {
                    this.WritePath = this.dgvFile.SelectedRows[0].Cells["FullName"].Value.ToString();
                }

                // A caller using ShowDialog checks this result before reading WritePath.
                this.DialogResult = DialogResult.OK;
                this.Close();
                this.Dispose();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }


        private void dgvFile_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // An index of -1 means a header cell was clicked, so the click is ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string btnText = this.dgvFile.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            // Only the button column is bound to SelBtnText, so this text marks a click on the
            // view button; clicks on other cells do nothing.
            if (btnText == "查看")
            {
                string fullPath = this.dgvFile.Rows[e.RowIndex].Cells["FullName"].Value.ToString();
                string fileName = this.dgvFile.Rows[e.RowIndex].Cells["FileName"].Value.ToString();
                FrmOpenLocalWriteFile frm = new FrmOpenLocalWriteFile(fileName, fullPath);
                // The viewer is shown non-modally, so this dialog stays usable while the file is
                // open.
                frm.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column Name values must stay "FileName" and "FullName" because the click handlers
        /// look cells up by those names. Each DataPropertyName binds one WriteFile property, and
        /// since most constructors turn AutoGenerateColumns off, only these five columns appear.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridViewCellStyle = new DataGridViewCellStyle();
            this.dgvFile = new DataGridViewX();
            this.panelEx1 = new PanelEx();
            this.btnSel = new ButtonX();
            this.FileName = new DataGridViewTextBoxColumn();
            this.txtCreateTime = new DataGridViewTextBoxColumn();
            this.LastTime = new DataGridViewTextBoxColumn();
            this.btnOper = new DataGridViewButtonColumn();
            this.FullName = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dgvFile).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            this.dgvFile.AllowUserToAddRows = false;
            this.dgvFile.AllowUserToDeleteRows = false;
            this.dgvFile.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFile.Columns.AddRange(new DataGridViewColumn[]
            {
                this.FileName,
                this.txtCreateTime,
                this.LastTime,
                this.btnOper,
                this.FullName
            });
            gridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle.BackColor = SystemColors.Window;
            gridViewCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            gridViewCellStyle.ForeColor = SystemColors.ControlText;
            gridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle.SelectionForeColor = SystemColors.ControlText;
            gridViewCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvFile.DefaultCellStyle = gridViewCellStyle;
            this.dgvFile.Dock = DockStyle.Fill;
            this.dgvFile.GridColor = Color.FromArgb(208, 215, 229);
            this.dgvFile.Location = new Point(0, 0);
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.ReadOnly = true;
            this.dgvFile.RowHeadersWidth = 20;
            this.dgvFile.RowTemplate.Height = 23;
            this.dgvFile.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFile.Size = new Size(601, 347);
            this.dgvFile.TabIndex = 0;
            this.dgvFile.CellClick += new DataGridViewCellEventHandler(this.dgvFile_CellClick);

            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnSel);
            this.panelEx1.DialogResult = DialogResult.None;
            this.panelEx1.Dock = DockStyle.Bottom;
            this.panelEx1.Location = new Point(0, 347);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(601, 46);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.Style.BorderSide = (DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom);
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.Style.LineAlignment = StringAlignment.Center;
            this.panelEx1.Style.TextTrimming = StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseDown.Alignment = StringAlignment.Near;
            this.panelEx1.StyleMouseDown.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseDown.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseDown.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseDown.BorderSide = (DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom);
            this.panelEx1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseDown.LineAlignment = StringAlignment.Center;
            this.panelEx1.StyleMouseDown.TextTrimming = StringTrimming.EllipsisCharacter;
            this.panelEx1.StyleMouseOver.Alignment = StringAlignment.Near;
            this.panelEx1.StyleMouseOver.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Stretch;
            this.panelEx1.StyleMouseOver.Border = DevComponents.DotNetBar.eBorderType.None;
            this.panelEx1.StyleMouseOver.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.panelEx1.StyleMouseOver.BorderSide = (DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom);
            this.panelEx1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelEx1.StyleMouseOver.LineAlignment = StringAlignment.Center;
            this.panelEx1.StyleMouseOver.TextTrimming = StringTrimming.EllipsisCharacter;
            this.panelEx1.TabIndex = 1;
            this.panelEx1.Text = "panelEx1";
            
            this.btnSel.AccessibleRole = AccessibleRole.PushButton;
            this.btnSel.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.btnSel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSel.DialogResult = DialogResult.None;
            this.btnSel.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.btnSel.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnSel.Location = new Point(241, 6);
            this.btnSel.Name = "btnSel";
            this.btnSel.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.btnSel.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.btnSel.Size = new Size(84, 32);
            this.btnSel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSel.TabIndex = 0;
            this.btnSel.Text = "确认";
            this.btnSel.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnSel.Click += new EventHandler(this.btnSel_Click); 

            this.FileName.DataPropertyName = "FileName";
            this.FileName.HeaderText = "文件名";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Width = 230;

            this.txtCreateTime.DataPropertyName = "CreateTime";
            this.txtCreateTime.HeaderText = "创建时间";
            this.txtCreateTime.Name = "txtCreateTime";
            this.txtCreateTime.ReadOnly = true;

            this.LastTime.DataPropertyName = "LastTime";
            this.LastTime.HeaderText = "修改时间";
            this.LastTime.Name = "LastTime";
            this.LastTime.ReadOnly = true;
            this.LastTime.Resizable = DataGridViewTriState.True;
            this.LastTime.Width = 150;

            this.btnOper.DataPropertyName = "SelBtnText";
            this.btnOper.HeaderText = "操作";
            this.btnOper.Name = "btnOper";
            this.btnOper.ReadOnly = true;
            this.btnOper.Resizable = DataGridViewTriState.True;
            this.btnOper.Text = "查看";

            this.FullName.DataPropertyName = "FullName";
            this.FullName.HeaderText = "文件路径";
            this.FullName.Name = "FullName";
            this.FullName.ReadOnly = true;
            this.FullName.Visible = false;

            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(601, 393);
            base.Controls.Add(this.dgvFile);
            base.Controls.Add(this.panelEx1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmSelectWriteFile";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择本地病历";
            base.Load += new EventHandler(this.FrmSelectWriteFile_Load);
            ((ISupportInitialize)this.dgvFile).EndInit();
            this.panelEx1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
