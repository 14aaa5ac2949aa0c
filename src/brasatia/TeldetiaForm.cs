/*
 * Fills a grid from a scheduling reply in XML, one row per
 * ListResultOfScheduleResultInfo/ResultList/ScheduleResultInfo node. When a row's 修改 button is
 * clicked, it passes that row's order number to TeldetiaJk.JcyyWeb. The constructor does all the
 * parsing, so the form shows a fixed snapshot of the reply it was built with.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Medical.Common.brasatia
{
    public class TeldetiaForm : Form
    {
        public TeldetiaForm(string msg)
        {
            InitializeComponent();
            XmlDocument xd = new XmlDocument();
            // LoadXml throws on malformed text, so the form is never constructed from a bad reply.
            xd.LoadXml(msg);
            XmlNodeList xnl = xd.SelectNodes("ListResultOfScheduleResultInfo/ResultList/ScheduleResultInfo");
            int rowIndex = 0;
            foreach (XmlNode xn in xnl)
            {
                dataGridViewX1.Rows.Add();
                var dr = dataGridViewX1.Rows[rowIndex];
                // Each node must have PlacerOrderNO and ResultCode children, or InnerText is read
                // from null and throws. ResultDesc is read only when ResultCode is not "Success",
                // and ScheduleStartDate is optional.
                dr.Cells[colDjh.Name].Value = xn.SelectSingleNode("PlacerOrderNO").InnerText;
                dr.Cells[colYyqk.Name].Value = xn.SelectSingleNode("ResultCode").InnerText == "Success" ? "预约成功" : xn.SelectSingleNode("ResultDesc").InnerText;
                if (xn.SelectSingleNode("ScheduleStartDate") != null)
                {
                    dr.Cells[colYyrq.Name].Value = xn.SelectSingleNode("ScheduleStartDate").InnerText;
                }
                dr.Cells[colXg.Name].Value = "修改";
                rowIndex++;
            }
        }

        private void dataGridViewX1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 3 is colXg, the fourth column added in InitializeComponent. Clicks in the
            // other columns and on the header row (index -1) are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == 3)
            {
                string sqdh = dataGridViewX1.CurrentRow.Cells[colDjh.Name].Value.ToString();
                TeldetiaJk.JcyyWeb(sqdh);
            }
        }
        #region 自动生成
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private System.Windows.Forms.DataGridViewTextBoxColumn colDjh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYyqk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYyrq;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colXg;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colDjh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYyqk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYyrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXg = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDjh,
            this.colYyqk,
            this.colYyrq,
            this.colXg});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(569, 211);
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellContentClick);
            // 
            // colDjh
            // 
            this.colDjh.HeaderText = "单据号";
            this.colDjh.Name = "colDjh";
            // 
            // colYyqk
            // 
            this.colYyqk.HeaderText = "预约情况";
            this.colYyqk.Name = "colYyqk";
            this.colYyqk.Width = 225;
            // 
            // colYyrq
            // 
            this.colYyrq.HeaderText = "预约日期";
            this.colYyrq.Name = "colYyrq";
            // 
            // colXg
            // 
            this.colXg.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Default;
            this.colXg.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colXg.HeaderText = "修改";
            this.colXg.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Default;
            this.colXg.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.colXg.Name = "colXg";
            this.colXg.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.colXg.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.colXg.Text = null;
            this.colXg.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            // 
            // TeldetiaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 211);
            this.Controls.Add(this.dataGridViewX1);
            this.Name = "TeldetiaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "明天医网检查预约";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
