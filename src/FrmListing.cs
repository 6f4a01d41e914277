using System.Windows.Forms;

namespace VistaPlan
{
    // placeholder (issue 5)
    public class FrmListing : Form
    {
        public FrmListing(string Text, bool Option)
        {
        }

        public FrmListing(string Text, bool Option, bool DirectPrint)
        {
        }
    }
}
