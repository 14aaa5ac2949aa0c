namespace Medical.Common.ObservationInput
{
    partial class Frmxmxgxx
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtXmxgxx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // txtXmxgxx
            // 
            this.txtXmxgxx.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtXmxgxx.Border.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.txtXmxgxx.Border.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Stretch;
            this.txtXmxgxx.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtXmxgxx.Border.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BorderColorLight2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BorderColorLightSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtXmxgxx.Border.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtXmxgxx.Border.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtXmxgxx.Border.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.Class = "TextBoxBorder";
            this.txtXmxgxx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtXmxgxx.Border.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtXmxgxx.Border.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtXmxgxx.Border.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtXmxgxx.Border.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Inherit;
            this.txtXmxgxx.Border.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.txtXmxgxx.Border.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.txtXmxgxx.Border.TextShadowColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.txtXmxgxx.Border.TextTrimming = DevComponents.DotNetBar.eStyleTextTrimming.EllipsisCharacter;
            // 
            // 
            // 
            this.txtXmxgxx.ButtonCustom.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            // 
            // 
            // 
            this.txtXmxgxx.ButtonCustom2.Shortcut = DevComponents.DotNetBar.eShortcut.None;
            this.txtXmxgxx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtXmxgxx.Location = new System.Drawing.Point(0, 0);
            this.txtXmxgxx.Multiline = true;
            this.txtXmxgxx.Name = "txtXmxgxx";
            this.txtXmxgxx.ReadOnly = true;
            this.txtXmxgxx.RenderMode = DevComponents.DotNetBar.eRenderMode.Instance;
            this.txtXmxgxx.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtXmxgxx.Size = new System.Drawing.Size(513, 299);
            this.txtXmxgxx.TabIndex = 0;
            this.txtXmxgxx.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideOnFocus;
            // 
            // Frmxmxgxx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 299);
            this.Controls.Add(this.txtXmxgxx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Frmxmxgxx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目说明";
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txtXmxgxx;
        private ObservationMannager observationMannager = new ObservationMannager();
    }
}
