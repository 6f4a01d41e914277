using System.Windows.Forms;

namespace VistaPlan
{
    /// <summary>
    /// A Label drawn double-buffered: the hour rows and the blocks of the planning.
    /// </summary>
    public class DoubleBufferLabel : Label
    {
        public DoubleBufferLabel()
        {
            this.DoubleBuffered = true;
        }
    }
}
