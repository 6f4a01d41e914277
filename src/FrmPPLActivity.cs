using System.Windows.Forms;

namespace VistaPlan
{
    // placeholder (issue 6)
    public class FrmPPLActivity : Form
    {
        public FrmPPLActivity(MainWindow frmParent, int PPLIndice)
        {
        }
    }
}
