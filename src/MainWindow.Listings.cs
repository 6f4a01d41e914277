using System;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class MainWindow : Form
    {
        // placeholders (issue 5)
        internal void FnValidateHoraire() { }
        private void BTPlanningIsValid_Click(object sender, EventArgs e) { }
        internal void FnValidateHoraireHourMax() { }
        private void BTHoursBeyondMax_Click(object sender, EventArgs e) { }
        internal string FnGenerateGeneralDailyHoraire(string YYYYMMDD) { return ""; }
        private void BTHours_Click(object sender, EventArgs e) { }
        private void BTSwitchOption_Click(object sender, EventArgs e) { }
        private void BTPPLHours_Click(object sender, EventArgs e) { }
        internal string FnGenerateMonthlyActivityReportForPPL(int PPLIndice, string YYYYMMDD) { return ""; }
        internal bool FnCheckWorkOnDay(int PPLIndice, string YYYYMMDD) { return false; }
        internal string FnListPPLDetails() { return ""; }
        private void listingToolStripMenuItem1_Click(object sender, EventArgs e) { }
        private void semaineAffichéeToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void moisEnCoursToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void listingExcelToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void tableauExcelToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void imageToolStripMenuItem_Click(object sender, EventArgs e) { }
    }
}
