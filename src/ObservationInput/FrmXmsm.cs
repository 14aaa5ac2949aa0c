using System.Windows.Forms;

namespace Medical.Common.ObservationInput
{
    /// <summary>
    /// Read-only description (项目说明) of a treatment item: VW_BQ_ZLZD00.XMZHSM, read by
    /// ObservationMannager.GetZhcxsm. The sibling Frmxmxgxx shows the item's related information
    /// (BM_ZLTSXX.XMXGXX) instead.
    /// </summary>
    public class FrmXmsm : Form
    {
        private TextBox txtXmsm;

        public FrmXmsm(long zlxmid)
        {
            txtXmsm = new TextBox();
            this.SuspendLayout();
            txtXmsm.BackColor = System.Drawing.Color.White;
            txtXmsm.Dock = DockStyle.Fill;
            txtXmsm.Multiline = true;
            txtXmsm.ReadOnly = true;
            txtXmsm.ScrollBars = ScrollBars.Both;
            this.ClientSize = new System.Drawing.Size(513, 299);
            this.Controls.Add(txtXmsm);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FrmXmsm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "项目说明";
            this.ResumeLayout(false);
            this.PerformLayout();
            txtXmsm.Text = new ObservationMannager().GetZhcxsm(zlxmid);
            // Keeps the caret at the start so the text opens scrolled to the top.
            txtXmsm.SelectionStart = 0;
        }
    }
}
