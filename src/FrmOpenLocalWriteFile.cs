/*
 * Shows a window whose client area is filled by an ActiveX office control, and once the form
 * loads, that control opens the file at the path given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;

namespace Medical.Common {
    public class FrmOpenLocalWriteFile : Form {
        private AxNsoOfficeLib.AxNsoControl axNsoControl1;
        private string FilePath = "";
        private System.ComponentModel.IContainer components = null;

        public FrmOpenLocalWriteFile() {
            InitializeComponent();
        }
        /// <summary>
        /// _text becomes the window caption, and _filePath is only stored here, so nothing is
        /// opened until Load fires.
        /// </summary>
        public FrmOpenLocalWriteFile(string _text, string _filePath) {
            InitializeComponent();
            this.Text = _text;
            FilePath = _filePath;
        }
        /// <summary>
        /// Load is wired in InitializeComponent, so the control has passed BeginInit/EndInit before
        /// OpenDocument gets the stored path.
        /// </summary>
        private void FrmOpenLocalWriteFile_Load(object sender, EventArgs e) {
            axNsoControl1.OpenDocument(FilePath, 0);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpenLocalWriteFile));
            this.axNsoControl1 = new AxNsoOfficeLib.AxNsoControl();
            ((System.ComponentModel.ISupportInitialize)(this.axNsoControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // axNsoControl1
            // 
            this.axNsoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axNsoControl1.Enabled = true;
            this.axNsoControl1.Location = new System.Drawing.Point(0, 0);
            this.axNsoControl1.Name = "axNsoControl1";
            this.axNsoControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNsoControl1.OcxState")));
            this.axNsoControl1.Size = new System.Drawing.Size(934, 561);
            this.axNsoControl1.TabIndex = 0;
            // 
            // FrmOpenLocalWriteFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 561);
            this.Controls.Add(this.axNsoControl1);
            this.Name = "FrmOpenLocalWriteFile";
            this.Text = "FrmOpenLocalWriteFile";
            this.Load += new System.EventHandler(this.FrmOpenLocalWriteFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axNsoControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
