using System.Windows.Forms;

namespace VistaPlan
{
    // placeholder (issue 6)
    public class FrmCalendar : Form
    {
        public FrmCalendar(MainWindow frmParent, string YYYYMMDD)
        {
        }
    }
}
