namespace Medical.Common
{
    public partial class FrmBLWSYZQX : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
       
        #endregion

        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Splitter splitter1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.CheckBoxX ctabXY;
        private DevComponents.DotNetBar.Controls.CheckBoxX ctabKJY;
        private DevComponents.DotNetBar.Controls.CheckBoxX ctabJCXM;
        private DevComponents.DotNetBar.Controls.CheckBoxX ctabJYXM;
        private DevComponents.DotNetBar.Controls.CheckBoxX ctabFYP;
        private System.Windows.Forms.ComboBox cmbBRLB;
        private DevComponents.DotNetBar.Controls.GroupPanel gpanec;
        private DevComponents.DotNetBar.Controls.GroupPanel gpanel;
        private DevComponents.DotNetBar.Controls.CheckBoxX ltabpfkl;
        private DevComponents.DotNetBar.Controls.CheckBoxX ltabXY;
        private DevComponents.DotNetBar.Controls.CheckBoxX ltabSs;
        private DevComponents.DotNetBar.Controls.CheckBoxX ltabZCY;
        private DevComponents.DotNetBar.Controls.CheckBoxX ltabQcf;
        private DevComponents.DotNetBar.Controls.CheckBoxX ltabJCXM;
        private DevComponents.DotNetBar.Controls.CheckBoxX ltabFYP;
        private DevComponents.DotNetBar.Controls.CheckBoxX ltabJYXM;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvWS;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLXMID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clm_checkbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLXMMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLXZ00;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel fypxzG;
        private DevComponents.DotNetBar.PanelEx lzPnl;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX9;
        private DevComponents.DotNetBar.PanelEx czPnl;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX15;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX16;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX17;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX18;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX19;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX20;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX21;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX22;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX23;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX10;
    }
}
