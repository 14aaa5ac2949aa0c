namespace Medical.Common.NbBlowerUtil
{
    partial class FrmNbBrower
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 532);
            this.Name = "FrmNbBrower";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "内置浏览器";
            this.Load += new System.EventHandler(this.FrmNbBrower_Load);
            this.SizeChanged += new System.EventHandler(this.FrmNbBrower_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
