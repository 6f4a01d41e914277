using System;
using System.Drawing;
using System.Windows.Forms;

namespace VistaPlan
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Adds myPPL[NbrPPL] and its buttons in the person's colour: BTCreatePPL (its nickname;
        /// a click makes a new block) with BTInfoPPL (its details) under "Personnel", BTPPLHours
        /// under "S" and one BTPPLDailyHours under each day's "H". The colour comes as "a:r:g:b".
        /// </summary>
        internal void FnCreatePPL(string ID, string LName, string FName, string Color, bool Active, string NickName)
        {
            int i = this.NbrPPL;
            this.myPPL[i] = new PPL(ID, LName, FName, Color, Active, NickName);

            // The buttons carry the person's ID, not the index, because FnDelPPL shifts the
            // indexes of the persons after the deleted one.
            this.BTCreatePPL[i] = new Button();
            this.BTCreatePPL[i].Size = new Size(70, 23);
            this.BTCreatePPL[i].BackColor = this.myPPL[i].PPLColor;
            this.BTCreatePPL[i].Text = NickName;
            this.BTCreatePPL[i].Name = "BTCreatePPL|" + ID;
            this.BTCreatePPL[i].Click += new EventHandler(BTCreatePPL_Click);
            this.FLPBasePPL.Controls.Add(this.BTCreatePPL[i]);

            this.BTInfoPPL[i] = new Button();
            this.BTInfoPPL[i].Size = new Size(20, 23);
            this.BTInfoPPL[i].BackColor = this.myPPL[i].PPLColor;
            this.BTInfoPPL[i].Text = "i";
            this.BTInfoPPL[i].Name = "BTInfoPPL|" + ID;
            this.BTInfoPPL[i].Click += new EventHandler(BTInfoPPL_Click);
            this.FLPBasePPL.Controls.Add(this.BTInfoPPL[i]);

            this.BTPPLHours[i] = new Button();
            this.BTPPLHours[i].Size = new Size(40, 23);
            this.BTPPLHours[i].BackColor = this.myPPL[i].PPLColor;
            this.BTPPLHours[i].Name = "BTPPLHours|" + ID;
            this.BTPPLHours[i].Click += new EventHandler(BTPPLHours_Click);
            this.FLPHoursPPL.Controls.Add(this.BTPPLHours[i]);

            for (int d = 0; d < MainWindow.NbrDaysPerWeek; d++)
            {
                this.BTPPLDailyHours[d, i] = new Button();
                this.BTPPLDailyHours[d, i].MaximumSize = new System.Drawing.Size(30, 30);
                this.BTPPLDailyHours[d, i].AutoSize = true;
                this.BTPPLDailyHours[d, i].BackColor = this.myPPL[i].PPLColor;
                this.BTPPLDailyHours[d, i].Font = new System.Drawing.Font("Arial", 6f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                this.BTPPLDailyHours[d, i].Name = "BTPPLDH|" + d + "|" + ID;
                this.BTPPLDailyHours[d, i].Visible = false;
                this.FLPDailyHoursPPL[d].Controls.Add(this.BTPPLDailyHours[d, i]);
            }

            this.NbrPPL++;
        }

        /// <summary>
        /// Shows the type of that day on its label when the day is in the shown week.
        /// </summary>
        internal void FnRefreshLBLDay(string YYYYMMDD)
        {
            int Day = this.FnReturnIndice(2, YYYYMMDD);
            if (Day != 999999 && this.LBLDayType[Day] != null)
            {
                int i = this.FnReturnIndice(1, YYYYMMDD);
                this.LBLDayType[Day].Text = i != 999999 ? this.myDAY[this.myConfig.Country, i].FnReturnTypeString() : "";
            }
        }

        // placeholders (issue 4)
        private void BTCreatePPL_Click(object sender, EventArgs e) { }
        private void BTInfoPPL_Click(object sender, EventArgs e) { }
        internal void FnDelPPL(string ID) { }
        internal void FnRefreshNickName(int PPLIndice) { }
        internal void FnShowHideBTPPLBasedOnActiveDate() { }
        internal void FnShowHideBTPPLBasedOnActiveDatePerPPL(int PPLIndice) { }
        internal void FnCleanUpPlagesWhenInactivate(int PPLIndice) { }
        internal void FnShowPlages() { }
        internal void FnClearDailyPanels() { }
        internal void FnClearOneDailyPanel(string YYYYMMDD) { }
        internal void FnClearOneDailyPanel(string YYYYMMDD, string PPLID) { }
        internal void FnReorganizePPLLabels(int Day) { }
        internal void FnCheckThatLabelAreNotMaskingHours(int Day) { }
        internal void FnRelocatePlagesBasedOnHours() { }
        internal void FnCheckThatLabelAreWellInPanel() { }
        internal void FnRefreshTextOnLabel() { }
        internal void FnResetPPLLabelToFixedWidth() { }
        internal void FnRefreshLBLHours() { }
        internal void FnSetFilterViewOnCBFilterIndex(bool Refresh) { }
        private void CBFilter_SelectedIndexChanged(object sender, EventArgs e) { }
        internal void FnRefreshBTPPLHours() { }
        internal void FnUpdateHeader() { }
        private void LBLHeader_Click(object sender, EventArgs e) { }
        internal void FnLoadWeek(int Days) { }
        private void BTPrevWeek_Click(object sender, EventArgs e) { }
        private void BTNextWeek_Click(object sender, EventArgs e) { }
        private void BTPrevMonth_Click(object sender, EventArgs e) { }
        private void BTNextMonth_Click(object sender, EventArgs e) { }
        private void BTTodayWeek_Click(object sender, EventArgs e) { }
        private void MainWindow_Load(object sender, EventArgs e) { }
        private void button1_Click_1(object sender, EventArgs e) { }
    }
}
