/*
 * Two month calendars pick a source day or range and a destination day or range, and two combo
 * boxes pick the source and destination worker; the schedule copy itself is handed to the parent
 * MainWindow. The constructor parses a yyyyMMdd string and preselects that single day on both
 * calendars. Load fills both combo boxes from the parent's worker list and sizes the labels and
 * combos to match the calendars. The copy button checks the two selections, sorts them into
 * one-to-one, one-to-many or many-to-many days, and calls the matching parent method with yyyyMMdd
 * strings and both combo indices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VistaPlan
{
    /// <summary>
    /// Contient les ressource pour la copie de journée et semaine du MainWindow.
    /// </summary>
    public partial class FrmCopy : Form
    {
        /// <summary>
        /// Supplies the worker list (NbrPPL, myPPL) and receives every copy call.
        /// </summary>
        private MainWindow frmParent;
        private string fromYYYYMMDD;
        private DateTime DateFrom;
        private DateTime DateTo;
        public FrmCopy(MainWindow frmParent, string fromYYYYMMDD)
        {
            InitializeComponent();
            // Under Mono a MonthCalendar in the default font is too small for its days and
            // leaves them out; in Arial they fit.
            this.MCalFrom.Font = new Font("Arial", 8.25f);
            this.MCalTo.Font = new Font("Arial", 8.25f);
            this.fromYYYYMMDD = fromYYYYMMDD;
            this.frmParent = frmParent;
            // Characters 0-3 are the year, 4-5 the month and 6-7 the day; a string shorter than
            // eight characters or holding non-digits throws here, before the form is shown.
            this.DateFrom = new DateTime(Int32.Parse(fromYYYYMMDD.Substring(0, 4)),
                                         Int32.Parse(fromYYYYMMDD.Substring(4, 2)),
                                         Int32.Parse(fromYYYYMMDD.Substring(6, 2)));

            // Both calendars start on the same single day, so pressing copy without changing the
            // destination hits the first check in BTCopy_Click and shows the warning.
            this.MCalFrom.SelectionStart = DateFrom;
            this.MCalTo.SelectionStart = DateFrom;
            this.MCalFrom.SelectionEnd = DateFrom;
            this.MCalTo.SelectionEnd = DateFrom;
        }
        private void BTCopy_Click(object sender, EventArgs e)
        {
            LBLStatus.Text = "";
            // Rejects a destination that starts on the source day, or a destination range whose
            // start is before the source start and whose end is on it or after it.
            if (MCalFrom.SelectionStart == MCalTo.SelectionStart || (this.MCalFrom.SelectionStart > this.MCalTo.SelectionStart && this.MCalFrom.SelectionStart <= this.MCalTo.SelectionEnd))
            {
                MessageBox.Show("Veuillez choisir des dates différentes de la source: " + MCalFrom.SelectionStart.ToString("dd/MM/yyyy"), "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;

            }

            // As yyyyMMdd integers the dates sort in the same order as the days, so the later ==
            // and < tests compare whole days. For example, the 3rd of a month against the 10th
            // gives ...03 < ...10.
            int fromStart = Int32.Parse(this.MCalFrom.SelectionStart.ToString("yyyyMMdd"));
            int fromEnd = Int32.Parse(this.MCalFrom.SelectionEnd.ToString("yyyyMMdd"));
            int toStart = Int32.Parse(this.MCalTo.SelectionStart.ToString("yyyyMMdd"));
            int toEnd = Int32.Parse(this.MCalTo.SelectionEnd.ToString("yyyyMMdd"));
            this.LBLStatus.Visible = true;

            //copie un jour à un jour
            if (fromStart == fromEnd && toStart == toEnd)
            {
                this.LBLStatus.Text = "Copie en cours";

                // Passes one source day, one destination day and the two combo indices.
                this.frmParent.FnCopyDay(MCalFrom.SelectionStart.ToString("yyyyMMdd"), MCalTo.SelectionStart.ToString("yyyyMMdd"), CBFrom.SelectedIndex, CBTo.SelectedIndex);
                
                this.LBLStatus.Text = "Copie terminée : " + MCalFrom.SelectionStart.ToString("yyyyMMdd") + " --> " + MCalTo.SelectionStart.ToString("yyyyMMdd");
                return;
            }
            //copie un jour à plusieurs jours
            if (fromStart == fromEnd && toStart < toEnd)
            {
                this.LBLStatus.Text = "Copie en cours";
                // One source day is copied to the destination range, given by its first and last
                // day.
                this.frmParent.FnCopyOneDayToMultipledays(MCalFrom.SelectionStart.ToString("yyyyMMdd"), MCalTo.SelectionStart.ToString("yyyyMMdd")
                                         , MCalTo.SelectionEnd.ToString("yyyyMMdd"), CBFrom.SelectedIndex, CBTo.SelectedIndex);
                
                this.LBLStatus.Text = "Copie terminée : " + MCalFrom.SelectionStart.ToString("yyyyMMdd") + " --> " + MCalTo.SelectionStart.ToString("yyyyMMdd") + " - " + MCalTo.SelectionEnd.ToString("yyyyMMdd");
                return;
            }
            //copie plusieurs jours à plusieurs jours
            if (fromStart < fromEnd && toStart < toEnd && fromEnd < toStart && ((this.MCalFrom.SelectionEnd - this.MCalFrom.SelectionStart) == (this.MCalTo.SelectionEnd - this.MCalTo.SelectionStart)))
            {
                // Reached only when both ranges span several days, the source ends before the
                // destination starts, and both spans have the same length. For example, days 1-3
                // to days 10-12 both span 2 days. A source after the destination, or spans of
                // different lengths, goes to the else branch.
                this.LBLStatus.Text = "Copie en cours";

                this.frmParent.FnCopyMultipledaysToMultipledays(MCalFrom.SelectionStart.ToString("yyyyMMdd"), MCalFrom.SelectionEnd.ToString("yyyyMMdd")
                                                        , MCalTo.SelectionStart.ToString("yyyyMMdd"), MCalTo.SelectionEnd.ToString("yyyyMMdd"), CBFrom.SelectedIndex, CBTo.SelectedIndex);
                
                this.LBLStatus.Text = "Copie terminée : " + MCalFrom.SelectionStart.ToString("yyyyMMdd") + "-" + MCalFrom.SelectionEnd.ToString("yyyyMMdd") + " --> " +
                                  MCalTo.SelectionStart.ToString("yyyyMMdd") + " - " + MCalTo.SelectionEnd.ToString("yyyyMMdd");
                return;
            }
            else
            {
                // Also reached when a multi-day source is paired with a single destination day,
                // since no branch handles that.
                this.LBLStatus.Text = "Sélection incorrecte";
            }
        }
        private void FrmCopy_Load(object sender, EventArgs e)
        {
            FnFillCB(CBFrom);
            FnFillCB(CBTo);

            // Load runs after the constructor has set the Arial font, so the widths read here are
            // those of the re-fonted calendars.
            LBLFrom.Size = new Size(MCalFrom.Size.Width, LBLFrom.Size.Height);
            LBLTo.Size = new Size(MCalTo.Size.Width, LBLTo.Size.Height);
            CBFrom.Size = new Size(MCalFrom.Size.Width, CBFrom.Size.Height);
            CBTo.Size = new Size(MCalTo.Size.Width, CBTo.Size.Height);

            LBLInfo.Text = "Information - Options";

            LBLInfo.Text += "\r\n" + "-Copier un jour vers un autre: sélectionner le jour source et le jour destination";
            LBLInfo.Text += "\r\n" + "-Copier un jour vers plusieurs jours: sélectionner le jour source et les jour destinations";
            LBLInfo.Text += "\r\n" + "-Copier plusieurs jours vers plusieurs jours: sélectionner les jours sources et les jour destinations";
            LBLInfo.Text += "\r\n" + "-Copier un jour vers plusieurs jours: sélectionner les jours sources et les jour destinations";
            LBLInfo.Text += "\r\n";

            LBLInfo.Text += "\r\n" + "-Copier tous les horaires pour le(s) jour(s) sélectionnés: sélectionner \"Tous les travailleurs\"";
            LBLInfo.Text += "\r\n" + "-Copier l'horaire d'un seul employé vers un seul employé: sélectionner l'employé source et destination";
            LBLInfo.Text += "\r\n" + "-Copier l'horaire d'un seul employé vers plusieurs employés: sélectionner l'employé source et \"Tous les travailleurs\"";
            LBLInfo.Text += "\r\n";
            LBLInfo.Text += "\r\n";
        }
        private void BTClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Ajoute tous les travailleurs de la fenêtre principale dans le ComboBox
        /// </summary>
        private void FnFillCB(ComboBox CB)
        {
            // Index 0 means all workers, and item i+1 is myPPL[i]; the parent methods receive
            // these raw combo indices.
            CB.Items.Add("Tous les travailleurs");

            for (int i = 0; i < frmParent.NbrPPL; i++)
            {
                CB.Items.Add(frmParent.myPPL[i].FName + " " + frmParent.myPPL[i].LName);
            }

            CB.SelectedIndex = 0;
            CB.Size = new Size(MCalFrom.Size.Width, CB.Size.Height);

        }
        private void CBFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing all workers as the source forces the destination to all workers as well.
            // The Count test matters because FnFillCB fills CBFrom first, and setting its
            // SelectedIndex raises this handler while CBTo is still empty.
            if (CBTo.Items.Count > 0 && CBFrom.SelectedIndex == 0)
            {
                CBTo.SelectedIndex = 0;
            }
        }
        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
