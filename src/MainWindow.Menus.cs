/*
 * Handles the main window's menu items. Most of them build a dialog, passing the main window, and
 * show it modally. After the staff dialog closes, the handler refreshes the window's filter and
 * staff state. Quitting only closes the window, so saving is left to the closing events. Two
 * helpers serve other code: a text digest, and a launcher for a PDF placed beside the executable.
 */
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
            // The using block disposes the hash object even when hashing throws.
            using (MD5 myMD5 = MD5.Create())
            {
                // The text is encoded as UTF-8 before hashing, so accented letters hash by their
                // UTF-8 bytes and equal texts always give equal digests.
                foreach (byte B in myMD5.ComputeHash(Encoding.UTF8.GetBytes(Text)))
                {
                    // The x2 format pads each byte to two digits: a byte of 10 gives 0a, not a, so
                    // the 16 digest bytes always make exactly 32 characters.
                    SB.Append(B.ToString("x2"));
                }
            }
            return SB.ToString();
        }

        /// <summary>
        /// Opens that PDF of the program's folder with the system's viewer, through the system's
        /// opener xdg-open (Mono's Process.Start tries to run the document itself).
        /// </summary>
        internal void FnOpenPdf(string Name)
        {
            // The name is resolved against Application.StartupPath, the executable's folder, not
            // against the current working directory.
            string PdfFile = Path.Combine(Application.StartupPath, Name);
            if (File.Exists(PdfFile))
            {
                // The double quotes keep a path with spaces as one argument for the opener; the
                // call does not wait for the viewer to exit.
                Process.Start("xdg-open", "\"" + PdfFile + "\"");
            }
            else
            {
                // A missing file only raises a warning that names the requested file, and nothing
                // is thrown to the caller.
                MessageBox.Show("Le document " + Name + " est introuvable.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void préférencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmConfig myCFG = new FrmConfig(this);
            // ShowDialog blocks until the preferences form closes.
            myCFG.ShowDialog();
        }

        /// <summary>
        /// MainWindow_Closing saves the data, the preferences, the shop and the calendar.
        /// </summary>
        private void quitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close goes through the form's closing events rather than ending the process, and
            // those events are where the save runs.
            this.Close();
        }

        private void gérerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmPPL myFrmPPL = new FrmPPL(this);
            myFrmPPL.ShowDialog();
            // These calls run only after ShowDialog returns, so they see every person the dialog
            // added or removed: the filter list is rebuilt, the staff button's visibility is reset
            // and the hour limits are checked again.
            this.FnFillCBFilter();
            this.FnShowHideBTPPLBasedOnActiveDate();
            this.FnValidateHoraireHourMax();
        }

        private void BTPPL_Click(object sender, EventArgs e)
        {
            // The staff button reuses the menu handler, so both paths get the same refresh after
            // the dialog.
            this.gérerToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Opens the presences and absences of the person chosen in the filter (entry k is person
        /// k-1), else of the first person.
        /// </summary>
        private void activitésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no person there is no index to pass, so the handler shows a warning and opens
            // nothing.
            if (this.NbrPPL == 0)
            {
                MessageBox.Show("Veuillez d'abord ajouter une personne (Gestion du personnel).", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int PPLIndice = 0;
            // Filter entry 0 is not a person, and -1 means nothing is chosen; both fall back to
            // person 0. Entry 2, for example, gives person 1.
            if (this.CBFilter.SelectedIndex > 0)
            {
                PPLIndice = this.CBFilter.SelectedIndex - 1;
            }
            FrmPPLActivity myFrm = new FrmPPLActivity(this, PPLIndice);
            myFrm.ShowDialog();
        }

        private void statistiquesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The second argument picks the statistics mode: 0 here and 1 for the monthly report
            // are the only values these handlers pass.
            FrmStats myStats = new FrmStats(this, 0);
            myStats.ShowDialog();
        }

        private void rapportMensuelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmStats myStats = new FrmStats(this, 1);
            myStats.ShowDialog();
        }

        private void copieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The copy starts from TabWeekYYYYMMDD[0], the first entry of the displayed week's
            // date table.
            FrmCopy myCopy = new FrmCopy(this, this.TabWeekYYYYMMDD[0]);
            myCopy.ShowDialog();
        }

        private void calendrierToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FrmCalendar myCAL = new FrmCalendar(this, this.TabWeekYYYYMMDD[0]);
            myCAL.ShowDialog();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmTips TIPS = new FrmTips(this);
            TIPS.ShowDialog();
        }

        private void aProposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Name and version are read through the Application properties of the running program.
            MessageBox.Show(Application.ProductName + " version " + Application.ProductVersion, "A propos", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void licenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmLicence L = new FrmLicence(this);
            L.ShowDialog();
        }

        private void acheterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file name is fixed. If the file is not beside the executable, FnOpenPdf shows
            // its missing-file warning.
            this.FnOpenPdf("VistaPlan2011.pdf");
        }
    }
}
