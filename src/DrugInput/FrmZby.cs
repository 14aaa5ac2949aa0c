/*
 * Modal dialog for entering a self-supplied drug name. OK closes it only when the trimmed text is
 * non-blank, and stores that text in strYpmc first. Cancel or Esc closes it with
 * DialogResult.Cancel and leaves strYpmc unchanged, which is empty on a new instance. Callers
 * should read strYpmc only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace Medical.Common.DrugInput
{
    /// <summary>
    /// Asks for the name of a self-supplied drug (自备药). OK hands the name back in strYpmc.
    /// </summary>
    public class FrmZby : Form
    {
        /// <summary>The drug name entered; set when the dialog closes with OK.</summary>
        public string strYpmc = "";

        private TextBox txtYpmc;

        public FrmZby()
        {
            Label lblYpmc = new Label();
            Button btnOk = new Button();
            Button btnCancel = new Button();
            txtYpmc = new TextBox();
            this.SuspendLayout();
            lblYpmc.AutoSize = true;
            lblYpmc.Location = new System.Drawing.Point(12, 18);
            lblYpmc.Text = "药品名称：";
            txtYpmc.Location = new System.Drawing.Point(80, 14);
            txtYpmc.Size = new System.Drawing.Size(200, 21);
            btnOk.Location = new System.Drawing.Point(124, 48);
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.Text = "确定";
            btnOk.Click += new EventHandler(btnOk_Click);
            // Only Cancel closes the dialog through its own DialogResult. OK has none, so its
            // click handler decides whether the dialog closes.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(205, 48);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = "取消";
            // Enter presses OK and Esc presses Cancel, so the same validation applies to keyboard
            // use.
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 82);
            this.Controls.Add(lblYpmc);
            this.Controls.Add(txtYpmc);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZby";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自备药";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A name is required: the row's drug name is replaced with it.
            if (txtYpmc.Text.Trim() == "")
            {
                MessageBox.Show("请输入药品名称！", "自备药", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtYpmc.Focus();
                return;
            }
            // The name is stored trimmed, so "  ABC " becomes "ABC". Input that is only whitespace
            // never reaches this line.
            strYpmc = txtYpmc.Text.Trim();
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
