using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// MD5 of the text as 32 lower-case hex digits.
        /// </summary>
        internal string EncrypterMD5(string Text)
        {
            StringBuilder SB = new StringBuilder();
            using (MD5 myMD5 = MD5.Create())
            {
                foreach (byte B in myMD5.ComputeHash(Encoding.UTF8.GetBytes(Text)))
                {
                    SB.Append(B.ToString("x2"));
                }
            }
            return SB.ToString();
        }

        /// <summary>
        /// Opens that PDF of the program's folder with the system's viewer.
        /// </summary>
        internal void FnOpenPdf(string Name)
        {
            string PdfFile = Path.Combine(Application.StartupPath, Name);
            if (File.Exists(PdfFile))
            {
                Process.Start(PdfFile);
            }
            else
            {
                MessageBox.Show("Le document " + Name + " est introuvable.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // placeholders (issue 6)
        private void préférencesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void testToolStripMenuItem1_Click(object sender, EventArgs e) { }
        private void gérerToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void BTPPL_Click(object sender, EventArgs e) { }
        private void activitésToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void statistiquesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void rapportMensuelToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void copieToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void calendrierToolStripMenuItem1_Click(object sender, EventArgs e) { }
        private void helpToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void aProposToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void licenceToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void acheterToolStripMenuItem_Click(object sender, EventArgs e) { }
    }
}
