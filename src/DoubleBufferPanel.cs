using System.Windows.Forms;

namespace VistaPlan
{
    /// <summary>
    /// A Panel drawn double-buffered, so the planning does not flicker while blocks move.
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
