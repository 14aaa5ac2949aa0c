/*
 * Read-only dialog that shows the item-related description text for the given item id and places
 * the caret at the start.
 */
using System.Windows.Forms;
using PDOracle = System.Data.OracleClient;
using Medical.Common;

namespace Medical.Common.ObservationInput
{
    public partial class Frmxmxgxx : Form
    {
        public Frmxmxgxx(long zlxmid)
        {
            InitializeComponent();
            this.txtXmxgxx.Text = observationMannager.GetXmxgxx(zlxmid);
            this.txtXmxgxx.SelectionStart = 0;
        }
    }
}
