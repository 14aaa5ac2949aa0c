namespace Medical.Common
{
    partial class FrmBrower
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.CloseButtonPosition = DevComponents.DotNetBar.eTabCloseButtonPosition.Right;
            this.tabControl.ControlBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.tabControl.ControlBox.CloseBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.tabControl.ControlBox.CloseBox.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.tabControl.ControlBox.CloseBox.Name = "";
            this.tabControl.ControlBox.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.tabControl.ControlBox.MenuBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.tabControl.ControlBox.MenuBox.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            this.tabControl.ControlBox.MenuBox.Name = "";
            this.tabControl.ControlBox.MenuBox.PersonalizedMenus = DevComponents.DotNetBar.ePersonalizedMenus.Disabled;
            this.tabControl.ControlBox.MenuBox.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.ManagerControlled;
            this.tabControl.ControlBox.MenuBox.PopupSide = DevComponents.DotNetBar.ePopupSide.Default;
            this.tabControl.ControlBox.MenuBox.PopupType = DevComponents.DotNetBar.ePopupType.Menu;
            this.tabControl.ControlBox.Name = "";
            this.tabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabControl.ControlBox.MenuBox,
            this.tabControl.ControlBox.CloseBox});
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.ReorderTabsEnabled = true;
            this.tabControl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl.SelectedTabIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(952, 391);
            this.tabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabControl.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl.TabIndex = 2;
            this.tabControl.TabLayoutType = DevComponents.DotNetBar.eSuperTabLayoutType.SingleLine;
            this.tabControl.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2007;
            this.tabControl.Text = "superTabControl1";
            this.tabControl.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Near;
            // 
            // FrmBrower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 391);
            this.Controls.Add(this.tabControl);
            this.Name = "FrmBrower";
            this.Text = "内置浏览器";
            this.Load += new System.EventHandler(this.FrmBrower_Load);
            this.Shown += new System.EventHandler(this.FrmBrower_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.SuperTabControl tabControl;
    }
}
