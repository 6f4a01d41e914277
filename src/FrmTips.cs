using System.Windows.Forms;

namespace VistaPlan
{
    // placeholder (issue 6)
    public class FrmTips : Form
    {
        public FrmTips(MainWindow frmParent)
        {
        }
    }
}
