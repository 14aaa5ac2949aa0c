/*
 * Hosts a single NbBlowserCon that fills the form: loading clears the controls, shows Titel as the
 * caption and passes Url to Bind, so both must be set before the form loads; resizing keeps that
 * control matched to the form's size.
 */
using System;
using System.Windows.Forms;

namespace Medical.Common.NbBlowerUtil
{
    public partial class FrmNbBrower : Form
    {
        public FrmNbBrower()
        {
            InitializeComponent();
        }

        private void FrmNbBrower_Load(object sender, EventArgs e)
        {
            Controls.Clear();
            this.Text = this.Titel;
            NbBlowserCon con = new NbBlowserCon();
            con.Dock = DockStyle.Fill;
            Controls.Add(con);
            con = (NbBlowserCon)Controls[0];
            con.Size = this.Size;
            con.Bind(this.url);
        }

        private string url;

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        private string titel;

        public string Titel
        {
            get { return titel; }
            set { titel = value; }
        }

        private void FrmNbBrower_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged can fire before Load adds the control, when Controls[0] would throw.
            if (this.Controls.Count > 0)
            {
                NbBlowserCon con = (NbBlowserCon)Controls[0];
                con.Size = this.Size;
            }
        }

    }
}
